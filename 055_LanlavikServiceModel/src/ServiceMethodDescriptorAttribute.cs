using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Décrit une opération d'un proxy généré : le nom de l'opération du contrat qu'elle appelle et le type qui en décrit les paramètres
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
	public sealed class ServiceMethodDescriptorAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="methodName">Nom de l'opération du contrat</param>
		/// <param name="parameterDescriptorType">Type décrivant les paramètres de l'opération</param>
		public ServiceMethodDescriptorAttribute(string methodName, Type parameterDescriptorType)
		{
			MethodName = methodName;
			ParameterDescriptorType = parameterDescriptorType;
		}

		/// <summary>
		/// Nom de l'opération du contrat
		/// </summary>
		public string MethodName { get; private set; }

		/// <summary>
		/// Type décrivant les paramètres de l'opération
		/// </summary>
		public Type ParameterDescriptorType { get; private set; }
	}
}
