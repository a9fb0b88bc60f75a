using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant la synchronisation d'un client pour le choix de l'entreprise V1
    /// </summary>
    [DataContract]
    public class ClientChoixEntrepriseV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant de l'entreprise.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Obtient ou définit le code du client
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// Obtient ou définit le libellé du dossier comptable du client
        /// </summary>
        [DataMember]
        public string LibelleDossierComptable { get; set; }
        /// <summary>
        /// Obtient ou définit l'état du dossier comptable du client
        /// </summary>
        [DataMember]
        public ClientEtatDossierV1 EtatDossier { get; set; }
        /// <summary>
        /// Obtient ou définit la catégorie de revenus du client
        /// </summary>
        [DataMember]
        public string CategorieRevenus { get; set; }
        /// <summary>
        /// Obtient ou définit le regime fiscal du client
        /// </summary>
        [DataMember]
        public Int16? RegimeFiscal { get; set; }
        /// <summary>
        /// Obtient ou définit le nom commercial du client
        /// </summary>
        [DataMember]
        public string NomCommercial { get; set; }
        /// <summary>
        /// Obtient ou définit le code postal du client
        /// </summary>
        [DataMember]
        public string CodePostal { get; set; }
        /// <summary>
        /// Obtient ou définit l'id du collaborateur responsable du client
        /// </summary>
        [DataMember]
        public Guid ResponsableId { get; set; }
        /// <summary>
        /// Obtient ou définit le code groupe du client
        /// </summary>
        [DataMember]
        public string Groupe { get; set; }
        /// <summary>
        /// Obtient ou définit le code site du client
        /// </summary>
        [DataMember]
        public string Site { get; set; }
        /// <summary>
        /// Obtient ou définit le secteur du client
        /// </summary>
        [DataMember]
        public string Secteur { get; set; }
        /// <summary>
        /// Obtient ou définit la ville du client
        /// </summary>
        [DataMember]
        public string Ville { get; set; }
        /// <summary>
        /// Obtient ou définit si le dossier est visible par un collaborateur qui souhaite choisir un client
        /// </summary>
        /// <remarks>Ce champ est redondant avec la colonne DateVisible mais le processus de synchro des données du Choix de l'Entreprise étant spécifique, il n'est pas aisé de récupérer cette information à cet endroit</remarks>
        [DataMember]
        public bool EstVisibleDansLesListes { get; set; }
    }
}
