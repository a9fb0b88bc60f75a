/*
 * Module behind the dialog for earlier VAT declaration amounts. It edits a declaration's synthesis
 * lines (ListeSynthese), grouped by VAT code type label, and persists them when the manager's save
 * command runs. The constructor wires handlers onto the manager, onto static members of the
 * synthesis-line view and onto the VAT code and VAT rate lookups. Editing a line's HT amount or
 * rate recomputes its unpaid VAT amount, and changing its VAT code loads that code's settings and
 * account. On save, the added, modified and removed lines are each converted to DeclarationTVACode
 * lists and sent together to the declaration service. Success sets PossedeChangements, which the
 * form reads after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class SaisieMontantsAnterieursDeclarationTVAModule : CalculDeclarationTVAModuleBase
    {
        #region Constructeur

        /// <summary>
        /// Constructeur du module.
        /// </summary>
        static SaisieMontantsAnterieursDeclarationTVAModule()
        {
        }
        
        /// <summary>
        /// The line-level handlers are attached to static members of DeclarationTVASyntheseUIView
        /// and of the lookup modules rather than to this instance's data. When they fire, they read
        /// this module's CurrentItem and CurrentEntity.
        /// </summary>
        public SaisieMontantsAnterieursDeclarationTVAModule()
        {
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_SaveExecuted);
            Manager.PreviewCommandCanExecute += new EventHandler<PreviewCommandEventArgs>(this.Manager_PreviewCommandCanExecute);
            DeclarationTVASyntheseUIView.DeclarationTVASyntheseUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView>>(this.DeclarationTVASyntheseUIViewInstance_SetDefaultValues);
            DeclarationTVASyntheseUIView.MontantHTNonReglePrecProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>>(this.MontantHTNonReglePrecProperty_Changing);
            DeclarationTVASyntheseUIView.TauxProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>>(this.TauxProperty_Changing);
            DeclarationTVASyntheseUIView.TVAIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Guid>>(this.TVAIdProperty_Changed);

            // Both lookup Initialize handlers share one method name. Overload resolution picks the
            // CodeTVALookupParams version here and the TauxTVALookupParams version on the next
            // line.
            CodeTVALookupModule.LookupEvents[DeclarationTVASyntheseUIView.TVAIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CodeTVALookupParams>>(this.SaisieMontantsAnterieursDeclarationTVAModule_Initialize);
            TauxTVALookupModule.LookupEvents[DeclarationTVASyntheseUIView.TauxProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<TauxTVALookupParams>>(this.SaisieMontantsAnterieursDeclarationTVAModule_Initialize);
            // Starts false. Only a successful service save in EnregistrerMontantsAnterieurs turns
            // it true, and nothing in this module turns it back.
            this.PossedeChangements = false;
        }
        


        #endregion
        #region Méthodes

        /// <summary>
        /// The empty body means received notification messages cause no recalculation or reload in
        /// this module.
        /// </summary>
        protected override void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e)
        {            
        }
        #endregion
        #region Propriétés

        /// <summary>
        /// Niveau de contenu lors du chargement de la déclaration
        /// </summary>
        protected override NiveauContenuDeclarationTVA NiveauContenuChargement
        {
            get
            {
                return NiveauContenuDeclarationTVA.Aucun ;
            }
        }

        protected override void InitialiserRegroupements(DeclarationTVAUIView entityView)
        {
            // Existing group descriptions are cleared first so repeated calls do not stack
            // duplicate groupings. Lines are then grouped by their LibelleTypeCodeTVA property.
            entityView.ListeSynthese.GroupDescriptions.Clear();
            entityView.ListeSynthese.GroupDescriptions.Add(new PropertyGroupDescription("LibelleTypeCodeTVA"));
        }


        #endregion
        #region Evenements
        /// <summary>
        /// ExecuteCommand d'une commande
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // CheckBusinessResult receives the merged outcome of the whole save. The current item
            // is refreshed afterwards whether or not the save succeeded.
            this.CheckBusinessResult(EnregistrerMontantsAnterieurs(CurrentEntity));
            CurrentItem.Refresh();
        }

        /// <summary>
        /// Enregistrer les montants anterieurs  
        /// Chaque ligne sera cré un code tva  
        /// </summary>
        /// <param name="declarationTVAUI"></param>
        private BusinessResult EnregistrerMontantsAnterieurs(DeclarationTVAUI declarationTVAUI)
        {
            var needSave = new BusinessResult();
            BusinessResult<List<DeclarationTVACode>>  codeTVATo =null;
            // The modified and removed results start as empty BusinessResults so they exist even
            // when their conversion is skipped. The service call is reached only when all three
            // conversions ran.
            var codeTVATToCreate = new BusinessResult<List<DeclarationTVACode>>();
            var codeTVATToDelete = new BusinessResult<List<DeclarationTVACode>>();
            
            // Added lines are converted first. Each later step runs only if every earlier
            // conversion succeeded, so one failure stops the remaining conversions and the service
            // call, and its messages stay in needSave.
            codeTVATo = DeclarationTVAUITransformation.DeclarationTVASyntheseUIVersDeclarationTVACode(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, DeclarationTVAUIView.ListeSyntheseProperty.GetAddedItems(CurrentItem.ListeSynthese).ToList(), this);
            needSave.Merge(codeTVATo);
            
            if (needSave.IsSuccess)
            {
                // Despite the variable name, this holds the converted modified lines, which are
                // passed as the second list to the service.
                codeTVATToCreate = DeclarationTVAUITransformation.DeclarationTVASyntheseUIVersDeclarationTVACode(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, DeclarationTVAUIView.ListeSyntheseProperty.GetModifiedItems(CurrentItem.ListeSynthese).ToList(), this);
                needSave.Merge(codeTVATToCreate);
            }

            if (needSave.IsSuccess)
            {
                codeTVATToDelete = DeclarationTVAUITransformation.DeclarationTVASyntheseUIVersDeclarationTVACode(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, DeclarationTVAUIView.ListeSyntheseProperty.GetRemovedItems(CurrentItem.ListeSynthese).ToList(), this);
                needSave.Merge(codeTVATToDelete);
            }

            if (needSave.IsSuccess)
            {
                // The three lists go to the service in the order added, modified, removed. The
                // dossier and declaration ids come from the declaration passed in, and the country
                // comes from the installed licence.
                needSave.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDetailDeclarationTVA(declarationTVAUI.DossierId, declarationTVAUI.Id, codeTVATo.Value, codeTVATToCreate.Value, codeTVATToDelete.Value,Lanlavik.Progiciel.ServiceModel.ClientContext.Current.InstalledLicence.Country));
                // Once true, the flag stays true, so a later failed save does not clear it.
                PossedeChangements = PossedeChangements  || needSave.IsSuccess;
            }

            return needSave; 

        }

        /// <summary>
        /// Lors de l'initialisation du lookup de selection de tva,
        /// on lui passe les paramètres de wher found
        /// </summary>
        private void SaisieMontantsAnterieursDeclarationTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // The VAT code lookup is limited to the dossier of the default EntreeComptaUIContext,
            // with ActiverGestionEtalon and AutoriseCreationAutomatique both turned on.
            e.Params.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Lors de l'initialisation du lookup de selection de taux de tva,
        /// on lui passe les paramètres de wher found
        /// </summary>
        private void SaisieMontantsAnterieursDeclarationTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<TauxTVALookupParams> e)
        {
            e.Params.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
            // The sender is the synthesis line being edited, so rates are looked up for that
            // line's VAT code.
            e.Params.TVAId = (sender as DeclarationTVASyntheseUIView).TVAId;
            // Both ends of the date range are the declaration date, so the range is that single
            // day. Without a date, DateTime.MinValue is used for both ends.
            e.Params.DateDebut = CurrentItem.DateDeclaration ?? DateTime.MinValue;
            e.Params.DateFin = CurrentItem.DateDeclaration ?? DateTime.MinValue;
        }
        
        public string LibelleEntete
        {
            get
            {
                // The label is built only when CurrentItem is set, in or outside test mode.
                if (CurrentItem != null)
                {
                    // The resource text and the date are joined by one space. ToShortDateString
                    // formats the date in the current culture.
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.SaisieMontantsAnterieursDeclarationTVAForm.DateReferenceTVANonReglee") + " " + CurrentItem.DateRefTvaAvantDeclaration.ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Public so the form can read it after the dialog closes.
        /// </summary>
        public bool PossedeChangements { get; set; }

        /// <summary>
        /// Restreindre les actions en fonction du droit
        /// </summary>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            // Only the Delete command is judged, and only when there is a current item with at
            // least one synthesis line. In every other case e.CanExecute is left as it arrived.
            // Deletion then depends on the selected line's EstPossibleModifierCellule being
            // Rights.RightType.Update.
            if (e.Command.Equals(UIModuleManager.DeleteCommand) && CurrentItem != null && CurrentItem.ListeSynthese != null && CurrentItem.ListeSynthese.Count > 0)
            {
                e.CanExecute = CurrentItem.ListeSynthese.CurrentItem.EstPossibleModifierCellule == Rights.RightType.Update;
            }
        }

        /// <summary>
        /// Initialise les droits d'une nouvelle ligne de synthese
        /// </summary>
        private void DeclarationTVASyntheseUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView> e)
        {
            // New lines get Update rights, so a line the user adds can be deleted under the rule
            // in Manager_PreviewCommandCanExecute.
            e.NewEntity.EstPossibleModifierCellule = Rights.RightType.Update;

        }

        /// <summary>
        /// Action sur le changement du Montant HT non reglé
        /// </summary>
        private void MontantHTNonReglePrecProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> e)
        {
            // Runs before the new HT amount is stored. It combines the proposed amount with the
            // line's current rate and rounds to the dossier's NombreDecimalesArrondiMontant.
            // Unlike the rate handler, it does not check the change's BusinessResult.
            e.EntityView.MontantTVANonReglePrec = CalculTVARules.CalculerMontantTVA(e.ProposedValue, e.EntityView.Taux, CurrentItem.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
        }

        /// <summary>
        /// Action sur le changement du taux de TVA
        /// on doit eventuellement recalcule le montant de TVA non reglé
        /// </summary>
        private void TauxProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> e)
        {
            // Recomputes only when the rate change has not been rejected. It uses the line's
            // current HT amount with the proposed rate, rounded the same way as the HT handler.
            if (e.BusinessResult.IsSuccess)
                e.EntityView.MontantTVANonReglePrec = CalculTVARules.CalculerMontantTVA(e.EntityView.MontantHTNonReglePrec ,e.ProposedValue, CurrentItem.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
        }
        
        /// <summary>
        /// Action sur le changement de code TVA
        /// on affecte le compte et le taux a zero associe a la tva 
        /// </summary>
        private void TVAIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Guid> e)
        {
            // Fires after the change, with the new VAT code id in CurrentValue. The VAT definition
            // is loaded for the current dossier, and any failure is reported on the line view.
            var tvaResult = e.EntityView.Module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, e.CurrentValue);
            e.EntityView.CheckBusinessResult(tvaResult);

            if (tvaResult.IsSuccess)
            {
                // Applies the values that AffecterParametrageTVA derives from the loaded VAT, the
                // declaration and the line being updated, then keeps the loaded VAT object on the
                // line.
                e.EntityView.SetValues(DeclarationTVAUIRules.AffecterParametrageTVA(tvaResult.Value, CurrentEntity, e.EntityView.UpdatingEntity), false);
                e.EntityView.TVA = tvaResult.Value;
                // The VAT account depends on the declaration's exercise. When DonnerCompteTVAId
                // returns a null or empty Guid, the line's Compte is left unchanged.
                var compteId = TVARules.DonnerCompteTVAId(tvaResult.Value, CurrentItem.ExerciceId);
                if (!GuidHelper.IsNullOrEmpty(compteId))
                {
                    var cpteTvaResult = e.EntityView.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, CurrentItem.ExerciceId, compteId);
                    e.EntityView.CheckBusinessResult(cpteTvaResult);
                    // A successful load that returns no account also leaves Compte unchanged.
                    if (cpteTvaResult.IsSuccess && cpteTvaResult.Value != null)
                    {
                        e.EntityView.Compte = cpteTvaResult.Value;
                    }

                }
            }
        }

        #endregion
    }
}
