using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Règles métiers des IUForm arbre process obérant du traitement interne.
    /// </summary>
    public static class UIFormArbreProcessRules
    {
        /// <summary>
        /// Ecran de controle des cohérences.
        /// </summary>
        public static class EcranControleCoherences
        {
            /// <summary>
            /// Id cible de la cssballise
            /// </summary>
            public const string IdChaine = "394C258F-BEC2-4AC9-8F8C-ABB345801544";

            /// <summary>
            /// Identifiant de l'IU Process associé au formulaire de controle des cohérences.
            /// </summary>
            public static readonly Guid Id = new Guid(IdChaine);
        }

        /// <summary>
        /// Ecran Impressions Etat Financier.
        /// </summary>
        public static class EcranImpressionEtatFinancier
        {
            /// <summary>
            /// Id cible de la cssballise
            /// </summary>
            public const string IdChaine = "F98C01A6-BCC9-4B10-8D9B-760DE20ED5A1";

            /// <summary>
            /// Identifiant de l'IU Process associé au formulaire.
            /// </summary>
            public static readonly Guid Id = new Guid(IdChaine);
        }

        /// <summary>
        /// Ecran de suivi des indicateurs pour la liste des indicateurs principaux.
        /// </summary>
        public static class EcranIndicateurPrincipal
        {
            /// <summary>
            /// Id cible de la cssballise
            /// </summary>
            public const string IdChaine = "A1FB4083-4212-44F4-B13B-F6F349C0BB5C";

            /// <summary>
            /// Identifiant de l'IU Process associé au formulaire.
            /// </summary>
            public static readonly Guid Id = new Guid(IdChaine);
        }

        /// <summary>
        /// Ecran de suivi des indicateurs pour la liste des indicateurs secondaires.
        /// </summary>
        public static class EcranIndicateurSecondaire
        {
            /// <summary>
            /// Id cible de la cssballise
            /// </summary>
            public const string IdChaine = "B5F4EBEE-40BD-4037-BA61-D8758E8C6D51";

            /// <summary>
            /// Identifiant de l'IU Process associé au formulaire.
            /// </summary>
            public static readonly Guid Id = new Guid(IdChaine);
        }

        /// <summary>
        /// Ecran de suivi des indicateurs pour la tâche courante.
        /// </summary>
        public static class EcranAvancementTache
        {
            /// <summary>
            /// Id cible de la cssballise
            /// </summary>
            public const string IdChaine = "C4C88C75-739B-4F3B-A93C-563E6ADF9FF0";

            /// <summary>
            /// Identifiant de l'IU Process associé au formulaire.
            /// </summary>
            public static readonly Guid Id = new Guid(IdChaine);
        }

        /// <summary>
        /// Ecran de saisie d'un étalon d'une donnée définition de type classe.
        /// </summary>
        public static class EcranSaisieClasseParametreeEtalon
        {
            /// <summary>
            /// Id cible de la cssballise
            /// </summary>
            public const string IdChaine = "277D41D7-2AA7-4233-A568-10A582F49969";

            /// <summary>
            /// Identifiant de l'IU Process associé au formulaire.
            /// </summary>
            public static readonly Guid Id = new Guid(IdChaine);
        }

        /// <summary>
        /// Ecran de saisi d'un message unitaire de facture au format Chorus ou Peppol.
        /// </summary>
        public static class EcranTeletransmissionEDI
        {
            /// <summary>
            /// Id cible de la cssballise
            /// </summary>
            public const string IdChaine = "076488a2-e505-4dd8-841e-50200d4f3fa5";

            /// <summary>
            /// Identifiant de l'IU Process associé au formulaire.
            /// </summary>
            public static readonly Guid Id = new Guid(IdChaine);
        }
    }
}
