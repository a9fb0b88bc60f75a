namespace Lanlavik.Compta.Common
{
    public static class ExerciceCodes
    {
        /// <summary>
        /// Unlike the etalon keys, this prefix begins with "ComptaGenerale". Editing it changes
        /// every key below at once.
        /// </summary>
        private const string Namespace = "ComptaGenerale.Common";
        private const string ResourceName = "ExerciceErrors";
        private const string ResourceNameComplet = Namespace + "." + ResourceName;
        /// <summary>
        /// Example: DateFinInvalide resolves to
        /// "ComptaGenerale.Common.ExerciceErrors.DateFinInvalide".
        /// </summary>
        private const string Racine = ResourceNameComplet + ".";

        /// <summary>
        /// These fields are static readonly, not const, so their values are computed when the type
        /// initializes and cannot serve as switch case labels or attribute arguments.
        /// </summary>
        public static readonly string DateHorsExercices = Racine + "DateHorsExercices";
        public static readonly string IdentifiantExerciceIntrouvable = Racine + "IdentifiantExerciceIntrouvable";
        public static readonly string CodeExerciceIntrouvable = Racine + "CodeExerciceIntrouvable";
        public static readonly string ExerciceNonTrouve = Racine + "ExerciceNonTrouve";
        public static readonly string AucunExerciceTrouve = Racine + "AucunExerciceTrouve";
        public static readonly string AucunExerciceOuvertTrouve = Racine + "AucunExerciceOuvertTrouve";
        public static readonly string ExercicePassageConvergenceNonTrouve = Racine + "ExercicePassageConvergenceNonTrouve";
        public static readonly string SuppressionExerciceImpossible = Racine + "SuppressionExerciceImpossible";
        public static readonly string CodeAlphaExistant = Racine + "CodeAlphaExistant";
        public static readonly string DateFinInvalide = Racine + "DateFinInvalide";
        public static readonly string DureeExerciceInvalide = Racine + "DureeExerciceInvalide";
        public static readonly string CreationExerciceImpossible = Racine + "CreationExerciceImpossible";
        public static readonly string CreationExerciceImpossibleSurEtalon = Racine + "CreationExerciceImpossibleSurEtalon";
        public static readonly string LibelleExercice = Racine + "LibelleExercice";
        public static readonly string DatesDansExerciceErronees = Racine + "DatesDansExerciceErronees";
    }
}
