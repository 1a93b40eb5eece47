namespace ElvaRio.WinForms.Views
{
	public enum ValueResetTypes
	{
		/// <summary>
		/// Empty clears the value on reset, while NoChange keeps it as is.
		/// </summary>
		Empty,
		NoChange
	}
}
