namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Lanlavik;
    using Lanlavik.Windows.Data;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.Windows.Controls;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;

    /// <summary>
    /// Module d'administraton des données.
    /// </summary>
    public partial class DonneeDefinitionCreerModifierModule : UIListModule<DonneeDefinition, DonneeDefinitionView>
    {
        #region Public

        /// <summary>
        /// Permet d'affecter la formule et les messages d'erreurs récupérés dans le dupliquer dans le paramétrage
        /// de l'élément courant afin de l'afficher dans l'interface utilisateur.
        /// </summary>
        /// <param name="donneeDefinitionId">Id de la donnée sur laquelle il faut affecter le paramètre</param>
        /// <param name="parametrageSource">Le paramétrage récupéré dans la donnée source</param>
        /// <param name="parametrageCible">Le paramétrage récupéré dans la donnée cible</param>
        public void MethodeRetourDupliquerParametrageDonneeCalculee(Guid donneeDefinitionId, DonneeCalculeeParametrage parametrageSource, DonneeCalculeeParametrage parametrageCible)
        {
            // En cas de cancel alors on ne fait rien :
            if (parametrageSource != null && parametrageCible != null && !TestUiFormProxy)
            {
                // The target is looked up again in CurrentItems by Id so that the copy is applied
                // to the view shown in the grid. When the data or the setting is no longer listed,
                // nothing happens.
                var donneeCourante = CurrentItems.FirstOrDefault(d => d.Id.IsEqual(donneeDefinitionId));
                if (donneeCourante != null)
                {
                    var paramCible = donneeCourante.ListeDonneeCalculeeParametrage.FirstOrDefault(f => f.Id.IsEqual(parametrageCible.Id));
                    if (paramCible != null)
                    {
                        // SetValueWithoutEdit copies the expressions into the view. The compiled
                        // expression has no view property and goes straight into the entity, so
                        // all three parts stay consistent.
                        paramCible.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSource.DonneeFormule.ExpressionMetier);
                        paramCible.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSource.DonneeFormule.ExpressionInterne);
                        paramCible.DonneeFormule.Entity.ExpressionCompilee = parametrageSource.DonneeFormule.ExpressionCompilee;

                        paramCible.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSource.ControleSaisie.DonneeFormule.ExpressionMetier);
                        paramCible.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSource.ControleSaisie.DonneeFormule.ExpressionInterne);
                        paramCible.ControleSaisie.Entity.DonneeFormule.ExpressionCompilee = parametrageSource.ControleSaisie.DonneeFormule.ExpressionCompilee;
                        paramCible.ControleSaisie.SetValueWithoutEdit(ControleSaisieView.MessageUtilisateurProperty, parametrageSource.ControleSaisie.MessageUtilisateur);
                    }
                }
            }
        }

        /// <summary>
        /// Permet d'affecter la formule et les messages d'erreurs récupérés dans le dupliquer dans le paramétrage
        /// </summary>
        /// <param name="donneeDefinitionId">Id de la donnée sur laquelle il faut affecter le paramètre</param>
        /// <param name="parametrageSource">Le paramétrage récupéré dans la donnée source</param>
        /// <param name="parametrageCible">Le paramétrage récupéré dans la donnée cible</param>
        public void MethodeRetourDupliquerParametrageDonneeSaisie(
            Guid donneeDefinitionId,
            DonneeSaisieParametrage parametrageSource,
            DonneeSaisieParametrage parametrageCible)
        {
            // En cas de cancel alors on ne fait rien :
            if (parametrageSource != null && parametrageCible != null)
            {
                var donneeCourante = CurrentItems.FirstOrDefault(d => d.Id.IsEqual(donneeDefinitionId));
                if (donneeCourante != null)
                {
                    var paramCible = donneeCourante.ListeDonneeSaisieParametrage.FirstOrDefault(f => f.Id.IsEqual(parametrageCible.Id));
                    if (paramCible != null)
                    {
                        paramCible.DonneeFormuleInitialisation.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSource.DonneeFormuleInitialisation.ExpressionMetier);
                        paramCible.DonneeFormuleInitialisation.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSource.DonneeFormuleInitialisation.ExpressionInterne);
                        paramCible.DonneeFormuleInitialisation.Entity.ExpressionCompilee = parametrageSource.DonneeFormuleInitialisation.ExpressionCompilee;

                        paramCible.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSource.ControleSaisie.DonneeFormule.ExpressionMetier);
                        paramCible.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSource.ControleSaisie.DonneeFormule.ExpressionInterne);
                        paramCible.ControleSaisie.Entity.DonneeFormule.ExpressionCompilee = parametrageSource.ControleSaisie.DonneeFormule.ExpressionCompilee;
                        paramCible.ControleSaisie.SetValueWithoutEdit(ControleSaisieView.MessageUtilisateurProperty, parametrageSource.ControleSaisie.MessageUtilisateur);

                        // Unlike the calculated setting, an input setting also carries a recovery
                        // formula, and it is copied in the same way.
                        paramCible.DonneeFormuleReprise.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSource.DonneeFormuleReprise.ExpressionMetier);
                        paramCible.DonneeFormuleReprise.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSource.DonneeFormuleReprise.ExpressionInterne);
                        paramCible.DonneeFormuleReprise.Entity.ExpressionCompilee = parametrageSource.DonneeFormuleReprise.ExpressionCompilee;
                    }
                }
            }
        }

        /// <summary>
        /// Vérifie que la donnée ou le lien n'est pas utilisé dans un nuple d'affichage.
        /// </summary>
        /// <returns>True si la donnée ou le lien est utilisé dans un nuple d'affichage, sinon False</returns>
        private bool VerifierDonneeExisteDansNupleAffichage()
        {
            bool donneeExisteDansNuple = false;
            // True is returned only when the service call succeeded and reported a use. A failed
            // call returns false after CheckBusinessResult has handled the error.
            BusinessResult<bool> bresult = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierDonneeUtiliseeDansNupleAffichage(CurrentItems.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            if (CheckBusinessResult(bresult))
            {
                if (bresult.Value)
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DeplacementDonneeUtiliseeDansNupleAffichage"), MessageBoxButton.OK);
                    donneeExisteDansNuple = true;
                }
            }

            return donneeExisteDansNuple;
        }

        /// <summary>
        /// Vérification de ce qu'il faut afficher lors du changement du nuple
        /// </summary>
        /// <param name="idNuple">Id du nuple sélectionné</param>
        /// <returns>True si l'utilisateur veut passer au dernier niveau pour la donnée, sinon false.</returns>
        private bool VerificationDetacherNuple(Guid? idNuple)
        {
            // The flag is read before the check below can set it to true. The later block must see
            // the state as it was before this change of tuple.
            bool paraDansNuple = this.CurrentItems.CurrentItem.EstDansNupleValorise;

            if (!idNuple.IsNullOrEmpty())
            {
                BusinessResult bresult = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierNupleValorise(idNuple.Value, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                // The result is cast to BusinessResult<bool> and read without a
                // CheckBusinessResult call, unlike the other checks in this module.
                bool nupleValorise = ((BusinessResult<bool>)bresult).Value;

                if (nupleValorise)
                {
                    if (DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ChangementVersNupleValorise"), MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        return false;
                    }

                    // Set only after the user confirmed the move to a valued tuple. Answering No
                    // returns false with the flag unchanged.
                    CurrentItems.CurrentItem.EstDansNupleValorise = true;
                }
            }

            // New items (being added or just added) skip these warnings and are accepted. Existing
            // items already in a valued tuple can never change tuple.
            if (!CurrentItems.CurrentItem.IsAdded && !CurrentItems.CurrentItem.IsAdding)
            {
                if (paraDansNuple)
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ChangementNupleValorise"), MessageBoxButton.OK);
                    return false;
                }
                // A null or empty idNuple means the tuple is being removed, which needs
                // confirmation. A change from one tuple to another is asked about only when the
                // item already had a tuple and holds settings.
                if (idNuple.IsNullOrEmpty())
                {
                    return DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.SuppressionNuple"), MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                }
                else if (!CurrentItems.CurrentItem.NupleId.IsNullOrEmpty() && CurrentItems.CurrentItem.ContientParametrage)
                {
                    if (DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ModificationNupleDonneeAvecParam"), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        return true;
                    }

                    CurrentItems.CurrentItem.EstDansNupleValorise = paraDansNuple;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Permet de vérifier si la valeur présente dans le changement des nuples d'affichages
        /// est une clé relative dans l'administrateur des données (testUnitaire avant validation).
        /// </summary>
        /// <param name="donneeId">Id de la donnée à vérifier</param>
        /// <returns>False si c'est une clé relative ou si la vérification échoue, sinon true.</returns>
        private bool VerifierDonneeCleRelative(Guid donneeId)
        {
            bool bresultat = true;
            BusinessResult<bool> bresult = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierDonneeOuRelationNupleCleRelative(donneeId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

            // A failed call also returns false, so a service error blocks the change just like a
            // relative key does.
            if (!CheckBusinessResult(bresult) || bresult.Value)
            {
                bresultat = false;
            }

            return bresultat;
        }

        /// <summary>
        /// Supprimer l'élément sélectionné
        /// </summary>
        private void SupprimerDonnee()
        {
            var listeDonSelec = CurrentItems.SelectedItems;

            // Verifier si il y a des données avec un autre perimetre
            var testSuppressionHorsPerimetre = false;
            if (listeDonSelec.Any(dd => !ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif.IsEqual(dd.PerimetreId)))
            {
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.SuppressionDonneeHorsPerimetre")) == MessageBoxResult.No)
                {
                    return;
                }
                testSuppressionHorsPerimetre = true;
            }

            // Only items in the active perimeter are sent for checking. Items from other
            // perimeters were already announced by the warning above and are deselected before the
            // removal.
            var listeDonnee = listeDonSelec.Where(ddv => ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif.IsEqual(ddv.PerimetreId)).Select(ddf => ddf.UpdatingEntity).ToList();
            var bres = ServiceProviderHelper<IParametrerDonneesService>.Instance.VerifierSuppressionListeDonneeDefinition(listeDonnee, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

            // On a failed check, warnings are cleared first so that CheckBusinessResult reports
            // only the errors, then nothing is deleted.
            if (!bres.IsSuccess)
            {
                bres.ClearWarnings();
                CheckBusinessResult(bres);
                return;
            }

            // Each violation kind below gets its own confirmation. Answering No to any of them
            // cancels the whole deletion, so the order of these blocks is the order in which the
            // user is asked.
            if (bres.HasViolations(BusinessErrorKindsApplicationParametree.SuppressionDonneeLivreeImpossible))
            {
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.SuppressionDonneeLivree")) == MessageBoxResult.No)
                {
                    return;
                }
                testSuppressionHorsPerimetre = true;
            }

            if (bres.HasViolations(BusinessErrorKindsApplicationParametree.SuppressionDonneeReferenceeImpossible))
            {
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.SuppressionDonneeUtilisee")) == MessageBoxResult.No)
                {
                    return;
                }
                testSuppressionHorsPerimetre = true;
            }

            if (bres.HasViolations(BusinessErrorKindsApplicationParametree.SuppressionDonneeDansNupleValoriseImpossible))
            {
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.SuppressionDonneeNupleValorise")) == MessageBoxResult.No)
                {
                    return;
                }
                testSuppressionHorsPerimetre = true;
            }

            // Use as display data and use as sort key in a display tuple share one message, so the
            // user is asked only once for the two.
            if (bres.HasViolations(BusinessErrorKindsApplicationParametree.SuppressionDonneeDansNupleAffichageDonneeDefinitionImpossible) ||
                bres.HasViolations(BusinessErrorKindsApplicationParametree.SuppressionDonneeDansNupleAffichageTriImpossible))
            {
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.SuppressionDonneeDansNupleAffichage")) == MessageBoxResult.No)
                {
                    return;
                }
                testSuppressionHorsPerimetre = true;
            }

            if (bres.HasViolations(BusinessErrorKindsApplicationParametree.DonneePourCtrlCouvCpt))
            {
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.SuppressionDonneePourCtrlCouvCpt")) == MessageBoxResult.No)
                {
                    return;
                }
                testSuppressionHorsPerimetre = true;
            }

            // testSuppressionHorsPerimetre is set by every specific warning the user accepted. The
            // generic confirmation is shown only when no specific warning was shown, so the user
            // is asked once, never twice.
            if (!testSuppressionHorsPerimetre)
            {
                if (DialogBox.ShowDeletingWarning() == MessageBoxResult.No)
                {
                    return;
                }
            }

            // Items the server reports as not deletable (their Id is in bres.Value), and items
            // outside the active perimeter, are deselected so that RemoveSelectedItems only
            // deletes the rest. The i-- relies on a deselected item leaving SelectedItems, so that
            // the next item moves into index i and is not skipped.
            for (int i = 0; i < CurrentItems.SelectedItems.Count; i++)
            {
                var cur = CurrentItems.SelectedItems[i];
                // On dé-select car on ne peut pas supprimer sur cet environnement
                if (bres.Value.Contains(cur.Id) || !cur.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif))
                {
                    cur.IsSelected = false;
                    i--;
                }
            }

            // The removal runs only when something is still selected after the deselection loop.
            // If every item was kept, nothing is removed.
            if (CurrentItems.SelectedItems.Count > 0)
            {
                CurrentItems.RemoveSelectedItems();
            }

            // After the removal the grid may be empty or have no current item. A line is added if
            // needed and the first row becomes current.
            AjouterElementSiNecessaire();
            if (CurrentItems.CurrentItem == null)
            {
                CurrentItems.MoveCurrentToFirst();
            }
        }

        /// <summary>
        /// Validation de la saisie des informations générales
        /// </summary>
        /// <param name="donnee">données à vérifier</param>
        /// <returns>Résultat</returns>
        public BusinessResult VerifierSaisieListeDonneeDefinition(DonneeDefinitionView donnee)
        {
            var bres = new BusinessResult();
            var donneePourBr = donnee.Entity;
            // The name is compared without accents, trimmed and lowercased with the UI culture.
            // For example, " Échéance" and "echeance" count as the same name.
            var nom = donnee.CodeMetier.WithoutAccent().Trim().ToLower(System.Globalization.CultureInfo.CurrentUICulture);

            // Vérification de l'inexitence de la donnée
            if (CurrentItems.Any(d => !d.Id.IsEqual(donnee.Id) && donnee.PerimetreId.IsEqual(d.PerimetreId) && donnee.ClasseMetierId.IsEqual(d.ClasseMetierId) && donnee.NupleId.IsEqual(d.NupleId) && string.Equals(d.CodeMetier.WithoutAccent().Trim().ToLower(System.Globalization.CultureInfo.CurrentUICulture), nom)))
            {
                bres.AddError<string>(() => donneePourBr.CodeMetier, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.DonneeDefinition.DonneeDefinitionExisteDeja);
            }
            else
            {
                // Vérification qu'il n'existe pas de fonction portant le même nom (pour bramerio)
                var resFonction = InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();
                bres.Merge(resFonction);
                // Function codes are only lowercased, not stripped of accents or trimmed, while
                // nom was. A function code with an accent can therefore differ from a name that
                // looks the same.
                if (bres.IsSuccess && resFonction.Value.Any(f => string.Equals(f.Code.ToLower(System.Globalization.CultureInfo.CurrentUICulture), nom)))
                {
                    bres.AddError<string>(() => donneePourBr.CodeMetier, BusinessErrorKindsApplicationParametree.NomEgaleFonction, BusinessErrorResApplicationParametree.DonneeDefinition.NomEgaleFonction);
                }

                // Vérification qu'il n'existe pas de relation portant le même nom
                if (bres.IsSuccess)
                {
                    // One of ClasseMetierId and NupleId must be set. When neither is set,
                    // NupleId.Value throws.
                    var idEntite = donnee.ClasseMetierId.HasValue ? donnee.ClasseMetierId.Value : donnee.NupleId.Value;
                    var br = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirRelationPourClasseOuNupleIdEtCodeRelation(donnee.CodeMetier, idEntite, donnee.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    bres.Merge(br);

                    if (bres.IsSuccess && br.Value != null)
                    {
                        bres.AddError<string>(() => donneePourBr.CodeMetier, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.DonneeDefinition.DonneeDefinitionExisteDejaRelation, br.Value.LibelleParent, br.Value.LibelleEnfant);
                    }
                }
            }

            return bres;
        }

        /// <summary>
        /// Obtient ou définit si la grille est en lecture seule.
        /// </summary>
        public bool LectureSeule
        {
            get { return this.GetValue<bool>(LectureSeuleProperty); }
            set { this.SetValue(LectureSeuleProperty, value); }
        }

        /// <summary>
        /// Gère le changement de filtre d'un utilisateur
        /// </summary>
        private void FiltreDonneeDefinitionModule_FiltreDonneeDefinitionChanged(object sender, FiltreDonneeDefinitionChangedEventArgs e)
        {
            // Contrôle que le filtre n'est pas null
            // En cas d'une action du test unitaire on ne recharge rien à la validation du filtre
            // Le filtre est vidé et le filtre possible n'est pas sauvegardé
            if (e.Entity != null && !TestUiFormProxy)
            {
                // The filter is applied only if pending changes were saved. When saving fails, the
                // grid keeps its current content.
                if (this.SaveWithCheckedState())
                {
                    if (FiltreDonneeDefinitionRules.VerifierCoherence(e.Entity))
                    {
                        // On ferme le bloc de filtre après avoir cliqué sur le bouton "rechercher" du filtre
                        FiltreOuvert = false;
                        ChargerListeDonnee(e.Entity);
                        // A filter on another version than the administration version makes the
                        // grid read-only. With no version selected, the grid stays editable.
                        LectureSeule = e.Entity.VersionId.HasValue && !e.Entity.VersionId.IsEqual(ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId);
                    }
                    else
                    {
                        // An incoherent filter empties the grid and closes the filter block.
                        ViderGrille(true);
                        return;
                    }
                }
            }
            else
            {
                // Si le filtre n'est pas valide on vide et on grise la grille
                ViderGrille(false);
            }
        }

        /// <summary>
        /// Permet de vider la grille.
        /// </summary>
        private void ViderGrille(bool fermerFiltre)
        {
            this.LectureSeule = false;
            this.FiltreOuvert = !fermerFiltre;
            this.CurrentEntities.LoadFrom(new List<DonneeDefinition>());

            AjouterElementSiNecessaire();
        }

        /// <summary>
        /// Permet de charger la liste des données.
        /// </summary>
        /// <param name="filtre">Filtre à appliquer</param>
        private void ChargerListeDonnee(FiltreDonneeDefinition filtre)
        {
            Wait.EnableWaitStatus();
            try
            {
                // The grid is emptied first, so a failed or empty load leaves an empty grid rather
                // than old rows.
                this.CurrentEntities.LoadFrom(new List<DonneeDefinition>());
                var filtreUtilisateur = filtre.DeepCopy();
                // The administration version is sent as null, so the loaded list is the same as
                // with no version filter. The copy keeps the user's filter unchanged.
                if (filtreUtilisateur.VersionId.IsEqual(ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId))
                {
                    filtreUtilisateur.VersionId = null;
                }

                // The callback reopens the filter block when the provider calls it.
                var bresListeDonnnee = DonneeDefinitionDataProvider.ObtenirListeDonneeDefinition(filtreUtilisateur, () => this.FiltreOuvert = true);
                if (CheckBusinessResult(bresListeDonnnee) && bresListeDonnnee.Value != null && bresListeDonnnee.Value.Count > 0)
                {
                    var wait = new Wait();
                    wait.Start(
                        WaitDialogMode.Jauge,
                        WaitOptions.None,
                        1,
                        ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementEnCours"),
                        ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementGrille"));
                    try
                    {
                        this.CurrentEntities.LoadFrom(bresListeDonnnee.Value);

                        // Le formulaire a déjà été rempli une fois et il est nécessaire de l'updater
                        // après le rechargement de la grille.
                        _rechargerFormule = false;

                        // Permet de charger à partir d'une liste de dondée sur laquelle on applique ensuite le booléen sur le filtre
                        var bresDonneeNupleValorise = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeDefinitionIdDansNupleValorise(
                            bresListeDonnnee.Value.Select(dd => dd.Id),
                            ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                            ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                        if (this.CheckBusinessResult(bresDonneeNupleValorise) && !bresDonneeNupleValorise.Value.IsNullOrEmpty())
                        {
                            foreach (var donneeView in this.CurrentItems)
                            {
                                donneeView.EstDansNupleValorise = bresDonneeNupleValorise.Value.Contains(donneeView.Id);
                            }
                        }

                        this.CurrentItems.MoveCurrentToFirst();
                    }
                    finally
                    {
                        wait.Stop();
                    }
                }
            }
            finally
            {
                // The finally block always adds a line if needed and turns the wait status off,
                // even when the load failed or returned no rows.
                AjouterElementSiNecessaire();
                Wait.DisableWaitStatus();
            }
        }
        #endregion

        #region PropertyPublic

        /// <summary>
        /// Positionne le focus sur le premier composant du formulaire fiches (BusyIndicator).
        /// </summary>
        public Action PositionnerFocusSurPremierComposant { get; set; }

        /// <summary>
        /// Obtient ou définit si l'ecran est en filtre.
        /// </summary>
        public bool FiltreOuvert
        {
            get { return this.GetValue<bool>(FiltreOuvertProperty); }
            set { this.SetValue(FiltreOuvertProperty, value); }
        }
        #endregion
    }
}
