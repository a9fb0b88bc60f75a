using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Libellé automatique de reconnaissance des opérations bancaires
    /// </summary>
    [DataContract]
    public class LibelleAutomatiqueV1
    {
        /// <summary>
        /// Identifiant du libellé automatique
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Le libellé appartient à un dossier étalon
        /// </summary>
        [DataMember]
        public bool EstEtalon { get; set; }

        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        [DataMember]
        public int? NoOrdre { get; set; }

        /// <summary>
        /// Type du libellé
        /// </summary>
        [DataMember]
        public TypeLibelleAutoV1? TypeLibelle { get; set; }

        /// <summary>
        /// Sens de saisie
        /// </summary>
        [DataMember]
        public TypeSoldeLibAutoV1? SensSaisie { get; set; }

        /// <summary>
        /// Libellé de reconnaissance
        /// </summary>
        [DataMember]
        public string LibelleReconnaissance { get; set; }

        /// <summary>
        /// Le libellé est un critère de reconnaissance
        /// </summary>
        [DataMember]
        public bool EstCritereReconnaissance { get; set; }

        /// <summary>
        /// Code de l'établissement
        /// </summary>
        [DataMember]
        public string CodeEtablissement { get; set; }

        /// <summary>
        /// Code de l'opération
        /// </summary>
        [DataMember]
        public string CodeOperation { get; set; }

        /// <summary>
        /// Code de l'opération SEPA
        /// </summary>
        [DataMember]
        public string CodeOperationSEPA { get; set; }

        /// <summary>
        /// Numéro de l'opération
        /// </summary>
        [DataMember]
        public string NumeroOperation { get; set; }

        /// <summary>
        /// Numéro du mouvement
        /// </summary>
        [DataMember]
        public string NumeroMouvement { get; set; }

        /// <summary>
        /// Montant minimum
        /// </summary>
        [DataMember]
        public decimal? MontantMini { get; set; }

        /// <summary>
        /// Montant maximum
        /// </summary>
        [DataMember]
        public decimal? MontantMaxi { get; set; }

        /// <summary>
        /// Code du journal
        /// </summary>
        [DataMember]
        public string CodeJournal { get; set; }

        /// <summary>
        /// Compte de trésorerie
        /// </summary>
        [DataMember]
        public string CptTresorerie { get; set; }

        /// <summary>
        /// Compte d'engagement
        /// </summary>
        [DataMember]
        public string CptEngagement { get; set; }

        /// <summary>
        /// Compte des autres journaux
        /// </summary>
        [DataMember]
        public string CptAutresJnx { get; set; }

        /// <summary>
        /// Libellé de la pièce
        /// </summary>
        [DataMember]
        public string LibellePiece { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        [DataMember]
        public string LibelleMouvement { get; set; }

        /// <summary>
        /// Le libellé est saisi
        /// </summary>
        [DataMember]
        public bool EstLibelleSaisie { get; set; }

        /// <summary>
        /// Le commentaire de l'écriture est alimenté
        /// </summary>
        [DataMember]
        public bool AlimentationCommentaireEcri { get; set; }

        /// <summary>
        /// Identifiant de la catégorie détectée
        /// </summary>
        [DataMember]
        public Guid? CategorieDetecteeId { get; set; }

        /// <summary>
        /// Identifiant de la catégorie alimentée
        /// </summary>
        [DataMember]
        public Guid? CategorieAlimenteeId { get; set; }

        /// <summary>
        /// Le libellé a des libellés complémentaires
        /// </summary>
        [DataMember]
        public bool ExisteLibellesComplementaires { get; set; }

        /// <summary>
        /// Libellés complémentaires
        /// </summary>
        [DataMember]
        public List<LibelleComplementaireV1> LibellesComplementaires { get; set; }
    }
}
