/*
 * Groups two perimeter identifiers, their two labels and the current domain number into one data
 * contract of five ordered members.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ContexteTravailImportParametrableInterop
    {
        [DataMember(Order = 0)]
        public string PerimetreCommunId { get; set; }

        [DataMember(Order = 1)]
        public string PerimetreDomaineId { get; set; }

        /// <summary>
        /// Because this is an int, it reads as 0 when its element is missing, so an absent value
        /// cannot be told apart from domain 0.
        /// </summary>
        [DataMember(Order = 2)]
        public int DomaineIdCourant { get; set; }

        [DataMember(Order = 3)]
        public string PerimetreCommunLibelle { get; set; }

        [DataMember(Order = 4)]
        public string PerimetreDomaineLibelle { get; set; }
    }
}
