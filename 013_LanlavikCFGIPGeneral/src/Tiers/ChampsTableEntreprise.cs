namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table Entreprise.
    /// </summary>
    internal static class ChampsTableEntreprise
    {
        /// <summary>
        /// Nom du champ TiersId.
        /// </summary>
        public const string TiersId = "TiersId";

        /// <summary>
        /// Nom du champ Code.
        /// </summary>
        public const string Code = "Code";

        /// <summary>
        /// Nom du champ Siren.
        /// </summary>
        public const string Siren = "Siren";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ DescriptionModifiee.
        /// </summary>
        public const string DescriptionModifiee = "DescriptionModifiee";

        /// <summary>
        /// Nom du champ DescriptionDateModifiee.
        /// </summary>
        public const string DescriptionDateModifiee = "DescriptionDateModifiee";

        /// <summary>
        /// Nom du champ CreationDate.
        /// </summary>
        public const string CreationDate = "CreationDate";

        /// <summary>
        /// Nom du champ CessationDate.
        /// </summary>
        public const string CessationDate = "CessationDate";

        /// <summary>
        /// Nom du champ NrTvaIntracommunautaire.
        /// </summary>
        public const string NrTvaIntracommunautaire = "NrTvaIntracommunautaire";

        /// <summary>
        /// Nom du champ NrFiscal.
        /// </summary>
        public const string NrFiscal = "NrFiscal";

        /// <summary>
        /// Nom du champ NrNationalEmetteur.
        /// </summary>
        public const string NrNationalEmetteur = "NrNationalEmetteur";

        /// <summary>
        /// Nom du champ NrRCS.
        /// </summary>
        public const string NrRCS = "NrRCS";

        /// <summary>
        /// Nom du champ DateInscriptionRCS.
        /// </summary>
        public const string DateInscriptionRCS = "DateInscriptionRCS";

        /// <summary>
        /// Nom du champ LieuInscriptionRCS.
        /// </summary>
        public const string LieuInscriptionRCS = "LieuInscriptionRCS";

        /// <summary>
        /// Nom du champ NrRM.
        /// </summary>
        public const string NrRM = "NrRM";

        /// <summary>
        /// Nom du champ DateInscriptionRM.
        /// </summary>
        public const string DateInscriptionRM = "DateInscriptionRM";

        /// <summary>
        /// Nom du champ LieuInscriptionRM.
        /// </summary>
        public const string LieuInscriptionRM = "LieuInscriptionRM";

        /// <summary>
        /// Nom du champ DerniereDescriptionEntrepriseId.
        /// </summary>
        public const string DerniereDescriptionEntrepriseId = "DerniereDescriptionEntrepriseId";

        /// <summary>
        /// Nom du champ DerniereDescriptionADate.
        /// </summary>
        public const string DerniereDescriptionADate = "DerniereDescriptionADate";

        /// <summary>
        /// Nom du champ Ics.
        /// </summary>
        public const string Ics = "Ics";
    }
}
