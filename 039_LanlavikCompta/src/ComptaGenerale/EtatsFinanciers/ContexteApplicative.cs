using System;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.EtatsFinanciers
{
    /// <summary>
    /// Contient l'ensemble des paramètres qui seront transmis au FrontOffice pour lancer l'édition
    /// d'états financiers.
    /// </summary>
    public class ContexteApplicative
    {
        /// <summary>
        /// Le nom du rapport que le FrontOffice devra lancer (correspond également au modèle du rapport).
        /// </summary>
        public string ReportName { get; set; }

        /// <summary>
        /// Le code du dossier.
        /// </summary>
        public string DossierCode { get; set; }

        /// <summary>
        /// Le libellé du dossier.
        /// </summary>
        public string DossierLabel { get; set; }

        /// <summary>
        /// Le numéro du domaine (dossier) de l'utilisateur.
        /// </summary>
        public int DomainId { get; set; }

        /// <summary>
        /// Le numéro du client (société) de l'utilisateur.
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// La date de début de l'exercice comptable en cours du dossier.
        /// </summary>
        public DateTimeOffset ExoNDtDeb { get; set; }

        /// <summary>
        /// La date de fin de l'exercice comptable en cours du dossier.
        /// </summary>
        public DateTimeOffset ExoNDtFin { get; set; }

        /// <summary>
        /// La date de début de l'exercice comptable précédent de l'exercice comptable en cours du dossier.
        /// Nullable
        /// </summary>
        public DateTimeOffset? ExoN_1DtDeb { get; set; }

        /// <summary>
        /// La date de fin de l'exercice comptable précédent de l'exercice comptable en cours du dossier.
        /// Nullable
        /// </summary>
        public DateTimeOffset? ExoN_1DtFin { get; set; }

        /// <summary>
        /// Identifiant du dossier comptable dont on souhaite obtenir les informations depuis le FrontOffice.
        /// </summary>
        public Guid AccountingFileId { get; set; }

        /// <summary>
        /// Les journaux comptables à prendre en compte dans l'édition.
        /// </summary>
        public string EntryClass { get; set; }

        ///<summary>
        /// Drapeau permettant de récupérer les écritures comptables selon ce filtre dans le dossier
        /// comptable connu sur l'exercice.
        ///</summary>
        public bool IncludeNumTransactions { get; set; }

        ///<summary>
        /// Drapeau permettant de récupérer les écritures d'à nouveau de l'exercice N-1 selon ce filtre
        /// dans le dossier comptable connu sur l'exercice N.
        ///</summary>
        public bool IncludeCarryForwards { get; set; }
    }
}
