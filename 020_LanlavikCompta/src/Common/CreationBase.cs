/*
 * Installs the ZZ base from four files in the "BZZ.GIW" folder under the BDD directory: two mdf
 * data files and their ldf logs. When the current SQL instance is a dedicated server, each file is
 * streamed to the server and every local copy is then deleted. Otherwise the files are moved into
 * the physical base directory. If everything succeeded, the creation-base service installs ZZ from
 * that folder.
 */
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.CFGIP.Common;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.CFGIP.Common.StreamingSQL;
using System.IO;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    public class CreationBase
    {
        /// <summary>
        /// The four files must exist: opening them for streaming or moving them throws if one is
        /// missing.
        /// </summary>
        public void InstallationBaseZZ(string RepertoireBDD, string repertoireBDDBasePhysique, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult businessResultTemp = null;
            string nomCompletZZ = Path.Combine(RepertoireBDD, "BZZ.GIW\\ZZ.GI.mdf");
            string nomCompletZZLog = Path.Combine(RepertoireBDD, "BZZ.GIW\\ZZ.GI_log.ldf");
            string nomCompletVALDICO = Path.Combine(RepertoireBDD, "BZZ.GIW\\ZZ.GI_VALDICO.mdf");
            string nomCompletVALDICOLog = Path.Combine(RepertoireBDD, "BZZ.GIW\\ZZ.GI_VALDICO_log.ldf");
            // If this query fails, the else branch still moves the files, but the final install is
            // skipped because businessResult is no longer a success.
            BusinessResult<bool> instanceEnCours = ServiceProviderHelper<ISQLHelpersService>.Instance.InstanceEnCoursEstUnServeurSQLDedie();
            businessResult.Merge(instanceEnCours);
            if (businessResult.IsSuccess && instanceEnCours.Value)
            {
                try
                {
                    // Logs are sent before their data files, and a failed send does not stop the
                    // next one; every result is merged.
                    RecuperationEtEnvoiFluxFichier(nomCompletZZLog, out businessResultTemp);
                    businessResult.Merge(businessResultTemp);
                    RecuperationEtEnvoiFluxFichier(nomCompletZZ, out businessResultTemp);
                    businessResult.Merge(businessResultTemp);
                    RecuperationEtEnvoiFluxFichier(nomCompletVALDICOLog, out businessResultTemp);
                    businessResult.Merge(businessResultTemp);
                    RecuperationEtEnvoiFluxFichier(nomCompletVALDICO, out businessResultTemp);
                    businessResult.Merge(businessResultTemp);
                }
                finally
                {
                    // Runs even when a send fails or throws, so no local copy remains after a
                    // streaming attempt.
                    File.Delete(nomCompletZZ);
                    File.Delete(nomCompletZZLog);
                    File.Delete(nomCompletVALDICO);
                    File.Delete(nomCompletVALDICOLog);
                }
            }
            else
            {
                //on deplace les fichiers de la base static vers le repertoire BDD de l'application
                File.Move(nomCompletZZ, Path.Combine(repertoireBDDBasePhysique, "ZZ.GI.mdf"));
                // File.Move throws if the target already exists or the physical directory is
                // absent.
                File.Move(nomCompletZZLog, Path.Combine(repertoireBDDBasePhysique, "ZZ.GI_log.ldf"));
                File.Move(nomCompletVALDICO, Path.Combine(repertoireBDDBasePhysique, "ZZ.GI_VALDICO.mdf"));
                File.Move(nomCompletVALDICOLog, Path.Combine(repertoireBDDBasePhysique, "ZZ.GI_VALDICO_log.ldf"));
            }
            if (businessResult.IsSuccess)
            {
                // The physical folder is blanked for a non-local configuration or a dedicated
                // server, leaving the service to pick the location.
                if (Lanlavik.ServiceModel.ServiceProvider.Instance.CurrentConfigurationType != Lanlavik.ServiceModel.Configuration.ConfigurationType.Local || instanceEnCours.Value)
                    repertoireBDDBasePhysique = string.Empty;
                // With RepertoireBDD "C:\BDD", the service receives "C:\BDD\BZZ.GIW".
                var repertoireBDDZZ = Path.Combine(RepertoireBDD, "BZZ.GIW");
                // Maj BdD ZZ avec la BdD backup du dossier Exemple
                ServiceProviderHelper<ICreationBaseService>.Instance.InstallationBaseZZ(repertoireBDDZZ, repertoireBDDBasePhysique, out businessResultTemp);
                // The service result is merged last, so the caller sees transfer and installation
                // errors together.
                businessResult.Merge(businessResultTemp);                        
            }
        }

        private static void RecuperationEtEnvoiFluxFichier(string nomCompletFichier, out BusinessResult businessResult)
        {
            // FileMode.Open throws for a missing file; the stream stays open until the send
            // returns and the streaming service is released.
            using (FileStream fs = new FileStream(nomCompletFichier, FileMode.Open))
            {
                IFileSQLServerStreamingService streamignService = ServiceProviderHelper<IFileSQLServerStreamingService>.Instance;
                try
                {
                    ParameterSendFileStream parameters = new ParameterSendFileStream() { FileName = Path.GetFileName(nomCompletFichier), InStream = fs };
                    businessResult = streamignService.EnvoiFichier(parameters).Br;
                }
                finally
                {
                    // Released in finally, so the streaming service is freed even when
                    // EnvoiFichier throws.
                    streamignService.LibererServiceStreaming();
                }
            }
        }
    }
}
