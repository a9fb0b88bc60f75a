using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;
namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
	/// <summary>
	/// Module propre au module d'édition d'etat Etat Financier
	/// </summary>
	public class EtatFinancierModule : TypeEditionModuleBase<EtatFinancierModule, CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView>
	{
		#region Méthodes protégées

		/// <summary>
		/// Initialise les critères par défaut.
		/// </summary>
		/// <param name="criteres">Critères a initialiser.</param>
		public override void InitializeDefaultCriteres(CriteresEditionEtatFinancier criteres)
		{
			// Default values come from the shared rules, so this screen starts from the same
			// criteria as any other caller of those rules.
			CriteresEditionRules.ObtenirCriteresEtatFinancierParDefaut(criteres);
		}

		#endregion Méthodes protégées
	}
}
