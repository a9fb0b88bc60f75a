/*
 * Holds the part of the contract entry view that covers VAT, the original amount, the realisation
 * date, the contract number and label, and several lookups. Changing handlers validate the
 * proposed value through ContratRules and merge any violations into the event's business result,
 * while Changed handlers push the accepted value into dependent fields, the schedule and the VAT
 * amount. EntiteTVA caches the VAT entity loaded for TVAId: its setter refreshes the VAT amount,
 * but ChargerEntiteTVA writes the field directly and refreshes nothing. MontantOrigine and
 * MontantOrigineOngletFinancement mirror each other, because each Changed handler writes the other
 * property and each Changing handler clears the other's violations. The right-type properties come
 * from the dossier's GereTVA flag through ContratRules.SaisirTVA, or from CalculerTVA,
 * ContratModifiable, TypeBien or DateRealisation.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.ComponentModel;
    public partial class ContratSaisieVisuelView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel>, Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged.IGedInterop
    {
        /// <summary>
        /// A change to the non-recoverable flag only asks the entry module to refresh the
        /// schedule's VAT; nothing on this view is recomputed here.
        /// </summary>
        static void TVANonRecuperableProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, bool> e)
        {
            e.EntityView.ModuleSaisie.RafraichirTVAEcheancier();
        }

        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA EntiteTVA
        {
            get
            {
                return _entiteTVA;
            }
            set
            {
                // The comparison is by reference, so assigning the same instance skips the
                // refresh, while an equal but distinct instance still triggers
                // RafraichirMontantTVA.
                if (object.ReferenceEquals(_entiteTVA, value) == false)
                {
                    _entiteTVA = value;
                    RafraichirMontantTVA();
                }
            }
        }

        /// <summary>
        /// Reloads the cached VAT entity for the current dossier and TVAId. It assigns the field
        /// rather than the property, so the VAT amount is not refreshed here and callers must do
        /// that themselves when needed.
        /// </summary>
        private void ChargerEntiteTVA()
        {
            if (null != this.TVAId)
            {
                var resultat = this.ModuleSaisie.TVADataProvider.ChargerTVA(this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().DossierCourant.Id, this.TVAId.Value);
                // On a failed business result the cache is cleared, so LibelleCodeTVA then returns
                // an empty string.
                if (((Lanlavik.Windows.Data.Internal.IViewBase)base.Module).CheckBusinessResult(resultat))
                {
                    _entiteTVA = resultat.Value;
                }
                else
                {
                    _entiteTVA = null;
                }
            }
            else
            {
                _entiteTVA = null;
            }
        }

        public Lanlavik.Rights.RightType CodeTVARightType
        {
            get
            {
                // Same rule and input as MontantTVARightType, so the VAT code and the VAT amount
                // share one right for a given dossier setting.
                return ContratRules.SaisirTVA(this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().GereTVA);
            }
        }

        [Lanlavik.Data.DependOn(@"CalculerTVA")]
        public bool CodeTVAEnabled
        {
            get
            {
                // Only Update enables the code; both ReadOnly and Hidden disable it.
                return this.CalculerTVA == Lanlavik.Rights.RightType.Update;
            }
        }

        static void TVAIdProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<System.Guid>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView vue = e.EntityView;
            // The entity is reloaded first so that the schedule recalculation and the amount
            // refresh below both work from the new VAT code.
            vue.ChargerEntiteTVA();
            // The schedule is recalculated only when there is at least one schedule line; a null
            // or empty list skips it.
            if (null != vue.Echeances && vue.Echeances.Count > 0)
            {
                vue.ModuleSaisie.RecalculerEcheancier(true);
            }

            // An amount that is already present is kept by this handler; only an empty VAT amount
            // is recomputed from the new code.
            if (!vue.MontantTVA.HasValue)
            {
                vue.RafraichirMontantTVA();
            }
        }

        static void ContratSaisieVisuelView_LookupTVA_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.CodeTVALookupParams> e)
        {
            // The sender is expected to be this view; its module supplies the current dossier and
            // the default exercise for the lookup filter.
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = sender as Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView;
            e.Params.DossierId = source.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().DossierCourant.Id;
            e.Params.ExerciceId = source.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().IdentifiantExerciceParDefaut;
            // The lookup refuses codes that do not exist, allows automatic creation and turns on
            // the etalon handling.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Declared as depending on TVAId, although it reads EntiteTVA; that works because the
        /// TVAId Changed handler reloads the entity.
        /// </summary>
        [Lanlavik.Data.DependOn(@"TVAId")]
        public string LibelleCodeTVA
        {
            get
            {
                if (null != EntiteTVA)
                {
                    // The resource is a format string whose placeholder receives the VAT label,
                    // formatted with the current culture.
                    string libele = Lanlavik.ApplicationResources.Instance.GetString(@"ComptaGenerale.Contrat.SaisieContratControl.FormatLibelleTVA");
                    return System.String.Format(System.Globalization.CultureInfo.CurrentCulture, libele, EntiteTVA.Libelle);
                }

                return string.Empty;
            }
        }

        [Lanlavik.Data.DependOn(@"CalculerTVA")]
        public Lanlavik.Rights.RightType MontantTTCRightType
        {
            get
            {
                // The TTC amount is never editable: it is ReadOnly when CalculerTVA is Update or
                // ReadOnly, and Hidden only when CalculerTVA is Hidden.
                return this.CalculerTVA != Lanlavik.Rights.RightType.Hidden ? Lanlavik.Rights.RightType.ReadOnly : Lanlavik.Rights.RightType.Hidden;
            }
        }

        [Lanlavik.Data.DependOn(@"MontantOrigine")]
        [Lanlavik.Data.DependOn(@"MontantTVA")]
        [Lanlavik.Data.DependOn(@"TVANonRecuperable")]
        public System.Nullable<decimal> MontantTTC
        {
            get
            {
                // Visibility is decided from the dossier's GereTVA rule directly, not from
                // CalculerTVA; TVANonRecuperable is a declared dependency but is not passed to the
                // calculation.
                if (Lanlavik.Rights.RightType.Hidden != ContratRules.SaisirTVA(this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().GereTVA))
                {
                    return ContratRules.CalculerMontantTTC(MontantOrigine, MontantTVA);
                }

                // Returns null when VAT entry is hidden for the dossier, whatever the amounts are.
                return default(Nullable<decimal>);
            }
        }

        public Lanlavik.Rights.RightType MontantTVARightType
        {
            get
            {
                return ContratRules.SaisirTVA(this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().GereTVA);
            }
        }

        static void MontantTVAProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<decimal>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = e.EntityView;
            // A null proposed amount is accepted without validation; the other Changing handlers
            // in this view follow the same pattern.
            if (e.ProposedValue.HasValue)
            {
                // The result starts as null and is only created by the rule through the ref
                // parameter when there is something to report, so MergeViolations may receive
                // null.
                Lanlavik.Data.BusinessResult result = null;
                ContratRules.VerifierMontantTVA(e.ProposedValue, ref result);
                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, result, source, MontantTVAProperty);
            }
        }

        public Lanlavik.Rights.RightType DateRealisationRightType
        {
            get
            {
                return Lanlavik.Windows.Data.ViewHelper.BoolToRightType(this.ContratModifiable, Lanlavik.Rights.RightType.Update, Lanlavik.Rights.RightType.ReadOnly);
            }
        }

        static void DateRealisationProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<System.DateTime>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = e.EntityView;
            if (e.ProposedValue.HasValue)
            {
                Lanlavik.Data.BusinessResult result = null;
                // The proposed date is checked against the end of the dossier's last exercise, the
                // end of the visa exercise and the simulation flag.
                ContratRules.VerifierDateRealisationChanging(e.ProposedValue, source.ModuleSaisie.DateFinDernierExerciceDossier, source.ModuleSaisie.DateFinExerciceVisaModule, source.Simulation, ref result);
                EcheanceContratVisuelView premiereEcheance = null;
                if (null != source.Echeances)
                {
                    // The first schedule line is the one with the earliest period start, not the
                    // first one in list order.
                    premiereEcheance = source.Echeances.OrderBy(ech => ech.DateDebutPeriode).FirstOrDefault();
                }

                Lanlavik.Data.BusinessResult resultPremiereEcheance = null;
                if (null != premiereEcheance)
                {
                    // Both bounds of that first period are checked against the proposed
                    // realisation date into a separate result, so their messages can be prefixed
                    // apart from the contract's own violations.
                    EcheanceContratRules.VerifierDateDebutPeriode(premiereEcheance.DateDebutPeriode, e.ProposedValue, ref resultPremiereEcheance);
                    EcheanceContratRules.VerifierDateFinPeriode(premiereEcheance.DateFinPeriode, e.ProposedValue, ref resultPremiereEcheance);
                    if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(resultPremiereEcheance))
                    {
                        // The main result may still be null when the contract rule found nothing,
                        // so it is created here before the prefixed schedule violations are merged
                        // into it.
                        if (null == result)
                        {
                            result = new Lanlavik.Data.BusinessResult();
                        }

                        result.Merge(resultPremiereEcheance.Format(Lanlavik.ApplicationResources.Instance.GetString(@"ComptaGenerale.Contrat.ContratsErrors.PremiereEcheanceIncoherentePrefixe")));
                    }
                }

                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, result, source, DateRealisationProperty);
            }
        }

        static void DateRealisationProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<System.DateTime>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView vue = e.EntityView;
            // The creation exercise is refreshed even when the date is cleared; the steps below
            // run only when a date is present.
            vue.RafraichirExerciceCreationSuivantDateRealisation();

            if (e.CurrentValue.HasValue)
            {
                // The first invoice date always follows the realisation date, but the first rent
                // period start is only moved forward: a start five days before the realisation
                // date becomes that date, while a start after it is kept.
                vue.DatePremiereFacture = e.CurrentValue;
                // The comparison ignores the time of day.
                if (vue.DateDebutPremierePeriodeLoyer.HasValue && Lanlavik.DateHelper.IsLessThan(vue.DateDebutPremierePeriodeLoyer, e.CurrentValue, Lanlavik.DateComparisonType.DateOnly))
                {
                    vue.DateDebutPremierePeriodeLoyer = e.CurrentValue;
                }

                // The acquisition, amortisation start, first registration and registration dates
                // are each derived from the new realisation date.
                vue.ValoriserDateAcquisition(e.CurrentValue);
                vue.ValoriserDateDebutAmortissement(e.CurrentValue);
                vue.ValoriserDatePremiereMiseCirculationVP(e.CurrentValue);
                vue.ValoriserDateImmatriculation(e.CurrentValue);
                Lanlavik.Data.BusinessResult result = null;
                // The amortisation ceiling depends on these dates, so it is refreshed last, and
                // any result it returns is raised through the entry module.
                vue.RafraichirPlafondAmortissementRetenu(ref result);
                if (null != result)
                {
                    vue.ModuleSaisie.ThrowBusinessResult(result);
                }
            }
        }

        static void NumeroProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, string> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView vue = e.EntityView;
            // A null or empty number is not checked, neither for format nor for uniqueness.
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                Lanlavik.Data.BusinessResult resultFormat = null;
                ContratRules.VerifierNumeroContrat(e.ProposedValue, ref resultFormat);
                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, resultFormat, vue, NumeroProperty);
                // A badly formatted number stops here, so the uniqueness service is only called
                // for numbers that pass the format rule.
                if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(resultFormat))
                {
                    return;
                }

                Lanlavik.Data.BusinessResult businessResult = null;
                // The service returns the id of the contract that already holds this number in the
                // dossier taken from the default UI context, or no value when the number is
                // unused.
                Guid? idForNumero = Lanlavik.ServiceModel.ServiceProviderHelper<IContratService>.Instance.VerifierUniciteNumeroContrat(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, e.ProposedValue, out businessResult);

                // When the service reports violations they are merged and the returned id is
                // ignored.
                if (null != businessResult && businessResult.HasViolations())
                {
                    e.BusinessResult.Merge(businessResult);
                }
                else
                {
                    if (idForNumero.HasValue)
                    {
                        // A match on this contract's own id is accepted, so re-entering the
                        // contract's current number raises no duplicate error.
                        if (idForNumero.Value.Equals(vue.Id) == false)
                        {
                            // Le numéro recherché est associé à un autre contrat. la règle vérifiant la contrainte d'unicité du numéro de construction a trouvé cette correspondance et renvoit l'id du contrat associé.
                            (e.BusinessResult.EntitiesRef[vue.Entity].PropertiesRef[NumeroProperty.Name].Violations).Add(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Contrats.NumeroContratDejaExistant, Lanlavik.Data.BusinessViolationLevel.Error, ContratsErrorsCodes.NumeroContratDejaExistant, e.ProposedValue);
                        }
                    }
                }
            }
        }

        static void LibelleProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, string> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = e.EntityView;
            // As with the number, a null or empty label skips validation.
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                Lanlavik.Data.BusinessResult result = null;
                ContratRules.VerifierLibelle(e.ProposedValue, ref result);
                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, result, source, LibelleProperty);
            }
        }

        /// <summary>
        /// Plain wrapper over its registered property; its Changing and Changed handlers below keep
        /// it in step with MontantOrigine.
        /// </summary>
        public System.Nullable<decimal> MontantOrigineOngletFinancement
        {
            get
            {
                return this.GetValue(MontantOrigineOngletFinancementProperty);
            }

            set
            {
                this.SetValue(MontantOrigineOngletFinancementProperty, value);
            }
        }

        [Lanlavik.Data.DependOn(@"CalculerTVA")]
        public string LibelleMontantOrigine
        {
            get
            {
                // When VAT is hidden the original amount is labelled with the TTC resource, since
                // no separate VAT amount is shown.
                return this.CalculerTVA == Lanlavik.Rights.RightType.Hidden ? Lanlavik.ApplicationResources.Instance.GetString(SaisieContratControlCodes.MontantOrigineTTC) : Lanlavik.ApplicationResources.Instance.GetString(SaisieContratControlCodes.MontantOrigine);
            }
        }

        static void MontantOrigineProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<decimal>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = e.EntityView;
            // Les violations ne proviennent pas de cette valeur
            MontantOrigineOngletFinancementProperty.ClearViolations(source);
            // Violations from this check are attached to MontantOrigine, while the mirror
            // property's violations were cleared just above.
            if (e.ProposedValue.HasValue)
            {
                Lanlavik.Data.BusinessResult resultFormat = null;
                ContratRules.VerifierMontantOrigine(e.ProposedValue, ref resultFormat);
                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, resultFormat, source, MontantOrigineProperty);
            }
        }

        static void MontantOrigineProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<decimal>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView vue = e.EntityView;
            // The amortisation amount is copied only when there is a value; clearing the original
            // amount leaves it unchanged.
            if (e.CurrentValue.HasValue)
            {
                vue.MontantAmortissement = e.CurrentValue;
            }

            // The VAT amount is refreshed from the new original amount, then the financing tab
            // copy receives the value, including null.
            vue.RafraichirMontantTVA();
            vue.MontantOrigineOngletFinancement = e.CurrentValue;
        }

        static void MontantOrigineOngletFinancementProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<decimal>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = e.EntityView;

            // Les violations ne proviennent pas de cette valeur
            MontantOrigineProperty.ClearViolations(source);

            // The same original-amount rule applies here, but violations are attached to the
            // financing tab property so they appear on that tab's field.
            if (e.ProposedValue.HasValue)
            {
                Lanlavik.Data.BusinessResult resultFormat = null;
                ContratRules.VerifierMontantOrigine(e.ProposedValue, ref resultFormat);
                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, resultFormat, source, MontantOrigineOngletFinancementProperty);
            }
        }

        static void MontantOrigineOngletFinancementProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<decimal>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView vue = e.EntityView;
            // BeginEdit is called before MontantOrigine is written, and that write runs
            // MontantOrigine's own handlers: validation, amortisation amount, VAT refresh and the
            // copy back to this property.
            vue.BeginEdit();
            vue.MontantOrigine = e.CurrentValue;
        }

        [Lanlavik.Data.DependOn(@"TypeBien")]
        public Lanlavik.Rights.RightType PlafonnementDeductabiliteLoyersRightType
        {
            get
            {
                // The deductibility ceiling is editable only when ContratRules allows it for the
                // current asset type, otherwise it is read-only.
                return Lanlavik.Windows.Data.ViewHelper.BoolToRightType(ContratRules.PossibleSaisirPlafonnementDeductabiliteLoyers(TypeBien), Lanlavik.Rights.RightType.Update, Lanlavik.Rights.RightType.ReadOnly);
            }
        }

        static void LookupEventsTypeContratProperty_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.Lookups.TypeContratNullableLookupParams> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView vue = sender as Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView;
            // Here a sender that is not this view is tolerated and leaves the lookup parameters
            // untouched.
            if (null != vue)
            {
                // Il faut vérifier sur le compte dans le contrat : la propriété ModuleSaisie.CompteContratCourant n'est pas à jour.
                CompteContrat compte = vue.ModuleSaisie.ObtenirCompteContrat(vue.CompteContratId);
                if (null != compte)
                {
                    // The lookup is filtered by the contract account's number; when no account is
                    // found the filter is cleared to null.
                    e.Params.NumeroCompteContrat = compte.CaracteristiqueCompteContrat.Compte;
                }
                else
                {
                    e.Params.NumeroCompteContrat = null;
                }
            }
        }

        static void NumeroOrdreProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<int>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = e.EntityView;
            // A null order number is accepted without validation.
            if (e.ProposedValue.HasValue)
            {
                Lanlavik.Data.BusinessResult result = null;
                ContratRules.VerifierNumeroOrdre(e.ProposedValue, ref result);
                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, result, source, NumeroOrdreProperty);
            }
        }

        static void TypeContratProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView, System.Nullable<EnumTypeContrat>> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView source = e.EntityView;
            // A null contract type is accepted without validation.
            if (e.ProposedValue.HasValue)
            {
                Lanlavik.Data.BusinessResult result = null;
                ContratRules.VerifierTypeContrat(e.ProposedValue, ref result);
                Lanlavik.Windows.Data.ViewHelper.MergeViolations(e.BusinessResult, result, source, TypeContratProperty);
            }
        }

        [Lanlavik.Data.DependOn(@"DateRealisation")]
        public Lanlavik.Rights.RightType CompteFournisseurRightType
        {
            get
            {
                // The supplier account stays read-only until a realisation date has been entered.
                if (false == this.DateRealisation.HasValue)
                {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }

                return Lanlavik.Rights.RightType.Update;
            }
        }

        static void ContratSaisieVisuelView_CompteFournisseurId_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams> e)
        {
            Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView contratView = sender as Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.ContratSaisieVisuelView;
            // Accounts are filtered on the first open exercise after the contract's creation
            // exercise, not on the creation exercise itself.
            var businessResult = contratView.ModuleSaisie.ExerciceDataProvider.ObtenirPremierExerciceOuvertApresExercice(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, contratView.ExerciceCreation.Id);

            // When the call fails or finds no such exercise, the handler returns without setting
            // any account filter.
            if (contratView.CheckBusinessResult(businessResult) == false || null == businessResult.Value)
            {
                return;
            }

            e.Params.Filtres.FiltreCompte.DossierId = contratView.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>().DossierCourant.Id;
            e.Params.Filtres.FiltreCompte.ExerciceId = businessResult.Value.Id;
            // A new list replaces any existing interval list, so the lookup offers only accounts
            // from the supplier interval.
            e.Params.Filtres.ListeIntervalleComptes = new List<short>();
            e.Params.Filtres.ListeIntervalleComptes.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleRules.CodeInterv_15_ComptesFournisseurs);
        }
    }
}
