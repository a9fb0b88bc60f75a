using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Info d'une balance
    /// </summary>
    /// 
    [DataContract()]
    public class Balance
    {
        #region Properties

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember()]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de la periode
        /// </summary>
        [DataMember()]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Date de situation
        /// </summary>
        [DataMember()]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Classe d'ecriture de la balance
        /// </summary>
        [DataMember()]
        public ClasseEcriture ClasseEcriId { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember()]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Indique si la balance est une balance a nouveau
        /// </summary>
        [DataMember()]
        public bool EstAN { get; set; }

        /// <summary>
        /// Cumul débit du compte
        /// </summary>
        [DataMember()]
        public decimal CumulDebit { get; set; }
        
        /// <summary>
        /// Cumul credit du compte
        /// </summary>
        [DataMember()]
        public decimal CumulCredit { get; set; }
        
        /// <summary>
        /// Cumul débit quantité du compte
        /// </summary>
        [DataMember()]
        public decimal CumulQte1Debit { get; set; }
        
        /// <summary>
        /// Cumul crédit quantité du compte
        /// </summary>
        [DataMember()]
        public decimal CumulQte1Credit { get; set; }
        
        /// <summary>
        /// Cumul débit quantité du compte
        /// </summary>
        [DataMember()]
        public decimal CumulQte2Debit { get; set; }
        
        /// <summary>
        /// Cumul crédit quantité du compte
        /// </summary>
        [DataMember()]
        public decimal CumulQte2Credit { get; set; }

        /// <summary>
        /// Nombre de mouvements sur le compte
        /// </summary>
        [DataMember()]
        public int NbMvt { get; set; }
        #endregion Properties
    }
}
