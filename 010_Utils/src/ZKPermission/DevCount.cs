namespace ZKPermission
{
	/// <summary>
	/// 限制设备验证数据结构
	/// </summary>
	public struct DevCount
	{
		/// <summary>
		/// Pairs a name with the limit that applies to it.
		/// </summary>
		public string Name;
		public int Count;
	}
}
