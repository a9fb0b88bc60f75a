/*
 * Interop envelope holding a company code, an exercise list string and the journal search entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Interop
{
    [DataContract(Namespace = "")]
    public class JournalInteropContainer
    {
        [DataMember(Order = 1)]
        public string Socie { get; set; }

        [DataMember(Order = 2)]
        public string ListeExo { get; set; }

        /// <summary>
        /// No Order is set, so DataContractSerializer writes Items before the ordered Socie and
        /// ListeExo members.
        /// </summary>
        [DataMember]
        public List<RechercheJournalInteropEntity> Items { get; set; }
    }
}
