using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Data provider that the cash-statement posting rules depend on for fiscal years, periods,
    /// journals, accounts, currency, VAT and analytic axes. Every lookup returns a BusinessResult,
    /// so callers must check it for errors before reading its value.
    /// </summary>
    public interface IFournisseurPourReleveCaisseEcritureRules
    {
        #region Exercice, Periode, Journal, Pref Collab
        /// <summary>
        /// Charger les exercices 
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <returns>Liste des exercices</returns>
        BusinessResult<List<Exercice>> DonnerExercices(Guid dossierId);

        /// <summary>
        /// Retourne une période d'un exercice
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <returns>Une période</returns>
        BusinessResult<Periode> DonnerPeriodeExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charger le journal pour affichage dans l'entête de saisie écriture (Longlibelle, Domaine, Code)
        /// </summary>
        /// <param name="dossierId">l'id du dossier</param>
        /// <param name="exerciceId">l'id de l'exercice</param>
        /// <param name="journalId">l'id du journal de saisie</param>
        /// <returns>un objet journal</returns>
        BusinessResult<Journal> DonnerJournal(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Loads the collaborative accounting preference summary used for cash entry in the given
        /// file. It is keyed by file only, with no fiscal year, so the same preferences apply
        /// across every year of that file.
        /// </summary>
        BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceCaisse(Guid dossierId);

        #endregion

        #region Compte, Devise, TVA, Analytique
        /// <summary>
        /// Donne le compte d'id passé en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Compte</returns>
        BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid compteId, Guid exerciceId);

        /// <summary>
        /// Donne l'id du compte à partir de son numéro
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="numeroCompte">Numéro du compte</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="tailleNoCompte">Taille du numéro de compte</param>
        /// <returns>Identifiant du compte</returns>
        BusinessResult<Guid?> DonnerCompteId(Guid dossierId, string numeroCompte, Guid exerciceId, short tailleNoCompte);

        /// <summary>
        /// Loads the default currency. It takes no file id, so the same currency is returned
        /// whatever file is being posted.
        /// </summary>
        BusinessResult<Devise> ChargerDevisesParDefaut();

        /// <summary>
        /// Donne la tva d'id passé en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="tvaId">Identifiant de la tva</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>TVA</returns>
        BusinessResult<TVA> DonnerTVA(Guid dossierId, Guid tvaId, Guid exerciceId);

        /// <summary>
        /// Donne l'exercice suivant la date donnée en paramètre
        /// </summary>
        /// <param name="dossierId">Indentifiant du dossier</param>
        /// <param name="dateReference">Date de référence</param>
        /// <returns>Exercice</returns>
        BusinessResult<Exercice> DonnerExerciceSuivantDate(Guid dossierId, DateTime dateReference);

        /// <summary>
        /// Donner l'activité
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine d'activité</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="codeActivite">Identifiant du code de l'activité</param>
        /// <returns>Activité</returns>
        BusinessResult<Guid> DonnerActivite(int domaineId, Guid dossierId, Guid exerciceId, Guid axeId, ICodeActivite codeActivite);

        /// <summary>
        /// Lists the analytic axes of a file for one fiscal year. Axes are scoped per fiscal year,
        /// so a caller posting across two years must load both lists.
        /// </summary>
        BusinessResult<List<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId);
        #endregion
    }
}
