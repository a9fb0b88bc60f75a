using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Identifie le composant applicatif auquel appartient un proxy ou un adaptateur généré
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ComponentAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="componentId">Identifiant du composant</param>
		public ComponentAttribute(string componentId)
		{
			ComponentId = componentId;
		}

		/// <summary>
		/// Identifiant du composant
		/// </summary>
		public string ComponentId { get; private set; }
	}
}
