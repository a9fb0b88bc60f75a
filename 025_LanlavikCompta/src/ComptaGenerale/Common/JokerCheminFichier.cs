/*
 * Path placeholder definition: a Code string marked as key, with its label Libelle.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    [DataContract]
    public class JokerCheminFichier
    {
        [DataMember]
        [Lanlavik.Data.Key]
        public string Code { get; set; }

        [DataMember]
        public String Libelle { get; set; }
    }
}
