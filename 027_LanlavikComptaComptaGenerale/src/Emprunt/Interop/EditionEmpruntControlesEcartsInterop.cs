/*
 * Combines, in serialization order, the synthesis gaps, the closing gaps, a ParamCumulMouvement
 * setting and the excluded radicals, which travel as one string rather than as a list.
 */
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
	[DataContract(Namespace = "")]
    public class EditionEmpruntControlesEcartsInterop
    {
        [DataMember(Order = 0)]
        public EditionEmpruntSyntheseInteropCollectionContainer DonneesEcartSynthese { get; set; }

        [DataMember(Order = 1)]
        public EditionEmpruntClotureInteropCollectionContainer DonneesEcartCloture { get; set; }

        [DataMember(Order = 2)]
        public ParamCumulMouvement Parametrage { get; set; }

        [DataMember(Order = 3)]
        public string ListeRadicauxExclus { get; set; }
    }
}
