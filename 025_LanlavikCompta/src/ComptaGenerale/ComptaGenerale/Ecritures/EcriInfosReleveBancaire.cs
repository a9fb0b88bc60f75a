using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de l'opération de relevé bancaire dont provient une écriture.
    /// </summary>
    [DataContract]
    public class EcriInfosReleveBancaire : IEcriInfosReleveBancaire
    {
        /// <summary> Identifiant de l'opération. </summary>
        [DataMember]
        public string IdentifiantOperation { get; set; }

        /// <summary> Ordre de l'opération. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary> Date de valeur. </summary>
        [DataMember]
        public DateTime? DateValeur { get; set; }

        /// <summary> Etat de l'opération. </summary>
        [DataMember]
        public EtatOperationReleveBancaire Etat { get; set; }

        /// <summary> Catégorie de libellé. </summary>
        [DataMember]
        public Guid? LibelleCategorieId { get; set; }

        /// <summary> Code du type d'opération bancaire. </summary>
        [DataMember]
        public string TypeOperationBancaireCode { get; set; }

        /// <summary> L'opération est reconnue automatiquement. </summary>
        [DataMember]
        public bool EstReconnuAuto { get; set; }

        /// <summary> L'opération est saisie manuellement. </summary>
        [DataMember]
        public bool EstSaisieManuelle { get; set; }

        /// <summary> L'opération est ventilée. </summary>
        [DataMember]
        public bool EstVentilee { get; set; }

        /// <summary> L'opération est qualifiée en collaboratif. </summary>
        [DataMember]
        public bool QualifCollaboratif { get; set; }

        /// <summary> Date de la dernière qualification. </summary>
        [DataMember]
        public DateTime? DateDerniereQualification { get; set; }

        /// <summary> Date de mise à disposition en collaboratif. </summary>
        [DataMember]
        public DateTime? DateDispoCollaboratif { get; set; }

        /// <summary> Date de mise à disposition de l'équipe du client. </summary>
        [DataMember]
        public DateTime? DateDispoClientEquipe { get; set; }

        /// <summary> Date d'envoi. </summary>
        [DataMember]
        public DateTime? DateEnvoyee { get; set; }

        /// <summary> Date de mise à disposition du comptable. </summary>
        [DataMember]
        public DateTime? DateDispoComptable { get; set; }

        /// <summary> Libellés complémentaires. </summary>
        [DataMember]
        public List<LibelleReleveBancaire> LibellesComplementaires { get; set; }

        /// <summary> Eléments de l'écriture alimentés par la reconnaissance. </summary>
        [DataMember]
        public EcriInfosReconnaissanceReleveBancaire ElementsReconnus { get; set; }
    }
}
