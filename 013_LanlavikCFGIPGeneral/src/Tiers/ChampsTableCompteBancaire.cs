namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table CompteBancaire.
    /// </summary>
    internal static class ChampsTableCompteBancaire
    {
        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// Nom du champ TiersId.
        /// </summary>
        public const string TiersId = "TiersId";

        /// <summary>
        /// Nom du champ CountryId.
        /// </summary>
        public const string CountryId = "CountryId";

        /// <summary>
        /// Nom du champ Iban.
        /// </summary>
        public const string Iban = "Iban";

        /// <summary>
        /// Nom du champ CodeBic.
        /// </summary>
        public const string CodeBic = "CodeBic";

        /// <summary>
        /// Nom du champ CodeBanque.
        /// </summary>
        public const string CodeBanque = "CodeBanque";

        /// <summary>
        /// Nom du champ CodeGuichet.
        /// </summary>
        public const string CodeGuichet = "CodeGuichet";

        /// <summary>
        /// Nom du champ Domiciliation.
        /// </summary>
        public const string Domiciliation = "Domiciliation";

        /// <summary>
        /// Nom du champ NumeroCompte.
        /// </summary>
        public const string NumeroCompte = "NumeroCompte";

        /// <summary>
        /// Nom du champ CleRib.
        /// </summary>
        public const string CleRib = "CleRib";

        /// <summary>
        /// Nom du champ Titulaire.
        /// </summary>
        public const string Titulaire = "Titulaire";

        /// <summary>
        /// Nom du champ Libelle.
        /// </summary>
        public const string Libelle = "Libelle";

        /// <summary>
        /// Nom du champ DateCloture.
        /// </summary>
        public const string DateCloture = "DateCloture";

        /// <summary>
        /// Nom du champ NumeroContrat.
        /// </summary>
        public const string NumeroContrat = "NumeroContrat";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ NormeSEPA.
        /// </summary>
        public const string NormeSEPA = "NormeSEPA";
    }
}
