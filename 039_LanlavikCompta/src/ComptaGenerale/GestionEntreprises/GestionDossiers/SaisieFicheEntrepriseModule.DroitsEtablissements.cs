namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Net.Mail;
    using System.Text;
    using System.Windows;
    using System.Windows.Media;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
    using Lanlavik.Compta.ComptaGenerale.Transverses;
    using Lanlavik.Progiciel.Data.Licence;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Progiciel.Windows.Controls;
    using Lanlavik.Reporting.Windows;

    #endregion

    /// <summary>
    /// Module principal de la saisie de la fiche d'une entreprise
    /// </summary>
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        #region Méthodes

        /// <summary>
        /// Supprime un logo sur le tiers de l'entreprise
        /// </summary>
        /// <param name="e">Arguments passés en paramètre du résolveur de la commande</param>
        private static void SupprimeLogo(ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            var typeLogoTiers = (TypeLogoTiers)e.Parameter;

            // The logo is removed on the server before the local view is changed.
            // CheckBusinessResult handles the service result, and the local clearing below follows
            // regardless.
            e.EntityView.CheckBusinessResult(ServiceProviderHelper<ITiersService>.Instance.SupprimerLogoTiers(e.EntityView.CurrentItem.Id, typeLogoTiers));

            switch (typeLogoTiers)
            {
                case TypeLogoTiers.Logo:
                    // The id is cleared without starting an edit, so the deletion does not mark
                    // the record as modified. The matching view is then nulled so the image
                    // disappears.
                    e.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdLogoProperty, null);
                    e.EntityView.CurrentItem.Images.LogoView = null;
                    break;
                case TypeLogoTiers.VisuelEntreprise:
                    e.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdVisuelEntrepriseProperty, null);
                    e.EntityView.CurrentItem.Images.VisuelEntrepriseView = null;
                    break;
                case TypeLogoTiers.Filigrane:
                    e.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdFiligraneProperty, null);
                    e.EntityView.CurrentItem.Images.FiligraneView = null;
                    break;
                case TypeLogoTiers.Image1:
                    e.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdImage1Property, null);
                    e.EntityView.CurrentItem.Images.Image1View = null;
                    break;
                case TypeLogoTiers.Image2:
                    e.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdImage2Property, null);
                    e.EntityView.CurrentItem.Images.Image2View = null;
                    break;
                case TypeLogoTiers.Image3:
                    e.EntityView.CurrentItem.Images.SetValueWithoutEdit(LogosTiersView.IdImage3Property, null);
                    e.EntityView.CurrentItem.Images.Image3View = null;
                    // An unhandled logo type leaves the local images untouched after the server
                    // deletion.
                    break;
            }
        }

        /// <summary>
        /// Modifie l'accessibilité de tous les modules
        /// </summary>
        /// <param name="entrepriseUI">interface ui de l'entreprise</param>
        /// <param name="rightTypeIdentification">type de droit de l'identification (null = pas de modification</param>
        /// <param name="rightTypeImmatriculation">type de droit de l'immatriculation (null = pas de modification</param>
        /// <param name="rightTypeLibelle">type de droit du libellé (null = pas de modification</param>
        private void MettreAJourAccessibiliteIdentification(EntrepriseUIView entrepriseUI, RightType? rightTypeIdentification, RightType? rightTypeImmatriculation, RightType? rightTypeLibelle)
        {
            // A null right means "leave unchanged". A missing section is skipped silently.
            if (rightTypeIdentification.HasValue && entrepriseUI.Identification != null)
            {
                entrepriseUI.Identification.IdentificationRightType = rightTypeIdentification.Value;
            }

            if (rightTypeImmatriculation.HasValue && entrepriseUI.Immatriculation != null)
            {
                entrepriseUI.Immatriculation.ImmatriculationRightType = rightTypeImmatriculation.Value;
            }

            if (rightTypeLibelle.HasValue && entrepriseUI.Comptabilite != null)
            {
                entrepriseUI.Comptabilite.LibelleRightType = rightTypeLibelle.Value;
            }

            // The ElreNex and application-use rights are recomputed on every call, even when all
            // three rights are null.
            MettreAJourDossierLieElreNexRightType(entrepriseUI);
            MettreAJourDossierUtiliseApplicationRightType(entrepriseUI);
        }

        private void MettreAJourDossierUtiliseApplicationRightType(EntrepriseUIView entrepriseUI)
        {
            var estTortaliaLive = ApplicationHelper.EstTortaliaLive();
            // Starts true when the SaisiePiece licence module is inactive. The auxiliary check
            // below can only add to it and never clears it.
            bool estLicenceLive = !DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.SaisiePiece);

            if (estTortaliaLive)
            {
                var estLicenceLiveAuxiliaire = ApplicationGCHelper.EstLicenceGCAuxiliaire();
                // The auxiliary licence result is used only when CheckBusinessResult accepts it. A
                // failed check leaves estLicenceLive as computed from the licence modules.
                if (this.CheckBusinessResult(estLicenceLiveAuxiliaire))
                {
                    estLicenceLive |= estLicenceLiveAuxiliaire.Value;
                }
            }

            // Both calls receive the same combined flag, so the CO and GC fields always get the
            // same Write or Inapplicable decision. Only the stored Yes value of each field
            // differs.
            this.MettreAJourDossierUtiliseApplicationCORightType(entrepriseUI, estTortaliaLive, estLicenceLive);
            this.MettreAJourDossierUtiliseApplicationGCRightType(entrepriseUI, estTortaliaLive, estLicenceLive);
        }

        private void MettreAJourDossierUtiliseApplicationCORightType(EntrepriseUIView entrepriseUI, bool estTortaliaLive, bool estLicenceLiveAuxiliaire)
        {
            // The billing-control flag is cleared on every recalculation of the right, whatever
            // the outcome.
            this._estControleFacturationAFaireCO = false;
            RightType rightTypeEstDossierUtiliseCO = RightType.None;
            // The field is editable only in the Live application without the licence flag. In
            // every other case it is Inapplicable, whatever its value.
            if (estTortaliaLive && !estLicenceLiveAuxiliaire)
            {
                rightTypeEstDossierUtiliseCO = RightType.Update;
                if (entrepriseUI.Comptabilite.EstDossierUtiliseComptabilite.HasValue)
                {
                    // Once the record is marked as using the accounting application, the field
                    // becomes read-only. A false or null value keeps it writable.
                    if (entrepriseUI.Comptabilite.EstDossierUtiliseComptabilite.Value)
                    {
                        rightTypeEstDossierUtiliseCO = RightType.ReadOnly;
                    }
                }
            }

            entrepriseUI.Comptabilite.EstDossierUtiliseComptabiliteRightType = rightTypeEstDossierUtiliseCO;
        }

        private void MettreAJourDossierUtiliseApplicationGCRightType(EntrepriseUIView entrepriseUI, bool estTortaliaLive, bool estLicenceLiveAuxiliaire)
        {
            // Mirrors the CO method for the billing field. The same flag reset and the same rules
            // apply.
            this._estControleFacturationAFaireGC = false;
            RightType rightTypeEstDossierUtiliseGC = RightType.None;
            if (estTortaliaLive && !estLicenceLiveAuxiliaire)
            {
                rightTypeEstDossierUtiliseGC = RightType.Update;
                if (entrepriseUI.Comptabilite.EstDossierUtiliseFacturation.HasValue)
                {
                    // A true value locks the field as read-only. False or null leaves it writable.
                    if (entrepriseUI.Comptabilite.EstDossierUtiliseFacturation.Value)
                    {
                        rightTypeEstDossierUtiliseGC = RightType.ReadOnly;
                    }
                }
            }

            entrepriseUI.Comptabilite.EstDossierUtiliseFacturationRightType = rightTypeEstDossierUtiliseGC;
        }

        private static void MettreAJourDossierLieElreNexRightType(EntrepriseUIView entrepriseUI)
        {
            var estModuleElreNexActif = DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.ElreNex);
            // A function right that is absent is treated as not Write, because GetValueOrDefault
            // is compared with Write.
            var avecDroitElreNex = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Dossier.DossierLieElreNex).GetValueOrDefault() == RightType.Update;
            // Write requires both the ElreNex licence module and the Write function right.
            // Otherwise the field is read-only, never Inapplicable.
            entrepriseUI.Comptabilite.DossierLieElreNexRightType = (estModuleElreNexActif && avecDroitElreNex) ? RightType.Update : RightType.ReadOnly;
        }

        /// <summary>
        /// Enregistre les modifications apportées par l'utilisateur
        /// </summary>
        /// <param name="avecDemande">Si vrai, demande à l'utilisateur de confirmer l'enregistrement des modifications</param>
        /// <returns>Booléen indiquant le succès ou l'échec de l'opération</returns>
        protected bool EnregistrerSaisie(bool avecDemande)
        {
            // While the record is being deleted, saving is skipped and reported as success, so the
            // caller can go on.
            if (this.States.IsActive(StateSuppression))
            {
                return true;
            }

            // Pushes the value of the focused control into its binding first. Without this, the
            // last typed value would be missed by the save. If it fails, nothing is saved.
            if (!BindingHelper.UpdateSourceFromFocusedElement())
            {
                return false;
            }

            if (this.IsModifying)
            {
                if (avecDemande)
                {
                    // Cancel aborts and returns false. No discards the edits and returns true. Yes
                    // saves and returns the save result. Any other dialog result falls through to
                    // true without saving.
                    switch (DialogBox.ShowApplyUpdates())
                    {
                        case MessageBoxResult.Cancel:
                            return false;
                        case MessageBoxResult.No:
                            this.CancelEdit();
                            return true;
                        case MessageBoxResult.Yes:
                            return this.Manager.SaveExecutedDefault(this);
                    }
                }
                else
                {
                    return this.Manager.SaveExecutedDefault(this);
                }
            }
            else if (this.IsEditing)
            {
                // An edit was opened but nothing changed, so it is closed without saving.
                this.CancelEdit();
            }

            return true;
        }

        /// <summary>
        /// Change les icônes des noeuds
        /// </summary>
        private void ChangerIconeNoeud()
        {
            this.ChangerIconeComptabilite();
        }

        /// <summary>
        /// Change l'icône du noeud Comptabilité
        /// </summary>
        private void ChangerIconeComptabilite()
        {
            if (ApplicationHelper.EstTortaliaLive())
            {
                // The icon is replaced only in the Live application. Otherwise the default icon is
                // kept. If the resource is not an ImageSource, null is passed.
                this.Arbre.ChangerIconeNoeud(TypeNoeudArbreFicheEntreprise.Comptabilite, Application.Current.Resources["IconeLancementTortaliaLive"] as ImageSource);
            }
        }

        /// <summary>
        /// Change le libellé du noeud Associé suivant le type d'entreprise
        /// </summary>
        private void ChangerLibelleNoeudAssocieIndividu()
        {
            // Nothing is relabelled until an item with an identification section is loaded.
            if (this.CurrentItem?.Identification != null)
            {
                // Only EntrepriseIndividuelle gets the "individual" label. Every other company
                // type gets the "associates" label.
                if (this.CurrentItem.Identification.TypeEntreprise == TypeDenomination.EntrepriseIndividuelle)
                {
                    this.Arbre.ChangerLibelleNoeud(TypeNoeudArbreFicheEntreprise.AssocieIndividu, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.NoeudIndividu"));
                }
                else
                {
                    this.Arbre.ChangerLibelleNoeud(TypeNoeudArbreFicheEntreprise.AssocieIndividu, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.NoeudAssocies"));
                }
            }
        }

        /// <summary>
        /// Vérifie que la chaîne donnée est une adresse e-mail valide
        /// </summary>
        /// <param name="mail">Chaîne de caractère à vérifier</param>
        /// <returns>Valeur booléenne</returns>
        private static bool EstUneAdresseEmail(string mail)
        {
            try
            {
                // The MailAddress parser decides validity. A null or empty string raises
                // ArgumentException, and a malformed address raises FormatException; both give
                // false.
                new MailAddress(mail);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        #endregion

        #region Commande ActiverModificationIdentification

        /// <summary>
        /// Obtient la commande permettant de déverrouiller l'accès à l'identification et à l'immatriculation
        /// </summary>
        public ViewCommand ActiverModificationIdentificationCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ActiverModificationIdentificationCommandProperty);
            }
        }

        /// <summary>
        /// Vérifie que l'on doit pouvoir exécuter la commande permettant de déverrouiller l'identification et l'immatriculation
        /// </summary>
        /// <param name="sender">Source de l'événement</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void ActiverModificationIdentificationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Unlocking is offered while at least one of the three fields is still read-only.
            // These sections are dereferenced without null checks, unlike in
            // MettreAJourAccessibiliteIdentification.
            e.CanExecute = e.EntityView.CurrentItem.Immatriculation.ImmatriculationRightType == RightType.ReadOnly || e.EntityView.CurrentItem.Identification.IdentificationRightType == RightType.ReadOnly || e.EntityView.CurrentItem.Comptabilite.LibelleRightType == RightType.ReadOnly;
        }

        /// <summary>
        /// Déverrouille l'accès à l'identification et à l'immatriculation
        /// </summary>
        /// <param name="sender">Source de l'événement</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void ActiverModificationIdentificationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // The three fields are unlocked only after the SAV code prompt succeeds. Refusing it
            // leaves the rights unchanged.
            if (SavCodeForm.AskSavCode())
            {
                // On déverrouille l'immatriculation, l'identification et le libellé
                e.EntityView.MettreAJourAccessibiliteIdentification(e.EntityView.CurrentItem, RightType.Update, RightType.Update, RightType.Update);
            }
        }
        #endregion

        #region Commande Consulter

        /// <summary>
        /// Evénement déclenché pour obtenir la grille de l'onglet des établissements (impression, export Excel, copie)
        /// </summary>
        public event EventHandler<ConsulterGridEventArgs> ConsulterEtablissementsEvent;
        #endregion

        #region Commande ImprimerEtablissements

        /// <summary>
        /// Obtient la commande d'impression des établissements
        /// </summary>
        public ViewCommand ImprimerEtablissementsCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ImprimerEtablissementsCommandProperty);
            }
        }

        private static void ImprimerEtablissementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // On regarde s'il existe des gestionnaires d'événements sur l'évènement Consulter
            if (e.EntityView.ConsulterEtablissementsEvent != null)
            {
                var args = new ConsulterGridEventArgs();
                // The subscriber fills args.DataGrid synchronously. The grid is read right after
                // the handler returns.
                e.EntityView.ConsulterEtablissementsEvent(e.EntityView, args);
                // On regarde si la grille renseigner par l'intéresser n'est pas nul
                if (args.DataGrid != null)
                {
                    new ExtendedDataGridReportManager(args.DataGrid).ShowDialog();
                }
            }
        }
        #endregion

        #region Commande ExcelEtablissements

        private static void ExcelEtablissementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // The wait status is always restored in finally, even if the handler or the export
            // throws.
            Wait.EnableWaitStatus();
            try
            {
                // On regarde s'il existe des gestionnaires d'événements sur l'évènement Consulter
                if (e.EntityView.ConsulterEtablissementsEvent != null)
                {
                    var args = new ConsulterGridEventArgs();
                    e.EntityView.ConsulterEtablissementsEvent(e.EntityView, args);

                    // On regarde si la grille renseigner par l'intéresser n'est pas nul
                    if (args.DataGrid != null)
                    {
                        // Exports the grid the subscriber supplied, so the output follows whatever
                        // that grid shows.
                        ExtendedDataGridExportManager.ExportToExcel(args.DataGrid);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Obtient la commande d'export Excel des établissements
        /// </summary>
        public ViewCommand ExcelEtablissementsCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ExcelEtablissementsCommandProperty);
            }
        }
        #endregion

        #region Commande CopierEtablissements

        private static void CopierEtablissementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Same pattern as the Excel export, but the grid goes to the clipboard. The finally
            // block always ends the wait status.
            Wait.EnableWaitStatus();
            try
            {
                // On regarde s'il existe des gestionnaires d'événements sur l'événement Consulter
                if (e.EntityView.ConsulterEtablissementsEvent != null)
                {
                    var args = new ConsulterGridEventArgs();
                    e.EntityView.ConsulterEtablissementsEvent(e.EntityView, args);

                    // On regarde si la grille renseigner par l'intéresser n'est pas nul
                    if (args.DataGrid != null)
                    {
                        ExtendedDataGridExportManager.ExportToClipboard(args.DataGrid);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Obtient la commande copier presse papier
        /// </summary>
        public ViewCommand CopierEtablissementsCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(CopierEtablissementsCommandProperty);
            }
        }
        #endregion
    }
}
