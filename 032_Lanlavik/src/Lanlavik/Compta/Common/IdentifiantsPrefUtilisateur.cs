namespace Lanlavik.Compta.Common
{
    public static class IdentifiantsPrefUtilisateur
    {
        /// <summary>
        /// The underscore is part of the prefix, so suffixes are appended with no separator.
        /// </summary>
        private const string Base = "PrefSaisieUtilisateur_";

        public static readonly string SaisieSurPiece = Base + "SaisieSurPiece";
        public static readonly string SaisieAchat = Base + "SaisieAchat";
        public static readonly string SaisieVente = Base + "SaisieVente";
        public static readonly string SaisieBordereaux = Base + "SaisieBordereaux";
        public static readonly string SaisieTresorerie = Base + "SaisieTresorerie";
        public static readonly string SaisieOD = Base + "SaisieOD";
    }
}
