using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Commentaire d'une écriture échangée
    /// </summary>
    [DataContract]
    public class EcritureCommentaireV1
    {
        /// <summary>
        /// Texte du commentaire
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }
    }
}
