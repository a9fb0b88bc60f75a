using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Commentaire d'une écriture.
    /// </summary>
    [DataContract]
    public class EcritureCommentaire : IEcritureCommentaire
    {
        /// <summary> Commentaire. </summary>
        [DataMember]
        public string Commentaire { get; set; }
    }
}
