namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Windows.Media;

    public class DeclarationTVATiersMvtDetailUIView : EntityViewBase<DeclarationTVATiersMvtDetailUI>
    {
        public static readonly ViewValueProperty<DeclarationTVATiersMvtDetailUIView, bool> EstLigneRepartieProperty;
        public static readonly ViewValueProperty<DeclarationTVATiersMvtDetailUIView, bool> EstLettragePosterieurDeclTvaProperty;
        private bool RecalculMontantsEnCours;

        static DeclarationTVATiersMvtDetailUIView()
        {
            DeclarationTVATiersMvtDetailUIViewInstance = new EntityInstanceProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView>();
            CodeJournalProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, string>("CodeJournal");
            CodeLettrageProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, string>("CodeLettrage");
            CompteIdProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid>("CompteId");
            DateFactureProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, DateTime?>("DateFacture");
            DatePieceProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, DateTime?>("DatePiece");
            DateValeurLettrageProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, DateTime?>("DateValeurLettrage");
            DeclTVAIdProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid>("DeclTVAId");
            DeclTVATiersDetailIdProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid>("DeclTVATiersDetailId");
            DeclTVATiersMvtIdProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid>("DeclTVATiersMvtId");
            DossierIdProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid>("DossierId");
            LibelleMouvementProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, string>("LibelleMouvement");
            ModeTraitementEncaisProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, ModeTraitementEncais?>("ModeTraitementEncais");
            MontantAutreCreditProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantAutreCredit");
            MontantAutreDebitProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantAutreDebit");
            MontantHTCreditProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantHTCredit");
            MontantHTDebitProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantHTDebit");
            MontantTTCCreditProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantTTCCredit");
            MontantTTCDebitProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantTTCDebit");
            MontantTVACreditProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantTVACredit");
            MontantTVADebitProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("MontantTVADebit");
            MouvementIdProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid?>("MouvementId");
            NumeroPieceProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, string>("NumeroPiece");
            TauxTVAProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>("TauxTVA");
            TVAIdProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid?>("TVAId");
            EstIgnoreProperty = new EntityValueProperty<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, bool?>("EstIgnore");
            EstLigneRepartieProperty = new ViewValueProperty<DeclarationTVATiersMvtDetailUIView, bool>("EstLigneRepartie");
            EstLettragePosterieurDeclTvaProperty = new ViewValueProperty<DeclarationTVATiersMvtDetailUIView, bool>("EstLettragePosterieurDeclTva");
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>)MontantAutreCreditProperty).Changed += MontantAutreCreditProperty_Changed;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>)MontantAutreDebitProperty).Changed += MontantAutreDebitProperty_Changed;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>)MontantHTCreditProperty).Changed += MontantHTCreditProperty_Changed;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>)MontantHTDebitProperty).Changed += MontantHTDebitProperty_Changed;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>)MontantTVACreditProperty).Changed += MontantTVACreditProperty_Changed;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>)MontantTVADebitProperty).Changed += MontantTVADebitProperty_Changed;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?>)TauxTVAProperty).Changed += TauxTVAProperty_Changed;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid?>)TVAIdProperty).Changing += TVAIdProperty_Changing;
            ((UpdatablePropertyDescriptor<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid?>)TVAIdProperty).Changed += TVAIdProperty_Changed;

            ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantAutreCreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantAutreDebitProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantHTCreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantHTDebitProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantTVACreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantTVADebitProperty);
            Numerique.ParametrerPropertyTauxPositif(TauxTVAProperty, 2);
        }

        private TVADataProvider TVADataProvider
        {
            get
            {
                return Module.InstanceFor(TVADataProvider.Description);
            }
        }

        public bool EstLigneRepartie
        {
            get { return GetValue(EstLigneRepartieProperty); }
            set { SetValue(EstLigneRepartieProperty, value); }
        }
        public bool EstLettragePosterieurDeclTva
        {
            get { return GetValue(EstLettragePosterieurDeclTvaProperty); }
            set { SetValue(EstLettragePosterieurDeclTvaProperty, value); }
        }

        [DependOn("DateValeurLettrage")]
        public string TextDateLettrage
        {
            get
            {
                if (!DateValeurLettrage.HasValue)
                {
                    return null;
                }
                return DateValeurLettrage.ToShortDateString();
            }
        }

        [DependOn("ModeTraitementEncais"), DependOn("EstLettragePosterieurDeclTva")]
        public SolidColorBrush CouleurCodeLettrage
        {
            get
            {
                if (EstLettragePosterieurDeclTva && ModeTraitementEncais.HasValue)
                {
                    return Brushes.Green;
                }
                return CouleurModeTraitementEncaisNonDefini;
            }
        }

        [DependOn("ModeTraitementEncais")]
        public SolidColorBrush CouleurModeTraitementEncaisNonDefini
        {
            get
            {
                if (!ModeTraitementEncais.HasValue)
                {
                    return Brushes.Red;
                }
                return Brushes.Black;
            }
        }

        [DependOn("ModeTraitementEncais")]
        public string ModeCalculTVA
        {
            get
            {
                if (!ModeTraitementEncais.HasValue)
                {
                    return null;
                }
                return ModeTraitementEncais.GetResourceString();
            }
        }

        [DependOn("ModeTraitementEncais"), DependOn("EstLigneRepartie")]
        public RightType CodeTVARightType
        {
            get
            {
                if (!ModeTraitementEncais.HasValue)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesUniquement)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurEncaissements)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesEtEncaissements)
                {
                    return RightType.Update;
                }
                ModeTraitementEncais modeTraitementEncaisValeur = ModeTraitementEncais.Value;
                return RightType.ReadOnly;
            }
        }

        [DependOn("ModeTraitementEncais"), DependOn("EstLigneRepartie"), DependOn("TVAId")]
        public RightType TauxTVARightType
        {
            get
            {
                if (!TVAId.HasValue)
                {
                    return RightType.ReadOnly;
                }
                if (!ModeTraitementEncais.HasValue)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesUniquement)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurEncaissements)
                {
                    if (EstLigneRepartie)
                    {
                        return RightType.ReadOnly;
                    }
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesEtEncaissements)
                {
                    return RightType.Update;
                }
                ModeTraitementEncais modeTraitementEncaisValeur = ModeTraitementEncais.Value;
                return RightType.ReadOnly;
            }
        }

        [DependOn("TVAId")]
        public RightType EstIgnoreRightType
        {
            get
            {
                if (TVAId.HasValue)
                {
                    BusinessResult<TVA> busRes = Module.InstanceFor(TVADataProvider.Description).ChargerTVA(DossierId, TVAId.Value);
                    if (CheckBusinessResult(busRes))
                    {
                        if (busRes.Value.FaitGenerateurTVA.HasValue && busRes.Value.FaitGenerateurTVA.Value == FaitGenerateurTVA.Encaissement)
                        {
                            return RightType.Update;
                        }
                        return RightType.ReadOnly;
                    }
                    return RightType.ReadOnly;
                }
                else
                {
                    if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurDebits)
                    {
                        if (!MouvementId.HasValue)
                        {
                            return RightType.ReadOnly;
                        }
                    }
                    return RightType.Update;
                }
            }
        }

        [DependOn("ModeTraitementEncais"), DependOn("EstLigneRepartie"), DependOn("TVAId")]
        public RightType MontantRightType
        {
            get
            {
                if (!TVAId.HasValue)
                {
                    return RightType.ReadOnly;
                }
                if (!ModeTraitementEncais.HasValue)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesUniquement)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurEncaissements)
                {
                    if (EstLigneRepartie)
                    {
                        return RightType.ReadOnly;
                    }
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesEtEncaissements)
                {
                    return RightType.Update;
                }
                ModeTraitementEncais modeTraitementEncaisValeur = ModeTraitementEncais.Value;
                return RightType.ReadOnly;
            }
        }

        [DependOn("ModeTraitementEncais"), DependOn("EstLigneRepartie")]
        public RightType MontantAutreRightType
        {
            get
            {
                if (!ModeTraitementEncais.HasValue)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesUniquement)
                {
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurEncaissements)
                {
                    if (EstLigneRepartie)
                    {
                        return RightType.ReadOnly;
                    }
                    return RightType.Update;
                }
                if (ModeTraitementEncais == Enumerations.ModeTraitementEncais.TvaSurFacturesEtEncaissements)
                {
                    return RightType.Update;
                }
                ModeTraitementEncais modeTraitementEncaisValeur = ModeTraitementEncais.Value;
                return RightType.ReadOnly;
            }
        }

        private static void TVAIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid?> e)
        {
            if (e.EntityView.EstLigneRepartie)
            {
                e.BusinessResult.AddError(BusinessErrorKindsCompta.TVA.TvaNonRegleeLigneDejaRepartie, TVAErrorsCodes.TvaNonRegleeLigneDejaRepartie);
            }
        }

        private static void TVAIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, Guid?> e)
        {
            e.EntityView.ActualiserMode();
            decimal? tauxTvaAvantActualisation = e.EntityView.TauxTVA;
            e.EntityView.ActualiserTauxTvaDepuisCodeTva();
            if (tauxTvaAvantActualisation == e.EntityView.TauxTVA)
            {
                e.EntityView.RecalculMontantsSuiteChangementTauxOuCode();
            }

            e.EntityView.ActualiserEstIgnore();
        }

        private void ActualiserEstIgnore()
        {
            bool estIgnore = false;
            if (TVAId.HasValue)
            {
                BusinessResult<TVA> busRes = Module.InstanceFor(TVADataProvider.Description).ChargerTVA(DossierId, TVAId.Value);
                if (CheckBusinessResult(busRes))
                {
                    if (!busRes.Value.FaitGenerateurTVA.HasValue || busRes.Value.FaitGenerateurTVA.Value != FaitGenerateurTVA.Encaissement)
                    {
                        estIgnore = true;
                    }
                }
            }
            EstIgnore = estIgnore;
        }

        private static void TauxTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?> e)
        {
            e.EntityView.ActualiserMode();
            e.EntityView.RecalculMontantsSuiteChangementTauxOuCode();
        }

        private static void MontantAutreDebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?> e)
        {
            e.EntityView.ActualiserMode();

            if (e.CurrentValue != null && e.EntityView.MontantAutreCredit != null)
            {
                e.EntityView.MontantAutreCredit = null;
            }

            e.EntityView.RecalculerMtHTMtTVA();
        }

        private static void MontantAutreCreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?> e)
        {
            e.EntityView.ActualiserMode();

            if (e.CurrentValue != null && e.EntityView.MontantAutreDebit != null)
            {
                e.EntityView.MontantAutreDebit = null;
            }

            e.EntityView.RecalculerMtHTMtTVA();
        }

        private static void MontantTVADebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?> e)
        {
            e.EntityView.ActualiserMode();

            if (e.CurrentValue != null && e.EntityView.MontantTVACredit != null)
            {
                e.EntityView.MontantTVACredit = null;
            }
        }

        private static void MontantTVACreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?> e)
        {
            e.EntityView.ActualiserMode();

            if (e.CurrentValue != null && e.EntityView.MontantTVADebit != null)
            {
                e.EntityView.MontantTVADebit = null;
            }
        }

        private static void MontantHTDebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?> e)
        {
            e.EntityView.ActualiserMode();

            if (e.CurrentValue != null && e.EntityView.MontantHTCredit != null)
            {
                e.EntityView.MontantHTCredit = null;
            }
        }

        private static void MontantHTCreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView, decimal?> e)
        {
            e.EntityView.ActualiserMode();

            if (e.CurrentValue != null && e.EntityView.MontantHTDebit != null)
            {
                e.EntityView.MontantHTDebit = null;
            }
        }

        private void RecalculMontantsSuiteChangementTauxOuCode()
        {
            RecalculMontantsEnCours = true;
            try
            {
                if (MontantAutreCredit.HasValue)
                {
                    MontantAutreCredit = null;
                }
                if (MontantAutreDebit.HasValue)
                {
                    MontantAutreDebit = null;
                }
            }
            finally
            {
                RecalculMontantsEnCours = false;
            }
            RecalculerMtHTMtTVA();
        }

        private void RecalculerMtHTMtTVA()
        {
            if (!RecalculMontantsEnCours)
            {
                CalculTVARules.CalculerMontantsHtTva(
                    tauxTva: TauxTVA,
                    mtTtcDebit: MontantTTCDebit,
                    mtTtcCredit: MontantTTCCredit,
                    mtAutreDebit: MontantAutreDebit,
                    mtAutreCredit: MontantAutreCredit,
                    nombreDecimalesArrondiMontant: Module.InstanceFor(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                    mtHtDebit:out decimal? montantHtDebit,
                    mtHtCredit:out decimal? montantHtCredit,
                    mtTvaDebit:out decimal? montantTvaDebit,
                    mtTvaCredit:out decimal? montantTvaCredit);
                MontantHTDebit = montantHtDebit;
                MontantHTCredit = montantHtCredit;
                MontantTVADebit = montantTvaDebit;
                MontantTVACredit = montantTvaCredit;
            }
        }

        public void ActualiserEstLettragePosterieurDeclTva(DateTime dateDeclTva)
        {
            EstLettragePosterieurDeclTva = DateValeurLettrage.HasValue && DateHelper.IsGreaterThan(DateValeurLettrage.Value, dateDeclTva.Date);
        }

        private void ActualiserMode()
        {
            if (TVAId.HasValue || MontantAutreCredit.HasValue || MontantAutreDebit.HasValue)
            {
                ModeTraitementEncais = Enumerations.ModeTraitementEncais.TvaSurEncaissements;
            }
            else
            {
                ModeTraitementEncais = null;
            }
        }


        private void ActualiserTauxTvaDepuisCodeTva()
        {
            if (TVAId.HasValue)
            {
                BusinessResult<decimal?> busTauxDecimales = this.TVADataProvider.DonneTauxUniquePourCodeTVAADate(DossierId, TVAId.Value, DateFacture ?? DatePiece.Value);
                if (CheckBusinessResult(busTauxDecimales))
                {
                    TauxTVA = busTauxDecimales.Value;
                }
                else
                {
                    TauxTVA = null;
                }
            }
            else
            {
                TauxTVA = null;
            }
        }

        #region InstanceProperty
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView> DeclarationTVATiersMvtDetailUIViewInstance;

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, string> CodeJournalProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeJournal
        {
            get
            {
                return GetValue(CodeJournalProperty);
            }
            set
            {
                SetValue(CodeJournalProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, string> CodeLettrageProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrage
        {
            get
            {
                return GetValue(CodeLettrageProperty);
            }
            set
            {
                SetValue(CodeLettrageProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Guid> CompteIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId
        {
            get
            {
                return GetValue(CompteIdProperty);
            }
            set
            {
                SetValue(CompteIdProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<System.DateTime>> DateFactureProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFacture
        {
            get
            {
                return GetValue(DateFactureProperty);
            }
            set
            {
                SetValue(DateFactureProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<System.DateTime>> DatePieceProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DatePiece
        {
            get
            {
                return GetValue(DatePieceProperty);
            }
            set
            {
                SetValue(DatePieceProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<System.DateTime>> DateValeurLettrageProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateValeurLettrage
        {
            get
            {
                return GetValue(DateValeurLettrageProperty);
            }
            set
            {
                SetValue(DateValeurLettrageProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Guid> DeclTVAIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVAId
        {
            get
            {
                return GetValue(DeclTVAIdProperty);
            }
            set
            {
                SetValue(DeclTVAIdProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Guid> DeclTVATiersDetailIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVATiersDetailId
        {
            get
            {
                return GetValue(DeclTVATiersDetailIdProperty);
            }
            set
            {
                SetValue(DeclTVATiersDetailIdProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Guid> DeclTVATiersMvtIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVATiersMvtId
        {
            get
            {
                return GetValue(DeclTVATiersMvtIdProperty);
            }
            set
            {
                SetValue(DeclTVATiersMvtIdProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Guid> DossierIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, string> LibelleMouvementProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleMouvement
        {
            get
            {
                return GetValue(LibelleMouvementProperty);
            }
            set
            {
                SetValue(LibelleMouvementProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais>> ModeTraitementEncaisProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais> ModeTraitementEncais
        {
            get
            {
                return GetValue(ModeTraitementEncaisProperty);
            }
            set
            {
                SetValue(ModeTraitementEncaisProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantAutreCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantAutreCredit
        {
            get
            {
                return GetValue(MontantAutreCreditProperty);
            }
            set
            {
                SetValue(MontantAutreCreditProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantAutreDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantAutreDebit
        {
            get
            {
                return GetValue(MontantAutreDebitProperty);
            }
            set
            {
                SetValue(MontantAutreDebitProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantHTCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTCredit
        {
            get
            {
                return GetValue(MontantHTCreditProperty);
            }
            set
            {
                SetValue(MontantHTCreditProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantHTDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTDebit
        {
            get
            {
                return GetValue(MontantHTDebitProperty);
            }
            set
            {
                SetValue(MontantHTDebitProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantTTCCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCCredit
        {
            get
            {
                return GetValue(MontantTTCCreditProperty);
            }
            set
            {
                SetValue(MontantTTCCreditProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantTTCDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTTCDebit
        {
            get
            {
                return GetValue(MontantTTCDebitProperty);
            }
            set
            {
                SetValue(MontantTTCDebitProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantTVACreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVACredit
        {
            get
            {
                return GetValue(MontantTVACreditProperty);
            }
            set
            {
                SetValue(MontantTVACreditProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> MontantTVADebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVADebit
        {
            get
            {
                return GetValue(MontantTVADebitProperty);
            }
            set
            {
                SetValue(MontantTVADebitProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<System.Guid>> MouvementIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> MouvementId
        {
            get
            {
                return GetValue(MouvementIdProperty);
            }
            set
            {
                SetValue(MouvementIdProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, string> NumeroPieceProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroPiece
        {
            get
            {
                return GetValue(NumeroPieceProperty);
            }
            set
            {
                SetValue(NumeroPieceProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<decimal>> TauxTVAProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxTVA
        {
            get
            {
                return GetValue(TauxTVAProperty);
            }
            set
            {
                SetValue(TauxTVAProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<System.Guid>> TVAIdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> TVAId
        {
            get
            {
                return GetValue(TVAIdProperty);
            }
            set
            {
                SetValue(TVAIdProperty, value);
            }
        }

        #endregion
        #region InputPropertyDescriptor
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvtDetailUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee.DeclarationTVATiersMvtDetailUIView, System.Nullable<bool>> EstIgnoreProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIgnore
        {
            get
            {
                return GetValue(EstIgnoreProperty);
            }
            set
            {
                SetValue(EstIgnoreProperty, value);
            }
        }

        #endregion
    }
}
