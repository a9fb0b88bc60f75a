/*
 * Packs a user-chosen directory into a zip under the temp folder and sends it as a stream to an
 * integration service, tagged with the current collaborator code, while a wait dialog is shown.
 * The button handler turns the BusinessResult returned by IntegrerParametrage into one of two
 * outcomes: a completion message that closes the form, or a box listing every violation message.
 * Errors from a missing source directory, from creating the temp folder and from the service all
 * end up merged into that single result.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows.Controls;
    using System.IO;
    using System.Windows;

    /// <summary>
    /// Logique d'interaction pour IntegrationParametrageDev.xaml
    /// </summary>
    public partial class IntegrationParametrageDev : UIForm
    {
        public IntegrationParametrageDev()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The form closes only when the whole integration succeeded, so after a failure the user
        /// can correct the path in xRepertoireSource and click again.
        /// </summary>
        private void ExtendedButton_Click(object sender, RoutedEventArgs e)
        {
            Lanlavik.Data.BusinessResult businessResult = IntegrerParametrage(xRepertoireSource.Text);

            if (businessResult.IsSuccess)
            {
                MessageBox.Show("Traitement terminé !");
                this.Close();
            }
            else
            {
                MessageBox.Show(businessResult.GetAllViolationMessages());
            }
        }

        /// <summary>
        /// The result starts empty and stays successful unless a step adds an error. The nested
        /// finally blocks release the service and stop the wait dialog even when zipping or the
        /// call throws.
        /// </summary>
        private static Lanlavik.Data.BusinessResult IntegrerParametrage(string repertoire)
        {
            Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();

            // A missing path is reported as an error rather than thrown. In that case no dialog is
            // shown and no service instance is requested.
            if (Directory.Exists(repertoire))
            {
                Wait wait = new Wait();
                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, 100, "Intégration du paramétrage sur la base Live", "Intégration en cours, reviens plus tard");

                try
                {
                    IIntegrationParametresDevStreamingService integrationWebservice = Lanlavik.ServiceModel.ServiceProviderHelper<IIntegrationParametresDevStreamingService>.Instance;

                    try
                    {
                        // The temp folder and zip name are fixed, so every run writes the same
                        // file path.
                        string dossierTemporaireIntegrationParametres = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "IntegrationParametres_Client");

                        if (!System.IO.Directory.Exists(dossierTemporaireIntegrationParametres))
                        {
                            businessResult.Merge(DirectoryHelper.CreateDirectory(dossierTemporaireIntegrationParametres));
                        }

                        // If creating the folder failed, its errors are already merged, and
                        // zipping and sending are skipped.
                        if (businessResult.IsSuccess)
                        {
                            string cheminFichierZip = System.IO.Path.Combine(dossierTemporaireIntegrationParametres, "IntegrationParametres.zip");
                            // The using block disposes the zip before the saved file is reopened
                            // below.
                            using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile())
                            {
                                zipFile.AddDirectory(repertoire);
                                zipFile.Save(cheminFichierZip);
                            }

                            // FileMode.Open expects the zip saved just above. The stream stays
                            // open until the service call returns.
                            using (FileStream fileStream = new FileStream(cheminFichierZip, FileMode.Open))
                            {
                                ParametresEnvoiFichierStream parametresEnvoiFichier = new ParametresEnvoiFichierStream
                                {
                                    InStream = fileStream,
                                    UserLogin = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeCollaborateur
                                };

                                // Only the Br part of the service reply is merged into the result.
                                businessResult.Merge(integrationWebservice.Integrer(parametresEnvoiFichier).Br);
                            }
                        }
                    }
                    finally
                    {
                        ServiceStreamingHelper.LibererServiceStreaming(integrationWebservice);
                    }
                }
                finally
                {
                    wait.Stop();
                }
            }
            else
            {
                businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "{0} n'est pas un répertoire valide.", repertoire);
            }

            return businessResult;
        }
    }
}
