using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Virement de mouvements sur comptes avec différent type de transfert
    /// </summary>
    [DataContract()]
    public class VirmtMvtSurCptOD
    {
        /// <summary>
        /// Journal Od (Obligatoire pour un transfert de type OD)
        /// </summary>
        [DataMember]
        public Guid? JournalId { get; set; }

        /// <summary>
        /// Numero de piece
        /// </summary>
        [DataMember]
        public string NumeroPiece { get; set; }
        /// <summary>
        /// Libelle de piece
        /// </summary>
        [DataMember]
        public string LibellePiece { get; set; }

        /// <summary>
        /// Date d'ecriture [Obligatoire]
        /// </summary>
        [DataMember]
        public DateTime? DateEcriture { get; set; }

        /// <summary>
        /// Indicateur lettrage automatique
        /// True : les mouvements sources soldé sont lettré automatiquement
        /// False : les mouvements sources soldé ne sont pas lettré automatiquement
        /// </summary>
        [DataMember]
        public bool EstLettreMvtsSoldes{ get; set; }

        /// <summary>
        /// Type de transfert
        /// </summary>
        [DataMember]
        public TypeTransfertVirMvtsOD TypeTransfert { get; set; }

        /// <summary>
        /// Mode de calcul du mouvement
        /// </summary>
        [DataMember]
        public SensMontantVirMvtsOD SensMontant { get; set; }
        
        /// <summary>
        /// Type de Date 
        /// </summary>
        [DataMember]
        public TypeDateVirMvtOD TypeDateVirMvtOD { get; set; }
    }
}
