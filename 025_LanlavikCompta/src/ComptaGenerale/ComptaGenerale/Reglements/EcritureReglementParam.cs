using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Paramètres de génération des écritures de règlement d'un lot
    /// </summary>
    [DataContract]
    public class EcritureReglementParam
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Lot de règlements. </summary>
        [DataMember]
        public Guid LotReglementId { get; set; }

        /// <summary> Type de tiers. </summary>
        [DataMember]
        public ReglementTypeTiers ReglementTypeTiers { get; set; }

        /// <summary> Type de règlement. </summary>
        [DataMember]
        public TypeReglement TypeReglement { get; set; }

        /// <summary> Journal des écritures. </summary>
        [DataMember]
        public Guid JournalId { get; set; }

        /// <summary> Date des écritures. </summary>
        [DataMember]
        public DateTime? DateEcriture { get; set; }

        /// <summary> Libellé des écritures. </summary>
        [DataMember]
        public string LibelleEcriture { get; set; }

        /// <summary> Dernier numéro de pièce utilisé. </summary>
        [DataMember]
        public string DernierNumeroPieceUtilise { get; set; }

        /// <summary> Compte de contrepartie. </summary>
        [DataMember]
        public Guid CompteContrepartieId { get; set; }

        /// <summary> Taille des numéros de compte du dossier. </summary>
        [DataMember]
        public short TailleCompte { get; set; }

        /// <summary> Code du collaborateur. </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }
    }
}
