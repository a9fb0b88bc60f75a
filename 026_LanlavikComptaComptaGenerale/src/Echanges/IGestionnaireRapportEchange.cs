namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Treatment;

    /// <summary>
    /// Interface du gestionnaire de rapport à l'echange
    /// </summary>
    public interface IGestionnaireRapportEchange
    {
        /// <summary>
        /// Creer et charger le rapport de traitement
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="codeColla">code du collaborateur</param>
        /// <param name="titreRapport">titre du rapport</param>
        /// <param name="typeRapport">type du rapport</param>
        /// <param name="identifiant">identifiant</param>
        /// <returns>Le rapport initialise</returns>
        BusinessResult<TreatmentReport> InitialiserRapport(int domaineId, string codeDossier, string codeColla, string titreRapport, EnumTreatmentType typeRapport, Guid identifiant);

        /// <summary>
        /// Ecrire le contenu passe en parametre dans le rapport
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">identifiant du rapport</param>
        /// <param name="typeRapport">type du rapport</param>
        /// <param name="contenuRapport">contenu à écrire</param>
        /// <returns>resultat de la methode</returns>
        BusinessResult EcrireDansRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport, string contenuRapport);

        /// <summary>
        /// Fonction de chargement de rapport
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">identifiant du rapport</param>
        /// <param name="typeRapport">type du rapport à charger</param>
        /// <returns>rapport charge</returns>
        BusinessResult<TreatmentReport> ChargerRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport);

        /// <summary>
        /// Fonction de cloture du rapport
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="rapportId">identifiant du rapport</param>
        /// <param name="typeRapport">type du rapport dont il faut cloturer les informations</param>
        /// <returns>résultat de l'opération</returns>
        BusinessResult<TreatmentState> CloturerRapport(int domaineId, Guid rapportId, EnumTreatmentType typeRapport);

       /// <summary>
       /// Fonction qui permet de charger la liste des rapport de traitement
       /// </summary>
       /// <param name="filtre">filtre sur le chargement des rapports de traitement</param>
       /// <param name="informationsACharger">les colonnes à charger</param>
       /// <param name="listeRapport">La liste des rapport pour le chargement dans le cas des actualisations</param>
       /// <returns>liste des rapports de traitement</returns>
        BusinessResult<List<TreatmentReport>> ChargerListeRapportTraitement(TreatmentReportFilter filtre, Collection<string> informationsACharger, List<TreatmentReport> listeRapport);

       /// <summary>
       /// Fonction qui permet de charger la liste des rapport de traitement
       /// </summary>      
       /// <param name="listeRapport">La liste des rapport pour le chargement dans le cas des actualisations</param>
       /// <returns>liste des rapports de traitement</returns>
        BusinessResult<List<TreatmentReport>> ChargerListeRapportTraitement(List<TreatmentReport> listeRapport);

       /// <summary>
       /// Enregistrer la liste des rapport de traitement
       /// </summary>
       /// <param name="listeRapport">la liste des rapport à enregistrer</param>
       /// <returns>résultat de l'opération</returns>
        BusinessResult EnregistrerListeRapportTraitement(List<TreatmentReport> listeRapport);

       /// <summary>
       /// Ecrire dans les rapports de la liste
       /// </summary>
       /// <param name="listeRapport">liste des rapports</param>
       /// <returns>résultat de l'opération</returns>
        BusinessResult EcrireListeRapportTraitement(List<TreatmentReport> listeRapport);
    }
}
