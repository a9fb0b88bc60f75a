using System;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Paramètres de l'initialisation du domaine de la gestion commerciale.
    /// </summary>
    [DataContract]
    public class InitialisationDomaineParamsV1
    {
        /// <summary>
        /// Code du pays de la licence.
        /// </summary>
        [DataMember]
        public string CodePays { get; set; }

        /// <summary>
        /// Identifiant de l'utilisateur.
        /// </summary>
        [DataMember]
        public Guid UtilisateurId { get; set; }
    }
}
