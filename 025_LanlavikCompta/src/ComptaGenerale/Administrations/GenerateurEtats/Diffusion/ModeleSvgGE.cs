/*
 * Saved basket model: extends PanierSvgGE with an owning domain, a code, a label and a
 * modification date, and inherits the file name, statuses, flags and selection.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class ModeleSvgGE : PanierSvgGE
    {
        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public DateTime DtModif { get; set; }
    }
}
