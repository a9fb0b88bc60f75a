using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    ///     Objet contenant les informations se rapportant à la table CPT_COMMENTAIRE
    /// </summary>
    [DataContract]
    public class CompteCommentaire
    {
        /// <summary>
        ///     Texte du commentaire
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }
    }
}
