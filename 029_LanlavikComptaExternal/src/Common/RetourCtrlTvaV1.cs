using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Retour du contrôle d'un code TVA.
    /// </summary>
    [DataContract]
    public class RetourCtrlTvaV1
    {
        /// <summary>
        /// Code retour du contrôle (0 si le contrôle n'a pas abouti).
        /// </summary>
        [DataMember]
        public short RetourCtrlTva { get; set; }

        /// <summary>
        /// Numéro du message associé au retour.
        /// </summary>
        [DataMember]
        public int NumeroMessage { get; set; }
    }
}
