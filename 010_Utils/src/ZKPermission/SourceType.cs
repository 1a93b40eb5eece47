namespace ZKPermission
{
	/// <summary>
	/// 存储类型
	/// </summary>
	public enum SourceType
	{
		/// <summary>
		/// Registry is 0 and File is 1 by declaration order; keep this order if the value is
		/// persisted.
		/// </summary>
		Registry,
		File
	}
}
