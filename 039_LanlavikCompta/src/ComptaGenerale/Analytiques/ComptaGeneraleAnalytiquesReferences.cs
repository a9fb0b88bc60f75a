namespace Lanlavik.Compta.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Références des ressources de l'analytique de la comptabilité générale, nommées par les descriptions des vues.
    /// </summary>
    public static class ComptaGeneraleAnalytiquesReferences
    {
        /// <summary>
        /// Fichier de ressources de l'analytique
        /// </summary>
        public const string Module = "ComptaGenerale.ComptaGenerale.Analytiques";

        /// <summary>
        /// Ressources de la saisie de la répartition analytique
        /// </summary>
        public static class SaisieRepartitionAnalytique
        {
            /// <summary>Code activité</summary>
            public const string CodeActivite = "SaisieRepartitionAnalytique.CodeActivite";

            /// <summary>Montants</summary>
            public const string Montants = "SaisieRepartitionAnalytique.Montants";

            /// <summary>Pourcentages</summary>
            public const string Pourcentages = "SaisieRepartitionAnalytique.Pourcentages";

            /// <summary>Pourcentage</summary>
            public const string Pourcentage = "SaisieRepartitionAnalytique.Pourcentage";

            /// <summary>Donnée de l'activité</summary>
            public const string DonneeActivite = "SaisieRepartitionAnalytique.DonneeActivite";

            /// <summary>Ligne d'affectation analytique</summary>
            public const string LigneAffectationAnalytiqueView = "SaisieRepartitionAnalytique.LigneAffectationAnalytiqueView";

            /// <summary>Montant et quantités analytiques</summary>
            public const string MtQtAnalytiqueView = "SaisieRepartitionAnalytique.MtQtAnalytiqueView";
        }
    }
}
