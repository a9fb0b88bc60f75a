using System;
using System.Reflection;
using System.Transactions;

namespace Lanlavik.ServiceModel.Transactions
{
	/// <summary>
	/// Attribut d'une opération d'implémentation de service qui fixe sa participation à une transaction ;
	/// l'opération appelée par un proxy local ou un adaptateur de service s'exécute dans la portée correspondante.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
	public sealed class TransactionAttribute : Attribute
	{
		/// <summary>
		/// Opération exécutée dans une transaction
		/// </summary>
		public TransactionAttribute()
			: this(TransactionOption.Required)
		{
		}

		/// <summary>
		/// Opération à la participation donnée
		/// </summary>
		/// <param name="option">Participation à une transaction</param>
		public TransactionAttribute(TransactionOption option)
		{
			Option = option;
		}

		/// <summary>
		/// Participation à une transaction
		/// </summary>
		public TransactionOption Option { get; private set; }

		/// <summary>
		/// Ouvre la portée de transaction d'une opération d'implémentation ; null si elle ne porte pas l'attribut
		/// ou s'exécute dans la transaction en cours
		/// </summary>
		/// <param name="implementationMethod">Opération de l'implémentation du service</param>
		internal static TransactionScope CreateScope(MethodInfo implementationMethod)
		{
			TransactionAttribute attribut = implementationMethod == null ? null
				: (TransactionAttribute)GetCustomAttribute(implementationMethod, typeof(TransactionAttribute), true);
			if (attribut == null || attribut.Option == TransactionOption.Supported)
			{
				return null;
			}
			return new TransactionScope(attribut.Option == TransactionOption.Required ? TransactionScopeOption.Required : TransactionScopeOption.Suppress);
		}
	}
}
