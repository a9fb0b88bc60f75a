/*
 * Wraps a list of LigneBalanceAnalytiqueInterop so the rows travel under one data-contract root;
 * Items stays null unless set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class ListeLigneBalanceAnalytiqueInterop
    {
        [DataMember]
        public List<LigneBalanceAnalytiqueInterop> Items { get; set; }
    }
}
