/*
 * Identifies a form by Guid key and code, along with its form type and property type.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Restitutions.Editions
{
    /// <summary>
    /// Unlike the Interop types, no empty Namespace is set, so the serializer uses its default
    /// contract namespace.
    /// </summary>
    [DataContract]
    public class IdentificationForme
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string CodeForme { get; set; }

        /// <summary>
        /// Type de forme
        /// </summary>
        [DataMember]
        public TypeForme TypeForme { get; set; }

        /// <summary>
        /// Type de propriété
        /// </summary>
        [DataMember]
        public TypePropriete TypePropriete { get; set; }
    }
}
