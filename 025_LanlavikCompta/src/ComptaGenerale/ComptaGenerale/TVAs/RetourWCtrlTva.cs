using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Class représentant le retour d'un contrôle TVA Compta
    /// </summary>
    [DataContract]
    public class RetourWCtrlTva
    {

        /// <summary>
        /// Retour du contrôle
        /// </summary>
        [DataMember]
        public short RetourCtrlTva {
            // Result code of the VAT check, read together with NumeroMessage.
            get;
            set;
        }

        /// <summary>
        /// Numero du message
        /// </summary>
        [DataMember]
        public int NumeroMessage {
            get;
            set;
        }
    }
}
