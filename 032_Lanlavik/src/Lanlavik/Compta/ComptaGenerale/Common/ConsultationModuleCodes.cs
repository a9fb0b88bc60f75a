/*
 * Supplies the error-message keys for the consultation module under the
 * "ComptaGenerale.Common.ConsultationModuleErrors." root. Each field is that root plus a literal
 * suffix, which here repeats the field name. Callers pass the field rather than a string literal.
 * Renaming a field without editing its suffix leaves the key itself unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public static class ConsultationModuleCodes
    {
        private const string Namespace = "ComptaGenerale.Common";
        private const string ResourceName = "ConsultationModuleErrors";
        private const string ResourceNameComplet = "ComptaGenerale.Common.ConsultationModuleErrors";
        /// <summary>
        /// The trailing dot is what separates root from suffix. Without it,
        /// DateDebutSuperieurDateFin would become
        /// "ComptaGenerale.Common.ConsultationModuleErrorsDateDebutSuperieurDateFin" and no longer
        /// match its resource entry.
        /// </summary>
        private const string Racine = "ComptaGenerale.Common.ConsultationModuleErrors.";
        
        public static readonly string CompteSuperieurTailleDossier = Racine + "CompteSuperieurTailleDossier";
        public static readonly string CompteInferieur1Caractere = Racine + "CompteInferieur1Caractere";
        public static readonly string ExerciceParDefautInexistant = Racine + "ExerciceParDefautInexistant";
        public static readonly string DateDebutSuperieurDateFin = Racine + "DateDebutSuperieurDateFin";
        public static readonly string DateEcheance1SuperieurDateEcheance2 = Racine + "DateEcheance1SuperieurDateEcheance2";
        public static readonly string DateFinExerciceDoitEtreCompriseEntreDeuxDatesEcheances = Racine + "DateFinExerciceDoitEtreCompriseEntreDeuxDatesEcheances";
        /// <summary>
        /// From here the transfer keys come in pairs: each Transfert key is followed by its
        /// AnnulationTransfert counterpart. The pairs cover the module-visa case, the exercise-visa
        /// case and the Loyer case, so a new transfer error likely needs both members of a pair.
        /// </summary>
        public static readonly string TransfertEcritureImpossibleVisaModulePose = Racine + "TransfertEcritureImpossibleVisaModulePose";
        public static readonly string AnnulationTransfertEcritureImpossibleVisaModulePose = Racine + "AnnulationTransfertEcritureImpossibleVisaModulePose";
        public static readonly string TransfertEcritureImpossibleExerciceVise = Racine + "TransfertEcritureImpossibleExerciceVise";
        public static readonly string AnnulationTransfertEcritureImpossibleExerciceVise = Racine + "AnnulationTransfertEcritureImpossibleExerciceVise";
        public static readonly string TransfertEcritureLoyerImpossibleExerciceVise = Racine + "TransfertEcritureLoyerImpossibleExerciceVise";
        public static readonly string AnnulationTransfertEcritureLoyerImpossibleExerciceVise = Racine + "AnnulationTransfertEcritureLoyerImpossibleExerciceVise";
        /// <summary>
        /// The keys from here on cover date limits and visa checks rather than transfers.
        /// </summary>
        public static readonly string DateFinSuperieureDateDernierExerciceDossier = Racine + "DateFinSuperieureDateDernierExerciceDossier";
        public static readonly string SaisieDateSituationImpossibleModuleVise = Racine + "SaisieDateSituationImpossibleModuleVise";
        public static readonly string DeposeVisaModuleImpossibleExerciceVise = Racine + "DeposeVisaModuleImpossibleExerciceVise";
    }
}
