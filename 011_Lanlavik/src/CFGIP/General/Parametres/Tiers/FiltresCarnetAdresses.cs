using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe contenant les informations des filtres à mettre pour le carnet d'adresse
    /// </summary>
    [DataContract]
    public class FiltresCarnetAdresses
    {
        /// <summary>
        /// Le nom du collaborateur (Différent de l'entité <see cref="Donnees.Infocentre.Utilisateur"/>)
        /// </summary>
        [DataMember(Name = "A")]
        public string Nom { get; set; }

        /// <summary>
        /// Le téléphone de l'utilisateur
        /// </summary>
        [DataMember(Name = "B")]
        public string Telephone { get; set; }

        /// <summary>
        /// L'adresse mail de l'utilisateur
        /// </summary>
        [DataMember(Name = "C")]
        public string Email { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non on voit les clients
        /// </summary>
        [DataMember(Name = "D")]
        public bool VoirClients { get; set; }

        /// <summary>
        /// Permet de voir ou non les collaborateurs
        /// </summary>
        [DataMember(Name = "E")]
        public bool VoirColla { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non on voit les tiers
        /// </summary>
        [DataMember(Name = "F")]
        public bool VoirTiers { get; set; }
    }
}
