/*
 * Bundles the InterfaceExportInterop entries with members that apply to the whole batch. These are
 * two flags, a DomaineIdDestinataire number and a NomFichier string. The Items list comes last, at
 * Order 4.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    [DataContract(Namespace = "")]
    public class ListeInterfaceExportInteropContainer
    {
        [DataMember(Order = 0)]
        public bool EstTransfertPropriete { get; set; }

        [DataMember(Order = 1)]
        public int DomaineIdDestinataire { get; set; }

        [DataMember(Order = 2)]
        public bool EstAutoriseRemontee { get; set; }

        [DataMember(Order = 3)]
        public string NomFichier { get; set; }

        [DataMember(Order = 4)]
        public List<InterfaceExportInterop> Items { get; set; }
    }
}
