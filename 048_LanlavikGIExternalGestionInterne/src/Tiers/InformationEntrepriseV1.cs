using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant une entreprise V1
    /// </summary>
    [DataContract]
    public class InformationEntrepriseV1
    {
        /// <summary>
        /// Obtient ou définit l'id de l'entreprise
        /// </summary>
        [DataMember]
        public Guid IdEntreprise { get; set; }

        /// <summary>
        /// Obtient ou définit le nom du dossier comptable
        /// </summary>
        [DataMember]
        public string LibelelDossierComptable { get; set; }

        /// <summary>
        /// Obtient ou définit le code du collaborateur responsable
        /// </summary>
        [DataMember]
        public string CodeCollaborateurResponsable { get; set; }
    }
}
