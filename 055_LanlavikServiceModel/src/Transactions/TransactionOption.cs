namespace Lanlavik.ServiceModel.Transactions
{
	/// <summary>
	/// Participation d'une opération de service à une transaction
	/// </summary>
	public enum TransactionOption
	{
		/// <summary>
		/// L'opération s'exécute hors de toute transaction
		/// </summary>
		Disabled,
		/// <summary>
		/// L'opération s'exécute dans la transaction en cours s'il y en a une
		/// </summary>
		Supported,
		/// <summary>
		/// L'opération s'exécute dans une transaction, la transaction en cours ou une nouvelle
		/// </summary>
		Required
	}
}
