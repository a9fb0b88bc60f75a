/*
 * Data contract for the context of a reconciliation view: the account, a consultation date range,
 * an optional pointing date and a VAT-account flag, with movements grouped by pointage id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    [DataContract]
    public class ContexteRapprochement
    {
        #region Propriétés

        [DataMember]
        public Guid CompteId { get; set; }

        [DataMember]
        public DateTime DateDebutConsultation { get; set; }

        [DataMember]
        public DateTime DateFinConsultation { get; set; }

        [DataMember]
        public DateTime? DatePointage { get; set; }

        [DataMember]
        public bool EstCompteTVA { get; set; }

        /// <summary>
        /// Keyed by pointage id, with each key holding that pointage's movements. It is null until
        /// a caller assigns it, because nothing here creates the dictionary.
        /// </summary>
        [DataMember]
        public Dictionary<Guid, List<RapprochementInfoMvt>> ListeMvtParPointageId { get; set; }


        #endregion Propriétés
    }
}
