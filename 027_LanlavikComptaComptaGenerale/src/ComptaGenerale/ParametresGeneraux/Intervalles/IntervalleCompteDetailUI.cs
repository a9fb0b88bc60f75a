/*
 * Holds one interval definition: a surcharge flag, a dossier, a code, a label and a list of
 * interval details.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    public class IntervalleCompteDetailUI
    {
        public bool EstSurchageable { get; set; }
        public Guid DossierId { get; set; }
        public string Code { get; set; }
        public string Libelle { get; set; }
        /// <summary>
        /// Created with the object, and the property setter is private, so callers fill this list
        /// rather than replace it.
        /// </summary>
        private List<IntervalleDetail> _listeintervalle = new List<IntervalleDetail>();

        public List<IntervalleDetail> ListeIntervalle
        {
            get { return _listeintervalle; }
            private set { _listeintervalle = value; }
        }
    }
}
