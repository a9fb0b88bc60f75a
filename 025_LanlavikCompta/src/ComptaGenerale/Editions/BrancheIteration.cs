/*
 * Data contract holding a table name, a flag for whether that table was already created, and its
 * list of IdentiteIteration entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    [DataContract]
    public class BrancheIteration
    {
        [DataMember]
        public string NomTable { get; set; }

        [DataMember]
        public bool TableDejaCree { get; set; }

        [DataMember]
        public List<IdentiteIteration> ListeIdentiteIteration { get; set; }
    }
}
