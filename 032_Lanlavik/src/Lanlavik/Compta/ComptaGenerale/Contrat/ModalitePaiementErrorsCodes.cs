/*
 * Lists ten dotted string codes as public static readonly fields, each equal to Racine followed by
 * the field's exact name, with no methods or state. Namespace here is just ComptaGenerale.Contrat,
 * the C# namespace without Lanlavik.Compta. SaisieContratControlCodes shares that namespace but
 * uses a different ResourceName, so the prefixes of the two classes differ in their last segment.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	public static class ModalitePaiementErrorsCodes
	{
		private const string Namespace = "ComptaGenerale.Contrat";
		private const string ResourceName = "ModalitePaiementErrors";
		private const string ResourceNameComplet = "ComptaGenerale.Contrat.ModalitePaiementErrors";
		private const string Racine = "ComptaGenerale.Contrat.ModalitePaiementErrors.";

		public static readonly string DatePaiementNonRenseigne = "ComptaGenerale.Contrat.ModalitePaiementErrors.DatePaiementNonRenseigne";
		public static readonly string DatePaiementInferieureDatePremierFacture = "ComptaGenerale.Contrat.ModalitePaiementErrors.DatePaiementInferieureDatePremierFacture";
		public static readonly string MontantLoyerNonRenseigne = "ComptaGenerale.Contrat.ModalitePaiementErrors.MontantLoyerNonRenseigne";
		/// <summary>
		/// The MontantLoyer, MontantAssurance and MontantPrestationAnnexe stems each get a
		/// NonPositif key and a HorsBornes key, and only MontantLoyer also has a NonRenseigne key.
		/// </summary>
		public static readonly string MontantLoyerNonPositif = "ComptaGenerale.Contrat.ModalitePaiementErrors.MontantLoyerNonPositif";
		public static readonly string MontantAssuranceNonPositif = "ComptaGenerale.Contrat.ModalitePaiementErrors.MontantAssuranceNonPositif";
		public static readonly string MontantAssuranceHorsBornes = "ComptaGenerale.Contrat.ModalitePaiementErrors.MontantAssuranceHorsBornes";
		public static readonly string MontantLoyerHorsBornes = "ComptaGenerale.Contrat.ModalitePaiementErrors.MontantLoyerHorsBornes";
		public static readonly string MontantPrestationAnnexeHorsBornes = "ComptaGenerale.Contrat.ModalitePaiementErrors.MontantPrestationAnnexeHorsBornes";
		public static readonly string MontantPrestationAnnexeNonPositif = "ComptaGenerale.Contrat.ModalitePaiementErrors.MontantPrestationAnnexeNonPositif";
        public static readonly string DatePaiementSuperieurDateRealisation = "ComptaGenerale.Contrat.ModalitePaiementErrors.DatePaiementSuperieurDateRealisation";
    }
}
