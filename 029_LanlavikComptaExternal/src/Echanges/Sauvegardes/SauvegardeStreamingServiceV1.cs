using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System.IO;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.External.Echanges.Sauvegardes
{
    /// <summary>
    /// Contrat du service de sauvegarde des dossiers en streaming version 1
    /// </summary>
    public class SauvegardeStreamingServiceV1 : ServiceBase, ISauvegardeStreamingServiceV1
    {
        /// <summary>
        /// Obtenir la définition de remontée pour la sauvegarde d'un dossier
        /// </summary>
        /// <param name="idDossier">Identifiant de dossier</param>
        /// <param name="codeDossier">Code de dossier</param>
        /// <param name="idTraitement">Identifiant de traitement</param>
        /// <returns>La définition de remontée</returns>
        private static BusinessResult<DefinitionRemontee> ObtenirDefinition(Guid idDossier, string codeDossier, Guid idTraitement)
        {
            // Builds the upload definition for a backup, tied to the collaborator of the current
            // user when there is one.
            BusinessResult<DefinitionRemontee> retour = new BusinessResult<DefinitionRemontee>();
            string codeCollaborateur = null;
            Guid idCollaborateur = Guid.Empty;

            // Rechercher le collaborateur associé à l'utilisateur courant
            if (!string.IsNullOrWhiteSpace(ServiceContext.Current.UserId))
            {
                BusinessResult<Collaborateur> collaborateur = new CollaborateurService()
                    .LireCollaborateurParUtilisateurId(new Guid(ServiceContext.Current.UserId));
                retour.Merge(collaborateur);
                if (retour.IsSuccess && collaborateur.Value != null)
                {
                    codeCollaborateur = collaborateur.Value.Code;
                    idCollaborateur = collaborateur.Value.Id;
                }
            }

            if (retour.IsSuccess)
            {
                // The file Id is passed twice as both source and target file, and the temp path is
                // keyed by the processing Id.
                retour = DefinitionSauvegardeRemonteeRules.ObtenirDefinitionRemontee(
                    new FournisseurDefinitionSauvegardeRemonterService(idDossier, idDossier, false, codeDossier,
                        codeCollaborateur, idCollaborateur,
                        FichierStreamingServiceHelper.DonnerCheminTempFichier(idTraitement, TypeModule.Sauvegarde)));
            }

            return retour;
        }

        /// <summary>
        /// Obtenir le contexte d'intégration pour la sauvegarde d'un dossier
        /// </summary>
        /// <param name="idTraitement">Identifiant de traitement</param>
        /// <param name="idDossier">Identifiant de dossier</param>
        /// <param name="codeDossier">Code de dossier</param>
        /// <returns>Le contexte d'intégration</returns>
        private static BusinessResult<ContexteIntegration<DefinitionRemontee>> ObtenirContexteIntegration(Guid idTraitement, Guid idDossier, string codeDossier)
        {
            // Prepares the context for integrating a streamed backup from the processing's temp
            // folder.
            BusinessResult<ContexteIntegration<DefinitionRemontee>> retour =
                new BusinessResult<ContexteIntegration<DefinitionRemontee>>();

            // Requête pour obtenir les informations de l'intégration à effectuer.
            BusinessResult<DefinitionRemontee> defsTraitementEnCours = ObtenirDefinition(idDossier, codeDossier, idTraitement);
            retour.Merge(defsTraitementEnCours);
            if (retour.IsSuccess && defsTraitementEnCours.Value != null )
            {
                // Obtenir le chemin du répertoire à utiliser comme origine et cible
                DirectoryInfo chemin = new DirectoryInfo( FichierStreamingServiceHelper.DonnerCheminTemp(idTraitement));
                // Source and destination share version 1.0, so no version conversion should be
                // needed.
                Version versionSource = new Version(1, 0);

                // The same temp folder serves as both origin and target of the integration.
                SourceFichierVersionnee source = new SourceFichierVersionnee(chemin, chemin,
                                                                             FichierStreamingServiceHelper.DonnerNomFichier(TypeModule.Sauvegarde),
                                                                             versionSource);
                DestinationVersionnee destination = new DestinationVersionnee(versionSource);

                // Ajouter le contexte d'integration au résultat.
                retour.Value = new ContexteIntegration<DefinitionRemontee>(source, destination,
                    defsTraitementEnCours.Value, TypeModule.Sauvegarde);
            }

            return retour;
        }
    }
}
