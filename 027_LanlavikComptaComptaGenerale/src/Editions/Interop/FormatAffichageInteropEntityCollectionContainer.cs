/*
 * Wraps a list of display-format entries for serialization without a namespace. Each entry pairs
 * an integer field type with a value and a label, in that element order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    [DataContract(Namespace = "")]
    public class FormatAffichageInteropEntityCollectionContainer
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned or deserialized.
        /// </summary>
        [DataMember(Order = 0)]
        public List<FormatAffichageInteropEntity> Items { get; set; }
    }


    [DataContract(Namespace = "")]
    public class FormatAffichageInteropEntity
    {
        [DataMember(Order = 0)]
        public int FieldType { get; set; }

        [DataMember(Order = 1)]
        public string Value { get; set; }

        [DataMember(Order = 2)]
        public string Libelle { get; set; }
    }
}
