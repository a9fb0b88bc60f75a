namespace Lanlavik.Compta.Common
{
    public static class IdentifiantsModuleLicence
    {
        /// <summary>
        /// Field names and values differ; for example, Analytique holds "ANA". Renaming a field
        /// keeps the identifier, but editing the text changes it.
        /// </summary>
        public static readonly string SaisiePiece = "SAISIEPIE";
        public static readonly string Immobilisations = "IMMOBILISATION";
        public static readonly string Stocks = "STOCK";
        public static readonly string Emprunts = "EMPRUNT";
        public static readonly string Contrats = "CONTRAT";
        public static readonly string Analytique = "ANA";
        public static readonly string Collaboratif = "COLLABORATIF";
        public static readonly string CollaboratifBaseProduction = "COLLABASEPROD";
        public static readonly string ElreNex = "ELRENEX";
        public static readonly string InitDossier = "INITDOSS";
        public static readonly string EFacture = "EFACTURE";
    }
}
