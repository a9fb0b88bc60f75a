namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Critères de la migration des tableaux de bord vers la plateforme.
    /// </summary>
    [DataContract]
    public class CriteresMigrationTableauBord
    {
        /// <summary>
        /// Obtient ou définit l'id du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du périmètre (tous les périmètres si null)
        /// </summary>
        [DataMember]
        public Guid? PerimetreId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du dossier (tous les dossiers si null)
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Obtient ou définit le code du dossier
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Obtient ou définit le code du collaborateur
        /// </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de connexion à la plateforme
        /// </summary>
        [DataMember]
        public string LoginCyneBexCompta { get; set; }

        /// <summary>
        /// Obtient ou définit le mot de passe crypté de connexion à la plateforme
        /// </summary>
        [DataMember]
        public string PasswordCrypteCyneBexCompta { get; set; }

        /// <summary>
        /// Obtient ou définit l'url de la plateforme
        /// </summary>
        [DataMember]
        public string UrlCyneBexCompta { get; set; }
    }
}
