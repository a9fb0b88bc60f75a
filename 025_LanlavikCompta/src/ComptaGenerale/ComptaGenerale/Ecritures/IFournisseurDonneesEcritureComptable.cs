using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données nécessaires à l'adaptation des écritures comptables reçues (exercices, journaux, TVA, modes de règlement).
    /// </summary>
    public interface IFournisseurDonneesEcritureComptable
    {
        /// <summary>
        /// Récupère un exercice d'un dossier par son code.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="codeExercice">Le code de l'exercice</param>
        BusinessResult<Exercice> ChargerExerciceParCode(Guid dossierId, int codeExercice);

        /// <summary>
        /// Charge la liste des exercice d'un dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier courant</param>
        BusinessResult<List<Exercice>> ChargerListeExercice(Guid dossierId);

        /// <summary>
        /// Charge un journal à partir de son code
        /// (le créé s'il n'existe pas)
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exericeId">exercice courant</param>
        /// <param name="codeJournal">code à rechercher</param>
        /// <param name="tailleNoCompte">taille du numéro de compte du dossier</param>
        /// <returns>le journal iidentifié par le code passé en paramètres</returns>
        BusinessResult<Journal> ChargerCreerJournal(Guid dossierId, Guid exericeId, string codeJournal, short tailleNoCompte);

        /// <summary>
        /// Charge une tva du dossier courant en fonction de son code
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeTVA">code Tva à charger</param>
        /// <returns>Résultat comportant la tva chargée</returns>
        BusinessResult<TVA> ChargerTVA(Guid dossierId, string codeTVA);

        /// <summary>
        /// Charge la liste des modes de réglements d'un dossier
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier courant</param>
        /// <returns>la liste des modes de réglements d'un dossier </returns>
        BusinessResult<List<ModeReglementCO>> ChargerListeModeReglement(Guid dossierId);

        /// <summary>
        /// Charge un compte à partir de son numéro de compte (le cree s'il n'existe pas)
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exericeId">Id de l'exercice courant</param>
        /// <param name="numeroCompte">le numero de compte à charger</param>
        /// <param name="tailleNoCompte">taille du compte</param>
        /// <returns>le compte correspondant au numero passé en parametres</returns>
        BusinessResult<Compte> ChargerCreerCompte(Guid dossierId, Guid exericeId, string numeroCompte, short tailleNoCompte);
    }
}
