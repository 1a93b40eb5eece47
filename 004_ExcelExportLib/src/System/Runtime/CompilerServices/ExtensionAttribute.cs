namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Enables extension methods on framework versions that lack this attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public class ExtensionAttribute : Attribute
	{
		/// <summary>
		/// The compiler needs this attribute to build the this-parameter methods in Utils when the
		/// framework has no such attribute.
		/// </summary>
		public ExtensionAttribute()
		{
		}
	}
}
