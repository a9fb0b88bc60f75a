/*
 * Print payload pairing a DeclarationTVA with an AcompteTVA, so both travel in one serialized
 * object.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class ImpressionAcompteTVAUI
    {
        [DataMember]
        public DeclarationTVA DeclarationTVA { get; set; }

        [DataMember]
        public AcompteTVA AcompteTVA { get; set; }
    }
}
