using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Client (entreprise) d'un dossier
    /// </summary>
    [DataContract]
    public class BellatroClientV1
    {
        /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Nom ou dénomination
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Prénom
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }

        /// <summary>
        /// Le client est une société
        /// </summary>
        [DataMember]
        public bool Societe { get; set; }

        /// <summary>
        /// Numéro SIRET
        /// </summary>
        [DataMember]
        public string SIRET { get; set; }

        /// <summary>
        /// Code de la forme juridique
        /// </summary>
        [DataMember]
        public string FormeJuridique { get; set; }
    }
}
