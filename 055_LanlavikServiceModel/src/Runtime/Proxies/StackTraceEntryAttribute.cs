using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Marque une classe ou une opération générée comme point d'entrée dans les piles d'appels tracées
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
	public sealed class StackTraceEntryAttribute : Attribute
	{
	}
}
