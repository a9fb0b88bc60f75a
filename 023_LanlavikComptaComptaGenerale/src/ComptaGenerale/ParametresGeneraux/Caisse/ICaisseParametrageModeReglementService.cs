using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    /// <summary>
    /// Contrat de services de gestion des paramètres de mode de reglement d'un dossier par rapport à une domaine 
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface ICaisseParametrageModeReglementService : IServiceBase
    {
        #region contrat d'interface

        /// <summary>
        /// Permet de charger une list des parametres de mode de reglement pour un dossier
        /// </summary>
        /// <param name="dossierId"> Identifiant du dossier en cours</param>
        [OperationContract]
        BusinessResult<List<ModeReglementCaisse>> ChargerListeParametresModeReglement(Guid dossierId, int domaineId);

        /// <summary>
        /// Permet d'enregistrer une liste des parametres d'un mode de reglement
        /// </summary>
        /// <param name="listeParametresAAjouter">liste des paramètres du mode de reglement à ajouter</param>
        /// <param name="listeParametresAModifier">liste des paramètres du mode de reglement à modifier</param>
        /// <param name="listeParametresASupprimer">liste des paramètres du mode de reglement à supprimer</param>
        [OperationContract]
        BusinessResult EnregistrerParametresModeReglement(List<ModeReglementCaisse> listeParametresAAjouter, List<ModeReglementCaisse> listeParametresAModifier, List<ModeReglementCaisse> listeParametresASupprimer);
        
        /// <summary>
        /// Permet de savoir si le mode de reglement passe en paramètre est deja utilisé et sauvegardé en base de données
        /// </summary>
        /// <param name="modeReglement">mode de reglement a vérifier</param>
        [OperationContract]
        BusinessResult<bool> EstModeReglementUtilise(ModeReglementCaisse modeReglement);


        /// <summary>
        /// Copies the payment mode parameters identified by the given ids into the receiving
        /// reference file.
        /// </summary>
        [OperationContract]
        BusinessResult CopierParametresModeReglement(DossierEtalon dossierEtalonRecepteur, List<Guid> listeParametresId);
        #endregion
    }
}
