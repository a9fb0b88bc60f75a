using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Contacts
{
    /// <summary>
    /// Représente un objet "Contact"
    /// </summary>
    [DataContract]
    public class ContactV1
    {
        /// <summary>
        /// Obtient ou définit la fonction
        /// </summary>
        [DataMember(Name = "B")]
        public string CodeFonction { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "Actif"
        /// </summary>
        [DataMember(Name = "C")]
        public bool Actif { get; set; }
    }
}
