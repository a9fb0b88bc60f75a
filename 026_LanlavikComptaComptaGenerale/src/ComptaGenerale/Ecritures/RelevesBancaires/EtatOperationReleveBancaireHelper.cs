/*
 * Turns a bank-statement operation state into yes/no accounting checks, and turns a validity flag
 * back into a state.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	public static class EtatOperationReleveBancaireHelper
	{
		public static bool EstDispoComptable(EtatOperationReleveBancaire etatOperation) => etatOperation == EtatOperationReleveBancaire.Valide || etatOperation == EtatOperationReleveBancaire.DisponibleComptabilite;

		/// <summary>
		/// Transmis counts as sent but not as available to accounting.
		/// </summary>
		public static bool EstEnvoye(EtatOperationReleveBancaire etatOperation) => etatOperation == EtatOperationReleveBancaire.Transmis || etatOperation == EtatOperationReleveBancaire.Valide || etatOperation == EtatOperationReleveBancaire.DisponibleComptabilite;

		public static bool EstValide(EtatOperationReleveBancaire etatOperation) => etatOperation == EtatOperationReleveBancaire.Valide;

		/// <summary>
		/// Etat(true) gives Valide and Etat(false) gives DisponibleComptabilite, so
		/// EstValide(Etat(b)) equals b.
		/// </summary>
		public static EtatOperationReleveBancaire Etat(bool estValide) => estValide ? EtatOperationReleveBancaire.Valide : EtatOperationReleveBancaire.DisponibleComptabilite;
	}
}
