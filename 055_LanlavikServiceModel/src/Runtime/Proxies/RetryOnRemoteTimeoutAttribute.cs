using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Marque une opération de proxy qui peut être refaite quand le service distant ne répond pas dans le délai : sans lui, un dépassement de délai n'est pas refait, le service ayant pu exécuter l'opération
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
	public sealed class RetryOnRemoteTimeoutAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contractType">Interface du contrat de l'opération</param>
		/// <param name="operationName">Nom de l'opération</param>
		public RetryOnRemoteTimeoutAttribute(Type contractType, string operationName)
		{
			ContractType = contractType;
			OperationName = operationName;
		}

		/// <summary>
		/// Interface du contrat de l'opération
		/// </summary>
		public Type ContractType { get; private set; }

		/// <summary>
		/// Nom de l'opération
		/// </summary>
		public string OperationName { get; private set; }
	}
}
