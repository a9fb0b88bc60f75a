using System;
using System.Reflection;

namespace Lanlavik.Runtime
{
	/// <summary>
	/// Abstraction for assembly initialization
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public abstract class InitializerAttribute : Attribute
	{
		/// <summary>
		/// Initialize an assembly extensions or customization
		/// </summary>
		/// <param name="assembly">Initialized assembly</param>
		public abstract void Initialize(Assembly assembly);

		/// <summary>
		/// Creates an initializer attribute
		/// </summary>
		public InitializerAttribute()
		{
		}
	}
}
