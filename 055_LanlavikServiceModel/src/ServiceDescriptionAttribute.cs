using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Attribut décrivant une implémentation de service : nom, description et espace de noms du service
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ServiceDescriptionAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="name">Nom du service</param>
		/// <param name="description">Description du service</param>
		/// <param name="serviceNamespace">Espace de noms du service</param>
		public ServiceDescriptionAttribute(string name, string description, string serviceNamespace)
		{
			Name = name;
			Description = description;
			Namespace = serviceNamespace;
		}

		/// <summary>
		/// Nom du service
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Description du service
		/// </summary>
		public string Description { get; private set; }

		/// <summary>
		/// Espace de noms du service
		/// </summary>
		public string Namespace { get; private set; }
	}
}
