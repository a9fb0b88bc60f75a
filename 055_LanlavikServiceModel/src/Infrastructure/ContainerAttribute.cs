using System;

namespace Lanlavik.ServiceModel.Infrastructure
{
	/// <summary>
	/// Désigne le type qui contient l'implémentation exposée par un adaptateur de service
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ContainerAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="containerType">Type conteneur</param>
		public ContainerAttribute(Type containerType)
		{
			ContainerType = containerType;
		}

		/// <summary>
		/// Type conteneur
		/// </summary>
		public Type ContainerType { get; private set; }
	}
}
