using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Dernier numéro d'ordre des écritures attribué.
    /// </summary>
    [DataContract]
    public class NumeroOrdreEcriture
    {
        /// <summary> Dernier numéro d'ordre. </summary>
        [DataMember]
        public int DernierNumeroOrdre { get; set; }
    }
}
