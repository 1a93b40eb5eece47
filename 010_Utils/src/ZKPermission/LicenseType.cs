namespace ZKPermission
{
	/// <summary>
	/// 权限类型
	/// </summary>
	public enum LicenseType
	{
		/// <summary>
		/// No values are given, so these are 0, 1 and 2 in declared order; reordering changes any
		/// stored number.
		/// </summary>
		DEMO,
		PROFESSIONAL,
		ADVANCED
	}
}
