using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Associé d'un dossier
    /// </summary>
    [DataContract]
    public class BellatroAssocieV2
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Prénom
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }

        /// <summary>
        /// Numéro de sécurité sociale
        /// </summary>
        [DataMember]
        public string Nir { get; set; }

        /// <summary>
        /// Déclarations de l'associé
        /// </summary>
        [DataMember]
        public List<BellatroDeclarationAssocieV2> ListeDeclarationAssocie { get; set; }

        /// <summary>
        /// Déclarations MSA de l'associé
        /// </summary>
        [DataMember]
        public List<BellatroDRPMSAV2> ListeDRPMSA { get; set; }
    }
}
