using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Ligne de détail de la clôture.
    /// </summary>
    [DataContract]
    public class LigneDetailClotureContrat
    {

        #region Membres de LigneDetailClotureContrat

        /// <summary>
        /// Date de début de l'échéance.
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de facture de l'échéance.
        /// </summary>
        [DataMember]
        public DateTime DateFacture { get; set; }

        /// <summary>
        /// Date de fin de l'échéance.
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Indicateur
        /// </summary>
        [DataMember]
        public string Indicateur { get; set; }

        /// <summary>
        /// Montant facturé de l'échéance.
        /// </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary>
        /// Montant CAP.
        /// </summary>
        [DataMember]
        public decimal? MontantCAP { get; set; }

        /// <summary>
        /// Montant CCA.
        /// </summary>
        [DataMember]
        public decimal? MontantCCA { get; set; }

        /// <summary>
        /// Montant de la TVA sur CAP.
        /// </summary>
        [DataMember]
        public decimal? MontantTVAsurCAP { get; set; }

        /// <summary>
        /// Nombre de jours sur la période.
        /// </summary>
        [DataMember]
        public int NbJoursPeriode { get; set; }

        /// <summary>
        /// Nombre de jours du cycle de facturation.
        /// </summary>
        [DataMember]
        public int NbJoursTotal { get; set; }

        /// <summary>
        /// Type de charge (loyer, assurance, prestation annexe).
        /// </summary>
        [DataMember]
        public EnumTypeChargeContrat TypeCharge { get; set; }
        #endregion

    }
}
