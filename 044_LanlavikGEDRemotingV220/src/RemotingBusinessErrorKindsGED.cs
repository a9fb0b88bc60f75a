namespace Lanlavik.GED.Remoting.V2_20
{
    using Lanlavik.Runtime.Remoting;

    /// <summary>
    /// Classe regroupant les messages fonctionnels des erreurs GED
    /// </summary>
    public static class RemotingBusinessErrorKindsGED
    {
        /// <summary>
        /// Indice de base des messages fonctionnels de GED lors de la conversion en <see cref="RemotingBusinessErrorKind"/>.
        /// </summary>
        private static readonly int Base = 13920001;

        /// <summary>
        /// Indice de base des messages fonctionnels de communs des erreurs GED lors de la conversion en <see cref="RemotingBusinessErrorKind"/>.
        /// </summary>
        private static readonly int CommunBase = Base + 1;

        /// <summary>
        /// Indice de base des messages fonctionnels de paramétrage de GED lors de la conversion en <see cref="RemotingBusinessErrorKind"/>.
        /// </summary>
        private static readonly int ParametrageBase = Base + 1001;

        /// <summary>
        /// Indice de base des messages fonctionnels de production de GED lors de la conversion en <see cref="RemotingBusinessErrorKind"/>.
        /// </summary>
        private static readonly int ProductionBase = Base + 2001;

        #region classes Commun

        /// <summary>
        /// Classe regroupant les messages fonctionnels des erreurs communes de la GED
        /// </summary>
        public static class Commun
        {
            /// <summary>
            /// Défini l'erreur GED de type non géré <see cref="RemotingBusinessErrorKind"/>. Sert pour le remontage d'erreur non prévues dans les services de GestionDocumentaire.
            /// </summary>
            public static readonly int ErreurNonGeree = CommunBase + 1;

            /// <summary>
            /// Défini la valeur login ou mot de passe d'authentification forte incorrecte, si upn indiqué.
            /// Placeholders in the message of the exception {0}-AuthentificationToken 
            /// </summary>
            public static readonly int LoginOuMotDePasseAuthentificationIncorrect = CommunBase + 2;

            /// <summary>
            /// Défini le type d'erreur non géré de l'authentification.
            /// Placeholders in the message of the exception: {0}-Authentification
            /// </summary>
            public static readonly int AuthentificationNonGeree = CommunBase + 3;

            /// <summary>
            /// Défini fonctionnel la valeur de l'erreur lors d'un mise en exploitation fonctionnel
            /// </summary>
            public static readonly int OuvertureApplicationImpossible = CommunBase + 5;

            /// <summary>
            /// Défini fonctionnel la valeur de l'application non trouvé
            /// Placeholders in the message of the exception {0}-LancerApplication 
            /// </summary>
            public static readonly int ApplicationNonTrouvee = CommunBase + 6;

            /// <summary>
            /// Classe de regroupement des messages de référence des domaines
            /// </summary>
            public static class DomaineRef
            {
                /// <summary>
                /// Base des messages des domaines
                /// </summary>
                private static readonly int DomaineBase = CommunBase + 100;

                /// <summary>
                /// Défini l'erreur GED de type non géré <see cref="RemotingBusinessErrorKind"/>. Sert pour le remontage d'erreur non prévues dans les services de GestionDocumentaire.
                /// </summary>
                public static readonly int ErreurNonGeree = DomaineBase + 1;

                /// <summary>
                /// Défini le cas où le domaine est introuvable
                /// </summary>
                public static readonly int DomaineInexistant = DomaineBase + 2;

                /// <summary>
                /// Le message fonctionnel lorsque la version est incompatible
                /// Placeholders in the message of the exception: {0}-BaseDeDispo {1}-BaseSouhaitee
                /// </summary>
                public static readonly int VersionIncompatible = DomaineBase + 3;
            }

            /// <summary>
            /// Classe de regroupement des messages de références liés à la protection
            /// </summary>
            public static class ProtectionRef
            {
                /// <summary>
                /// Base des messages de protection
                /// </summary>
                private static readonly int ProtectionBase = CommunBase + 200;

                /// <summary>
                /// Défini l'erreur GED de type non géré <see cref="RemotingBusinessErrorKind"/>. Sert pour le remontage d'erreur non prévues dans les services GestionDocumentaire.
                /// </summary>
                public static readonly int ErreurNonGeree = ProtectionBase + 1;

                /// <summary>
                /// Défini l'erreur de licence interne incompatible
                /// </summary>
                public static readonly int LicenceInterneIncompatible = ProtectionBase + 2;
            }
        }

        #endregion

        #region classe Parametrage

        /// <summary>
        /// Classe regroupant les messages fonctionnels des erreurs de paramétrage de la GED
        /// </summary>
        public static class Parametrage
        {
            /// <summary>
            /// Une erreur fonctionnel est levée a l'enregistrement d'un role et a la suppression d'un dossier, si le role
            /// | le dossier est associé à un ou plusieurs utilisateurs
            /// </summary>
            public static readonly int ErreurDroitAssocierUtilisateurAvecDossier = ParametrageBase + 1;
        }

        #endregion

        #region classe Production

        /// <summary>
        /// Classe regroupant les messages fonctionnels des erreurs de production de la GED
        /// </summary>
        public static class Production
        {
            /// <summary>
            /// Erreur en lecture sur les sections incohérentes avec les agrégats en base
            /// </summary>
            public static readonly int SectionIncoherent = ProductionBase + 1;
        }

        #endregion
    }
}
