namespace Lanlavik.Compta.Common
{
    public static class IdentifiantsPrefDossier
    {
        /// <summary>
        /// Prefix shared by every folder preference key. Changing it changes every key built from
        /// it.
        /// </summary>
        private const string Base = "PrefDossier_";

        /// <summary>
        /// Resolves to "PrefDossier_ReleveBancaire".
        /// </summary>
        public static readonly string GestionReleveBancaire = Base + "ReleveBancaire";
    }
}
