using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
	/// <summary>
	/// Module propre au module d'édition d'etat Etat Financier
	/// </summary>
	public class EtatFinancierAncienModule : TypeEditionModuleBase<EtatFinancierAncienModule, CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView>
	{
		#region Méthodes protégées

		/// <summary>
		/// Initialise les critères par défaut.
		/// </summary>
		/// <param name="criteres">Critères a initialiser.</param>
		public override void InitializeDefaultCriteres(CriteresEditionEtatFinancierAncien criteres)
		{
			// Les valeurs par defaut a afficher dans l'ecran de saisie
			criteres.EstEditionDetaillee = false;
			// All three flags start at false rather than null, so the entry screen opens with the
			// boxes unchecked instead of in an undetermined state.
			criteres.DetailComptes = false;
			criteres.ElimineCompteAZero = false;
		}

		#endregion Méthodes protégées
	}
}
