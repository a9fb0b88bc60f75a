namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Commentaire d'un indicateur
    /// </summary>
    [DataContract]
    public class CommentaireIndicateur
    {
        /// <summary>
        /// Obtient ou définit le texte du commentaire
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }
    }
}
