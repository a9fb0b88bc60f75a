using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Information métier portée par la description d'un conteneur : un libellé et sa valeur.
    /// </summary>
    [DataContract]
    public class BusinessInfo
    {
        public BusinessInfo(Guid id, string label)
        {
            Id = id;
            Label = label;
        }

        [DataMember]
        public Guid Id { get; private set; }

        /// <summary>
        /// Libellé qui nomme l'information.
        /// </summary>
        [DataMember]
        public string Label { get; private set; }

        [DataMember]
        public string Value { get; set; }
    }
}
