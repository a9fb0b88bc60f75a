namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table PersonnePhysique.
    /// </summary>
    internal static class ChampsTablePersonnePhysique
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
        /// Nom du champ DateNaissance.
        /// </summary>
        public const string DateNaissance = "DateNaissance";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ PaysNaissanceId.
        /// </summary>
        public const string PaysNaissanceId = "PaysNaissanceId";

        /// <summary>
        /// Nom du champ DerniereDescriptionPersonnePhysiqueId.
        /// </summary>
        public const string DerniereDescriptionPersonnePhysiqueId = "DerniereDescriptionPersonnePhysiqueId";

        /// <summary>
        /// Nom du champ DerniereDescriptionADate.
        /// </summary>
        public const string DerniereDescriptionADate = "DerniereDescriptionADate";

        /// <summary>
        /// Nom du champ Nir.
        /// </summary>
        public const string Nir = "Nir";

        /// <summary>
        /// Nom du champ CleControleNir.
        /// </summary>
        public const string CleControleNir = "CleControleNir";

        /// <summary>
        /// Nom du champ Prenom.
        /// </summary>
        public const string Prenom = "Prenom";

        /// <summary>
        /// Nom du champ NomNaissance.
        /// </summary>
        public const string NomNaissance = "NomNaissance";

        /// <summary>
        /// Nom du champ CommuneNaissance.
        /// </summary>
        public const string CommuneNaissance = "CommuneNaissance";

        /// <summary>
        /// Nom du champ CodeInseeCommuneNaissance.
        /// </summary>
        public const string CodeInseeCommuneNaissance = "CodeInseeCommuneNaissance";

        /// <summary>
        /// Nom du champ DepartementNaissanceId.
        /// </summary>
        public const string DepartementNaissanceId = "DepartementNaissanceId";

        /// <summary>
        /// Nom du champ DepartementNaissance.
        /// </summary>
        public const string DepartementNaissance = "DepartementNaissance";

        /// <summary>
        /// Nom du champ Photo.
        /// </summary>
        public const string Photo = "Photo";

        /// <summary>
        /// Nom du champ Sexe.
        /// </summary>
        public const string Sexe = "Sexe";

        /// <summary>
        /// Nom du champ EstDescriptionPersonneNulle.
        /// </summary>
        public const string EstDescriptionPersonneNulle = "EstDescriptionPersonneNulle";

    }
}
