namespace Lanlavik.Compta.Common
{
    public static class ImportErrorsCodes
    {
        /// <summary>
        /// This prefix is a plain string and does not follow the C# namespace
        /// Lanlavik.Compta.Common, so moving the class does not change any key.
        /// </summary>
        private const string Namespace = "ComptaGenerale.Common";
        /// <summary>
        /// Only this segment separates import keys from exercise keys, which share the preceding
        /// prefix.
        /// </summary>
        private const string ResourceName = "ImportErrors";
        private const string ResourceNameComplet = Namespace + "." + ResourceName;
        /// <summary>
        /// Example: CodeTvaInconnu resolves to "ComptaGenerale.Common.ImportErrors.CodeTvaInconnu".
        /// </summary>
        private const string Racine = ResourceNameComplet + ".";

        public static readonly string FichierIncorrect = Racine + "FichierIncorrect";
        public static readonly string RepertoireDestinationIncorrect = Racine + "RepertoireDestinationIncorrect";
        public static readonly string CodeTvaInconnu = Racine + "CodeTvaInconnu";
        public static readonly string CompteFournisseurInconnu = Racine + "CompteFournisseurInconnu";
        public static readonly string ImportsExerciceInvalide = Racine + "ImportsExerciceInvalide";
        public static readonly string ImportsExerciceCloture = Racine + "ImportsExerciceCloture";
        public static readonly string ImportsExerciceVise = Racine + "ImportsExerciceVise";
        public static readonly string ImportsExerciceModuleVise = Racine + "ImportsExerciceModuleVise";
        /// <summary>
        /// This field name and entry use the singular "Import", while neighbouring entries use
        /// "Imports". The key follows the string, not the field name.
        /// </summary>
        public static readonly string ImportExerciceIncoherent = Racine + "ImportExerciceIncoherent";
        public static readonly string ImportsExerciceIncompatible = Racine + "ImportsExerciceIncompatible";
        public static readonly string CompteAttenteInconnu = Racine + "CompteAttenteInconnu";
        public static readonly string CompteBanqueInconnu = Racine + "CompteBanqueInconnu";
        public static readonly string TauxInteretAbsent = Racine + "TauxInteretAbsent";
        /// <summary>
        /// From here on, the "Imports" prefix appears only in field names. ImportsAxeInexistant
        /// yields "ComptaGenerale.Common.ImportErrors.AxeInexistant", so renaming these fields
        /// leaves their keys unchanged.
        /// </summary>
        public static readonly string ImportsAxeInexistant = Racine + "AxeInexistant";
        public static readonly string ImportsActiviteInexistant = Racine + "ActiviteInexistant";
        public static readonly string ImportsQuantiteInexistant = Racine + "QuantiteInexistant";
        public static readonly string ImportsQuantiteRadicalInexistant = Racine + "QuantiteRadicalInexistant";

    }
}
