using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeur
{
    /// <summary>
    /// Module permettant le module de saisie du paramétrage de transfert serveur
    /// </summary>
    public class SaisieParametrageTransfertServeurModule : UICustomModule<ParametresTransfertsPosteServeurUI>
    {
        #region Constructeur

        /// <summary>
        /// Primary Constructor needed for the runtime to initialize the module.
        /// </summary>
        /// <example><code><![CDATA[
        /// var moduleView = new SaisieParametrageTransfertServeurModule();
        /// ]]></code></example>
        public SaisieParametrageTransfertServeurModule()
        {
            SaisieParametrageTransfertServeurModuleInstance.SetDefaultValues += this.SaisieParametrageTransfertServeurModuleInstance_SetDefaultValues;
            ListeServeurTransfertProperty.DeleteRequestMessage += ListeServeurTransfertProperty_DeleteRequestMessage;
            ListeServeurTransfertProperty.PreviewDeleteItems += ListeServeurTransfertProperty_PreviewDeleteItems;
            ServeurTransfertView.ServeurTransfertViewInstance.Validating += ServeurTransfertViewInstance_Validating;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
        }

        /// <summary>
        /// Lorsque l'on supprime un serveur, il faut verifier qu'il n'est pas utilisé dans les préférences 
        /// </summary>
        /// <param name="sender">déclencheur de l'event</param>
        /// <param name="e">paramètres de l'event</param>
        private void ListeServeurTransfertProperty_PreviewDeleteItems(object sender, Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs<ServeurTransfertView> e)
        {
            // Deletion is refused if the server appears in the preferences at the user, site or
            // folder level. The levels are checked in that order and the check stops at the first
            // level that uses the server, so only one error is shown. Only the first selected item
            // is checked, even when several rows are deleted.
            if (!VerifierServeurUtiliseDansPreferencePourUnNiveau(EnumHelper.GetNumericValue(MasqueTransfert.MasqueUtilisateur), e.DeleteItems[0].NomServeur))
            {
                ((WeakEventArgs)e).Handled = true;
                return;
            }

            if (!VerifierServeurUtiliseDansPreferencePourUnNiveau(EnumHelper.GetNumericValue(MasqueTransfert.MasqueEtablissement), e.DeleteItems[0].NomServeur))
            {
                ((WeakEventArgs)e).Handled = true;
                return;
            }

            if (!VerifierServeurUtiliseDansPreferencePourUnNiveau(EnumHelper.GetNumericValue(MasqueTransfert.MasqueDossier), e.DeleteItems[0].NomServeur))
            {
                ((WeakEventArgs)e).Handled = true;
                return;
            }
        }

        /// <summary>
        /// Fait la verification própre à un masque.
        /// </summary>
        /// <param name="idMasque">Id du masque</param>
        /// <param name="nomServeur">Nom du serveur</param>
        /// <returns>true si ok, false sinon (dans ce cas, le Warning est affiché directement dans la methode).</returns>
        private bool VerifierServeurUtiliseDansPreferencePourUnNiveau(int idMasque, string nomServeur)
        {
            bool retour = true;
            // The summary is loaded with an empty key for the given mask. A failed load or a null
            // value counts as "not used", so the deletion goes ahead.
            BusinessResult<CO_PrefTransfPS> preference = InstanceFor<TransfertsPosteServeurPrefDataProvider>().ChargerSynthese(string.Empty, idMasque);
            if (CheckBusinessResult(preference) && (preference.Value != null))
            {
                // The name is compared with both the update server and the backup server of the
                // preference, using case-sensitive comparison in the current culture.
                if ((string.Compare(preference.Value.NomServeurMaj, nomServeur, StringComparison.CurrentCulture) == 0) ||
                    (string.Compare(preference.Value.NomServeurSvg, nomServeur, StringComparison.CurrentCulture) == 0))
                {
                    DialogBox.Error("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm.ServeurUtiliseDansPref", nomServeur);
                    retour = false;
                }
            }

            return retour;
        }

        /// <summary>
        /// Evite l'affichage du message suivant avant de supprimer la ligne : "Etes-vous sur... "
        /// </summary>
        /// <param name="sender">L'élément déclenchant l'Event.</param>
        /// <param name="e">EventArgs.</param>
        private void ListeServeurTransfertProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ServeurTransfertView> e)
        {
            // An empty message turns off the confirmation prompt before a row is deleted. The
            // check in PreviewDeleteItems still runs.
            e.Message = string.Empty;
        }

        /// <summary>
        /// Méthode qui vérifie que le nom du serveur n'est pas en double
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EntityInstancePropertyValidatingEventArgs</param>
        private void ServeurTransfertViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ServeurTransfert, ServeurTransfertView> e)
        {
            // The edited row is itself in the list, so a count of one is normal. A count above one
            // means another row has the same name. The comparison is ordinal and case-sensitive,
            // so names that differ only in case are accepted.
            if (this.ListeServeurTransfert.Where(serveur => string.Equals(serveur.NomServeur, e.EntityView.NomServeur)).Select(serveur => serveur.NomServeur).Count() > 1)
            {
                e.BusinessResult.AddError(() => e.EntityView.NomServeur, BusinessErrorKindsCompta.Common.UniciteCode, BusinessErrorResCompta.Common.UniciteCode);
            }
        }

        #endregion Constructeur

        #region ListView

        #region ListeServeurTransfert

        ///<summary>
        ///<para>Descriptor de la propriété ListeServeurTransfert, permettant de naviguer dans la collection ListeServeurTransfert et donne accès à la liste associée à cette propriété.</para>
        ///</summary>
        public static readonly EntityListProperty<ParametresTransfertsPosteServeurUI, SaisieParametrageTransfertServeurModule, ServeurTransfert, ServeurTransfertView> ListeServeurTransfertProperty = new EntityListProperty<ParametresTransfertsPosteServeurUI, SaisieParametrageTransfertServeurModule, ServeurTransfert, ServeurTransfertView>("ListeServeurTransfert");

        /// <summary>
        /// <para>Liste associée à la propriété ListeServeurTransfert.</para>
        /// <para><b>Valeur par défaut: </b><c>new ListView(typeof(ServeurTransfertView))</c></para>
        /// </summary>
        public ListView<ServeurTransfertView> ListeServeurTransfert
        {
            get
            {
                return base.GetValue(ListeServeurTransfertProperty);
            }
            set
            {
                base.SetValue(ListeServeurTransfertProperty, value);
            }
        }

        #endregion ListeServeurTransfert

        #region ListeLienSiteServeur

        /// <summary>
        /// <para>Descriptor de la propriété ListeLienSiteServeur, permettant de naviguer dans la collection ListeLienSiteServeur et donne accès à la liste associée à cette propriété.</para>
        /// </summary>
        public static readonly EntityListProperty<ParametresTransfertsPosteServeurUI, SaisieParametrageTransfertServeurModule, LienSiteServeur, LienSiteServeurView> ListeLienSiteServeurProperty = new EntityListProperty<ParametresTransfertsPosteServeurUI, SaisieParametrageTransfertServeurModule, LienSiteServeur, LienSiteServeurView>("ListeLienSiteServeur");

        /// <summary>
        /// <para>Liste associée à la propriété ListeLienSiteServeur.</para>
        /// <para><b>Valeur par défaut: </b><c>new ListView(typeof(LienSiteServeurView))</c></para>
        /// </summary>
        public ListView<LienSiteServeurView> ListeLienSiteServeur
        {
            get
            {
                return base.GetValue(ListeLienSiteServeurProperty);
            }
            set
            {
                base.SetValue(ListeLienSiteServeurProperty, value);
            }
        }

        #endregion ListeLienSiteServeur

        #endregion

        #region SetDefaultValues

        /// <summary>
        /// Descriptor de l'instance du module.
        /// </summary>
        public static readonly EntityInstanceProperty<ParametresTransfertsPosteServeurUI, SaisieParametrageTransfertServeurModule> SaisieParametrageTransfertServeurModuleInstance = new EntityInstanceProperty<ParametresTransfertsPosteServeurUI, SaisieParametrageTransfertServeurModule>();

        /// <summary>
        /// Abonné pour l'event SetDefaultValues.
        /// Fixe les valeurs par défaut initiales pour les propriétés de l'instance.
        /// </summary>
        /// <param name="sender">Emetteur de l'event.</param>
        /// <param name="e">EntityInstancePropertySetDefaultValuesEventArgs.</param>
        private void SaisieParametrageTransfertServeurModuleInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParametresTransfertsPosteServeurUI, SaisieParametrageTransfertServeurModule> e)
        {
            BusinessResult<List<ServeurTransfert>> listeServeur = e.EntityView.InstanceFor<ServeurTransfertDataProvider>().ChargerListeServeurTransfert();
            // A failed load, as well as an empty one, leaves an empty list rather than null, so
            // the views and the IsEmpty dependency always have a list to work with.
            if (e.EntityView.CheckBusinessResult(listeServeur) && !listeServeur.Value.IsNullOrEmpty())
            {
                e.NewEntity.ListeServeurTransfert = listeServeur.Value;
            }
            else
            {
                e.NewEntity.ListeServeurTransfert = new List<ServeurTransfert>();
            }

            e.NewEntity.ListeLienSiteServeur = e.EntityView.ChargerListeLienSiteServeur();
        }

        #endregion SetDefaultValues

        #region Commandes Executed CanExecute

        #region AnnulerCommand

        /// <summary>
        /// Permet de définir si le remove de la grille Liste Serveurs est authorisé
        /// </summary>
        /// <returns>True si suppression autorisée, sinon false</returns>
        [DependOn("ListeServeurTransfert.IsEmpty")]
        public RightType SaisieServeurRightType
        {
            get
            {
                // With no servers, the server grid is read-only. The DependOn attribute refreshes
                // this value whenever IsEmpty changes.
                if (ListeServeurTransfert.IsEmpty)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// <para>Description de la commande AnnulerCommand.</para>
        /// <para><b>Valeur par défaut: </b><c>ViewCommandProperty(this)</c></para>
        /// </summary>
        [DependOn("IsEditing")]
        public ViewCommand AnnulerCommand
        {
            get
            {
                return base.GetValue(AnnulerCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de AnnulerCommand.
        /// </summary>
        /// <param name="sender">Emetteur de l'event.</param>
        /// <param name="e">ViewCommandCanExecuteEventArgs.</param>
        /// <example><code><![CDATA[e.CanExecute = ...;]]></code></example>
        private static void AnnulerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageTransfertServeurModule> e)
        {
            // Cancel is only available while the module is being edited.
            e.CanExecute = e.EntityView.IsEditing;
        }

        /// <summary>
        /// Executed de AnnulerCommand.
        /// </summary>
        /// <param name="sender">Emetteur de l'event.</param>
        /// <param name="e">ViewCommandExecutedEventArgs.</param>
        private static void AnnulerCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieParametrageTransfertServeurModule> e)
        {
            if (e.EntityView.IsEditing)
            {
                e.EntityView.CancelEdit();
            }
        }

        /// <summary>
        /// Descriptor de la propriété <c>AnnulerCommand</c>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieParametrageTransfertServeurModule> AnnulerCommandProperty = new ViewCommandProperty<SaisieParametrageTransfertServeurModule>("AnnulerCommand", AnnulerCommandProperty_Executed, AnnulerCommandProperty_CanExecute);

        #endregion AnnulerCommand

        #region EnregistrerCommand

        /// <summary>
        /// <para>Description de la commande EnregistrerCommand.</para>
        /// </summary>
        [DependOn("IsModifying")]
        [DependOn("IsEditing")]
        public ViewCommand EnregistrerCommand
        {
            get
            {
                return base.GetValue(EnregistrerCommandProperty);
            }
        }

        /// <summary>
        /// CanExecute de EnregistrerCommand.
        /// </summary>
        /// <param name="sender">Emetteur de l'event.</param>
        /// <param name="e">ViewCommandCanExecuteEventArgs.</param>
        /// <example><code><![CDATA[e.CanExecute = ...;]]></code></example>
        private static void EnregistrerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageTransfertServeurModule> e)
        {
            // Save is available while the module is being modified or edited.
            e.CanExecute = e.EntityView.IsModifying || e.EntityView.IsEditing;
        }

        /// <summary>
        /// Descriptor de la propriété <c>EnregistrerCommand</c>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieParametrageTransfertServeurModule> EnregistrerCommandProperty = new ViewCommandProperty<SaisieParametrageTransfertServeurModule>("EnregistrerCommand", EnregistrerCommandProperty_Executed, EnregistrerCommandProperty_CanExecute);

        /// <summary>
        /// Executed de EnregistrerCommand.
        /// </summary>
        /// <param name="sender">Emetteur de l'event.</param>
        /// <param name="e">ViewCommandExecutedEventArgs.</param>
        private static void EnregistrerCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieParametrageTransfertServeurModule> e)
        {
            e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
        }

        #endregion EnregistrerCommand

        #region SelectionnerRepertoireSvgCommand

        /// <summary>
        /// Descriptor de la propriété <c>SelectionnerRepertoireSvgCommand</c>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieParametrageTransfertServeurModule> SelectionnerRepertoireSvgCommandProperty = new ViewCommandProperty<SaisieParametrageTransfertServeurModule>("SelectionnerRepertoireSvgCommand", SelectionnerRepertoireSvgCommandProperty_Execute);

        /// <summary>
        /// Permet de sélectionner le répertoire de sauvegarde du dossier
        /// </summary>
        public ViewCommand SelectionnerRepertoireSvgCommand
        {
            get
            {
                return base.GetValue(SelectionnerRepertoireSvgCommandProperty);
            }
        }

        /// <summary>
        /// Exécution de la Commande SelectionnerRepertoireSvgCommand
        /// <param name="sender">Emetteur de l'event</param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        /// </summary>
        private static void SelectionnerRepertoireSvgCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageTransfertServeurModule> e)
        {
            // The dialog opens on the folder already set for the current row. CurrentItem must not
            // be null when this command runs.
            string repertoire = SelectionnerRepertoire(e.EntityView.ListeServeurTransfert.CurrentItem.RepertoireSauvegardeDossier);
            // A cancelled dialog returns an empty string, which leaves the current value
            // unchanged.
            if (!string.IsNullOrWhiteSpace(repertoire))
            {
                // Met la ligne en mode Edition pour que cela fonctionne
                if (!e.EntityView.ListeServeurTransfert.CurrentItem.IsEditing)
                {
                    e.EntityView.ListeServeurTransfert.CurrentItem.BeginEdit();
                }

                e.EntityView.ListeServeurTransfert.CurrentItem.RepertoireSauvegardeDossier = repertoire;
            }
        }

        #endregion SelectionnerRepertoireSvgCommand

        #region SelectionnerRepertoireMajCommand

        /// <summary>
        /// Descriptor de la propriété <c>SelectionnerRepertoireMajCommand</c>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieParametrageTransfertServeurModule> SelectionnerRepertoireMajCommandProperty = new ViewCommandProperty<SaisieParametrageTransfertServeurModule>("SelectionnerRepertoireMajCommand", SelectionnerRepertoireMajCommandProperty_Execute);

        /// <summary>
        /// Permet de sélectionner le répertoire de mise à jour du dossier
        /// </summary>
        public ViewCommand SelectionnerRepertoireMajCommand
        {
            get
            {
                return base.GetValue(SelectionnerRepertoireMajCommandProperty);
            }
        }

        /// <summary>
        /// Exécution de la Commande SelectionnerRepertoireMajCommand
        /// <param name="sender">Emetteur de l'event</param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        /// </summary>
        private static void SelectionnerRepertoireMajCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageTransfertServeurModule> e)
        {
            string repertoire = SelectionnerRepertoire(e.EntityView.ListeServeurTransfert.CurrentItem.RepertoireMaj);
            if (!string.IsNullOrWhiteSpace(repertoire))
            {
                // Met la ligne en mode Edition pour que cela fonctionne
                if (!e.EntityView.ListeServeurTransfert.CurrentItem.IsEditing)
                {
                    e.EntityView.ListeServeurTransfert.CurrentItem.BeginEdit();
                }

                e.EntityView.ListeServeurTransfert.CurrentItem.RepertoireMaj = repertoire;
            }
        }

        /// <summary>
        /// Permet de sélectionner le répertoire de SVG ou de MAJ du dossier
        /// </summary>
        /// <returns>Le répertoire de SVG ou de MAJ du dossier</returns>
        private static string SelectionnerRepertoire(string repertoireActuel)
        {
            // An empty string is returned when the dialog is cancelled; callers treat that as "no
            // change".
            string repertoire = string.Empty;
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            // The starting path is set only when a folder is already known; otherwise the dialog
            // keeps its default root.
            if (!string.IsNullOrWhiteSpace(repertoireActuel))
            {
                dialog.SelectedPath = repertoireActuel;
            }

            dialog.ShowNewFolderButton = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                repertoire = dialog.SelectedPath;
            }

            return repertoire;
        }

        #endregion SelectionnerRepertoireMajCommand

        #endregion

        #region Commandes Executed CanExecute

        /// <summary>
        ///  Mettre à jour les liens de site avec serveur après enregistrement
        /// </summary>
        /// <param name="sender">L'élément déclenchant l'Event</param>
        /// <param name="e">EventArgs</param>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // After a save, the links are reloaded without putting the module into edit mode, so
            // it does not show as modified again. The server names may have changed.
            SetValueWithoutEdit(ListeLienSiteServeurProperty, ChargerListeLienSiteServeur());
        }

        /// <summary>
        ///  Enregistrer avec une validation spécifique avant enregistrement
        /// </summary>
        /// <returns>true si la validation passe, sinon false</returns>
        protected override bool BeforeSaveExecuted()
        {
            try
            {
                // Pending row edits are committed so that validation errors surface here. A
                // ValidationViewException makes the save stop by returning false.
                if (ListeServeurTransfert.CurrentItem != null)
                {
                    ListeServeurTransfert.CurrentItem.EndEdit();
                }

                ListeServeurTransfert.EndEdit();
                ListeLienSiteServeur.EndEdit();
                return true;
            }
            catch (ValidationViewException validationException)
            {
                // The warning is shown only when the exception carries a message; either way the
                // save is cancelled.
                if (!string.IsNullOrEmpty(validationException.Message))
                {
                    DialogBox.Warning(validationException.Message);
                }

                return false;
            }
        }

        /// <summary>
        /// Charger la liste des lien site serveur
        /// </summary>
        /// <returns>Liste des lien site</returns>
        private List<LienSiteServeur> ChargerListeLienSiteServeur()
        {
            BusinessResult<List<SiteUI>> listeSite = InstanceFor<SiteDataProvider>().ChargerListeSite();
            List<LienSiteServeur> listeLienSiteServeur = new List<LienSiteServeur>();
            // Without sites the result is an empty list, and the service that loads the links is
            // never called.
            if (CheckBusinessResult(listeSite) && !listeSite.Value.IsNullOrEmpty())
            {
                BusinessResult<List<LienSiteServeur>> listeLienSiteServeurResult = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.ChargerListeLienSiteServeur();

                // If loading the links fails, the list stays empty instead of listing sites with
                // no servers.
                if (CheckBusinessResult(listeLienSiteServeurResult))
                {
                    foreach (SiteUI site in listeSite.Value)
                    {
                        // One row is built for each site, including sites with no link; those get
                        // null server names. When a site has several links, the first one wins.
                        listeLienSiteServeur.Add(new LienSiteServeur()
                        {
                            CodeSite = site.Code,
                            LibelleSite = site.Libelle,
                            NomServeur = listeLienSiteServeurResult.Value.Where(lien => string.Equals(lien.CodeSite, site.Code)).Select(lien => lien.NomServeur).FirstOrDefault(),
                            NomServeurMajParametrage = listeLienSiteServeurResult.Value.Where(lien => string.Equals(lien.CodeSite, site.Code)).Select(lien => lien.NomServeurMajParametrage).FirstOrDefault(),
                        });
                    }
                }
            }

            // The rows are sorted by site code so the display order does not depend on the order
            // the provider returns them in.
            return listeLienSiteServeur.OrderBy(lien => lien.CodeSite).ToList();
        }

        #endregion Commandes Executed CanExecute

        /// <summary>
        /// Enregistrer
        /// </summary>
        /// <param name="sender">Emetteur de l'event.</param>
        /// <param name="e">ExecutedEventArgs.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // This pushes the value of the focused editor into its binding before the lists are
            // read, so a cell still being typed in is included in the save.
            BindingHelper.UpdateSourceFromFocusedElement();

            // A modified server list is saved first, then the site links are saved in the same pass.
            // When the server save fails or the service refuses some deletions, the method returns
            // and no links are saved.
            if (this.ListeServeurTransfert.IsModified)
            {
                // Added, modified and removed items are taken from the list's own change tracking.
                // Removed servers are sent by name only.
                IEnumerable<ServeurTransfert> serveursAjoutees = ListeServeurTransfertProperty.GetAddedItems(this.ListeServeurTransfert).Select(serveur => serveur);

                IEnumerable<ServeurTransfert> serveursModifiees = ListeServeurTransfertProperty.GetModifiedItems(this.ListeServeurTransfert).Select(serveur => serveur);

                IEnumerable<string> serveursSuppr = ListeServeurTransfertProperty.GetRemovedItems(this.ListeServeurTransfert).Select(serveur => serveur.NomServeur);

                BusinessResult<List<string>> resultEnregistrerListeServeurTransfert = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.EnregistrerListeServeurTransfert(serveursAjoutees, serveursModifiees, serveursSuppr);

                if (CheckBusinessResult(resultEnregistrerListeServeurTransfert))
                {
                    InstanceFor<ServeurTransfertDataProvider>().InvaliderCache();
                    InstanceFor<SiteDataProvider>().InvaliderCache();
                    // A non-empty list in the result names servers the service would not delete.
                    // The caches are invalidated above before this check, so they are reloaded
                    // even when some deletions were refused.
                    if (!resultEnregistrerListeServeurTransfert.Value.IsNullOrEmpty())
                    {
                        // The singular or plural resource is chosen from the count. With two
                        // refusals, for example, the names are joined as "A, B" into one message.
                        if (resultEnregistrerListeServeurTransfert.Value.Count == 1)
                        {
                            DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm.SuppressionServeurImpossible"), resultEnregistrerListeServeurTransfert.Value.First());
                        }
                        else
                        {
                            DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm.SuppressionServeursImpossible"), string.Join(", ", resultEnregistrerListeServeurTransfert.Value));
                        }

                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            {
                // Site links are saved after any pending server changes, within the same save.
                // Sites with a blank server name are left out, so they are neither checked
                // nor sent.
                IEnumerable<LienSiteServeur> listeLienSiteServeur = ListeLienSiteServeur.Where(lien => !string.IsNullOrWhiteSpace(lien.NomServeur)).Select(lien => lien.UpdatingEntity);

                BusinessResult verification = new BusinessResult();

                foreach (LienSiteServeur lienserveur in listeLienSiteServeur)
                {
                    // A site that has a server must also have a settings-update server. The errors
                    // are all collected first so that one check reports every site at fault
                    // instead of stopping at the first.
                    if (string.IsNullOrEmpty(lienserveur.NomServeurMajParametrage))
                    {
                        verification.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.DonneeObligatoireServeurMAJParam", lienserveur.CodeSite);
                    }
                }

                if (CheckBusinessResult(verification))
                {
                    // This call is reached only when every linked site has its settings-update
                    // server; otherwise nothing is sent.
                    if (CheckBusinessResult(ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.EnregistrerListeLienSiteServeur(listeLienSiteServeur)))
                    {
                        InstanceFor<SiteDataProvider>().InvaliderCache();
                    }
                }
            }
        }
    }
}
