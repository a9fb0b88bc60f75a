using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.TVAs
{
    #region Declaration

    /// <summary>
    /// Classe de critères d'éditions TVA
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionTVA : CriteresEditionBase
    {
        /// <summary>
        /// Propriétée EstANouveauExclu
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool EstANouveauExclu { get; set; }
        /// <summary>
        /// Propriété EstEditionDetaillee
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool EstEditionDetaillee { get; set; }

        /// <summary>
        /// Propriété ExerciceDeclTVAId
        /// </summary>
        [MessageHeader]
        [DataMember]
        public Guid ExerciceDeclTVAId { get; set; }

        /// <summary>
        /// Propriété ListeIdTVA
        /// </summary>
        [DataMember]
        public List<Guid> ListeIdTVA { get; set; }
    }
    #endregion
}
