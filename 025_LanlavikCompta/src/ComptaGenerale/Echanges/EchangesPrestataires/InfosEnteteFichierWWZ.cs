using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Infos entête du fichier WWZ
    /// </summary>
    public class InfosEnteteFichierWWZ: IInfosEnteteWWZAControler
    {
        #region Proprietes
        /// <summary>
        /// Domaine du prestataire
        /// </summary>
        public int? DomainePrestId { get; set; }
        /// <summary>
        /// Domaine du client
        /// </summary>
        public int? DomaineClientId { get; set; }
        /// <summary>
        /// Liste des autres domaines reçus
        /// </summary>
        public List<int> ListeAutreDomaineRecus { get; set; }
        /// <summary>
        /// Version du prestataire
        /// </summary>
        public string NumeroVersionPrest { get; set; }
        /// <summary>
        /// Version du client
        /// </summary>
        public string NumeroVersionClient { get; set; }
        /// <summary>
        /// Date d'échanges
        /// </summary>
        public DateTime DateEchange { get; set; }
        /// <summary>
        /// Taille compte
        /// </summary>
        public int TailleCompte { get; set; }
        /// <summary>
        /// Version du fichier importé
        /// </summary>
        public string VersionFichier { get; set; }
        /// <summary>
        /// Version de génération du fichier
        /// </summary>
        public string VersionGeneration { get; set; }
        /// <summary>
        /// Version mini nécessaire pour traiter le fichier générée par le prest
        /// </summary>
        public string VersionMini { get; set; }
        /// <summary>
        /// Gestion géré par dossier
        /// </summary>
        public bool EstGestionGereeParDossier { get; set; }
        /// <summary>
        /// Date dernière clôture
        /// </summary>
        public DateTime? DateDerniereCloture { get; set; }
        /// <summary>
        /// Le dossier est un GC
        /// </summary>
        public bool EstDossierGC { get; set; }
        /// <summary>
        /// Type de dossier
        /// </summary>
        public string TypeDossier { get; set; }
        /// <summary>
        /// Liste exos reçus
        /// </summary>
        public List<ExerciceEchangesPrest> ListeExoRecus { get; set; }
        /// <summary>
        /// Liste journaux reçues
        /// </summary>
        public List<JournalEchangesPrest> ListeJournauxRecus { get; set; }
        /// <summary>
        /// Liste situations reçues
        /// </summary>
        public List<SituationEchangesPrest> ListeSituationsRecues { get; set; }
        /// <summary>
        /// Liste déclarations TVA reçues
        /// </summary>
        public List<DeclarationTVAEchangesPrest> ListeDeclTVARecues { get; set; }
        /// <summary>
        /// Date revision collaboratif
        /// </summary>
        public DateTime? DateRevisionCollaboratif { get; set; }
        /// <summary>
        /// Activation synchronisation des contrepartie dans le rapprochement bancaire
        /// </summary>
        public bool? EstSynchoActive { get; set; }
        /// <summary>
        /// Clé de confiance du prestataire sélectionné
        /// </summary>
        public string CleConfiancePrestataire { get; set; }
        #endregion

    }
}
