/*
 * Carries an int CodeExo, a date range, a compte range and a list of AffAnaParMvtInterop as one
 * data contract. The element sequence follows Order 1 to 6.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class FiltreAffAnaMvtInterop
    {
        [DataMember(Order = 1)]
        public int CodeExo { get; set; }

        /// <summary>
        /// DateDebut and DateFin are non-nullable, so when unset they hold DateTime.MinValue, and
        /// nothing checks that DateDebut comes before DateFin.
        /// </summary>
        [DataMember(Order = 2)]
        public DateTime DateDebut { get; set; }

        [DataMember(Order = 3)]
        public DateTime DateFin { get; set; }

        [DataMember(Order = 4)]
        public string CompteDebut { get; set; }

        [DataMember(Order = 5)]
        public string CompteFin { get; set; }

        [DataMember(Order = 6)]
        public List<AffAnaParMvtInterop> Items { get; set; }
    }
}
