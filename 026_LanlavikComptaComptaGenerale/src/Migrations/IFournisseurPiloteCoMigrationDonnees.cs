using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Supplies what the data migration pilot needs: the current CO version, the progress window,
    /// the interop permission, per-dossier migration and version bookkeeping. The major version
    /// passed to the migration methods is the patch number that introduced schema changes, so it
    /// stays the same across patches that change no structure. MigrerDonneesDossier takes a
    /// VersionsDossier and returns one, so the returned value is the one to keep for the next step.
    /// DonnerVersionsDossier accepts a null domaineId, while the other dossier methods require one.
    /// ReconstruireIndexBDDSiPossible and MettreAJourVersionDerniereManipulationDossier return
    /// nothing, so a skipped or failed step is not reported to the caller.
    /// </summary>
    public interface IFournisseurPiloteCoMigrationDonnees
    {
        /// <summary>
        /// Permet de donner la version actuelle du CO
        /// </summary>
        /// <returns>La version en cours du CO</returns>
        Version DonnerVersionCourante();

        /// <summary>
        /// Permet de donner la fenêtre centrée sur l'état d'avancement de la migration des données
        /// </summary>
        /// <returns>La fenêtre contenant l'état d'avancement</returns>
        Wait DonnerFenetreEtatAvancement();

        /// <summary>
        /// Permet de savoir si l'utilisateur a autorisé la migration des données en mode "Interop"
        /// </summary>
        /// <returns>True si la migration des données en mode "Interop" est autorisé, false sinon</returns>
        bool EstInteropAutorise();

        /// <summary>
        /// Permet de lancer la migration des données provenant d'un applicatif delphi (SE/PS)
        /// </summary>
        /// <param name="versionMajeureAttendue">La version majeure de l'application.
        /// Cette version majeure correspond au numéro de patch avec lequel ont été introduits les changements
        /// de structures de la base de données.</param>
        /// <returns>Le resultat de la migration</returns>
        BusinessResult TraiterMigrationDelphi(Version versionMajeureAttendue);

        /// <summary>
        /// Permet de mettre à jour la version de l'installation en cours pour le dossier spécifié
        /// </summary>
        /// <param name="domaineId">L'identifiant du SEL du dossier</param>
        /// <param name="dossierId">L'identifiant du dossier mis à jour</param>
        /// <param name="versionDernierManipulationDossier">La version minimum du CO avec lequel a été manipulé le dossier</param>
        void MettreAJourVersionDerniereManipulationDossier(int domaineId, Guid dossierId, Version versionDernierManipulationDossier);

        /// <summary>
        /// Permet de lancer la reconstruction de l'index de la BDD de la Compta Générale
        /// </summary>
        /// <param name="estModeTSE">True si le dossier est en mode TSE, false sinon</param>
        void ReconstruireIndexBDDSiPossible(bool estModeTSE);

        /// <summary>
        /// Permet de lancer la migration des données pour le dossier dont l'identifiant est passé en paramètres
        /// </summary>
        /// <param name="domaineId">L'identifiant du SEL du dossier</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="versionMajeureAttendue">La version majeure de l'application.
        /// Cette version majeure correspond au numéro de patch avec lequel ont été introduits les modifications
        /// de structures de la BDD</param>
        /// <param name="versionsDossier">Les informations liées aux versions du dossier</param>
        /// <returns>Le résultat de la migration et les informations liées aux versions du dossier</returns>
        BusinessResult<VersionsDossier> MigrerDonneesDossier(int domaineId, Guid dossierId, Version versionMajeureAttendue, VersionsDossier versionsDossier);

        /// <summary>
        /// Permet de charger les informations sur les versions du dossier spécifié en paramètre
        /// </summary>
        /// <param name="domaineId">L'identifiant du SEL du dossier. Peut être nul</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Les informations liées aux versions du dossier</returns>
        BusinessResult<VersionsDossier> DonnerVersionsDossier(int? domaineId, Guid dossierId);

        /// <summary>
        /// Permet de donner le mode de fonctionnement en cours de l'application
        /// </summary>
        /// <returns>Le mode de fonctionnement en cours de l'application</returns>
        ModeFonctionnementApplication DonnerModeFonctionnementApplication();
    }
}
