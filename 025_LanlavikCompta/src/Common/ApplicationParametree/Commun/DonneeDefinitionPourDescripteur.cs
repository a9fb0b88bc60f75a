/*
 * Describes one data field for a descriptor: its data type, display format and suffix, label and
 * business code, and flags for computed, unique and detailable fields. It is a plain data
 * contract, so no combination of these values is checked here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// DonneeDefinitionPourDescripteur
    /// </summary>
    [DataContract]
    public class DonneeDefinitionPourDescripteur
    {
        [DataMember]
        public EnumTypeDonnee TypeDonnee { get; set; }

        [DataMember]
        public string Format { get; set; }

        /// <summary>
        /// This is a flag only; this type carries no formula for a computed field.
        /// </summary>
        [DataMember]
        public bool EstCalculee { get; set; }

        [DataMember]
        public bool EstUnique { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string CodeMetier { get; set; }

        [DataMember]
        public bool EstDetaillable { get; set; }

        [DataMember]
        public string Suffixe { get; set; }
    }
}
