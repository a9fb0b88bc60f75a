/*
 * Print payload wrapping a single DeclarationTVA in a serializable object.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class ImpressionDeclarationTVAUI
    {
        [DataMember]
        public DeclarationTVA DeclarationTVA { get; set; }
    }
}
