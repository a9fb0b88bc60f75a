using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>Interface du service IPreferenceService.</summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPreferenceService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>Charge la liste des catégories avec leurs rubriques associées.</summary>
        /// <param name="businessResult">Résultat du chargement.</param>
        /// <returns>Liste des catégories triées par 'Rang_Affichage.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        List<PreferenceCategorie> ChargerListePreferenceCategorieEtRubrique(out BusinessResult businessResult);

        /// <summary>Charge la liste des jokers valides sur la rubrique en cours, avec leurs valeurs utilisateur et leurs bornes.</summary>
        /// <param name="idRubrique">Id de la rubrique.</param>
        /// <param name="businessResult">Résultat du chargement.</param>
        /// <returns>Liste de jokers.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        List<PreferenceJoker> ChargerListeJokerPourUneRubrique(Guid idRubrique, out BusinessResult businessResult);

        /// <summary>Méthode permettant de charger les informations de droits de l'utilisateur mobile en fonction de son groupe / rôle.</summary>
        /// <param name="dossierId">Identifiant du dossier Cosmos à traiter.</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur mobile.</param>
        /// <returns>Un objet métier PreferenceInfosDroits.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Data.BusinessResult<PreferenceInfosDroits> ChargerInfosDroits(Guid dossierId, Guid utilisateurId);

        /// <summary>Charge les paramètres de l'envoi du mail.</summary>
        /// <returns>Statut du chargement et le cas échéant, objet contenant les valeurs des paramètres.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult<ParametrageNotificationEnvoiMail> ObtenirParametrageNotificationMail();

        /// <summary>Charge les paramètres de l'accès internet.</summary>
        /// <returns>Statut du chargement et le cas échéant, objet contenant les valeurs des paramètres.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult<ParametrageInternet> ObtenirParametrageInternet();
    }
}
