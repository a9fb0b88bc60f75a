using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop.SauvegardeEntreprise
{
    #region InfosSocieteId

    /// <summary>
    /// Classe des ids de sociétés
    /// </summary>
	[DataContract(Namespace = "")]
    public class InfosSocieteId
    {
        /// <summary>
        /// Id de la société
        /// </summary>
        [DataMember(Order = 0)]
        public Guid SocieteId { get; set; }

        /// <summary>
        /// Nouvel id de la société
        /// </summary>
        [DataMember(Order = 1)]
        public Guid NouveauSocieteId { get; set; }

        /// <summary>
        /// Nouvel id de l'entreprise tiers
        /// </summary>
        [DataMember(Order = 2)]
        public Guid NouveauEntrepriseTiersId { get; set; }
    }

    #endregion

    #region SauvegardeDossierInterop

    /// <summary>
    /// Classe correspondant à l'objet pour la sauvegarde d'un dossier
    /// </summary>
    [DataContract(Namespace = "")]
    public class SauvegardeDossierInterop
    {        
        #region Proprietes

        /// <summary>
        /// Donnée correspondant au chemin de la base de donnée du dossier à sauvegarder
        /// </summary>
        [DataMember(Order = 0)]
        public string CheminBaseDuDossierASauver { get; set; }

        /// <summary>
        /// Donnée correspondant au répertoire base local
        /// </summary>
        [DataMember(Order = 1)]
        public string RepertoireBaseLocal { get; set; }

        /// <summary>
        /// Donnée correspondant au type de dossier que l'on souhaite sauvegarder
        /// </summary>
        [DataMember(Order = 2)]
        public int TypeDossier { get; set; }

        /// <summary>
        /// Donnée correspondant à la recodification des id du dossier
        /// </summary>
        [DataMember(Order = 3)]
        public bool RecodificationId { get; set; }

        /// <summary>
        /// Donnée correspondant à la liste des Ids sociétés
        /// </summary>
        [DataMember(Order = 4)]
        public List<InfosSocieteId> ListeInfosSocieteId { get; set; }

        /// <summary>
        /// Donnée correspondant au code dossier dans le cas où il diffère du nom du fichier
        /// </summary>
        [DataMember(Order = 5)]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Donnée correspondant à un transfert en propriété de domaine
        /// </summary>
        [DataMember(Order = 6)]
        public bool TransfertDePropriete { get; set; }

        /// <summary>
        /// Donnée correspondant aux domaines destinataires
        /// </summary>
        [DataMember(Order = 7)]
        public int? DomaineDestination { get; set; }

        /// <summary>
        /// Donnée correspondant à la diffusion avec les domaines autorisés
        /// </summary>
        [DataMember(Order = 8)]
        public bool DiffusionDomainesAutorises { get; set; }

        /// <summary>
        /// Récupère ou initialise la valeur indiquant si nouveau dossier
        /// </summary>
        [DataMember(Order = 9)]
        public bool EstNouveauDossier { get; set; }

        #endregion
    }

    #endregion
}
