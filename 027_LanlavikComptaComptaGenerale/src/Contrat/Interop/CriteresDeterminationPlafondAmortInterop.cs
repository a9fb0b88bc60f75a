/*
 * Data contract carrying a vehicle's registration and acquisition dates, its CO2 emission value
 * and its category, used to determine an amortisation ceiling. The member order is fixed by Order.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class CriteresDeterminationPlafondAmortInterop
    {
        [DataMember(Order = 0)]
        public DateTime DateMiseCirculation { get; set; }

        [DataMember(Order = 1)]
        public DateTime DateAcquisition { get; set; }

        [DataMember(Order = 2)]
        public int EmissionCO2 { get; set; }

        [DataMember(Order = 3)]
        public string CategorieVehicule { get; set; }
    }
}
