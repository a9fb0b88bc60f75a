/*
 * Links a domain number to an interface through InterfaceDomaineId and the string InterfaceId,
 * with an EstActif flag, in four ordered members.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class InterfaceParametrageDomaineInterop
    {
        [DataMember(Order = 0)]
        public int DomaineId { get; set; }

        [DataMember(Order = 1)]
        public int InterfaceDomaineId { get; set; }

        [DataMember(Order = 2)]
        public string InterfaceId { get; set; }

        [DataMember(Order = 3)]
        public bool EstActif { get; set; }
    }
}
