/*
 * Data contract for one article: IdentifiantArticle, a free-text IdentifiantArticleSchema beside
 * it, and NomArticle; all are optional strings.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedInformationsArticle
    {
        [DataMember]
        public string IdentifiantArticle { get; set; }

        [DataMember]
        public string IdentifiantArticleSchema { get; set; }

        [DataMember]
        public string NomArticle { get; set; }
    }
}
