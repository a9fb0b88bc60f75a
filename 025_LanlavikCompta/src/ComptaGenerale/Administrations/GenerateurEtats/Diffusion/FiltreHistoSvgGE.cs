/*
 * Filter for the report generator's save history: two flags choosing which kinds of entries to
 * show, and a date range from DateDebut to DateFin.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class FiltreHistoSvgGE
    {
        [DataMember]
        public bool AfficherRemonteeSauvegarde { get; set; }

        [DataMember]
        public bool AfficherSauvegarde { get; set; }

        [DataMember]
        public DateTime DateDebut { get; set; }

        [DataMember]
        public DateTime DateFin { get; set; }

    }
}
