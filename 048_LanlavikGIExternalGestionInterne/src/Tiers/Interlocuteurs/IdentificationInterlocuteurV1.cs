using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs
{
    /// <summary>
    /// Représente les données à exposer pour l'identification d'un interlocuteur
    /// </summary>
    [DataContract]
    public class IdentificationInterlocuteurV1
    {
        /// <summary>
        /// Obtient ou définit le nom de l'interlocuteur
        /// </summary>
        [Key]
        [DataMember(Name = "A")]
        public string Nom { get; set; }

        /// <summary>
        /// Obtient ou définit le prénom de l'interlocuteur
        /// </summary>
        [DataMember(Name = "B")]
        public string Prenom { get; set; }

        /// <summary>
        /// Obtient ou définit le code titre de l'interlocuteur
        /// </summary>
        [DataMember(Name = "C")]
        public string CodeTitre { get; set; }
    }
}
