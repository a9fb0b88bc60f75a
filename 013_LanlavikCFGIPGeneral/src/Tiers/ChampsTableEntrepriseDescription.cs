namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table EntrepriseDescription.
    /// </summary>
    internal static class ChampsTableEntrepriseDescription
    {
        /// <summary>
        /// Nom du champ EntrepriseTiersId.
        /// </summary>
        public const string EntrepriseTiersId = "EntrepriseTiersId";
        /// <summary>
        /// Nom du champ ADate.
        /// </summary>
        public const string ADate = "ADate";

        /// <summary>
        /// Nom du champ RegimeFiscalId.
        /// </summary>
        public const string RegimeFiscalId = "RegimeFiscalId";

        /// <summary>
        /// Nom du champ CategorieRevenuId.
        /// </summary>
        public const string CategorieRevenuId = "CategorieRevenuId";

        /// <summary>
        /// Nom du champ CategorieJuridiqueCodeInsee.
        /// </summary>
        public const string CategorieJuridiqueCodeInsee = "CategorieJuridiqueCodeInsee";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ SiegeSocialId.
        /// </summary>
        public const string SiegeSocialId = "SiegeSocialId";

        /// <summary>
        /// Nom du champ CodeNafId.
        /// </summary>
        public const string CodeNafId = "CodeNafId";

        /// <summary>
        /// Nom du champ Denomination.
        /// </summary>
        public const string Denomination = "Denomination";

        /// <summary>
        /// Nom du champ NomCommercial.
        /// </summary>
        public const string NomCommercial = "NomCommercial";

        /// <summary>
        /// Nom du champ LibelleActivite.
        /// </summary>
        public const string LibelleActivite = "LibelleActivite";

        /// <summary>
        /// Nom du champ Commentaire.
        /// </summary>
        public const string Commentaire = "Commentaire";

        /// <summary>
        /// Nom du champ NbPartsSociales.
        /// </summary>
        public const string NbPartsSociales = "NbPartsSociales";

        /// <summary>
        /// Nom du champ MontantCapital.
        /// </summary>
        public const string MontantCapital = "MontantCapital";

        /// <summary>
        /// Nom du champ CorrespondanceId.
        /// </summary>
        public const string CorrespondanceId = "CorrespondanceId";

        /// <summary>
        /// Nom du champ TitreId.
        /// </summary>
        public const string TitreId = "TitreId";

        /// <summary>
        /// Nom du champ CodeCpfId.
        /// </summary>
        public const string CodeCpfId = "CodeCpfId";

        /// <summary>
        /// Nom du champ TypeEntreprise.
        /// </summary>
        public const string TypeEntreprise = "TypeEntreprise";

        /// <summary>
        /// Nom du champ Nom.
        /// </summary>
        public const string Nom = "Nom";

        /// <summary>
        /// Nom du champ Prenom.
        /// </summary>
        public const string Prenom = "Prenom";
    }
}
