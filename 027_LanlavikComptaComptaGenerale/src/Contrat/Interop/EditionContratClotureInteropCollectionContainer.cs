/*
 * Data contract wrapping the closing report: its account blocks, the cumulative movement settings,
 * and the excluded radicals passed as a single string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class EditionContratClotureInteropCollectionContainer 
    {
        [DataMember(Order = 0)]
        public List<EditionContratClotureInterop> Items { get; set; }

        [DataMember(Order = 1)]
        public ParamCumulMouvement Parametrage { get; set; }

        [DataMember(Order = 2)]
        public string ListeRadicauxExclus { get; set; }
    }
}
