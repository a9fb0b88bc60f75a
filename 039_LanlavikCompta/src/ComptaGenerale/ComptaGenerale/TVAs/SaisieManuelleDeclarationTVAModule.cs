/*
 * Drives manual entry of a VAT declaration. It loads the whole declaration, groups its summary
 * lines by VAT code type and keeps each line's HT, TVA and TTC amounts, rate and discrepancy flag
 * consistent as the user edits them. Changing a line's VAT code pulls in that code's settings,
 * rate and account. Validation checks that autoliquidation codes and the codes that depend on them
 * appear together, with checks on their cumulated amounts. Saving sends the added, modified and
 * removed lines to the declaration service, then the declaration is reloaded and tree refresh
 * notifications are sent.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Licence;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    /// <summary>
    /// Specialises the shared declaration calculation module for manual entry: it loads all
    /// content, replaces the grouping and reacts to edits instead of to received notifications.
    /// </summary>
    public class SaisieManuelleDeclarationTVAModule : CalculDeclarationTVAModuleBase
    {
        static SaisieManuelleDeclarationTVAModule()
        {
        }
        /// <summary>
        /// Wires save, property-change, validation and lookup handlers, so every edit in the
        /// summary grid and every save of the declaration passes through this module.
        /// </summary>
        public SaisieManuelleDeclarationTVAModule()
            : base()
        {
            this.Manager.SaveExecuted+=new EventHandler<Lanlavik.Windows.Data.ExecutedEventArgs>(Manager_SaveExecuted);
            this.Manager.AfterSaveExecuted+=new EventHandler<Lanlavik.Windows.Data.ExecutedEventArgs>(Manager_AfterSaveExecuted);
            DeclarationTVASyntheseUIView.MontantTTCProperty.Changed+=new EventHandler<UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?>>(MontantTTCProperty_Changed);
            DeclarationTVASyntheseUIView.MontantTVAProperty.Changed+=new EventHandler<UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?>>(MontantTVAProperty_Changed);
            DeclarationTVASyntheseUIView.MontantHTProperty.Changed+=new EventHandler<UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?>>(MontantHTProperty_Changed);
            DeclarationTVASyntheseUIView.TauxProperty.Changed+=new EventHandler<UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?>>(TauxProperty_Changed);
            DeclarationTVASyntheseUIView.TVAIdProperty.Changed+=new EventHandler<UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Guid>>(TVAIdProperty_Changed);
            DeclarationTVAUIView.DeclarationTVAUIViewInstance.Validating+=new EventHandler<EntityInstancePropertyValidatingEventArgs<DeclarationTVAUI, DeclarationTVAUIView>>(DeclarationTVAUIViewInstance_Validating);
            // The two lookup handlers share one name and are told apart by their parameter type:
            // the code lookup gets the CodeTVALookupParams overload and the rate lookup gets the
            // TauxTVALookupParams one.
            CodeTVALookupModule.LookupEvents[DeclarationTVASyntheseUIView.TVAIdProperty].Initialize+=new EventHandler<InitializeLookupModuleEventArgs<CodeTVALookupParams>>(SaisieManuelleDeclarationTVAModule_Initialize);
            TauxTVALookupModule.LookupEvents[DeclarationTVASyntheseUIView.TauxProperty].Initialize+=new EventHandler<InitializeLookupModuleEventArgs<TauxTVALookupParams>>(SaisieManuelleDeclarationTVAModule_Initialize);
        }
        /// <summary>
        /// Received notification messages deliberately trigger no recalculation or reload on this
        /// screen.
        /// </summary>
        protected override void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e)
        {
        }
        protected override NiveauContenuDeclarationTVA NiveauContenuChargement
        {
            get
            {
                // Requests the full declaration content, since manual entry edits every summary
                // line.
                return NiveauContenuDeclarationTVA.Tout;
            }
        }
        protected override void InitialiserRegroupements(DeclarationTVAUIView entityView)
        {
            // Clearing first keeps repeated initialisation from stacking a second grouping on the
            // list.
            entityView.ListeSynthese.GroupDescriptions.Clear();
            entityView.ListeSynthese.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription("LibelleTypeCodeTVA"));
        }
        private void SaisieManuelleDeclarationTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // Code lookups are limited to the current dossier and may create codes automatically.
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.ActiverGestionEtalon=true;
            e.Params.AutoriseCreationAutomatique=true;
        }
        private void SaisieManuelleDeclarationTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<TauxTVALookupParams> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            // The sender is the summary line being edited, so the rate lookup is limited to that
            // line's VAT code. Start and end are both the declaration date, so only rates valid on
            // that day qualify. A missing date becomes DateTime's default value.
            e.Params.TVAId = ((DeclarationTVASyntheseUIView)sender).TVAId;
            e.Params.DateDebut = base.CurrentItem.DateDeclaration.GetValueOrDefault();
            e.Params.DateFin = base.CurrentItem.DateDeclaration.GetValueOrDefault();
        }
        /// <summary>
        /// Validates the declaration before save by classifying every summary line with
        /// TraiterSynthese, then running the autoliquidation presence and cumul rules on the
        /// collected codes.
        /// </summary>
        private void DeclarationTVAUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DeclarationTVAUI, DeclarationTVAUIView> e)
        {
            // The dictionary maps an autoliquidation code to the non-zero TTC lines whose code
            // requires it. The second list holds autoliquidation codes referenced only by zero-TTC
            // lines. The third holds autoliquidation codes found on their own lines with a
            // non-zero TTC.
            Dictionary<string, List<DeclarationTVASyntheseUI>> dicoAutoliquidationLiesANonVide = new Dictionary<string, List<DeclarationTVASyntheseUI>>();
            List<string> tvaAutoliquidationLiesAVide = new List<string>();
            List<string> codeTvaAutoliquidationNonVides = new List<string>();
            
            foreach (DeclarationTVASyntheseUIView ligneSyntheseATraiter in e.EntityView.ListeSynthese)
            {
                // Each line's load errors are merged into the validation result. Processing
                // continues for later lines even if one fails.
                base.CheckBusinessResult(TraiterSynthese(this, ligneSyntheseATraiter, ref dicoAutoliquidationLiesANonVide, ref tvaAutoliquidationLiesAVide, ref codeTvaAutoliquidationNonVides));
            }
            
            // Gives each non-empty autoliquidation code with no linked non-zero line an entry in
            // the dictionary. The entry is an empty list when linked zero-TTC lines exist and null
            // when nothing references the code. Example: code AL with TTC 100 and no line pointing
            // to it gets AL mapped to null. A code listed twice is added only once, because
            // ContainsKey sees the first insertion.
            foreach (string codeTVA in codeTvaAutoliquidationNonVides)
            {
                if (!dicoAutoliquidationLiesANonVide.ContainsKey(codeTVA))
                {
                    // This match ignores case, while the ContainsKey check above uses the
                    // dictionary's default comparer.
                    if(tvaAutoliquidationLiesAVide.Any((code)=> code.Equals(codeTVA, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        dicoAutoliquidationLiesANonVide.Add(codeTVA, new List<DeclarationTVASyntheseUI>());
                    }
                    else
                    {
                        dicoAutoliquidationLiesANonVide.Add(codeTVA, null);
                    }
                }
            }
            // The rules run only when the line checks succeeded and at least one autoliquidation
            // code was collected. Both receive the underlying entities, not the views.
            if(e.BusinessResult.IsSuccess && dicoAutoliquidationLiesANonVide.Count>0)
            {
                base.CheckBusinessResult(DeclarationTVAUIRules.VerifierPresenceCodeAutoliquidation(dicoAutoliquidationLiesANonVide, e.EntityView.UpdatingEntity.ListeSynthese));
                base.CheckBusinessResult(DeclarationTVAUIRules.VerifierCumulMontantCodeAutoliquidation(dicoAutoliquidationLiesANonVide, e.EntityView.UpdatingEntity.ListeSynthese));
            }
        }
        /// <summary>
        /// Classifies one summary line by its VAT code's operation type and fills the three
        /// collections passed by ref. It returns the merged load results so the caller can report
        /// them.
        /// </summary>
        private static BusinessResult TraiterSynthese(SaisieManuelleDeclarationTVAModule module, DeclarationTVASyntheseUIView ligneSyntheseATraiter, ref Dictionary<string, List<DeclarationTVASyntheseUI>> dicoAutoliquidationLiesANonVide, ref List<string> tvaAutoliquidationLiesAVide, ref List<string> codeTvaAutoliquidationNonVides)
        {
            BusinessResult methodBR = new BusinessResult();

            // If the code fails to load, or has no value or no operation type, the line is ignored
            // apart from the merged error.
            BusinessResult<TVA> brTVASynthese = module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(EntreeComptaUIContext.DefaultContext.DossierId, ligneSyntheseATraiter.TVAId);
            methodBR.Merge(brTVASynthese);

            if (brTVASynthese.IsSuccess && brTVASynthese.Value != null && brTVASynthese.Value.TypeOperationTVA != null)
            {
                if (brTVASynthese.Value.TypeOperationTVA.NecessiteCodeAutoLiquidation)
                {
                    // Loads the autoliquidation code linked to the line's code. A missing link id
                    // becomes Guid.Empty.
                    BusinessResult<TVA> brParamTVAAuto = module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(EntreeComptaUIContext.DefaultContext.DossierId, brTVASynthese.Value.TVAAutoLiquidationId.GetValueOrDefault());
                    methodBR.Merge(brParamTVAAuto);

                    if (brParamTVAAuto.IsSuccess && brParamTVAAuto.Value != null)
                    {
                        // A null TTC counts as zero. Non-zero lines are recorded under the linked
                        // code's Code, so several lines can accumulate under one code.
                        if (ligneSyntheseATraiter.MontantTTC.GetValueOrDefault() != decimal.Zero)
                        {
                            AjouterSynthese(dicoAutoliquidationLiesANonVide, brParamTVAAuto.Value.Code, ligneSyntheseATraiter.UpdatingEntity);
                        }
                        else if(!tvaAutoliquidationLiesAVide.Any((code)=> code.Equals(brParamTVAAuto.Value.Code, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            // Each code is stored once, compared without regard to case.
                            tvaAutoliquidationLiesAVide.Add(brParamTVAAuto.Value.Code);
                        }
                    }
                }
                else if (brTVASynthese.Value.TypeOperationTVA.EstTvaAutoLiquidation)
                {
                    // Only non-zero TTC lines count. The same code may be added again for another
                    // line, and the loop in the validator tolerates that.
                    if (ligneSyntheseATraiter.MontantTTC.GetValueOrDefault() != decimal.Zero)
                    {
                        codeTvaAutoliquidationNonVides.Add(brTVASynthese.Value.Code);
                    }
                }
            }
            return methodBR;
        }
        /// <summary>
        /// Appends the line to the list stored for the code, creating and storing the list on first
        /// use.
        /// </summary>
        private static void AjouterSynthese(Dictionary<string, List<DeclarationTVASyntheseUI>> dicoStockage, string codeTva, DeclarationTVASyntheseUI synthese)
        {
            List<DeclarationTVASyntheseUI> syntheseList;
            if(dicoStockage.TryGetValue(codeTva, out syntheseList))
            {
                syntheseList.Add(synthese);
            }
            else
            {
                syntheseList = new List<DeclarationTVASyntheseUI>();
                syntheseList.Add(synthese);
                dicoStockage.Add(codeTva, syntheseList);
            }            
        }
        /// <summary>
        /// Runs during the manager's save and reports any failure of the detail save through the
        /// base result check.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            base.CheckBusinessResult(EnregistrerSaisieManuelle(CurrentEntity));
        }
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Reloads the saved declaration by dossier, fiscal year and id so the screen shows the
            // persisted state. Then the tree cache is invalidated and the tree state is refreshed.
            base.ChargerDeclaration(base.CurrentItem.DossierId, base.CurrentItem.Entity.ExerciceId, base.CurrentItem.Id);
            this.InstanceFor<UINotifier<InvaliderCacheArbreEventArgs>>(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InvaliderArbreCacheNotifierDescription.InvaliderCacheArbreNotifierDescription).Notify(new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InvaliderCacheArbreEventArgs());
            this.InstanceFor<UINotifier<RafraichirEtatArbreEventArgs>>(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.RafraichirArbreEtatNotifierDescription.RafraichirEtatArbreNotifierDescription).Notify(new Lanlavik.Compta.Common.ApplicationParametree.Exploiter.RafraichirEtatArbreEventArgs());
        }
        /// <summary>
        /// Converts the summary lines added, modified and removed since loading into
        /// DeclarationTVACode lists, in that order. Each conversion runs only if the previous ones
        /// succeeded, and the service call is made only when all three did.
        /// </summary>
        private BusinessResult EnregistrerSaisieManuelle(DeclarationTVAUI declarationTVAUI)
        {
            BusinessResult methodBR = new BusinessResult();
            BusinessResult<List<DeclarationTVACode>> brAito = null;
            BusinessResult<List<DeclarationTVACode>> brToAdd = new BusinessResult<List<DeclarationTVACode>>();
            BusinessResult<List<DeclarationTVACode>> brToDelete = new BusinessResult<List<DeclarationTVACode>>();



            // brAito holds the converted added lines, brToAdd the modified lines and brToDelete
            // the removed lines. They are passed to the service in that order.
            brAito = DeclarationTVAUITransformation.DeclarationTVASyntheseUIVersDeclarationTVACode(EntreeComptaUIContext.DefaultContext.DossierId, DeclarationTVAUIView.ListeSyntheseProperty.GetAddedItems(CurrentItem.ListeSynthese).ToList(), this);
            methodBR.Merge(brAito);
            if (methodBR.IsSuccess)
            {
                brToAdd = DeclarationTVAUITransformation.DeclarationTVASyntheseUIVersDeclarationTVACode(EntreeComptaUIContext.DefaultContext.DossierId, DeclarationTVAUIView.ListeSyntheseProperty.GetModifiedItems(CurrentItem.ListeSynthese).ToList(), this);
                methodBR.Merge(brToAdd);
            }
            if (methodBR.IsSuccess)
            {
                brToDelete = DeclarationTVAUITransformation.DeclarationTVASyntheseUIVersDeclarationTVACode(EntreeComptaUIContext.DefaultContext.DossierId, DeclarationTVAUIView.ListeSyntheseProperty.GetRemovedItems(CurrentItem.ListeSynthese).ToList(), this);
                methodBR.Merge(brToDelete);
            }
            if (methodBR.IsSuccess)
            {
                // The installed licence's country is passed along with the three lists.
                methodBR.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDetailDeclarationTVA(declarationTVAUI.DossierId, declarationTVAUI.Id, brAito.Value, brToAdd.Value, brToDelete.Value,ClientContext.Current.InstalledLicence.Country));
            }
            return methodBR;
        }
        #region EvenementDeVue
        /// <summary>
        /// Rederives the other amounts from the edited TTC and writes them back to the line, then
        /// refreshes the discrepancy flag.
        /// </summary>
        private void MontantTTCProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?> e)
        {
            e.EntityView.SetValues(DeclarationTVAUIRules.CalculerMontantsSelonTTC(e.EntityView.UpdatingEntity), false);
            MettreAJourEcartSignificatif(e.EntityView);
        }

        /// <summary>
        /// Same as the TTC handler, but the amounts are derived from the edited HT.
        /// </summary>
        private void MontantHTProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?> e)
        {
            e.EntityView.SetValues(DeclarationTVAUIRules.CalculerMontantsSelonHT(e.EntityView.UpdatingEntity), false);
            MettreAJourEcartSignificatif(e.EntityView);
        }

        /// <summary>
        /// Same as the TTC handler, but the amounts are derived from the edited VAT amount.
        /// </summary>
        private void MontantTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?> e)
        {
            e.EntityView.SetValues(DeclarationTVAUIRules.CalculerMontantsSelonTVA(e.EntityView.UpdatingEntity), false);
            MettreAJourEcartSignificatif(e.EntityView);
        }

        private void TauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, decimal?> e)
        {
            // A rate change recomputes the VAT amount from HT and the new rate. A null result is
            // stored as zero.
            e.EntityView.MontantTVA = CalculTVARules.CalculerMontantTVA(e.EntityView.MontantHT, e.EntityView.Taux).GetValueOrDefault();
        }

        /// <summary>
        /// Recomputes the theoretical VAT from HT and the rate at the dossier's rounding precision.
        /// The line is flagged when the entered amount or rate differs from the computed one beyond
        /// the amount and rate thresholds in the VAT preferences.
        /// </summary>
        private void MettreAJourEcartSignificatif(DeclarationTVASyntheseUIView ligne)
        {
            // The rounding precision comes from the current dossier context, so the comparison
            // uses the same decimals as stored amounts.
            short nombreDecimales = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

            ligne.MontantTVACalcul = CalculTVARules.CalculerMontantTVA(ligne.MontantHT, ligne.Taux, nombreDecimales);
            ligne.EstEcartSignificatif = CalculDeclarationTVARules.EstEcartSignificatif(ligne.MontantTVA, DecimalExtensions.ArrondirMontant(ligne.MontantTVACalcul, nombreDecimales), ligne.Taux, DecimalExtensions.ArrondirMontant(ligne.TauxCalcul, nombreDecimales), PreferencesTVA.SeuilMt, PreferencesTVA.SeuilTx);
        }

        /// <summary>
        /// When a line's VAT code changes, loads that code, applies its settings to the line and
        /// sets the line's rate. The line's account is set from the code when the code yields one
        /// for the fiscal year.
        /// </summary>
        private void TVAIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Guid> e)
        {
            BusinessResult<TVA> brTVASynthese = e.EntityView.Module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(EntreeComptaUIContext.DefaultContext.DossierId, e.CurrentValue);
                e.EntityView.CheckBusinessResult(brTVASynthese);
                if (brTVASynthese.IsSuccess)
                {
                    e.EntityView.SetValues(DeclarationTVAUIRules.AffecterParametrageTVA(brTVASynthese.Value, base.CurrentEntity, e.EntityView.UpdatingEntity), false);
                    e.EntityView.TVA = brTVASynthese.Value;
                    // The rate depends on both the fiscal year and the declaration date, so the
                    // same code can give different rates on different declarations.
                    e.EntityView.Taux = TVARules.ObtenirTauxTVA(brTVASynthese.Value, base.CurrentItem.Entity.ExerciceId, base.CurrentItem.Entity.DateDeclaration);
                    Guid compteTVAId = TVARules.DonnerCompteTVAId(brTVASynthese.Value, base.CurrentItem.ExerciceId);
                    // When no account id is found, the line keeps its previous account.
                    if (!compteTVAId.IsNullOrEmpty())
                    {
                        BusinessResult<Compte> brCompte = e.EntityView.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(EntreeComptaUIContext.DefaultContext.DossierId, base.CurrentItem.ExerciceId, compteTVAId);
                        e.EntityView.CheckBusinessResult(brCompte);
                        if (brCompte.IsSuccess && brCompte.Value != null)
                        {
                            e.EntityView.Compte = brCompte.Value;
                        }
                    }
                }
        }

        #endregion
        #region Accesseurs
        /// <summary>
        /// Header text for the screen: empty when no declaration is current, otherwise a localised
        /// prefix followed by the declaration date in short format. A current item is expected to
        /// have a declaration date.
        /// </summary>
        public string LibelleEntete
        {
            get
            {
                if (base.CurrentItem == null)
                    return string.Empty;

                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.SaisieManuelleDeclarationTVAForm.DeclTVADu") + " " + base.CurrentItem.DateDeclaration.Value.ToShortDateString();
            }
        }
        /// <summary>
        /// Archived declarations are hidden from editing. Any other state, or no current item,
        /// allows updates.
        /// </summary>
        public RightType AutoriserModification
        {
            get
            {
                if (this.CurrentItem == null || this.CurrentItem.EtatDecl != EtatDeclarationTVA.Archivee)
                {
                    return RightType.Update;
                }
                else
                    return RightType.Hidden;
            }
        }
        #endregion
    }
}
