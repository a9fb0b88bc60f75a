using System;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Runtime
{
	/// <summary>
	/// Class to initialize assemblies that depends off <see cref="InitializerAttribute" />
	/// </summary>
	public static class InitializerManager
	{
		private static bool _isInitialized;

		private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
			AssemblyLoad(args.LoadedAssembly);
		}

		private static void AssemblyLoad(Assembly assembly)
		{
			if (!assembly.ReflectionOnly)
			{
				var initializerAttributes = assembly.GetCustomAttributesData().Where((CustomAttributeData attr) => attr.AttributeType.IsSubclassOf(typeof(InitializerAttribute)));
				if (initializerAttributes.Any())
				{
					object[] attrs = assembly.GetCustomAttributes(typeof(InitializerAttribute), inherit: false);
					foreach (object initializer in attrs)
					{
						((InitializerAttribute)initializer).Initialize(assembly);
					}
				}
			}
		}

		/// <summary>
		/// Initialize <see cref="InitializerManager"/> to be able to run assemblies initializer on each <see cref="AppDomain.AssemblyLoad"/>
		/// </summary>
		public static void Initialize()
		{
			if (!_isInitialized)
			{
				AppDomain.CurrentDomain.AssemblyLoad += CurrentDomain_AssemblyLoad;
				_isInitialized = true;
				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
				foreach (Assembly assembly in assemblies)
				{
					AssemblyLoad(assembly);
				}
			}
		}
	}
}
