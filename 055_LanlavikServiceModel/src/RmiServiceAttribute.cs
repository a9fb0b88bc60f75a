using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Désigne le contrat de service qu'un proxy généré appelle au travers du canal unique
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class RmiServiceAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contractType">Interface du contrat de service</param>
		public RmiServiceAttribute(Type contractType)
		{
			ContractType = contractType;
		}

		/// <summary>
		/// Interface du contrat de service
		/// </summary>
		public Type ContractType { get; private set; }
	}
}
