using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Liste de compte candidat retournee par la navigation.
    /// </summary>
    [MessageContract()]
    public class ListeCompteCandidatGL : ResponseBase
    {
        #region Propriétés

        /// <summary>
        /// DTO
        /// </summary>
        [MessageHeader()]
        public Nullable<Guid> PaginationProchainCompteId { get; set; }

        /// <summary>
        /// DTO
        /// </summary>
        [MessageHeader()]
        public List<Guid> ListeCompteId { get; set; }

        #endregion
    }
}
