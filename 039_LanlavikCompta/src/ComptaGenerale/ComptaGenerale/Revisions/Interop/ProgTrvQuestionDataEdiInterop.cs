#region using
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : Données de la question
    /// </summary>
    [DataContract(Namespace = "")]
    public class ProgTrvQuestionDataEdiInterop
    {
        /// <summary>
        /// Gets or sets - Code d'affichage
        /// </summary>
        /// <value>The code aff.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public string CodeAff { get; set; }

        /// <summary>
        /// Gets or sets - Libellé de la question
        /// </summary>
        /// <value>The lib.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public string Lib { get; set; }

        /// <summary>
        /// Gets or sets - Visa
        /// </summary>
        /// <value>The visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public int Visa { get; set; }

        /// <summary>
        /// Gets or sets - Numéro d'ordre
        /// </summary>
        /// <value>The no ordre.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 3)]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Gets or sets - Collaborateur qui a saisi le visa
        /// </summary>
        /// <value>The colla visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 4)]
        public string CollaVisa { get; set; }

        /// <summary>
        /// Gets or sets - Date de saisi du visa par collaborateur
        /// </summary>
        /// <value>The dt visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 5)]
        public DateTime DtVisa { get; set; }

        /// <summary>
        /// Gets or sets - Superviseur
        /// </summary>
        /// <value>The superviseur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 6)]
        public string Superviseur { get; set; }

        /// <summary>
        /// Gets or sets - Date de supervision par un superviseur
        /// </summary>
        /// <value>The dt supervisa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 7)]
        public DateTime DtSupervisa { get; set; }

        /// <summary>
        /// Gets or sets - Flag pour savoir si la question a été supervisée par le superviseur
        /// </summary>
        /// <value>The fl supervisa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 8)]
        public int FlSupervisa { get; set; }

        /// <summary>
        /// Gets or sets - Flag pour savoir si la question comporte des points en suspens
        /// </summary>
        /// <value>The fl pt res.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 9)]
        public int FlPtRes { get; set; }

        /// <summary>
        /// Gets or sets - Flag pour savoir si la question comporte des lignes repris des exercices précédents
        /// </summary>
        /// <value>The fl repris.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 10)]
        public int FlRepris { get; set; }

        /// <summary>
        /// Gets or sets - Flag pour savoir si la question fait référence à un point en suspens reporté
        /// </summary>
        /// <value>The fl rep pt imp.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 11)]
        public int FlRepPtImp { get; set; }

        /// <summary>
        /// Gets or sets - Commentaire pour les points en suspens de la question
        /// </summary>
        /// <value>The commentaire point en suspens.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 12)]
        public string CommentairePointEnSuspens { get; set; }

        /// <summary>
        /// Gets or sets - Type de point en suspens de la question
        /// </summary>
        /// <value>The type point en suspens.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 13)]
        public int TypePointEnSuspens { get; set; }

        /// <summary>
        /// Gets or sets - Libellé du type de point en suspens de la question
        /// </summary>
        /// <value>The lib type point en suspens.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 14)]
        public string LibTypePointEnSuspens { get; set; }

        /// <summary>
        /// Gets or sets - Remarque
        /// </summary>
        /// <value>The RMQ.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 15)]
        public string Rmq { get; set; }

        /// <summary>
        /// Gets or sets - Valeur de la condition d'affichage
        /// </summary>
        /// <value>The valeur condition affichage.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 16)]
        public bool ValeurConditionAffichage { get; set; }

        /// <summary>
        /// Gets or sets - Paramètre de niveau de clôture
        /// </summary>
        /// <value>The param niveau colla.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 17)]
        public int ParamNiveauColla { get; set; }

        /// <summary>
        /// Gets or sets - Flag pour savoir si la question fait partie des questions bloquantes qui empechent la génération des états de synthèse
        /// </summary>
        /// <value>The fl rat gen.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 18)]
        public int FlRatGen { get; set; }

        /// <summary>
        /// Gets or sets - Remarque de présentation de feuille
        /// </summary>
        /// <value>The rmq rub.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 19)]
        public string RmqRub { get; set; }

        /// <summary>
        /// Gets or sets - Rmq sur point en suspens
        /// </summary>
        /// <value>The rmq point suspens.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 20)]
        public string RmqPointSuspens { get; set; }

        /// <summary>
        /// Gets or sets - Aide
        /// </summary>
        /// <value>The aide.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 21)]
        public string Aide { get; set; }

        /// <summary>
        /// Gets or sets - %EstSupervision% = 1 alors l'élément est possible uniquement pour un rôle superviseur
        /// Ce critère est calculé en fonction de l'utilisateur courrant
        /// </summary>
        /// <value>The est supervision.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 22)]
        public int EstSupervision { get; set; }

        /// <summary>
        /// Gets or sets - %EstSpecDossier% = 1 alors la question est liées à la spécificité du dossier
        /// </summary>
        /// <value>The est spec dossier.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 23)]
        public int EstSpecDossier { get; set; }

        /// <summary>
        /// Gets or sets - %EstSpecExercice% = 1 alors la question est liées à la spécificité de l'exercice
        /// </summary>
        /// <value>The est spec exercice.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 24)]
        public int EstSpecExercice { get; set; }

        /// <summary>
        /// Gets or sets - Question de type contrôle de cohérence
        /// </summary>
        /// <value>The est ctrl coherence.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 25)]
        public int EstCtrlCoherence { get; set; }

        /// <summary>
        /// Gets or sets - Contrôle de cohérence bloquant ?
        /// </summary>
        /// <value>The est ctrl bloquant.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 26)]
        public int EstCtrlBloquant { get; set; }
    }
}
