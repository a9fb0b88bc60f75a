using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Libellé automatique : critères de reconnaissance d'une opération et alimentation de l'écriture.
    /// </summary>
    [DataContract]
    public class LibelleAutomatique : ILibelleAutomatique
    {
        /// <summary> Identifiant. </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Ordre. </summary>
        [DataMember]
        public int? NoOrdre { get; set; }

        /// <summary> Type du libellé. </summary>
        [DataMember]
        public TypeLibelleAuto? TypeLibelle { get; set; }

        /// <summary> Libellé à reconnaître. </summary>
        [DataMember]
        public string LibelleReconnaissance { get; set; }

        /// <summary> Le libellé est un critère de reconnaissance. </summary>
        [DataMember]
        public bool EstCritereReconnaissance { get; set; }

        /// <summary> Le libellé est saisi. </summary>
        [DataMember]
        public bool EstLibelleSaisie { get; set; }

        /// <summary> Libellé de la pièce. </summary>
        [DataMember]
        public string LibellePiece { get; set; }

        /// <summary> Libellé du mouvement. </summary>
        [DataMember]
        public string LibelleMouvement { get; set; }

        /// <summary> Numéro du mouvement. </summary>
        [DataMember]
        public string NumeroMouvement { get; set; }

        /// <summary> Numéro de l'opération. </summary>
        [DataMember]
        public string NumeroOperation { get; set; }

        /// <summary> Code de l'opération. </summary>
        [DataMember]
        public string CodeOperation { get; set; }

        /// <summary> Code de l'opération SEPA. </summary>
        [DataMember]
        public string CodeOperationSEPA { get; set; }

        /// <summary> Code de l'établissement. </summary>
        [DataMember]
        public string CodeEtablissement { get; set; }

        /// <summary> Code du journal. </summary>
        [DataMember]
        public string CodeJournal { get; set; }

        /// <summary> Code du compte de trésorerie. </summary>
        [DataMember]
        public string CodeCptTresorerie { get; set; }

        /// <summary> Code du compte des autres journaux. </summary>
        [DataMember]
        public string CodeCptAutresJournaux { get; set; }

        /// <summary> Code du compte d'engagement. </summary>
        [DataMember]
        public string CodeCompteEngagement { get; set; }

        /// <summary> Sens des montants reconnus. </summary>
        [DataMember]
        public TypeSoldeLibAuto? SensSaisie { get; set; }

        /// <summary> Montant minimum. </summary>
        [DataMember]
        public decimal? MontantMini { get; set; }

        /// <summary> Montant maximum. </summary>
        [DataMember]
        public decimal? MontantMaxi { get; set; }

        /// <summary> Catégorie détectée. </summary>
        [DataMember]
        public Guid? CategorieDetecteeId { get; set; }

        /// <summary> Catégorie alimentée. </summary>
        [DataMember]
        public Guid? CategorieAlimenteeId { get; set; }

        /// <summary> Alimente le commentaire de l'écriture. </summary>
        [DataMember]
        public bool AlimentationCommentaireEcri { get; set; }

        /// <summary> Libellés complémentaires. </summary>
        [DataMember]
        public List<LibelleComplementaire> LibellesComplementaires { get; set; }

        /// <summary>
        /// Copie profonde du libellé automatique, libellés complémentaires compris.
        /// </summary>
        public LibelleAutomatique DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
