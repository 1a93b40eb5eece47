namespace ElvaRio.WinForms.Views
{
	public enum ValueResetTypes
	{
		/// <summary>
		/// Empty clears the value on reset, while NoChange keeps it as is.
		/// </summary>
		Empty,
		NoChange,
		// Other names the designer files give: None keeps the value, the empty ones clear it,
		// Default gives the control's own start value (today for a date), SelectFirst the first
		// item, SystemDateTime the current date and time.
		None = NoChange,
		EmptyString = Empty,
		ClearText = Empty,
		Default,
		SelectFirst,
		SystemDateTime
	}
}
