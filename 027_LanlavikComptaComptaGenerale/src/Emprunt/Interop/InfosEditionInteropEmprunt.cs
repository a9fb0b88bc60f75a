/*
 * Wraps one loan identifier so that lists of loans serialize as elements.
 */
using System;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class InfosEditionInteropEmprunt
    {
        [DataMember(Order = 0)]
        public Guid IdEmprunt { get; set; }
    }
}
