namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using System;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Input;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows.Data;
    using Application = Lanlavik.Progiciel.Windows.Application;

    /// <summary>
    /// Lanceur de l'initialisation des dossiers.
    /// </summary>
    public static class LanceurInitDossier
    {
        /// <summary>
        /// Crée la commande Initialisation Dossiers.
        /// </summary>
        /// <param name="commandOwnerType">Le type du porteur.</param>
        /// <returns>La commande <see cref="DelegateCommand"/>.</returns>
        public static DelegateCommand CreerDelegateCommandInitDossierCommand(Type commandOwnerType)
        {
            return new DelegateCommand("InitDossierCommand", commandOwnerType, InitDossierCommandExecuted);
        }

        /// <summary>
        /// Crée la commande Initialisation du dossier étalon.
        /// </summary>
        /// <param name="commandOwnerType">Le type du porteur de la commande.</param>
        /// <returns>La commande <see cref="DelegateCommand"/>.</returns>
        public static DelegateCommand CreerDelegateCommandInitDossierEtalonCommand(Type commandOwnerType)
        {
            return new DelegateCommand("InitDossierEtalonCommand", commandOwnerType, InitDossierEtalonCommandExecuted);
        }

        /// <summary>
        /// Méthode exécutée lors de l'exécution de la commande Initialisation Dossiers.
        /// </summary>
        /// <param name="parameter">Paramêtre de la commande.</param>
        private static void InitDossierCommandExecuted(object parameter)
        {
            // In FAH mode, company initialisation replaces the folder initialisation dialog.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.FahSeul)
            {
                LanceurInitEntreprise.CreerDelegateCommandOuvrirFenetreInitialisationEntreprise(null).Execute(null);
            }
            else
            {
                InitialisationDossierFormProxy.Instance.ShowDialog();
            }
        }

        /// <summary>
        /// Méthode exécutée lors de l'exécution de la commande Initialisation Dossier Etalon.
        /// </summary>
        /// <param name="parameter">Paramêtre de la commande.</param>
        private static void InitDossierEtalonCommandExecuted(object parameter)
        {
            // This is the same dialog as folder initialisation, flagged through the context as a
            // template folder.
            ParametreContexteInitDossier parametreContexteInitDossier = new ParametreContexteInitDossier();
            parametreContexteInitDossier.EstDossierEtalon = true;
            InitialisationDossierFormProxy.Instance.ShowDialog(new ContexteInfoInitDossier(parametreContexteInitDossier));
        }

        /// <summary>
        /// Crée la commande.
        /// </summary>
        /// <param name="commandOwnerType">Le type du porteur.</param>
        /// <returns>La commande.</returns>
        public static DelegateCommand CreerDelegateCommandCreerBaseIndiv(Type commandOwnerType)
        {
            return new DelegateCommand("CreerBaseIndiv", commandOwnerType, CreerBaseIndivCommandExecuted);
        }

        /// <summary>
        /// Méthode ou l'action exécutée.
        /// </summary>
        /// <param name="obj">Paramêtre de la commande.</param>
        private static void CreerBaseIndivCommandExecuted(object obj)
        {
            using (EntreeAppliInteropService sevreService = new EntreeAppliInteropService())
            {
                BusinessResult<System.Collections.Generic.List<string>> result = sevreService.LireListeBasesCommunesPDX();
                // If listing the bases fails or returns null, no duplicate check is done and
                // creation goes ahead.
                if (result.IsSuccess && result.Value != null)
                {
                    foreach (string nomBase in result.Value)
                    {
                        // This is a substring match, so any base name that contains "C1.COW"
                        // blocks creation.
                        if (nomBase.Contains("C1.COW"))
                        {
                            // La base C1.COW existe déjà
                            DialogBox.Warning("Common.ContexteDossier.BaseIndivDejaPresente", nomBase);
                            return;
                        }
                    }
                }

                // Every window must close first. If any refuses, nothing is disconnected or
                // created.
                if (UIManager.CloseAll())
                {
                    using (COApplicationInteropServiceSender interopSender = new COApplicationInteropServiceSender())
                    {
                        // This disables the exit message before the current base is disconnected.
                        interopSender.GererAffichageMessageSVGSortieAppli(false);
                    }

                    // The individual base is created only after the current base has been
                    // disconnected.
                    if (sevreService.DeconnexionBaseCourante())
                    {
                        Application app = Application.Current as Application;
                        // This adds the export table for the master country code before the base
                        // is created.
                        ServiceProviderHelper<IDomaineService>.Instance.AjouterTableExport(app.MasterInformations.CountryCode);
                        BusinessResult res = sevreService.CreerBaseIndiv();
                        if (!res.IsSuccess)
                        {
                            UIBusinessResultHelper.ShowViolations(res);
                        }

                        // The application logs off and restarts even when creation failed, once
                        // its violations have been shown.
                        if (app.LogOff())
                        {
                            app.Started();
                        }
                    }
                }
            }
        }
    }
}
