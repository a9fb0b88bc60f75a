using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Permet de saisir les paramétres TVa standards suivant les évolutions dans la TVA
    /// </summary>
    public partial class SaisieParametrageStandardTVAModule : UIItemModule<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>
    {
        #region Code behind

        #region Controle d'element

        /// <summary>
        /// Déclenchée lorsque je peux changer de formulaire
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void ListeFormulaireTVAProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<FormulaireTVAView> e)
        {
            // Vérifier que l'item courant n'est pas null
            if (e.NewCurrentItem != null && e.NewCurrentItem.Code != null)
            {
                // S'il n'y a pas de formulaire ajouté
                List<FormulaireTVA> listeAjoutEnCours = ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.GetAddedItems(this.CurrentItem.ListeFormulaireTVA).ToList();

                // Si le formulaire courant a été créé (cas part exemple lors de l'annulation)
                // On ne fait pas d'initialisation pour éviter de fausser la modification des éléments du formulaire comptable
                if (!this.CurrentItem.ListeFormulaireTVA.CurrentItem.IsAdding && !this.CurrentItem.ListeFormulaireTVA.CurrentItem.IsAdded && listeAjoutEnCours.Count <= 0)
                {

                    // On mémorise quel est le formulaire sur lequel on est positionné
                    this.CodeFormulaireVVP = e.NewCurrentItem.Code;

                    // Initialiser l'état du formulaire à modifier 
                    this.InitialiserEtatsFormulaire(e.NewCurrentItem);
                }
            }
        }

        /// <summary>
        /// Gere la modification du code Formulaire
        /// </summary>
        /// <param name="sender">Objet émetteur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void CodeFormulaireVVPProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ParametrageStandardTVAUI>,
                                SaisieParametrageStandardTVAModule, string> e)
        {
            // Projeté non nul
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                // On vérifie si l'élément est en cours d'ajout
                if (this.CurrentItem.ListeFormulaireTVA.CurrentItem.IsAdding || this.CurrentItem.ListeFormulaireTVA.CurrentItem.IsAdded)
                {
                    // On affiche un message proposant d'enregistrer les modifications apportées à l'entité courante
                    MessageBoxResult reponse = DialogBox.ShowApplyUpdates();

                    // No discards the pending addition and then still moves to the form that was
                    // clicked. Cancel stays on the form being added. Yes saves first and moves
                    // only if the save succeeds.
                    if (reponse == MessageBoxResult.No)
                    {
                        // On annule les données saisies
                        CancelEdit();

                        // On se repositionne sur le formulaire demandé (cas de clic sur formulaire dans l'IU)
                        FormulaireTVAView formulaireVVP = this.CurrentItem.ListeFormulaireTVA.FirstOrDefault(formulaire => string.Equals(formulaire.Code, e.ProposedValue));
                        // The lookup is by code among the loaded forms. If no form has the
                        // proposed code, FirstOrDefault yields null and that null is passed to
                        // MoveCurrentTo.
                        this.CurrentItem.ListeFormulaireTVA.MoveCurrentTo(formulaireVVP);
                        // Handled stops further processing of the change, because the move has
                        // already been done here.
                        e.Handled = true;
                        return;
                    }
                    else if (reponse == MessageBoxResult.Cancel)
                    {
                        // On bloque la modification si l'utilisateur choisit d'annuler l'enregistrement
                        e.CancelValue = true;
                        // CancelValue keeps the previous code, so the selection stays on the form
                        // still being added.
                        e.Handled = true;
                        return;
                    }
                    else if (this.Manager.SaveExecutedDefault(this)) // L'utilisateur veut enregistrer les modifications apportées
                    {
                        // On se repositionne sur le formulaire demandé (cas de clic sur formulaire dans l'IU)
                        FormulaireTVAView formulaireVVP = this.CurrentItem.ListeFormulaireTVA.FirstOrDefault(formulaire => string.Equals(formulaire.Code, e.ProposedValue));
                        // The save succeeded, so the new form now exists and the move to the
                        // requested form can go ahead.
                        this.CurrentItem.ListeFormulaireTVA.MoveCurrentTo(formulaireVVP);
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Si la sauvegarde plante, on annule aussi le changement d'item de la liste des formulaires
                        e.CancelValue = true;
                        // The save failed, so the selection is kept on the unsaved form and
                        // nothing entered is lost.
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    // On se repositionne sur le nouveau formulaire (cas de clic sur formulaire dans l'IU)
                    FormulaireTVAView formulaireVVP = this.CurrentItem.ListeFormulaireTVA.FirstOrDefault(formulaire => string.Equals(formulaire.Code, e.ProposedValue));
                    // With no form being added, a code change is simply a navigation to the
                    // matching form.
                    this.CurrentItem.ListeFormulaireTVA.MoveCurrentTo(formulaireVVP);
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Gere le code d'un formulaire
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Arguments de la propriété</param>
        private void Formulaire_CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FormulaireTVA, FormulaireTVAView, string> e)
        {
            // Uniqueness is checked against every form of the current entity. Merging puts any
            // failure into the property change's own result for the proposed code.
            BusinessResult reponseTriggerCodeFormulaire = FormulaireTVARules.ControlerUniciteCodeFormulaireTVA(e.EntityView.UpdatingEntity, e.ProposedValue, base.CurrentEntity.ListeFormulaireTVA);
            e.BusinessResult.Merge(reponseTriggerCodeFormulaire);
        }

        #endregion

        #region Affichage

        /// <summary>
        /// Déclenchée lorsque je change de type opération TVA sélectionné dans la liste de ligne modification.
        /// </summary>
        /// <param name="sender">Objet émetteur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void ListeTypeOperationTVAProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<TypeOperationTVAView> e)
        {
            if (this.OngletSelectionne == EnumOngletSelectionne.OngletFormulaires)
            {
                // Switching Filtered off and then on makes the section list re-run its filter for
                // the newly selected operation type. Setting true alone may change nothing if the
                // list is already filtered.
                this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeParamEmplacementDeclarationTVA.Filtered = false;
                // Only the section list of the form currently selected is refreshed. Other forms
                // pick up the filter when they become current.
                this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeParamEmplacementDeclarationTVA.Filtered = true;
                // Selection goes back to the first visible section, because the previous current
                // section may now be filtered out.
                this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeParamEmplacementDeclarationTVA.MoveCurrentToFirst();
                this.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeParamEmplacementDeclarationTVA.Refresh();
            }
        }

        #endregion

        #region Controle d'element fils

        /// <summary>
        /// Trigger sur le code de la nature d'opération TVA pour construire la libellé du type d'opération
        /// </summary>
        /// <param name="sender">Objet émétteur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void TypeOperation_CodeNatureOperationTVAProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeOperationTVA, TypeOperationTVAView, string> e)
        {
            // A null nature code leaves the label as it is. The change is only marked handled.
            if (e.ProposedValue == null)
            {
                e.Handled = true;
            }
            else
            {
                // The label is built from the nature's label and the territory's label, not from
                // their codes. Both must be found for it to be rebuilt.
                BusinessResult<NatureOperationTVA> resultatRecherche = this.NatureOperationTVADataProvider.DonneNatureOperationTVAParCode(e.ProposedValue);

                if (this.CheckBusinessResult(resultatRecherche))
                {
                    string codeNatureOperation = resultatRecherche.Value.Libelle;

                    BusinessResult<TerritoireTVA> resultatTerritoire = this.TerritoireTVADataProvider.DonneTerritoireTVAParCode(e.EntityView.CodeTerritoireTVA);

                    // The territory code comes from the view, so it may be empty or unknown while
                    // the line is being entered. In that case the label is not touched.
                    if (this.CheckBusinessResult(resultatTerritoire) && resultatTerritoire.Value != null)
                    {
                        string codeTerritoire = resultatTerritoire.Value.Libelle;

                        BusinessResult<string> resultat = TypeOperationTVARules.ConstruireLibelleTypeOperationTVA(codeNatureOperation, codeTerritoire);
                        // Any error is shown to the user. The label is replaced only when building
                        // it succeeds.
                        this.CheckBusinessResult(resultat);

                        if (resultat.IsSuccess)
                        {
                            e.EntityView.Libelle = resultat.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trigger sur le code du territoire TVA pour construire la libellé du type d'opération
        /// </summary>
        /// <param name="sender">Objet émétteur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void TypeOperation_CodeTerritoireTVAProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeOperationTVA, TypeOperationTVAView, string> e)
        {
            // This mirrors the nature-code trigger: whichever of the two codes changes, the label
            // is rebuilt from both labels.
            if (e.ProposedValue == null)
            {
                e.Handled = true;
            }
            else
            {
                // Here the proposed territory code is looked up, while the nature code is read
                // from the view's current value.
                BusinessResult<TerritoireTVA> resultatTerritoire = TerritoireTVADataProvider.DonneTerritoireTVAParCode(e.ProposedValue);

                if (this.CheckBusinessResult(resultatTerritoire))
                {
                    string codeTerritoire = resultatTerritoire.Value.Libelle;

                    BusinessResult<NatureOperationTVA> resultatOperation = this.NatureOperationTVADataProvider.DonneNatureOperationTVAParCode(e.EntityView.CodeNatureOperationTVA);

                    // No label is built until a nature is also set and found.
                    if (this.CheckBusinessResult(resultatOperation) && resultatOperation.Value != null)
                    {
                        string codeNatureOperation = resultatOperation.Value.Libelle;
                        BusinessResult<string> resultat = TypeOperationTVARules.ConstruireLibelleTypeOperationTVA(codeNatureOperation, codeTerritoire);
                        this.CheckBusinessResult(resultat);

                        if (resultat.IsSuccess)
                        {
                            e.EntityView.Libelle = resultat.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trigger sur le code du type taux TVA passe en parametre
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void TypeTauxTVACodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeTauxTVA, TypeTauxTVAView, string> e)
        {
            // Verification d'unicite du code de type taux TVA
            var businessResult = TypeTauxTVARules.ControlerUniciteCodeTypeTauxTVA(e.EntityView.UpdatingEntity, e.ProposedValue, base.CurrentEntity.ListeTypeTauxTVA);
            // This checks uniqueness against the rate types of the current entity.
            e.BusinessResult.Merge(businessResult);
        }

        /// <summary>
        /// Trigger sur le code de la ligne du formulaire TVA passe en parametre
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void LigneFormulaireTVAView_CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneFormulaireTVA, LigneFormulaireTVAView, string> e)
        {
            // Verifier l'unicite du code de la ligne du formulaire de TVA
            var businessResult = LigneFormulaireTVARules.ControlerUniciteCodeLigneTVA(e.EntityView.UpdatingEntity, e.ProposedValue, this.CurrentItem.ListeFormulaireTVA.CurrentItem.Entity);
            // Line codes only need to be unique within the form currently selected, not across all
            // forms.
            e.BusinessResult.Merge(businessResult);
        }

        /// <summary>
        /// Trigger sur le code de la rubrique du formulaire TVA passe en parametre
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void RubriqueFormulaire_CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> e)
        {
            // Verifier l'unicite du code de la rubrique du formulaire de TVA
            var businessResult = RubriqueFormulaireTVARules.ControlerUniciteCodeRubriqueTVA(e.EntityView.UpdatingEntity, e.ProposedValue, this.CurrentItem.ListeFormulaireTVA.CurrentItem.Entity);
            // Section codes likewise only need to be unique within the current form.
            e.BusinessResult.Merge(businessResult);
        }

        /// <summary>
        /// Trigger sur le code de la nature d'opération TVA passe en parametre
        /// </summary>
        /// <param name="sender">Objet émetteur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void NatureTVACodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<NatureOperationTVA, NatureOperationTVAView, string> e)
        {
            // Verifier l'unicite du code de la nature d'opération TVA
            var businessResult = NatureOperationTVARules.ControlerUniciteCodeNatureOperationTVA(e.EntityView.UpdatingEntity, e.ProposedValue, base.CurrentEntity.ListeNatureOperationTVA);
            // Nature codes are checked against all natures of the current entity.
            e.BusinessResult.Merge(businessResult);
        }

        /// <summary>
        /// Trigger sur le code du territoire TVA passe en parametre
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void TerritoireTVACodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TerritoireTVA, TerritoireTVAView, string> e)
        {
            // Verification d'unicite du code de territoire TVA
            var businessResult = TerritoireTVARules.ControlerUniciteCodeTerritoireTVA(e.EntityView.UpdatingEntity, e.ProposedValue, base.CurrentEntity.ListeTerritoireTVA);
            // Territory codes are checked against all territories of the current entity.
            e.BusinessResult.Merge(businessResult);
        }

        /// <summary>
        /// Trigger sur le code type operation TVA passe en parametre
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void TypeOperationCodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeOperationTVA, TypeOperationTVAView, string> e)
        {
            // Verification d'unicite du code de type operation TVA
            var businessResult = TypeOperationTVARules.ControlerUniciteCodeTypeOperationTVA(e.EntityView.UpdatingEntity, e.ProposedValue, base.CurrentEntity.ListeTypeOperationTVA);
            // Operation type codes are checked against all operation types of the current entity.
            e.BusinessResult.Merge(businessResult);
        }

        #endregion

        #region Ajout

        /// <summary>
        /// Déclenchée lorsque l'utilisateur est sur le point d'ajouter un élément à la liste des lignes de modification d'un formulaire
        /// </summary>
        /// <param name="sender">Object émetteur</param>
        /// <param name="e">Paramètres de l'évenement</param>
        private void ListeLigneFormulaireTVAProperty_AddItem(object sender, AddItemEventArgs<LigneFormulaireTVAView> e)
        {
            // Vérifier que la ligne n'est pas null
            if (e.NewItem != null)
            {
                // Ordre initiale de la ligne
                int ordre = 0;

                // Parcourir la liste des lignes du formulaire
                foreach (var item in e.ListView)
                {
                    // Prendre le numéro d'ordre le plus grand
                    if (ordre < item.Ordre)
                    {
                        // The new line's order is the largest existing order plus one. For
                        // example, with orders 2, 5 and 3 the new line gets 6. With an empty list,
                        // or only zero or negative orders, it gets 1. The list may contain the new
                        // line itself, but it is assigned its order only after this scan.
                        ordre = (int)item.Ordre;
                    }
                }

                // Mettre l'ordre de la ligne à +1
                e.NewItem.Ordre = ordre + 1;
            }
        }

        /// <summary>
        /// Déclenchée lorsque la liste des formulaires est sur le point de supprimer des items
        /// </summary>
        /// <param name="sender">Object émetteur</param>
        /// <param name="e">Paramètres de l'évenement</param>
        private void ListeFormulaireTVAProperty_DeleteItems(object sender, DeleteItemsEventArgs<FormulaireTVAView> e)
        {
            // Each deleted item is handled. An empty code marks a form never given a
            // code, so there is nothing to remove through the data provider.
            foreach (FormulaireTVAView formulaireTVA in e.DeleteItems)
            {
            if (!string.IsNullOrEmpty(formulaireTVA.Code))
            {
                // Removal goes through the data provider by code, separately from the list's own
                // deletion.
                this.FormulaireTVADataProvider.SupprimerFormulaire(formulaireTVA.Code);
            }
            }
        }

        /// <summary>
        /// Trigger sur la liste des formulaires pour enregistrer le formulaire si l'utilisateur est en cours d'ajout
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void ListeFormulaireTVAProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<FormulaireTVAView> e)
        {
            // S'il y a un formulaire en cours d'ajout
            List<FormulaireTVA> listeAjoutEnCours = ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.GetAddedItems(this.CurrentItem.ListeFormulaireTVA).ToList();

            // Only one form can be in the middle of being added. Starting another first asks what
            // to do with the pending one.
            if (listeAjoutEnCours.Count > 0)
            {
                // On affiche le message proposant d'enregistrer les modifications en cours avant l'ajout
                MessageBoxResult reponse = DialogBox.ShowApplyUpdates();

                // No drops the pending form, and the new addition then goes ahead.
                if (reponse == MessageBoxResult.No)
                {
                    // On annule les requêtes et les modifications
                    CancelEdit();

                    // On remet la propriété codeformulaireVVP a ""
                    CodeFormulaireVVP = "";
                }
                else if (reponse == MessageBoxResult.Cancel)
                {
                    // L'utilisateur revient sur l'ajout du formulaire
                    e.Handled = true;
                }
                else if (this.Manager.SaveExecutedDefault(this)) // L'utilisateur veut enregistrer les modifications apportées
                {
                    // Ajouter le nouveau formulaire
                    this.FormulaireTVADataProvider.AjouterFormulaire(listeAjoutEnCours[0]);

                    // On remet la propriété codeformulaireVVP a ""
                    CodeFormulaireVVP = "";
                }
                else
                {
                    // A failed save blocks the new addition, so the pending form is kept.
                    e.Handled = true;
                }
            }
            else
            {
                // On remet la propriété codeformulaireVVP a ""
                CodeFormulaireVVP = "";
            }
        }

        /// <summary>
        /// Déclenchée lorsqu'on ajoute un item à la liste des formulaires
        /// </summary>
        /// <param name="sender">Objet émetteur</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void ListeFormulaireTVAProperty_AddItem(object sender, AddItemEventArgs<FormulaireTVAView> e)
        {
            // A new form with no code yet clears the remembered form code.
            if (string.IsNullOrEmpty(e.NewItem.Code))
            {
                // On remet la propriété codeformulaireVVP a ""
                CodeFormulaireVVP = "";
            }

            // Subscribers are told about the addition only after the remembered code has been
            // reset. A null check covers the case where nothing is subscribed.
            if (this.OnFormulaireAddItem != null)
            {
                this.OnFormulaireAddItem(this, new System.EventArgs());
            }
        }

        #endregion

        #region Suppression

        /// <summary>
        /// Trigger sur la liste des types de taux TVA pour contrôler si le type de taux TVA que l'on veut supprimer est envoyé ou non à la comptabilité
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void ListeTypeTauxTVAProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TypeTauxTVAView> e)
        {
            foreach (TypeTauxTVAView typeTauxTVA in e.DeleteItems)
            {
            // Verifier que le type taux TVA n'est pas envoye a la comptabilité
            BusinessResult resultat = TypeTauxTVARules.ControlerTypeTauxTVAEstEnvoye(typeTauxTVA.EstEnvoye);
            // Each item to delete is checked. A form, rate type, nature or territory already sent
            // to accounting cannot be deleted.
            this.CheckBusinessResult(resultat);

            if (!resultat.IsSuccess)
            {
                // Stopper le traitement
                e.Handled = true;

                return;
            }
            }
        }

        /// <summary>
        /// Trigger sur la liste des formulaires pour contrôler si le formulaire que l'on veut supprimer est envoyé ou non à la comptabilité
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void ListeFormulaireTVAProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<FormulaireTVAView> e)
        {
            foreach (FormulaireTVAView formulaireTVA in e.DeleteItems)
            {
            // A form still being added was never saved, so none of the checks below apply.
            if (!formulaireTVA.IsAdding)
            {
                // Verifier que le formulaire TVA n'est pas envoye a la comptabilité
                BusinessResult resultat = FormulaireTVARules.ControlerFormulaireTVAEstEnvoye(formulaireTVA.EstEnvoye);
                this.CheckBusinessResult(resultat);

                if (resultat.IsSuccess)
                {
                    // Contrôler si le formulaire dont on demande la suppression est utilisé par une déclaration
                    var resultatControle = ServiceProviderHelper<IParametrageStdTVAService>.Instance.ExisteDeclarationPourFormulaireTVA(formulaireTVA.Code);
                    this.CheckBusinessResult(resultatControle);

                    // Si le formulaire est utilisé par une déclaration, on bloque la suppression
                    if (resultatControle.Value)
                    {
                        // The user is warned that the form is used by a declaration, and the
                        // deletion is blocked.
                        DialogBox.Warning(BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionFormulaireUtiliseParDeclaration);
                        e.Handled = true;
                    }
                    else
                    {
                        // Controle si on peut supprimer le formulaire
                        if (resultatControle.IsSuccess)
                        {
                            // Only Cancel stops the deletion. Any other answer lets it proceed.
                            if (DialogBox.Confirm(BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionFormulaireConfirmation) == MessageBoxResult.Cancel)
                            {
                                e.Handled = true;
                                return;
                            }
                            // The provider's cache is cleared so that later reads do not return
                            // the deleted form.
                            this.FormulaireTVADataProvider.ClearCache();
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                    // Stopper le traitement
                    e.Handled = true;
                }
            }

            if (e.Handled)
            {
                return;
            }
            }
        }

        /// <summary>
        /// Trigger sur la liste des natures d'opération TVA pour contrôler si la nature d'opération TVA que l'on veut supprimer est envoyé ou non à la comptabilité
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void ListeNatureOperationTVAProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<NatureOperationTVAView> e)
        {
            foreach (NatureOperationTVAView natureOperationTVA in e.DeleteItems)
            {
            // Verifier que la nature d'operation TVA n'est pas envoye a la comptabilité
            BusinessResult resultat = NatureOperationTVARules.ControlerNatOpTVAEstEnvoye(natureOperationTVA.EstEnvoye);
            this.CheckBusinessResult(resultat);

            if (resultat.IsSuccess)
            {
                // Charger la liste des type opérations TVA
                BusinessResult<List<TypeOperationTVA>> resultatChargements = TypeOperationTVADataProvider.ChargerListeTypeOperationTVA();

                if (this.CheckBusinessResult(resultatChargements))
                {
                    // Mettre à jour la liste des type opérations TVA
                    base.CurrentEntity.ListeTypeOperationTVA = resultatChargements.Value;

                    // Vérifier s'il existe un type opérations TVA pour la nature d'opération
                    BusinessResult<bool> resultatExist = NatureOperationTVARules.ExisteTypeOperationPourNatureOperationTVA(natureOperationTVA.Code, base.CurrentEntity.ListeTypeOperationTVA);

                    // A nature used by at least one operation type cannot be deleted. If the check
                    // itself fails, the deletion is not blocked here.
                    if (this.CheckBusinessResult(resultatExist) && resultatExist.Value)
                    {
                        DialogBox.Warning(BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionNatureOperationUtiliseeParTypeOp);
                        // Stopper le traitement
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                // Stopper le traitement
                e.Handled = true;

                return;
            }
            }
        }

        /// <summary>
        /// Trigger sur la liste des territoires TVA pour contrôler si le territoire TVA que l'on veut supprimer est envoyé ou non à la comptabilité
        /// </summary>
        /// <param name="sender">Object emetteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void ListeTerritoireTVAProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TerritoireTVAView> e)
        {
            foreach (TerritoireTVAView territoireTVA in e.DeleteItems)
            {
            // Verifier que le territoire TVA n'est pas envoye a la comptabilité
            BusinessResult resultat = TerritoireTVARules.ControlerTerritoireTVAEstEnvoye(territoireTVA.EstEnvoye);
            this.CheckBusinessResult(resultat);

            if (resultat.IsSuccess)
            {
                // Charger la liste des type opérations TVA
                BusinessResult<List<TypeOperationTVA>> resultatChargements = TypeOperationTVADataProvider.ChargerListeTypeOperationTVA();

                if (this.CheckBusinessResult(resultatChargements))
                {
                    // Mettre à jour la liste des type opérations TVA
                    base.CurrentEntity.ListeTypeOperationTVA = resultatChargements.Value;

                    // Vérifier s'il existe un type opérations TVA pour le territoire
                    BusinessResult<bool> resultatExist = TerritoireTVARules.ExisteTypeOperationPourTerritoireTVA(territoireTVA.Code, base.CurrentEntity.ListeTypeOperationTVA);
                    this.CheckBusinessResult(resultatExist);

                    // A territory still used by an operation type is never deleted.
                    if (resultatExist.Value)
                    {
                        DialogBox.Warning(BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionTerritoireUtiliseParTypeOp);
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Rate types do not block the deletion. Their existence only triggers a
                        // confirmation from the user.
                        BusinessResult<List<TypeTauxTVA>> resultatChargementTypeTaux = TypeTauxTVADataProvider.ChargerListeTypeTauxTVA();

                        if (this.CheckBusinessResult(resultatChargementTypeTaux))
                        {
                            // Vérifier s'il existe un type de taux TVA pour le territoire
                            BusinessResult<bool> resultatExistTypeTaux = TerritoireTVARules.ExisteTypeTauxPourTerritoireTVA(territoireTVA.Code, resultatChargementTypeTaux.Value);
                            this.CheckBusinessResult(resultatExistTypeTaux);

                            if (resultatExistTypeTaux.Value)
                            {
                                // Cancel keeps the territory. Any other answer goes ahead with the
                                // deletion.
                                if (DialogBox.Confirm(BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionExisteTypeTauxPourTerritoireTVA) == MessageBoxResult.Cancel)
                                {
                                    e.Handled = true;
                                    return;
                                }
                                // The rate-type cache is cleared because the deleted territory
                                // affects rate types already loaded.
                                this.TypeTauxTVADataProvider.ClearCache();
                            }
                        }
                    }
                }
            }
            else
            {
                // Stopper le traitement
                e.Handled = true;

                return;
            }
            }
        }

        #endregion

        #endregion
    }
}
