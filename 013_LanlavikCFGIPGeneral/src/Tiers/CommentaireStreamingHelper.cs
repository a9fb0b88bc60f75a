namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs pour les commentaires.
    /// </summary>
    public static class CommentaireStreamingHelper
    {
        /// <summary>
        /// Liste des champs de la table EntrepriseDescriptionCommentaire.
        /// </summary>
        public static class EntrepriseDescriptionCommentaire
        {
            /// <summary>
            /// Nom du champ EntrepriseDescriptionId.
            /// </summary>
            public const string EntrepriseDescriptionId = "EntrepriseDescriptionEntrepriseTiersId";

            /// <summary>
            /// Nom du champ EntrepriseDescriptionADate.
            /// </summary>
            public const string EntrepriseDescriptionADate = "EntrepriseDescriptionADate";

            /// <summary>
            /// Nom du champ NomTable.
            /// </summary>
            public const string NomTable = "EntrepriseDescriptionCommentaire";

            /// <summary>
            /// Nom du champ SchemaBdd.
            /// </summary>
            public const string SchemaBdd = "CFGIP";

            /// <summary>
            /// Nom du champ Commentaire.
            /// </summary>
            public const string Commentaire = "Commentaire";
        }

        /// <summary>
        /// Liste des champs de la table EtablissementDescriptionCommentaire.
        /// </summary>
        public static class EtablissementDescriptionCommentaire
        {
            /// <summary>
            /// Nom du champ EtablissementDescriptionId.
            /// </summary>
            public const string EtablissementDescriptionId = "EtablissementDescriptionEtablissementId";

            /// <summary>
            /// Nom du champ EtablissementDescriptionADate.
            /// </summary>
            public const string EtablissementDescriptionADate = "EtablissementDescriptionADate";

            /// <summary>
            /// Nom du champ NomTable.
            /// </summary>
            public const string NomTable = "EtablissementDescriptionCommentaire";

            /// <summary>
            /// Nom du champ SchemaBdd.
            /// </summary>
            public const string SchemaBdd = "CFGIP";

            /// <summary>
            /// Nom du champ Commentaire.
            /// </summary>
            public const string Commentaire = "Commentaire";
        }
    }
}
