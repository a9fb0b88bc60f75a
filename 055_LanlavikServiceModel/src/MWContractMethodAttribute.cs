using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Attribut indiquant le contrat d'exécution d'une méthode de service
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
	public sealed class MWContractMethodAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contract">Contrat d'exécution de la méthode</param>
		public MWContractMethodAttribute(MWContract contract)
		{
			Contract = contract;
		}

		/// <summary>
		/// Contrat d'exécution de la méthode
		/// </summary>
		public MWContract Contract { get; private set; }
	}
}
