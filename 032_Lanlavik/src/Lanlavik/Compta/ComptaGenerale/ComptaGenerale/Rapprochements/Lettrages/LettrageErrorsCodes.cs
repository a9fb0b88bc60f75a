/*
 * Holds a flat list of dotted string codes as public static readonly fields, with no methods or
 * shared state. Each value is Racine followed by the field's exact name, written out in full, so
 * AucunCompteLettrable holds Racine plus "AucunCompteLettrable". The codes compare as plain
 * strings, so the case of every segment counts. A new code fits the pattern only if its literal
 * repeats the whole prefix and ends with its own field name.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public static class LettrageErrorsCodes
    {
	    /// <summary>
	    /// These four private constants build the prefix step by step. Namespace is the C#
	    /// namespace without its leading Lanlavik.Compta., ResourceNameComplet appends a dot and
	    /// ResourceName to it, and Racine adds a final dot so that a field name can follow
	    /// directly.
	    /// </summary>
	    private const string Namespace = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages";
	    private const string ResourceName = "LettrageErrors";
	    private const string ResourceNameComplet = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors";
	    private const string Racine = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.";
		
	    public static readonly string AucunCompteLettrable = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.AucunCompteLettrable";
	    /// <summary>
	    /// Keys come in Debut and Fin pairs here and further down: DateDebutHorsIntervalle and
	    /// DateFinHorsIntervalle, CompteDebutVide and CompteFinVide, CodeLettrageDebutNonValide and
	    /// CodeLettrageFinNonValide. Each key of a pair is its own distinct string.
	    /// </summary>
	    public static readonly string DateDebutHorsIntervalle = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.DateDebutHorsIntervalle";
	    public static readonly string DateFinHorsIntervalle = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.DateFinHorsIntervalle";
	    public static readonly string DateDebutSuperieureDateFin = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.DateDebutSuperieureDateFin";
	    public static readonly string CompteDebutVide = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CompteDebutVide";
	    public static readonly string CompteFinVide = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CompteFinVide";
	    /// <summary>
	    /// This field and its value spell Cpt where CompteDebutVide and CompteFinVide spell Compte,
	    /// so a text search on one spelling misses the other.
	    /// </summary>
	    public static readonly string CptDebutSuperieurCptFin = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CptDebutSuperieurCptFin";
	    public static readonly string AppliquerFiltre = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.AppliquerFiltre";
	    /// <summary>
	    /// SelectionnerUnCompteLettrage and SelectionnerUnCompteDelettrage differ only by the De in
	    /// the second, and they remain two separate values.
	    /// </summary>
	    public static readonly string SelectionnerUnCompteLettrage = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.SelectionnerUnCompteLettrage";
	    public static readonly string SelectionnerUnCompteDelettrage = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.SelectionnerUnCompteDelettrage";
	    /// <summary>
	    /// The keys from here to CodeLettrageNonIncrementable share the CodeLettrage stem in both
	    /// field name and value. The one exception is CodesLettrageIncoherents, whose field and
	    /// suffix start with Codes.
	    /// </summary>
	    public static readonly string CodeLettrageDebutNonValide = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageDebutNonValide";
	    public static readonly string CodeLettrageFinNonValide = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageFinNonValide";
	    public static readonly string CodeLettrageMaxAtteint = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageMaxAtteint";
	    public static readonly string CodeLettrageStructureDifferente = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageStructureDifferente";
	    public static readonly string CodeLettrageLongueurDifferente = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageLongueurDifferente";
	    public static readonly string CodeLettrageVide = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageVide";
	    public static readonly string CodeLettrageTropCourt = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageTropCourt";
	    public static readonly string CodeLettrageTailleMaxiDepassee = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageTailleMaxiDepassee";
	    public static readonly string CodeLettrageCaractNonAutorise = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageCaractNonAutorise";
	    public static readonly string CodesLettrageIncoherents = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodesLettrageIncoherents";
	    public static readonly string CodeLettrageFinInferieurDebut = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageFinInferieurDebut";
	    public static readonly string CodeLettrageNonIncrementable = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CodeLettrageNonIncrementable";
	    public static readonly string SelectionnerAlgorithme = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.SelectionnerAlgorithme";
		public static readonly string TimeOutCompte = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.TimeOutCompte";
        public static readonly string AucuneAnomalie = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.AucuneAnomalie";
		#region OD Ecart
        /// <summary>
        /// This region has seven keys. JournalOdEcart, CptEcartRglmntDebit and CptEcartRglmntCredit
        /// each get one NonParametre key and one Introuvable key, while PrefEcartRglmnt has only a
        /// NonParametre key.
        /// </summary>
        public static readonly string JournalOdEcartNonParametre = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.JournalOdEcartNonParametre";
        public static readonly string JournalOdEcartIntrouvable = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.JournalOdEcartIntrouvable";
        public static readonly string CptEcartRglmntDebitNonParametre = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CptEcartRglmntDebitNonParametre";
        public static readonly string CptEcartRglmntDebitIntrouvable = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CptEcartRglmntDebitIntrouvable";
        public static readonly string CptEcartRglmntCreditNonParametre = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CptEcartRglmntCreditNonParametre";
        public static readonly string CptEcartRglmntCreditIntrouvable = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.CptEcartRglmntCreditIntrouvable";
        public static readonly string PrefEcartRglmntNonParametre = "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettrageErrors.PrefEcartRglmntNonParametre";
		#endregion
    }
}
