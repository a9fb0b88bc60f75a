/*
 * Filter for a report generator save, scoped to one perimeter Guid, with flags telling whether
 * states and forms are selected, and the ListeNoBug string list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class FiltreSvgGE
    {
        [DataMember]
        public Guid PerimetreId { get; set; }

        [DataMember]
        public bool EstEtatSelectionne { get; set; }

        [DataMember]
        public bool EstFormeSelectionne { get; set; }

        [DataMember]
        public List<string> ListeNoBug { get; set; }

    }
}
