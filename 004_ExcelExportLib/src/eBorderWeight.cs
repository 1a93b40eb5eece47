namespace ExcelExportLib
{
	/// <summary>
	/// describes border width
	/// </summary>
	public enum eBorderWeight : byte
	{
		/// <summary>
		/// hairline width
		/// </summary>
		Hairline = 0,
		/// <summary>
		/// thin
		/// </summary>
		Thin = 1,
		/// <summary>
		/// medium
		/// </summary>
		Medium = 2,
		/// <summary>
		/// thick
		/// </summary>
		Thick = 3
	}
}
