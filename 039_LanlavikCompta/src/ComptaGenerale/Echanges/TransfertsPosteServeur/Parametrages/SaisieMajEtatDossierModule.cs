/*
 * Drives a dialog that switches one or more accounting folders to a chosen open or closed status
 * and then shows a report of the outcome. The constructor hooks three handlers: one for the OK
 * command, one for changes of EtatSelectionne, and one for initialising the folder lookup. On OK,
 * the user confirms, and then each selected folder id is loaded and sorted into found folders and
 * ids that came back empty. If nothing was found, only the not-found ids are reported. Otherwise
 * TransfPSHelper.ModifierStatutDossiers runs under a progress wait, and its per-folder results are
 * turned into report rows together with the not-found ids. EtatActuel and LibelleDossier are
 * computed from the selected status and folder for display.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Utilitaires;
using Lanlavik;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>Executes user interface logic for SaisieMajEtatDossierForm.</summary>
    public partial class SaisieMajEtatDossierModule : UICustomModule<ModifStatutDossierUI>
    {
        #region constructeur
        /// <summary>
        /// Default constructor
        /// </summary>
        public SaisieMajEtatDossierModule()
        {
            // Abonnement aux évènements
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;

            // The handler replaces both selections whenever EtatSelectionne changes through its
            // descriptor.
            EtatSelectionneProperty.Changed += EtatSelectionneProperty_Changed;
            // This subscription affects only the lookup attached to ListeDossierIdSelectionnes; it
            // sets that lookup's parameters through ListeDossierIdSelectionnes_Initialize.
            ChoixEntrepriseLookupModule.LookupEvents[ListeDossierIdSelectionnesProperty].Initialize += ListeDossierIdSelectionnes_Initialize;
        }
        #endregion

        #region EvenèmentNotifyPropertyChanged

        /// <summary>
        /// Quand l'état sélectionné est modifié, on remet à blanc la sélection des dossiers pour éviter toutes incohérences
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EtatSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModifStatutDossierUI, SaisieMajEtatDossierModule, TypeDossierTransfert> e)
        {
            // An empty list, not null, is assigned because the OK handler enumerates this list
            // with foreach whenever no single id is set.
            ListeDossierIdSelectionnes = new List<Guid>();
            DossierIdSelectionne = Guid.Empty;
            // Both selections are reset before EndEdit and Refresh, so the form shows the cleared
            // values.
            EndEdit();
            Refresh();
        }
        #endregion
        #region méthodes publiques
        /// <summary>
        /// Methode pour ajouter un dossier grâce au dossierId dans une liste. Et depose 
        /// dans liste-non-trouve les dossier non trouve 
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <param name="listeDossier">Liste dossiers trouve</param>
        /// <param name="listeDossierNonTrouve">Liste dossier non trouve</param>
        private static BusinessResult AjouteDossier(Guid dossierId, List<DossierEntreprise> listeDossier, List<Guid> listeDossierNonTrouve)
        {
            // Loads the folder at the Base content level. The caller's two lists are the only
            // output besides the returned result.
            var dossierResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.Base, false);
            if (!dossierResult.IsSuccess)
            {
                // On failure neither list is touched, so this id appears in neither the found list
                // nor the not-found report.
                return dossierResult;
            }
            // A successful load with a null value is how an unknown id is detected; such ids go to
            // listeDossierNonTrouve.
            if (dossierResult.Value != null)
            {
                var dossierEntreprise = dossierResult.Value.DossierEntreprise;
                // The folder code is copied onto the DossierEntreprise before it is stored,
                // because later steps use only the DossierEntreprise objects, not the loaded
                // folder.
                dossierEntreprise.Code = dossierResult.Value.Code;
                listeDossier.Add(dossierEntreprise);
            }
            else
            {
                listeDossierNonTrouve.Add(dossierId);
            }
            // On success the result is returned whether or not the folder existed; the caller
            // distinguishes the two cases through the lists.
            return dossierResult;
        }

        #endregion

        #region évènements

        /// <summary>
        /// Sur validation, modifie le statut des dossiers sélectionnés et affiche le rapport du traitement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Only the OK command is handled; every other command passes through unchanged.
            if (e.Command.Equals(UICommands.Ok))
            {// si ok 
                if (DialogBox.Confirm(Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieMajEtatDossierForm.ConfirmationTraitement", CultureInfo.CurrentUICulture)) == MessageBoxResult.Cancel)
                {
                    // Setting CanExecute to false when the user cancels the confirmation stops the
                    // OK command from going ahead.
                    e.CanExecute = false;
                    return;
                }
                var listeDossier = new List<DossierEntreprise>();

                // The collaborator code from the default context is passed to
                // ModifierStatutDossiers along with the folders.
                var code = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                var listeDossierNonTrouve = new List<Guid>();
                // A single selected id wins over the list. For example, with DossierIdSelectionne
                // = X and a list [A, B], only X is loaded.
                if (!GuidHelper.IsNullOrEmpty(DossierIdSelectionne))
                {// si validation d'un dossier
                    CheckBusinessResult(AjouteDossier(DossierIdSelectionne, listeDossier, listeDossierNonTrouve));
                }
                else
                {
                    foreach (var id in ListeDossierIdSelectionnes)
                    {
                        CheckBusinessResult(AjouteDossier(id, listeDossier, listeDossierNonTrouve));
                    }
                }
                // If neither list received anything, for example because no id was selected or
                // every load failed, no report is shown at all.
                if (listeDossier.IsNullOrEmpty())
                {
                    if(listeDossierNonTrouve.Count>0)
                    {// si que le dossier n'a pas été trouvé
                        var listeDossierIntrouvable = new List<RapportTransfPSUI>();
                        // Recuperation des informations de dossier
                        BusinessResult<EntiteChoixEntreprise> entitéChoixEntrepriseResult = new BusinessResult<EntiteChoixEntreprise>();
                        foreach (var id in listeDossierNonTrouve)
                        {
                            // The folder code for the report comes from the choice-entreprise
                            // provider. Ids that the provider cannot resolve are left out of the
                            // report.
                            entitéChoixEntrepriseResult = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntreprise(id);
                            if (entitéChoixEntrepriseResult.IsSuccess && entitéChoixEntrepriseResult.Value != null)
                            {
                                listeDossierIntrouvable.Add(new RapportTransfPSUI
                                {
                                    CodeDossier = entitéChoixEntrepriseResult.Value.Code,
                                    Statut = TypeStatutRapportTransfPS.Erreur,
                                    Commentaire = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Dossier.DossierInexistant", entitéChoixEntrepriseResult.Value.Code)
                                });
                            }
                        }
                        // This modal appears even when none of the not-found ids could be
                        // resolved, in which case it shows an empty list.
                        UIFormProxy<ConsultationRapportTransfPSFormProxy>.Instance.ShowModal(listeDossierIntrouvable, TypeRapportTransfPS.TransfertPsServeur);
                    }
                }
                else
                {
                    // On modifie le statut à tous les dossiers sélectionnés
                    BusinessResult<Dictionary<DossierEntreprise, BusinessResult>> resultAppliqueStatutDesiré = null;
                    Wait attente = new Wait();
                    // The progress wait is sized to the number of found folders, and the same
                    // instance is handed to the helper.
                    attente.Start(WaitOptions.None, listeDossier.Count, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieMajEtatDossierForm.FormTitle"), Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementDebutTraitement"));
                    try
                    {
                        // The result maps each DossierEntreprise instance from listeDossier to its
                        // own BusinessResult.
                        resultAppliqueStatutDesiré = TransfPSHelper.ModifierStatutDossiers(code, listeDossier, EtatSelectionne, attente);
                    }
                    finally
                    {
                        // Stopping the wait service in finally closes the progress display even if
                        // the helper throws.
                        Wait.DefaultWaitService.Stop();
                    }
                    // On affiche un récapitulatif de l'action dans une popup
                    if (CheckBusinessResult(resultAppliqueStatutDesiré) && !resultAppliqueStatutDesiré.Value.IsNullOrEmpty())
                    {
                        var listeRapportTransfPS = new List<RapportTransfPSUI>();
                        BusinessResult resultat = new BusinessResult();
                        BusinessResult<EntiteChoixEntreprise> entitéChoixEntrepriseResult = new BusinessResult<EntiteChoixEntreprise>();
                        foreach (var dossier in listeDossier)
                        {
                            // The lookup uses the same DossierEntreprise instances that were
                            // passed to the helper. Folders with no entry in the dictionary
                            // produce no row.
                            if (resultAppliqueStatutDesiré.Value.TryGetValue(dossier, out resultat))
                            {
                                entitéChoixEntrepriseResult = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntreprise(dossier.Id);
                                // The entity lookup result is merged into the folder's result
                                // before Statut and Commentaire are read from it, so its
                                // violations count as well.
                                resultat.Merge(entitéChoixEntrepriseResult);
                                if (entitéChoixEntrepriseResult.IsSuccess && entitéChoixEntrepriseResult.Value!=null)
                                {
                                    listeRapportTransfPS.Add(new RapportTransfPSUI
                                    {
                                        CodeDossier = entitéChoixEntrepriseResult.Value.Code,
                                        Statut = (resultat.IsSuccess) ? TypeStatutRapportTransfPS.Reussite : TypeStatutRapportTransfPS.Erreur,
                                        Commentaire = resultat.GetAllViolationMessages()
                                    });
                                }
                            }
                        }
                        // Ids that were not found are added after the processed folders, always as
                        // error rows.
                        foreach (var id in listeDossierNonTrouve)
                        {
                            entitéChoixEntrepriseResult = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntreprise(id);
                            if (entitéChoixEntrepriseResult.IsSuccess && entitéChoixEntrepriseResult.Value != null)
                            {
                                listeRapportTransfPS.Add(new RapportTransfPSUI
                                {
                                    CodeDossier = entitéChoixEntrepriseResult.Value.Code,
                                    Statut = TypeStatutRapportTransfPS.Erreur,
                                    Commentaire = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Dossier.DossierInexistant", entitéChoixEntrepriseResult.Value.Code)
                                });
                            }
                        }
                        UIFormProxy<ConsultationRapportTransfPSFormProxy>.Instance.ShowModal(listeRapportTransfPS, TypeRapportTransfPS.TransfertPsServeur);
                    }
                }

            }
        }
        #endregion
        #region propriétaires

        /// <summary>
        /// Indique l'état actuel des dossiers à mettre à jour
        /// </summary>
        [DependOn("EtatSelectionne")]
        public TypeDossierTransfert EtatActuel
        {
            get
            {
                // For example, ClosDossier selected gives OuvertDossier, and OuvertDossier
                // selected gives ClosDossier. Any value other than ClosDossier maps to
                // ClosDossier.
                return EtatSelectionne == TypeDossierTransfert.ClosDossier ? TypeDossierTransfert.OuvertDossier : TypeDossierTransfert.ClosDossier;
            }
        }

        /// <summary>
        /// Récupère les information nécessaires sur le dossier
        /// </summary>
        [DependOn("DossierIdSelectionne")]
        public string LibelleDossier
        {
            get
            {
                // The label stays empty when no single folder is selected or when the provider
                // lookup fails or returns nothing.
                string libelle = string.Empty; ;
                if (!GuidHelper.IsNullOrEmpty(DossierIdSelectionne))
                {
                    var entiteChoixEntreprise = new BusinessResult<EntiteChoixEntreprise>();
                    // Récupération de l'entreprise du dossier
                    entiteChoixEntreprise = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntreprise(DossierIdSelectionne);
                    if (entiteChoixEntreprise.IsSuccess && entiteChoixEntreprise.Value != null)
                    {
                        // Joins the code and the identification with a space, for example "0042
                        // Boulangerie".
                        libelle = string.Format(CultureInfo.CurrentUICulture, "{0} {1}", entiteChoixEntreprise.Value.Code, entiteChoixEntreprise.Value.Identification);
                    }
                }

                return libelle;
            }
        }

        /// <summary>
        /// Method that is called when [initialize].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs&lt;ChoixEntrepriseFiltre&gt;"/> instance containing the event data.</param>
        void ListeDossierIdSelectionnes_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            // This runs each time the ListeDossierIdSelectionnes lookup initialises and sets
            // options on its ChoixEntrepriseFiltre parameters.
            e.Params.GererPagination = true;
            e.Params.AutoriserSelectionExterne = true;
        }

        /// <summary>
        /// Pour contrôler la visibilité du bouton de sélection multiple de dossier
        /// </summary>
        public static Visibility ListeDossierMonoRightType
        {
            // Lecture du droit en mono utilisateur dossier ouvert.
            get
            {
                // The button is hidden when the user lacks the StatutDossier right, or when the
                // user holds the ChangementStatutLot right.
                if (!ManagerDroitsCompta.Droit(UtilitairesHorsDossier.StatutDossier)
                    || ManagerDroitsCompta.Droit(UtilitairesHorsDossier.ChangementStatutLot))
                {
                    return Visibility.Collapsed;
                }
                // Visible only with StatutDossier granted and ChangementStatutLot not granted.
                return Visibility.Visible;
            }
        }
        #endregion
    }
}
