using System;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Diffusions
{
    /// <summary>
    /// Classe de règles de gestion concernant les diffusions de scénarios remarquables entre plusieurs dossiers de comptabilité
    /// </summary>
    public static class DiffusionScenarioStdRules
    {
        /// <summary>
        /// Construit le chemin du répertoire à utiliser pour l'échange, suivant que l'appel est fait à partir d'un service ou non.
        /// </summary>
        /// <param name="codeDossierEtalon">Code du dossier étalon à télécharger</param>
        /// <param name="estServiceDistant">Appel provenant d'un service distant ?</param>
        /// <returns>Le nom du chemin</returns>
        public static string DonnerCheminRepertoire(string codeDossierEtalon, bool estServiceDistant)
        {
            // Both the directory and the file for a given code and caller type resolve from the
            // same identifier, so they point at the same exchange location for the whole day.
            string identifiant = DonnerIdentifiant(codeDossierEtalon, estServiceDistant);
            return FichierStreamingServiceHelper.DonnerCheminTemp(identifiant);
        }

        /// <summary>
        /// Construit le chemin du fichier à utiliser pour le téléchargement ou l'intégration du dossier étalon.
        /// </summary>
        /// <param name="codeDossierEtalon">Code du dossier étalon à télécharger</param>
        /// <param name="estServiceDistant">Appel provenant d'un service distant ?</param>
        /// <returns>Le nom du chemin</returns>
        public static string DonnerCheminFichier(string codeDossierEtalon, bool estServiceDistant)
        {
            // Must use the same identifier as the directory path, otherwise a download written
            // here cannot be found by a later integration step running on the same day.
            string identifiant = DonnerIdentifiant(codeDossierEtalon, estServiceDistant);
            return FichierStreamingServiceHelper.DonnerCheminTempFichier(identifiant, TypeModule.CompGene_Etalon);
        }

        /// <summary>
        /// Construit un identifiant unique à utiliser pour l'échange, suivant que l'appel est fait à partir d'un service ou non.
        /// </summary>
        /// <param name="codeDossierEtalon">Code du dossier étalon à télécharger</param>
        /// <param name="estServiceDistant">Appel provenant d'un service distant ?</param>
        /// <returns>L'identifiant à utiliser</returns>
        public static string DonnerIdentifiant(string codeDossierEtalon, bool estServiceDistant)
        {
            // Only the calendar day goes into the identifier, with an invariant culture so the
            // digits never depend on the server locale. Two calls for the same code on the same
            // day get the same identifier, and they get a new one after midnight.
            string dateFormat = DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
            // For example, code "ABC" on 5 March 2024 gives "ABC05032024" from a workstation and
            // "ABC05032024Distant" from a remote service. The suffix keeps the two callers from
            // sharing one temporary location.
            string retour = codeDossierEtalon + dateFormat + (estServiceDistant ? "Distant" : "");
            return retour;
        }

        /// <summary>
        /// Construit le chemin du fichier à utiliser pour le stockage de l'étalon
        /// </summary>
        /// <param name="traitementId">Identifiant du traitement</param>
        /// <returns>Le nom du chemin</returns>
        public static string DonnerCheminFichier(Guid traitementId)
        {
            // This overload keys the file on the processing Guid instead of the code and date, so
            // each processing run gets its own file regardless of day.
            return FichierStreamingServiceHelper.DonnerCheminTempFichier(traitementId, TypeModule.CompGene_Etalon);
        }

        /// <summary>
        /// Donner la definition de sauvegarde
        /// </summary>
        /// <param name="definitionAppelante">Définition appelante</param>
        /// <param name="domaineCourant">domaine courant</param>
        /// <param name="perimetreDomaineCourant">Périmètre du domaine en cours</param>
        /// <returns>Definition de sauvegarde</returns>
        public static DefinitionSauvegarde CreerDefinitionSauvegarde(Definition definitionAppelante, int domaineCourant, Guid perimetreDomaineCourant)
        {
            //Creation de la definition de sauvegarde
            var definitionSauvegarde = new DefinitionSauvegarde
            {
                CodeDossier = definitionAppelante.CodeDossier,
                DossierId = definitionAppelante.DossierId,
                DomaineId = definitionAppelante.DomaineId,
                EntrepriseId = definitionAppelante.EntrepriseId,
                EstDossierEtalon = definitionAppelante.EstDossierEtalon,
                EstVersionPrestataire = definitionAppelante.EstVersionPrestataire,
                PerimetreDomaineId = perimetreDomaineCourant,
                AttributSauvegarde = new AttributSauvegardeV1
                {
                    CodeDossier = definitionAppelante.CodeDossier,
                    DateSauvegarde = DateTime.Now,
                    DomaineDestination = domaineCourant,
                    DomaineId = domaineCourant,
                    DossierId = definitionAppelante.DossierId,
                    EntrepriseId = definitionAppelante.EntrepriseId,
                    EstSauvegardeEtalon = definitionAppelante.EstDossierEtalon
                }
            };
            // The attribute block repeats the folder identity and records domaineCourant as both
            // source and destination domain. The save is stamped with local time, not UTC.
            return definitionSauvegarde;
        }
    }
}
