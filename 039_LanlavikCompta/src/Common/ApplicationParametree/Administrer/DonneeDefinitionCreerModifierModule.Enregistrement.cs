using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Common.ApplicationParametree.Commun;
    using ComptaGenerale.LibrairiesTechniques.Notifications;
    using ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Data;
    using Lanlavik.Windows.Lookups;
    using ServiceModel;
    using Windows;
    using Windows.Data;
    using Windows.Data.PropertyDescription;

    /// <summary>
    /// Module de création/modification d'une donnée du plan comptable ou calculée
    /// </summary>
    public partial class DonneeDefinitionCreerModifierModule
        : UIListModule<DonneeDefinition, DonneeDefinitionView>
    {
        /// <summary>
        /// Handles only one case per save: an added current item, else a modified one, else pending
        /// deletions. Deletions pending while the current item is added or modified are not sent in
        /// this save.
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();
            DonneeDefinitionView donnee = CurrentItems.CurrentItem;

            // si le recalcul des formules est nécessaire
            VerifierRechargementParametrage();

            // traitement des donnees ajoutées
            if (donnee != null && donnee.IsAdded)
            {
                // Default settings must be built before the add so the new settings lists travel
                // with the entity.
                ChargerListeParametrage(donnee);
                businessResult = AjouterDonneeDefinition(donnee);
            }
            else
            {
                // traitement des donnees modifiées
                if (donnee != null && donnee.IsModified && !DeletedEntities.Select(dd => dd.Id).Contains(donnee.Id))
                {
                    // For a change, the settings added here are picked up as added items when the
                    // change parameters are built.
                    ChargerListeParametrage(donnee);
                    businessResult = ModifierDonneeDefinition(donnee);
                }

                // traitement des donnees supprimées
                else if (DeletedEntities.Any())
                {
                    List<DonneeDefinition> donneesASupprimer = new List<DonneeDefinition>();
                    donneesASupprimer.AddRange(DeletedEntities);
                    // When the current item was both edited and deleted, the deleted snapshot is
                    // swapped for the stored version fetched from the service, so the delete does
                    // not carry the pending local edits.
                    if (donnee != null && donnee.IsModified && DeletedEntities.Select(dd => dd.Id).Contains(donnee.Id))
                    {
                        BusinessResult<DonneeDefinition> resultatDonnee = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirDonneeDefinitionPourDonneeDefinitionId(donnee.Id, new List<Guid> { donnee.PerimetreId }, donnee.PerimetreId, donnee.VersionId);
                        businessResult.Merge(resultatDonnee);
                        if (businessResult.IsSuccess)
                        {
                            // Replace runs only if the fetch succeeded; on failure businessResult
                            // already holds the error and the delete below is skipped.
                            donneesASupprimer.Replace(donneesASupprimer.First(d => d.Id.IsEqual(donnee.Id)), resultatDonnee.Value);
                        }
                    }
                    if (businessResult.IsSuccess)
                    {
                        businessResult = ServiceProviderHelper<IParametrerDonneesService>.Instance.SupprimerListeDonneeDefinition(donneesASupprimer);
                    }
                }
            }

            // Cache clearing, the blank-row check and the version stamp happen only when the save
            // succeeded.
            if (CheckBusinessResult(businessResult))
            {
                InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription).ClearCache(EnumTypeCompletion.Donnee);
                AjouterElementSiNecessaire();

                // on met à jour la version courante dans la donnee
                if (donnee != null)
                {
                    // Written without opening an edit so the item is not marked modified again
                    // after a successful save.
                    donnee.SetValueWithoutEdit(DonneeDefinitionView.VersionIdProperty, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.VersionAdministrationId);
                }
            }

            e.Success = businessResult.IsSuccess;

            // envoyer les notifications
            if (e.Success)
            {
                // The flags are cleared only after success, so a failed save keeps them for the
                // next attempt.
                _estAvecModifPlanComptable = false;
                _estAvecModifLienNuple = false;
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                NotificationManager.EnvoyerMessages();
            }

            if (CurrentItems.CurrentItem != null)
            {
                // on met à jour la vue de la donnée (la settings ds les baseview sont rechargés)
                CurrentItems.CurrentItem.Refresh();
            }

            return;
        }

        /// <summary>
        /// Reception de l'evenement "Recevabilité d'une commande du moteur".
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PreviewCommandEventArgs" /> instance containing the event data.</param>
        void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // Delete is offered only when at least one selected item is not delivered; a null
                // EstLivree counts as not delivered.
                e.CanExecute = !LectureSeule && CurrentItems.SelectedItems.Any(d => !d.EstLivree.GetValueOrDefault());
            }
            else if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                e.CanExecute = !LectureSeule;
            }
        }

        /// <summary>
        /// Si le CurrentItems n'a pas d'élément, en ajoute un.
        /// </summary>
        public void AjouterElementSiNecessaire()
        {
            if (CurrentItems != null && CurrentItems.Count == 0)
            {
                CurrentItems.AddDispatched();
            }
        }

        /// <summary>
        /// Charge la liste des parametrages si necessaire
        /// </summary>
        /// <param name="donneeDefinition">donnee en cours de sauvegarde</param>
        private static void ChargerListeParametrage(DonneeDefinitionView donneeDefinition)
        {
            // Definitions linked to a tuple get no default settings; only unlinked ones are filled
            // in.
            if (donneeDefinition.NupleId.IsNullOrEmpty())
            {
                // Si la donnee est calculee
                if (donneeDefinition.EstCalculee == true)
                {
                    // S'il n'y a aucun parametrage "COTR" ou "COPCASS" avec le périmètre en cours
                    // Remarque : true = Diffusé (COPCASS), false = Exploité (COTR)
                    if (!donneeDefinition.ListeDonneeCalculeeParametrage.Any(df => df.PerimetreId.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif) && df.EstPlanComptableAgricole == false))
                    {
                        donneeDefinition.ListeDonneeCalculeeParametrage.AddEntityWithoutMove(ObtenirDonneeCalculeeParametragePourParametrage(donneeDefinition.Id, estPlanComptableAgricole: false));
                    }

                    // Si la sur-charge de l'exploitation fiscale n'est pas déja renseignée
                    // Remarque : true = Diffusé (COPCASS), false = Exploité (COTR)
                    if (donneeDefinition.EstSurchargeablePlanComptable == true)
                    {
                        if (!donneeDefinition.ListeDonneeCalculeeParametrage.Any(df => df.PerimetreId.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif) && df.EstPlanComptableAgricole == true))
                        {
                            donneeDefinition.ListeDonneeCalculeeParametrage.AddEntityWithoutMove(ObtenirDonneeCalculeeParametragePourParametrage(donneeDefinition.Id, estPlanComptableAgricole: true));
                        }
                    }
                }
                else if (donneeDefinition.EstCalculee == false)
                {
                    // Si le parametrage n'est pas présent
                    if (!donneeDefinition.ListeDonneeSaisieParametrage.Any(df => df.PerimetreId.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif) && df.EstPlanComptableAgricole == false))
                    {
                        donneeDefinition.ListeDonneeSaisieParametrage.AddEntityWithoutMove(ObtenirDonneeSaisieParametragePourParametrage(donneeDefinition.Id, estPlanComptableAgricole: false));
                    }
                }
            }
        }

        /// <summary>
        /// Demande la persistence d'une création dans la base.
        /// </summary>
        /// <param name="donnee">Donnée à ajouter.</param>
        /// <returns>BusinessResult de l'ajout.</returns>
        private static BusinessResult AjouterDonneeDefinition(DonneeDefinitionView donnee)
        {
            BusinessResult businessResult = new BusinessResult();
            // For a tuple-linked definition the new column goes after the last one: with a current
            // maximum of 4, OrdreColonne becomes 5.
            if (!donnee.NupleId.IsNullOrEmpty())
            {
                BusinessResult<int> ordreColonneMax =
                    ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirOrdreColonneMaxPourNupleId(
                        donnee.NupleId.Value, donnee.PerimetreId,
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);

                businessResult.Merge(ordreColonneMax);
                if (businessResult.IsSuccess)
                {
                    donnee.Entity.OrdreColonne = ordreColonneMax.Value + 1;
                }
            }

            // The add is skipped when reading the maximum order failed, and that error is
            // returned.
            if (businessResult.IsSuccess)
            {
                businessResult =
                    ServiceProviderHelper<IParametrerDonneesService>.Instance.AjouterDonneeDefinition(donnee.UpdatingEntity,
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            }

            return businessResult;
        }

        /// <summary>
        /// Demande la modification d'une donnée dans la variable dbcontext
        /// </summary>
        /// <param name="donnee"></param>
        /// <returns></returns>
        private BusinessResult ModifierDonneeDefinition(DonneeDefinitionView donnee)
        {
            BusinessResult businessResult = new BusinessResult();

            // si le lien au nuple a été modifié, on met à jour l'ordre de la colonne
            if (_estAvecModifLienNuple)
            {
                BusinessResult<int> ordreColonneMax =
                    ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirOrdreColonneMaxPourNupleId(
                        donnee.NupleId.Value, donnee.PerimetreId,
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);

                businessResult.Merge(ordreColonneMax);
                if (businessResult.IsSuccess)
                {
                    donnee.Entity.OrdreColonne = ordreColonneMax.Value + 1;
                }
            }

            if (businessResult.IsSuccess)
            {
                ParametreModifierDonneeDefinition parametreModifierDonneeDefinition =
                    new ParametreModifierDonneeDefinition
                    {
                        DonneeDefinition = donnee.UpdatingEntity,
                        ListeDonneeCalculeeParametrageAjout = donnee.ListeDonneeCalculeeParametrage != null ? DonneeDefinitionView.ListeDonneeCalculeeParametrageProperty.GetAddedItems(donnee.ListeDonneeCalculeeParametrage) : null,
                        ListeDonneeCalculeeParametrageSuppression = donnee.ListeDonneeCalculeeParametrage != null ? DonneeDefinitionView.ListeDonneeCalculeeParametrageProperty.GetRemovedItems(donnee.ListeDonneeCalculeeParametrage) : null,
                        ListeDonneeSaisieParametrageAjout = donnee.ListeDonneeSaisieParametrage != null ? DonneeDefinitionView.ListeDonneeSaisieParametrageProperty.GetAddedItems(donnee.ListeDonneeSaisieParametrage) : null,
                        ListeDonneeSaisieParametrageSuppression = donnee.ListeDonneeSaisieParametrage != null ? DonneeDefinitionView.ListeDonneeSaisieParametrageProperty.GetRemovedItems(donnee.ListeDonneeSaisieParametrage) : null,
                        EstAvecModifPlanComptable = _estAvecModifPlanComptable,
                        ListePerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                        PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                        SurchargeEstModifiee = donnee.SurchargeDonneeDefinition.IsModified
                    };

                businessResult =
                    ServiceProviderHelper<IParametrerDonneesService>.Instance.ModifierDonneeDefinition(
                        parametreModifierDonneeDefinition);
            }

            return businessResult;
        }

        /// <summary>
        /// Retourne un parametrage Cotr/Copcass créé à partir du contexte
        /// </summary>
        /// <param name="donneeDefinitionId">Donnée concernée par le parametrage</param>
        /// <param name="estPlanComptableAgricole">Est destiné aux informations du plan comptable agricole</param>
        /// <returns></returns>
        private static DonneeCalculeeParametrage ObtenirDonneeCalculeeParametragePourParametrage(Guid donneeDefinitionId, bool estPlanComptableAgricole)
        {
            // Every nested formula gets its own new Id, and the start date is the earliest allowed
            // date, so the setting applies from the beginning.
            return new DonneeCalculeeParametrage
            {
                Id = Guid.NewGuid(),
                ControleSaisie = new ControleSaisie { DonneeFormule = new DonneeFormule{Id = Guid.NewGuid()} },
                DonneeFormule = new DonneeFormule { Id = Guid.NewGuid() },
                PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, 
                DateDebutApplication = GeneralesRules.DateMin,
                EstPlanComptableAgricole = estPlanComptableAgricole,
                DonneeDefinitionId = donneeDefinitionId,
                LoginUtilisateur = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur,
                DateModification = DateTime.Now
            };
        }

        /// <summary>
        /// Retourne un parametrage Cotr/Copcass créé à partir du contexte
        /// </summary>
        /// <param name="donneeDefinitionId">Donnée concernée par le parametrage</param>
        /// <param name="estPlanComptableAgricole">Est destiné aux informations du plan comptable agricole</param>
        /// <returns></returns>
        private static DonneeSaisieParametrage ObtenirDonneeSaisieParametragePourParametrage(Guid donneeDefinitionId, bool estPlanComptableAgricole)
        {
            return new DonneeSaisieParametrage
            {
                Id = Guid.NewGuid(),
                ControleSaisie = new ControleSaisie { DonneeFormule = new DonneeFormule { Id = Guid.NewGuid() } },
                DonneeFormuleInitialisation = new DonneeFormule { Id = Guid.NewGuid() },
                DonneeFormuleReprise = new DonneeFormule { Id = Guid.NewGuid() },
                PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                DateDebutApplication = GeneralesRules.DateMin,
                EstPlanComptableAgricole = estPlanComptableAgricole,
                DonneeDefinitionId = donneeDefinitionId,
                LoginUtilisateur = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur,
                DateModification = DateTime.Now
            };
        }

        /// <summary>
        /// Initialise la lookup nuple
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NupleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupNuple> e)
        {
            // Filtrage des données
            e.Params.ListePerimetreId = new List<Guid> { UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif };

            // The lookup's add button opens tuple administration in selection mode, so a tuple
            // validated there is set on the current item.
            e.Params.CommandeBoutonAjouter = () =>
            {
                OuvrirAdministrationNuple(selectionSurValidation: true);
            };
        }
        
        /// <summary>
        /// Ouvre le formulaire d'administration des nuples.
        /// </summary>
        /// <param name="selectionSurValidation"></param>
        private void OuvrirAdministrationNuple(bool selectionSurValidation)
        {
            var form = new ParamAdministrerNupleForm
            {
                NupleSelectionneeId = CurrentItems.CurrentItem?.NupleId,
                ModuleParentEnCoursDeModif = IsRecordable,
                ActionRetourPourSelection = selectionSurValidation ? (Action<Guid?>)SelectionNupleDepuisModale : null,
                ActionRetour = (listeClasseMetierDonneeDefinition, listeNupleDonneeDefinition, listeDonneesASupprimees) =>
                RetourAdministrationClasseMetierNuple(null, listeClasseMetierDonneeDefinition, listeNupleDonneeDefinition, listeDonneesASupprimees, false)
            };

            Lanlavik.Windows.UIFormProxy<NupleAdministrerFormProxy>.Instance.ShowDialog(form, default(Lanlavik.Windows.Host.DialogHostButton));
        }
        
        /// <summary>
        /// Permet d'affecter la nuple à la donnée lorsqu'elle est validée par le bouton parent.
        /// </summary>
        /// <param name="nupleSelectionneId"></param>
        private void SelectionNupleDepuisModale(Guid? nupleSelectionneId)
        {
            // Nothing is written when the choice equals the current value, so the item is not put
            // into edit state for no change.
            if (CurrentItems.CurrentItem != null && !CurrentItems.CurrentItem.NupleId.IsEqual(nupleSelectionneId))
            {
                // Enters edit state first so the change is tracked and can be saved or cancelled.
                CurrentItems.CurrentItem.CheckEditState();
                CurrentItems.CurrentItem.NupleId = nupleSelectionneId;
            }
        }

        /// <summary>
        /// Initialise la lookup classe métier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClasseMetierLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            // Si une donnée est sélectionnée
            if (CurrentItems.CurrentItem != null)
            {
                // si une donnée saisie est sélectionnée
                if (CurrentItems.CurrentItem.EstCalculee == false)
                {
                    // ignorer les classes métier acronyme
                    e.Params.ListeTypeClasseMappeeAIgnorer = new List<EnumTypeClasseMappage>() { EnumTypeClasseMappage.Acronyme };
                }
            }

            e.Params.ListePerimetreId = new List<Guid> { UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif };
            
            e.Params.CommandeBoutonAjouter = () =>
            {
                OuvrirAdministrationClasseMetier(selectionSurValidation: true);
            };
        }

        /// <summary>
        /// Ouvre le formulaire d'administration des classes métier.
        /// </summary>
        /// <param name="selectionSurValidation"></param>
        private void OuvrirAdministrationClasseMetier(bool selectionSurValidation)
        {
            var form = new ParamAdministrerClasseMetierForm
            {
                ClasseMetierSelectionneeId = CurrentItems.CurrentItem?.ClasseMetierId,
                ModuleParentEnCoursDeModif = IsRecordable,
                ActionRetourPourSelection = selectionSurValidation ? (Action<Guid?>)SelectionClasseMetierDepuisModale : null,
                ActionRetour = RetourAdministrationClasseMetierNuple
            };

            Lanlavik.Windows.UIFormProxy<ClasseMetierAdministrerFormProxy>.Instance.ShowDialog(form, default(Lanlavik.Windows.Host.DialogHostButton));
        }

        /// <summary>
        /// Permet d'affecter la classe métier à la donnée lorsqu'elle est validée par le bouton parent.
        /// </summary>
        /// <param name="classeMetierSelectionneeId"></param>
        private void SelectionClasseMetierDepuisModale(Guid? classeMetierSelectionneeId)
        {
            if (CurrentItems.CurrentItem != null && !CurrentItems.CurrentItem.ClasseMetierId.IsEqual(classeMetierSelectionneeId))
            {
                CurrentItems.CurrentItem.CheckEditState();
                CurrentItems.CurrentItem.ClasseMetierId = classeMetierSelectionneeId;
            }
        }

        /// <summary>
        /// Permet de recuperer l'id de la classe metier correspondant à la donnée sauvegardée dans l'administration des classes métier, afin de fermer l'administration et d'appliquer la sélection à la donnée courante.
        /// </summary>
        /// <param name="listeClasseMetierIdPourSuppressionParametrage"></param>
        /// <param name="listeClasseMetierDonneeDefinition"></param>
        /// <param name="listeNupleDonneeDefinition"></param>
        /// <param name="listeDonneeASupprimee"></param>
        /// <param name="rechargerFormule"></param>
        private void RetourAdministrationClasseMetierNuple(
            List<Guid> listeClasseMetierIdPourSuppressionParametrage,
            List<ClasseMetierDonneeDefinition> listeClasseMetierDonneeDefinition,
            List<NupleDonneeDefinition> listeNupleDonneeDefinition,
            List<Guid> listeDonneeASupprimee,
            bool rechargerFormule)
        {
            // on remonte la valeur du rechargement des formules
            if (rechargerFormule)
            {
                // Only sets the reload flag, never clears it; a later callback with false keeps an
                // earlier true.
                _rechargerFormule = rechargerFormule;
            }

            if (listeClasseMetierIdPourSuppressionParametrage != null)
            {
                SupprimerParametrageDonneeDefinitionPresente(listeClasseMetierIdPourSuppressionParametrage);
            }

            if (listeClasseMetierDonneeDefinition != null)
            {
                // on met à jour les données dans la liste pour affecter les classes métier aux données
                foreach (ClasseMetierDonneeDefinition lienCMDD in listeClasseMetierDonneeDefinition)
                {
                    // Links for definitions not in the current list are ignored.
                    DonneeDefinitionView dd = CurrentItems.FirstOrDefault(d => d.Id.IsEqual(lienCMDD.DonneeDefinitionId));

                    if (dd != null)
                    {
                        // A definition is linked to either a business class or a tuple, never
                        // both, so the other link is cleared each time.
                        dd.SetValueWithoutEdit(DonneeDefinitionView.NupleIdProperty, null);
                        dd.SetValueWithoutEdit(DonneeDefinitionView.ClasseMetierIdProperty, lienCMDD.ClasseMetierId);
                        dd.EstDansClasseMetier = true;
                    }
                }
            }

            if (listeNupleDonneeDefinition != null)
            {
                // on met à jour les données dans la liste pour affecter les nuples aux données
                foreach (NupleDonneeDefinition lienNDD in listeNupleDonneeDefinition)
                {
                    DonneeDefinitionView dd = CurrentItems.FirstOrDefault(d => d.Id.IsEqual(lienNDD.DonneeDefinitionId));

                    if (dd != null)
                    {
                        dd.SetValueWithoutEdit(DonneeDefinitionView.NupleIdProperty, lienNDD.NupleId);
                        dd.SetValueWithoutEdit(DonneeDefinitionView.ClasseMetierIdProperty, null);
                        // The column order comes from the tuple administration and replaces the
                        // local value.
                        dd.SetValueWithoutEdit(DonneeDefinitionView.OrdreColonneProperty, lienNDD.OrdreColonne);
                        dd.EstDansClasseMetier = false;
                    }
                }
            }

            if (listeDonneeASupprimee != null)
            {
                // on met à jour les données dans la liste pour retirer les données à supprimer
                bool supprimee = false;
                foreach (Guid ddASupprime in listeDonneeASupprimee)
                {
                    DonneeDefinition dd = CurrentEntities.FirstOrDefault(d => d.Id.IsEqual(ddASupprime));

                    if (dd != null)
                    {
                        // Removal acts on the entity list; the view is refreshed once afterwards
                        // rather than per item.
                        supprimee |= CurrentEntities.Remove(dd);
                    }
                }

                // si on a supprimé un élément, on recalcule la liste pour éviter que le bouton ajouter ne soit supprimé par la liste
                if (supprimee)
                {
                    CurrentItems.Refresh();
                    // If the removals emptied the list a blank item is added back.
                    AjouterElementSiNecessaire();
                }
            }

            // on met à jour le estMappee
            if (CurrentItems.CurrentItem != null)
            {
                CurrentItems.CurrentItem.SetEstMappee();
            }
        }
        
        /// <summary>
        /// Supprimer le parametrage des données definitions de calculees ou de saisies dès que l'une d'entre elles a ajouté une classe metier
        /// </summary>
        /// <param name="listeClasseMetierId">Liste des classes metier à supprimer</param>
        private void SupprimerParametrageDonneeDefinitionPresente(List<Guid> listeClasseMetierId)
        {
            foreach (var item in CurrentItems.Where(d => d.ClasseMetierId.HasValue && listeClasseMetierId.Contains(d.ClasseMetierId.Value)))
            {
                // Only the current item is put into edit state so its clear is tracked; other
                // items have their entity lists cleared directly.
                if (item == CurrentItems.CurrentItem)
                {
                    item.CheckEditState();

                    // A null EstCalculee is treated as input data here and clears the input
                    // settings.
                    if (item.EstCalculee == true)
                    {
                        item.ListeDonneeCalculeeParametrage.Clear();
                    }
                    else
                    {
                        item.ListeDonneeSaisieParametrage.Clear();
                    }
                }
                else
                {
                    if (item.EstCalculee == true)
                    {
                        item.Entity.ListeDonneeCalculeeParametrage.Clear();
                    }
                    else
                    {
                        item.Entity.ListeDonneeSaisieParametrage.Clear();
                    }
                }
            }
        }
    }
}
