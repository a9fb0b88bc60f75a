/*
 * Describes one exercise sent inside HarmoGcInterop: its numeric and alpha codes, its start and
 * end dates, whether it is closed, and a list of code correspondences.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop
{
    [DataContract(Namespace = "")]
    public class HarmoExerciceInterop
    {
        #region  -------------------------------------> Propriétés
        [DataMember(Order = 0)]
        public int CodeExo { get; set; }

        [DataMember(Order = 1)]
        public string CodeAlpha { get; set; }

        [DataMember(Order = 2)]
        public DateTime DtDebut { get; set; }

        [DataMember(Order = 3)]
        public DateTime DtFin { get; set; }

        [DataMember(Order = 4)]
        public bool EstClos { get; set; }

        /// <summary>
        /// The list is created with the object and its setter is private, so callers fill it with
        /// Add rather than replacing it, and it is not null right after construction.
        /// </summary>
        [DataMember(Order = 5)]
        public List<HarmoCorrespondanceInterop> ListeCorrespondance
        {
            get { return _listecorrespondance; }
            private set { _listecorrespondance = value; }
        }


        private List<HarmoCorrespondanceInterop> _listecorrespondance = new List<HarmoCorrespondanceInterop>();
        #endregion

    }

}
