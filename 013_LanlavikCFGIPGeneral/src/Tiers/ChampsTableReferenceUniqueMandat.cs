namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table ReferenceUniqueMandat.
    /// </summary>
    internal static class ChampsTableReferenceUniqueMandat
    {
        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// Nom du champ Numero.
        /// </summary>
        public const string Numero = "Numero";

        /// <summary>
        /// Nom du champ CompteBancaireId.
        /// </summary>
        public const string CompteBancaireId = "CompteBancaireId";

        /// <summary>
        /// Nom du champ EntrepriseTiersId.
        /// </summary>
        public const string EntrepriseTiersId = "EntrepriseTiersId";

        /// <summary>
        /// Nom du champ DateSignature.
        /// </summary>
        public const string DateSignature = "DateSignature";

        /// <summary>
        /// Nom du champ DateDebutAutorisation.
        /// </summary>
        public const string DateDebutAutorisation = "DateDebutAutorisation";

        /// <summary>
        /// Nom du champ DateFinAutorisation.
        /// </summary>
        public const string DateFinAutorisation = "DateFinAutorisation";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ Etat.
        /// </summary>
        public const string Etat = "Etat";

        /// <summary>
        /// Nom du champ Defaut.
        /// </summary>
        public const string Defaut = "Defaut";

        /// <summary>
        /// Nom du champ TypeAmendement.
        /// </summary>
        public const string TypeAmendement = "TypeAmendement";

        /// <summary>
        /// Nom du champ IbanPrecedent.
        /// </summary>
        public const string IbanPrecedent = "IbanPrecedent";

        /// <summary>
        /// Nom du champ EtatAmendement.
        /// </summary>
        public const string EtatAmendement = "EtatAmendement";
    }
}
