using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
  /// <summary>
  /// Interface d'accès aux données du Choix Entreprise.
  /// </summary>
  /// <relation type="AdminSupport" idRef="78783" />
  public interface IChoixEntrepriseDataProvider
  {
    /// <summary>
    /// Lire les informations du choix entreprise pour un dossier (pas de filtre sur les droits des collaborateurs).
    /// </summary>
    /// <param name="cle">Clé du dossier (id entreprise du dossier)</param>
    /// <returns>Résultat contenant une EntiteChoixEntreprise</returns>
    /// <relation type="templateHeader" />
    /// <relation type="derive" idRef="4576191" />
    BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntreprise(System.Guid cle);

    /// <summary>
    /// Lire une liste d'infos du choix entreprise pour un dossier (avec filtre sur les droits des collaborateurs).
    /// </summary>
    /// <param name="cle">Clé du dossier (id entreprise du dossier)</param>
    /// <param name="dateEntreeAppli">La date d'entrée en cours de l'application</param>
    /// <param name="idCollaborateurEntree">L'id du collaborateur dont on veut afficher</param>
    /// <returns>Résultat contenant une EntiteChoixEntreprise</returns>
    /// <relation type="templateHeader" />
    BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntreprise(System.Guid cle, DateTime dateEntreeAppli, Guid? idCollaborateurEntree);

    /// <summary>
    /// Lire une liste d'infos du choix entreprise pour un dossier (pas de filtre sur les droits des collaborateurs).
    /// </summary>
    /// <param name="cle">Clé du dossier (id entreprise du dossier)</param>
    /// <param name="dateEntreeAppli">La date d'entrée en cours de l'application</param>
    /// <param name="idCollaborateurEntree">L'id du collaborateur dont on veut afficher</param>
    /// <returns>Résultat contenant une EntiteChoixEntreprise</returns>
    BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntrepriseSansGestionDroits(System.Guid cle, DateTime dateEntreeAppli, Guid? idCollaborateurEntree);

    /// <summary>
    /// Lire les informations du choix entreprise pour un dossier (pas de filtre sur les droits des collaborateurs).
    /// </summary>
    /// <param name="code">Code dossier</param>
    /// <param name="dateEntreeAppli">La date d'entrée en cours de l'application</param>
    /// <param name="idCollaborateurEntree">L'id du collaborateur dont on veut afficher</param>
    /// <returns>Résultat contenant une EntiteChoixEntreprise</returns>
    /// <relation type="templateHeader" />
    /// <relation type="templateHeaderSpecialization" idRef="4576191" />
    BusinessResult<EntiteChoixEntreprise> LireEntiteChoixEntreprise(string code, DateTime dateEntreeAppli, Guid? idCollaborateurEntree);

    /// <summary>
    /// Lecture la liste des entités du choix entreprise correspondant aux critères d'appel.
    /// </summary>
    /// <param name="choixEntrepriseFiltre">Critères de sélection</param>
    /// <returns>Résultat contenant une liste d'EntiteChoixEntreprise</returns>
    BusinessResult<System.Collections.Generic.List<EntiteChoixEntreprise>> LireListeEntiteChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre);

    /// <summary>
    /// Lecture la liste des entités du choix entreprise correspondant aux critères d'appel (filtre sur les droits des collaborateurs).
    /// </summary>
    /// <param name="choixEntrepriseFiltre">Critères de sélection</param>
    /// <param name="dateEntreeAppli">La date d'entrée en cours de l'application</param>
    /// <param name="idCollaborateurEntree">L'id du collaborateur dont on veut afficher</param>
    /// <returns>Résultat contenant une liste d'EntiteChoixEntreprise</returns>
    BusinessResult<System.Collections.Generic.List<EntiteChoixEntreprise>> LireListeEntiteChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre, DateTime dateEntreeAppli, Guid? idCollaborateurEntree);

    /// <summary>
    /// Vide le cache des entreprises
    /// </summary>
    /// <relation type="templateHeader" />
    void ViderCacheEntreprise();
  }
}
