using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.Common.Interop.SauvegardeEntreprise;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// Remontée, en contexte FAH, de la sauvegarde (.svg) d'un dossier étalon de prestataire.
    /// </summary>
    public static class RemonteeSauvegardeFahClientHelper
    {
        /// <summary>
        /// Nom du répertoire de travail de la remontée, sous le répertoire temporaire du traitement.
        /// </summary>
        private const string RepertoireTravailRemontee = "SVGSQL";

        /// <summary>
        /// Remonte le dossier étalon contenu dans la sauvegarde <paramref name="cheminSauvegardeEtalon"/> :
        /// la base (SVGSQL.SVI) est extraite de l'archive puis intégrée par le service de sauvegarde.
        /// Sans code de dossier étalon, rien n'est remonté.
        /// </summary>
        /// <param name="domaineId">Code du domaine du prestataire, destinataire de l'étalon (0 : aucun).</param>
        /// <param name="codeDossierEtalon">Code du dossier étalon.</param>
        /// <param name="cheminSauvegardeEtalon">Chemin de la sauvegarde (.svg) du dossier étalon.</param>
        /// <returns>Le résultat de la remontée.</returns>
        public static BusinessResult RemonterSauvegardeEtalonContexteFAH(int domaineId, string codeDossierEtalon, string cheminSauvegardeEtalon)
        {
            BusinessResult result = new BusinessResult();
            if (string.IsNullOrEmpty(codeDossierEtalon))
            {
                return result;
            }

            Guid traitementId = Guid.NewGuid();
            string repertoireTraitement = EchangesRules.ObtenirCheminRepertoireTempTraitement(traitementId);
            try
            {
                // 1) Extraire la base de la sauvegarde dans le répertoire du traitement
                FileInfo fichierSvgSql = new FileInfo(DefinitionSauvegardeRemonteeRules.ExtraireFichierSvgSql(cheminSauvegardeEtalon, traitementId, codeDossierEtalon, DateTime.Now));
                DirectoryInfo repertoireTravail = new DirectoryInfo(Path.Combine(repertoireTraitement, RepertoireTravailRemontee));
                repertoireTravail.Create();

                // 2) Créer la définition : un étalon garde les identifiants de sa sauvegarde
                SauvegardeDossierInterop sauvegardeDossier = new SauvegardeDossierInterop
                {
                    CheminBaseDuDossierASauver = fichierSvgSql.DirectoryName,
                    CodeDossier = codeDossierEtalon,
                    TypeDossier = TypeDossierEnum.DossierEtalon,
                    DomaineDestination = domaineId > 0 ? domaineId : (int?)null,
                    ListeInfosSocieteId = new List<InfosSocieteId> { new InfosSocieteId() }
                };

                Version versionSauvegardeRemontee = new Version(1, 0);
                SourceFichierVersionnee source = new SourceFichierVersionnee(fichierSvgSql.Directory, repertoireTravail, fichierSvgSql.Name, versionSauvegardeRemontee);
                DestinationVersionnee destination = new DestinationVersionnee(versionSauvegardeRemontee);

                BusinessResult<DefinitionRemontee> definitionBR = DefinitionSauvegardeRemonteeRules.ObtenirDefinitionRemontee(
                    new FournisseurDefinitionSauvegardeRemonterClient(sauvegardeDossier.ListeInfosSocieteId[0].NouveauSocieteId, sauvegardeDossier.ListeInfosSocieteId[0].NouveauEntrepriseTiersId,
                    sauvegardeDossier, true, fichierSvgSql.FullName));
                result.Merge(definitionBR);
                if (!result.IsSuccess)
                {
                    return result;
                }

                // 3) Exécuter la remontée
                ContexteIntegration<DefinitionRemontee> contexteIntegration = new ContexteIntegration<DefinitionRemontee>(source, destination, definitionBR.Value, TypeModule.ComptaGenerale);
                PiloteRemonteeClient piloteRemontee = new PiloteRemonteeClient(contexteIntegration, new ManagerNotification());
                piloteRemontee.Execute();
                result.Merge(piloteRemontee.Notifiable.BusinessResult);
            }
            finally
            {
                if (Directory.Exists(repertoireTraitement))
                {
                    Directory.Delete(repertoireTraitement, true);
                }
            }

            return result;
        }
    }
}
