using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Brouillards
{
    #region Declaration
    /// <summary>
    /// Classe de critères d'éditions Brouillards
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionBrouillard : CriteresEditionBaseDelphi
    {
        /// <summary>
        /// Date de début modification
        /// </summary>
        [MessageHeader]
        [MappingNameCriteres(Name = "dtDebModif")]
        [DataMember]
        public DateTime DateDebutModification { get; set; }

        /// <summary>
        /// Date de fin modification
        /// </summary>
        [MessageHeader]
        [MappingNameCriteres(Name = "dtFinModif")]
        [DataMember]
        public DateTime DateFinModification { get; set; }

        /// <summary>
        /// Date de début de création
        /// </summary>
        [MessageHeader]
        [MappingNameCriteres(Name = "dtDebCreation")]
        [DataMember]
        public DateTime DateDebutCreation { get; set; }

        /// <summary>
        /// Date de fin de création
        /// </summary>
        [MessageHeader]
        [MappingNameCriteres(Name = "dtFinCreation")]
        [DataMember]
        public DateTime DateFinCreation { get; set; }
    }
    #endregion
}
