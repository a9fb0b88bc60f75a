/*
 * Gathers the criteria for selecting refund operations: a list of refund ids, an optional credit
 * note id and a cancellation state.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    [DataContract]
    public class OperationAvoirRemboursementFiltre
    {
        #region [ Propriétés ]
        [DataMember]
        public List<Guid> ListeRemboursementId
        {
            get
            {
                return _listeRemboursementId;
            }
            private set
            {
                _listeRemboursementId = value;
            }
        }
        [DataMember]
        public Guid? AvoirId { get; set; }

        [DataMember]
        public EnumOperationAvoirAnnulationFiltre EtatAnnulation { get; set; }
        #endregion

        #region [ Variables ]
        /// <summary>
        /// Initialized at construction so the list is never null after new, and callers add to it
        /// rather than replace it. DataContractSerializer does not run field initializers, so the
        /// list can be null after deserialization.
        /// </summary>
        private List<Guid> _listeRemboursementId = new List<Guid>();
        #endregion
    }
}
