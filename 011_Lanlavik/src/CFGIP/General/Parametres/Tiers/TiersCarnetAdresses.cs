using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe contenant des informations réduites sur le client qui doit s'afficher dans le carnet d'adresses
    /// </summary>
    [DataContract]
    public class TiersCarnetAdresses
    {
        /// <summary>
        /// Identifiant du client
        /// </summary>
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        /// <summary>
        /// Le nom du client
        /// </summary>
        [DataMember(Name = "B")]
        public string NomComplet { get; set; }

        /// <summary>
        /// Son adresse mail
        /// </summary>
        [DataMember(Name = "C")]
        public string Email { get; set; }

        /// <summary>
        /// Son téléphone fixe
        /// </summary>
        [DataMember(Name = "D")]
        public string TelFixe { get; set; }

        /// <summary>
        /// Son téléphone portable
        /// </summary>
        [DataMember(Name = "E")]
        public string TelPortable { get; set; }

        /// <summary>
        /// Son code postal
        /// </summary>
        [DataMember(Name = "F")]
        public string CodePostal { get; set; }

        /// <summary>
        /// Sa ville
        /// </summary>
        [DataMember(Name = "G")]
        public string Ville { get; set; }
    }
}
