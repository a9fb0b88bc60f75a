using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Interface du gestionnaire des données pour la duplication d'un paramétrage caisse
    /// </summary>
    public interface IGestionnaireDonneesDuplicationCaisse
    {
        /// <summary>
        /// Charge la liste des modes de reglement du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Liste des modes de reglement du dossier</returns>
        BusinessResult<List<ParametresGeneraux.Caisse.ModeReglementCaisse>> ChargerListeModeReglementDossier(Guid dossierId);

        /// <summary>
        /// Charge le paramétrage d'une caisse donnée
        /// </summary>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Paramétrage caisse</returns>
        BusinessResult<Caisse> ChargerCaisse(Guid caisseId, Guid dossierId);

        /// <summary>
        /// Charge la liste des modes de reglement du dossier disponibles pour une caisse
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <returns>Liste des modes de règlement du dossier disponibles pour la caisse</returns>
        BusinessResult<List<Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCaisse(Guid dossierId, Guid caisseId);

        /// <summary>
        /// Charge la liste des categories de vente du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <returns>Liste des catégories de vente du dossier</returns>
        BusinessResult<List<CategorieVenteCaisse>> ChargerListeCategorieVenteCaisse(Guid dossierId, Guid? caisseId);

        /// <summary>
        /// Charge la liste des devises du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Liste des devises du dossier</returns>
        BusinessResult<List<DeviseEntreprise>> ChargerListeDeviseDossier(Guid dossierId);

        /// <summary>
        /// Charge la liste des tva du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Liste des tva du dossier</returns>
        BusinessResult<List<TVA>> ChargerListeTvaDossier(Guid dossierId);

        /// <summary>
        /// Charge la liste des activités du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identiiant de l'exercice</param>
        /// <returns>Liste des activités du dossier</returns>
        BusinessResult<List<Activite>> ChargerListeActiviteDossier(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charger le dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Dossier</returns>
        BusinessResult<Dossier> ChargerDossier(Guid dossierId);

        /// <summary>
        /// Charge ou créer un compte à partir de son numéro
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exercices">Liste des exercices potentiellement concernés</param>
        /// <param name="numeroCompte">Numéro du compte</param>
        /// <param name="longueurCompte">Longueur standard des comptes du dossier</param>
        /// <returns>Compte chargé ou créé</returns>
        BusinessResult<Compte> ChargerCreerCompteParNumero(Guid dossierId, List<Guid> exercices, string numeroCompte, int longueurCompte);

        /// <summary>
        /// Charge une liste de comptes à partir de leurs identifiants
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="listeCompteId">Identifiants comptes à charger</param>
        /// <returns>Liste des comptes chargés</returns>
        BusinessResult<List<Compte>> ChargerListeCompteParId(Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeCompteId);

        /// <summary>
        /// Charge un compte à partir de son identifiant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Compte chargé</returns>
        BusinessResult<Compte> ChargerCompteParId(Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Charge la liste des exercices ouverts d'un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Liste des exercices ouverts du dossier</returns>
        BusinessResult<List<Exercice>> ChargerListeExerciceOuvert(Guid dossierId);

        /// <summary>
        /// Enregistre la liste des mode de reglement du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="modesReglement">Liste des modes de reglement à enregistrer</param>
        BusinessResult EnregistrerListeModeReglementDossier(Guid dossierId, List<ParametresGeneraux.Caisse.ModeReglementCaisse> modesReglement);

        /// <summary>
        /// Enregistre la liste des mode de reglement des caisses du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <param name="modesReglement">Liste des modes de reglement à enregistrer</param>
        BusinessResult EnregistrerListeModeReglementCaisse(Guid dossierId, Guid caisseId, List<Parametrages.ModeReglementCaisse> modesReglement);

        /// <summary>
        /// Enregistre les categories de vente des caisses
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <param name="categoriesVente">Liste des catégories de vente à enregistrer</param>
        BusinessResult EnregistrerCategoriesVenteCaisse(Guid dossierId, Guid caisseId, List<CategorieVenteCaisse> categoriesVente);

        /// <summary>
        /// Enregistre la caisse dupliquée
        /// </summary>
        /// <param name="caisse">Paramétrage caisse duppliqué</param>
        BusinessResult EnregistrerCaisseDupliquee(Caisse caisse);

        /// <summary>
        /// Met à jour la caisse dupliquée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisse">Paramétrage caisse duppliqué</param>
        BusinessResult MettreAJourCaisseDupliquee(Guid dossierId, Caisse caisse);
    }
}
