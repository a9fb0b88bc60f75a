/*
 * Defines a set of text keys as static readonly string fields. Each value spells out its field
 * name, with the one exception noted on EstEnvoiTableauxActiviteDemande. Reading and writing code
 * use these fields instead of literals, so both sides agree on spelling. The keys fall into
 * families by prefix (Est, Date, Liste, Numero, Type), and some come in pairs for exercise 1 and
 * exercise 2.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
	/// <summary>
	/// These are static readonly, not const, so they are read at run time: referencing assemblies
	/// see a changed value without being recompiled. For the same reason, the fields cannot appear
	/// in switch case labels or attribute arguments.
	/// </summary>
	public static class EchangeEnteteV13
	{
		/// <summary>
		/// Keys are mixed case, and the default string comparer is case-sensitive, so "typeechange"
		/// does not match TypeEchange.
		/// </summary>
		public static readonly string TypeEchange = "TypeEchange";

		public static readonly string DateEchange = "DateEchange";

		public static readonly string VersionGeneration = "VersionGeneration";

		public static readonly string VersionFichier = "VersionFichier";

		public static readonly string VersionMini = "VersionMini";

		public static readonly string NumeroCompatibilite = "NumeroCompatibilite";

		public static readonly string CodeDossier = "CodeDossier";

		public static readonly string LibelleDossier = "LibelleDossier";

		public static readonly string DateDerniereClotureDossier = "DateDerniereClotureDossier";

		public static readonly string TailleCompteDossier = "TailleCompteDossier";

		public static readonly string EstGestionGereeDossier = "EstGestionGereeDossier";

		public static readonly string NombreExoDossier = "NombreExoDossier";

		public static readonly string EstDossierGC = "EstDossierGC";

		public static readonly string TypeDossier = "TypeDossier";

		public static readonly string CodeDomaineClient = "CodeDomaineClient";

		public static readonly string CodeDomainePrest = "CodeDomainePrest";

		public static readonly string EstSynchroPlateformeActive = "EstSynchroPlateformeActive";

		/// <summary>
		/// Header key for the PFD connection state of the source file.
		/// </summary>
		public static readonly string EstPfdActive = "EstPfdActive";

		public static readonly string CleConfiancePrestataire = "CleConfiancePrestataire";

		public static readonly string ListeAutreDomaine = "ListeAutreDomaine";

		public static readonly string NumeroVersionClient = "NumeroVersionClient";

		public static readonly string NumeroVersionPrest = "NumeroVersionPrest";

		public static readonly string DateDebutModificationEcritures = "DateDebutModificationEcritures";

		public static readonly string DateFinModificationEcritures = "DateFinModificationEcritures";

		public static readonly string ListeJournauxExportes = "ListeJournauxExportes";

		public static readonly string EstEnvoiEcrituresDemande = "EstEnvoiEcrituresDemande";

		public static readonly string EstEnvoiLettrageDemande = "EstEnvoiLettrageDemande";

		public static readonly string EstEnvoiPointageDemande = "EstEnvoiPointageDemande";

		public static readonly string EstEnvoiAnalytiqueEcritureDemande = "EstEnvoiAnalytiqueEcritureDemande";

		public static readonly string EstEnvoiTiersDemande = "EstEnvoiTiersDemande";

		public static readonly string EstEnvoiImmosDemande = "EstEnvoiImmosDemande";

		/// <summary>
		/// EstEnvoiToutesImmos lacks the "Demande" suffix of the neighbouring EstEnvoi keys, so
		/// selecting that family by suffix would miss it.
		/// </summary>
		public static readonly string EstEnvoiToutesImmos = "EstEnvoiToutesImmos";

		public static readonly string EstEnvoiEmpruntsDemande = "EstEnvoiEmpruntsDemande";

		public static readonly string TypeDonneesEmprunts = "TypeDonneesEmprunts";

		public static readonly string EstEnvoiContratsDemande = "EstEnvoiContratsDemande";

		public static readonly string TypeDonneesContrats = "TypeDonneesContrats";

		public static readonly string EstEnvoiStocksDemande = "EstEnvoiStocksDemande";

		public static readonly string EstEnvoiApprosDemande = "EstEnvoiApprosDemande";

		public static readonly string EstEnvoiDeclarationTVADemande = "EstEnvoiDeclarationTVADemande";

		public static readonly string EstEnvoiModelesEcrituresDemande = "EstEnvoiModelesEcrituresDemande";

		public static readonly string EstEnvoiAnalytiqueDemande = "EstEnvoiAnalytiqueDemande";

		public static readonly string EstEnvoiRelevesBancairesDemande = "EstEnvoiRelevesBancairesDemande";

		public static readonly string EstEnvoiDocumentsAssociesDemande = "EstEnvoiDocumentsAssociesDemande";

		public static readonly string EstEnvoiSituationsDemande = "EstEnvoiSituationsDemande";

		public static readonly string Commentaire = "Commentaire";

		public static readonly string Signature = "Signature";

		public static readonly string ListeExercicesExportes = "ListeExercicesExportes";

		/// <summary>
		/// Filter dates come as begin/end pairs numbered 1 and 2; the exercise 2 keys repeat the
		/// exercise 1 keys with only the digit changed, e.g. DateDebutFiltreExercice1 and
		/// DateDebutFiltreExercice2.
		/// </summary>
		public static readonly string DateDebutFiltreExercice1 = "DateDebutFiltreExercice1";

		public static readonly string DateFinFiltreExercice1 = "DateFinFiltreExercice1";

		public static readonly string DateDebutFiltreExercice2 = "DateDebutFiltreExercice2";

		public static readonly string DateFinFiltreExercice2 = "DateFinFiltreExercice2";

		public static readonly string ListeSituationsExportees = "ListeSituationsExportees";

		public static readonly string ListeDeclarationsTVAExportees = "ListeDeclarationsTVAExportees";

		/// <summary>
		/// The lock keys spell "Exercice" while the delete keys below spell "Exo" and end in
		/// "Demandee": EstVerrouillageMvtsExercice1Demande against
		/// EstSuppressionEcrituresExo1Demandee. Keys built from a shared pattern must follow each
		/// spelling.
		/// </summary>
		public static readonly string EstVerrouillageMvtsExercice1Demande = "EstVerrouillageMvtsExercice1Demande";

		public static readonly string EstVerrouillageMvtsExercice2Demande = "EstVerrouillageMvtsExercice2Demande";

		public static readonly string EstSuppressionEcrituresExo1Demandee = "EstSuppressionEcrituresExo1Demandee";

		public static readonly string EstSuppressionEcrituresExo2Demandee = "EstSuppressionEcrituresExo2Demandee";

		public static readonly string EstDeclenchementClotureIndivDemande = "EstDeclenchementClotureIndivDemande";

		public static readonly string DateDerniereSynchro = "DateDerniereSynchro";

		public static readonly string DateRevisionCollaboratif = "DateRevisionCollaboratif";

		/// <summary>
		/// The value is "EstEnvoiTableauActiviteDemande", with a singular Tableau, while the field
		/// name has Tableaux. A key built with nameof or from the field name is therefore a
		/// different string from the one this field holds.
		/// </summary>
		public static readonly string EstEnvoiTableauxActiviteDemande = "EstEnvoiTableauActiviteDemande";

		public static readonly string PerimetreDossierOrigineId = "PerimetreDossierOrigineId";
	}
}
