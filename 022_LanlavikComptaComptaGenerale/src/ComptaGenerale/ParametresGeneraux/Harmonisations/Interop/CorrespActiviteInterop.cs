/*
 * Serializable record pairing an old activity code and its AncienCodeDecoupe value with the new
 * activity code and its NouveauCodeDecoupe value; the empty namespace and the Order values fix
 * element naming and sequence.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop
{
    [DataContract(Namespace = "")]
    public class CorrespActiviteInterop
    {
        #region -------------------------------------> Propriétés
        [DataMember(Order = 0)]
        public string AncienCodeActivite { get; set; }

        [DataMember(Order = 1)]
        public string AncienCodeDecoupe { get; set; }

        [DataMember(Order = 2)]
        public string NouveauCodeActivite { get; set; }

        [DataMember(Order = 3)]
        public string NouveauCodeDecoupe { get; set; }
        #endregion
    }
}
