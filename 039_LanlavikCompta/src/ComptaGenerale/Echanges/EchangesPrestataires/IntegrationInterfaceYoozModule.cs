/*
 * Integrates the zip files found in the folder held by the current item. On initialization a new
 * item is added. Validation rejects the save when that folder holds no matching file. The save
 * handler then passes each file in turn to one EchangeDematManager, which shares a single
 * processing Guid and the archive folder read from EchangeInteropService. It then shows the merged
 * report and sends a file notification. DonnerListeFichier is called by both validation and save,
 * so the folder is scanned twice and the save processes whatever the second scan finds.
 */
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYooz;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;

using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using System;
using System.Globalization;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    #region UIModule

    public class IntegrationInterfaceYoozModule : UIItemModule<InterfaceYoozUI, InterfaceYoozUIView>,INotificationModule
    {
        /// <summary>
        /// Created on first use by the NotificationManager property; read it through that property
        /// so it is never null.
        /// </summary>
        private NotificationManager _notificationManager;

        static IntegrationInterfaceYoozModule()
        {
        }

        public IntegrationInterfaceYoozModule()
        {
            // Subscribed once in the constructor, so every save of the item runs the integration
            // in Manager_SaveExecuted.
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);

            //Validation
            InterfaceYoozUIView.InterfaceYoozUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<InterfaceYoozUI, InterfaceYoozUIView>>(InterfaceYoozUIViewInstance_Validating);
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // Adds a new item so CurrentItem exists before validation and save read its
            // Repertoire.
            Manager.Add();
        }

        void InterfaceYoozUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<InterfaceYoozUI, InterfaceYoozUIView> e)
        {
            // Uses the same search as the save; a blank or missing folder also yields an empty
            // list and therefore this error.
            if (!DonnerListeFichier().HasElement())
            {
                e.BusinessResult.AddError(Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm.AucunFichierAImporter");
            }
        }


        /// <summary>
        /// Runs after the save, turning the folder contents into integrated files plus one combined
        /// report.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult resultat = new BusinessResult();
            
            List<string> listeFichierAIntegrer = DonnerListeFichier();
            // With no file found, nothing is integrated and e.Success is left unchanged.
            if (listeFichierAIntegrer.HasElement())
            {
                // One Guid for the whole batch, shared by every file's processing and by the
                // report.
                Guid identifiantTraitement = Guid.NewGuid();
                string repertoireArchive = string.Empty;
                
                using (EchangeInteropService serviceInterop = new EchangeInteropService())
                {
                    // The archive folder is read once, and the service is disposed before the
                    // files are processed.
                    repertoireArchive = serviceInterop.DonnerRepertoireArchivageYooz();
                }

                if (!listeFichierAIntegrer.IsNullOrEmpty())
                {
                    using (EchangeDematManager echangeManager = new EchangeDematManager(identifiantTraitement, TypeAppelantEchange.IntegrationInterfaceYooz))
                    {
                        FileInfo fichierTraite;

                        foreach (string cheminFichier in listeFichierAIntegrer)
                        {
                            fichierTraite = new FileInfo(cheminFichier);
                            // Each file opens its own section in the report before it is
                            // integrated.
                            echangeManager.InitialiserRapportTraitement(fichierTraite);

                            // NonRenseigne keeps the per-file report unshown; the combined report
                            // is shown once after the loop with Affiche.
                            echangeManager.IntegrationFichierDematYooz(cheminFichier, TypeRapportAffiche.NonRenseigne, repertoireArchive);
                        }
                        
                        resultat.Merge(echangeManager.AfficherRapport(TypeRapportAffiche.Affiche));
                    }
                }
                NotificationManager.AjouterMessageAEnvoyer(Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.Fichier, Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeUrgenceMessageNotification.Normal);
                NotificationManager.EnvoyerMessages();
                // Notifications are sent before this check, even when the integration failed; the
                // save counts as successful only if CheckBusinessResult accepts the merged report
                // result.
                e.Success = CheckBusinessResult(resultat); 
            }
        }

        private List<string> DonnerListeFichier()
        {
            List<string> resultat = new List<string>();

            // Returns an empty list instead of letting Directory.GetFiles fail on a blank or
            // missing folder.
            if (string.IsNullOrEmpty(CurrentItem.Repertoire) || !Directory.Exists(CurrentItem.Repertoire))
            {
                return resultat;
            }

            // Builds the dossier code followed by an underscore, any text and .zip; for code 123
            // this is 123_*.zip, which matches 123_abc.zip but not 1234_x.zip.
            string motifRecherche = string.Format(System.Globalization.CultureInfo.InvariantCulture, EntreeComptaUIContext.DefaultContext.CodeDossier + "_*.zip");
            
            // Only the folder itself is searched, not its subfolders.
            resultat.AddRange(Directory.GetFiles(CurrentItem.Repertoire, motifRecherche, SearchOption.TopDirectoryOnly));

            return resultat;
        }

        public NotificationManager NotificationManager
        {
            get
            {
                // Lazy creation: the first read builds the manager and later reads reuse it.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }
        public void TraiterMessagesRecus()
        {
                
        }
    }
    #endregion
}
