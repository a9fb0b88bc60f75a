#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique
{
    using System.Linq;
    using System.Windows;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
    
    
    public class SaisieRepartitionAnalytiqueUIView : Lanlavik.Windows.Data.EntityViewBase<SaisieRepartitionAnalytiqueUI>
    {
        
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique _prefsAnalytiques;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, bool> GererDecoupeProperty;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, string> LibelleQuantite1Property;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, string> LibelleQuantite2Property;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, Lanlavik.Rights.RightType> RightTypeQuantite1Property;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, Lanlavik.Rights.RightType> RightTypeQuantite2Property;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, Lanlavik.Rights.RightType> RightTypeMontantProperty;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, string> FormatMontantProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView> SaisieRepartitionAnalytiqueUIViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView> LignesProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, TotalAffectationAnalytique, TotalAffectationAnalytiqueView> TotalARepartirProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, TotalAffectationAnalytique, TotalAffectationAnalytiqueView> TotalRepartiProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Nullable<System.Guid>> CompteIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Guid> AnaAxeIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Guid> ExerciceIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Guid> DossierIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Nullable<int>> PrecisionDeviseProperty;
        
        static SaisieRepartitionAnalytiqueUIView()
        {
            GererDecoupeProperty = 
                new Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, bool>("GererDecoupe");
            LibelleQuantite1Property = 
                new Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, string>("LibelleQuantite1");
            LibelleQuantite2Property = 
                new Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, string>("LibelleQuantite2");
            RightTypeQuantite1Property = 
                new Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, Lanlavik.Rights.RightType>("RightTypeQuantite1");
            RightTypeQuantite2Property = 
                new Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, Lanlavik.Rights.RightType>("RightTypeQuantite2");
            RightTypeMontantProperty = 
                new Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, Lanlavik.Rights.RightType>("RightTypeMontant");
            FormatMontantProperty = 
                new Lanlavik.Windows.Data.Internal.ViewBase<SaisieRepartitionAnalytiqueUI>.ViewValueProperty<SaisieRepartitionAnalytiqueUIView, string>("FormatMontant");
            SaisieRepartitionAnalytiqueUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView>();
            LignesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView>("Lignes");
            TotalARepartirProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, TotalAffectationAnalytique, TotalAffectationAnalytiqueView>("TotalARepartir");
            TotalRepartiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, TotalAffectationAnalytique, TotalAffectationAnalytiqueView>("TotalReparti");
            CompteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Nullable<System.Guid>>("CompteId");
            AnaAxeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Guid>("AnaAxeId");
            ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Guid>("ExerciceId");
            DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Guid>("DossierId");
            PrecisionDeviseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Nullable<int>>("PrecisionDevise");
        }
        
        private int NbDecimalesPourcentage = System.DecimalExtensions.NBDECIMALESDEFAUTPOURCENTAGE;
        
        private int NbDecimalesQuantite = System.DecimalExtensions.NBDECIMALESDEFAUTQUANTITE;
        
        public SaisieRepartitionAnalytiqueUIView()
        {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes.QuantiteLookupModule.LookupEvents[(Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptor)LigneAffectationAnalytiqueView.QteAnalytiqueIdProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes.QuantiteLookupParams>>(this.SaisieRepartitionAnalytiqueUIView_Initialize);
            LigneAffectationAnalytiqueView.LigneAffectationAnalytiqueViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView>>(this.LigneAffectationAnalytiqueViewInstance_Validating);
            ((Lanlavik.Windows.Data.PropertyDescription.ListPropertyDescriptor<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Lanlavik.Windows.Data.ListView<LigneAffectationAnalytiqueView>>)(LignesProperty)).DeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<LigneAffectationAnalytiqueView>>(this.LignesProperty_DeleteItems);
            LigneAffectationAnalytiqueView.LigneAffectationAnalytiqueViewInstance.Delete += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyBaseEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView>>(this.LigneAffectationAnalytiqueViewInstance_Delete);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Nullable<System.Guid>>)(CompteIdProperty)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Nullable<System.Guid>>>(this.CompteIdProperty_Changed);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<decimal>>)(LigneAffectationAnalytiqueView.PourcentageProperty)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<decimal>>>(this.PourcentageProperty_Changed);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>>)(MtQtAnalytiqueView.MontantProperty)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>>>(this.MontantProperty_Changed);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>>)(MtQtAnalytiqueView.Quantite1Property)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>>>(this.Quantite1Property_Changed);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>>)(MtQtAnalytiqueView.Quantite2Property)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>>>(this.Quantite2Property_Changed);
            SaisieRepartitionAnalytiqueUIViewInstance.Initialized += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView>>(this.SaisieRepartitionAnalytiqueUIViewInstance_Initialized);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView, string>)(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView.CodeFusionProperty)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView, string>>(this.CodeFusionProperty_Changed);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView, string>)(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView.CodeFusionProperty)).Changing += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView, string>>(this.CodeFusionProperty_Changing);
            ((Lanlavik.Windows.Data.PropertyDescription.ListPropertyDescriptor<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Lanlavik.Windows.Data.ListView<LigneAffectationAnalytiqueView>>)(LignesProperty)).AddItem += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<LigneAffectationAnalytiqueView>>(this.LignesProperty_AddItem);
            SaisieRepartitionAnalytiqueUIViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView>>(this.SaisieRepartitionAnalytiqueUIViewInstance_Validating);
            ((Lanlavik.Windows.Data.PropertyDescription.ListPropertyDescriptor<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Lanlavik.Windows.Data.ListView<LigneAffectationAnalytiqueView>>)(LignesProperty)).DeleteRequestMessage += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<LigneAffectationAnalytiqueView>>(this.LignesProperty_DeleteRequestMessage);
            LigneAffectationAnalytiqueView.LigneAffectationAnalytiqueViewInstance.SetDefaultValues += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView>>(this.SaisieRepartitionAnalytiqueUIViewInstance_SetDefaultValues);
        }
        
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                if (_prefsAnalytiques == null)
                {
                    var resultat = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.AnalytiquePrefDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences.AnalytiquePrefDataProvider.Description).ChargerSynthese(DossierId);
                    if (CheckBusinessResult(resultat))
                    {
                        _prefsAnalytiques = resultat.Value;
                    }
                }
                return _prefsAnalytiques;
            }
        }
        
        public void SaisieRepartitionAnalytiqueUIView_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes.QuantiteLookupParams> e)
        {
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = ExerciceId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.FiltreQuantiteCumulable = true;
        }
        
        /// <summary>
        /// Indique s'il faut gérer les découpes avec des répartitions incomplètes
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                return this.GetValue<bool>(SaisieRepartitionAnalytiqueUIView.GererDecoupeProperty);
            }
            set
            {
                this.SetValue<bool>(SaisieRepartitionAnalytiqueUIView.GererDecoupeProperty, value);
            }
        }
        
        /// <summary>
        /// Libellé de la Quantite 1 selon le compte sélectionné dans les lignes d'écriture
        /// </summary>
        public string LibelleQuantite1
        {
            get
            {
                return this.GetValue<string>(SaisieRepartitionAnalytiqueUIView.LibelleQuantite1Property);
            }
            set
            {
                this.SetValue<string>(SaisieRepartitionAnalytiqueUIView.LibelleQuantite1Property, value);
            }
        }
        
        /// <summary>
        /// Libellé de la Quantite 2 selon le compte sélectionné dans les lignes d'écriture
        /// </summary>
        public string LibelleQuantite2
        {
            get
            {
                return this.GetValue<string>(SaisieRepartitionAnalytiqueUIView.LibelleQuantite2Property);
            }
            set
            {
                this.SetValue<string>(SaisieRepartitionAnalytiqueUIView.LibelleQuantite2Property, value);
            }
        }
        
        /// <summary>
        /// Indique le droit sur la Quantite 1
        /// </summary>
        public Lanlavik.Rights.RightType RightTypeQuantite1
        {
            get
            {
                return this.GetValue<Lanlavik.Rights.RightType>(SaisieRepartitionAnalytiqueUIView.RightTypeQuantite1Property);
            }
            set
            {
                this.SetValue<Lanlavik.Rights.RightType>(SaisieRepartitionAnalytiqueUIView.RightTypeQuantite1Property, value);
            }
        }
        
        /// <summary>
        /// Indique le droit sur la Quantite 2
        /// </summary>
        public Lanlavik.Rights.RightType RightTypeQuantite2
        {
            get
            {
                return this.GetValue<Lanlavik.Rights.RightType>(SaisieRepartitionAnalytiqueUIView.RightTypeQuantite2Property);
            }
            set
            {
                this.SetValue<Lanlavik.Rights.RightType>(SaisieRepartitionAnalytiqueUIView.RightTypeQuantite2Property, value);
            }
        }
        
        /// <summary>
        /// Indique le droit sur le montant
        /// </summary>
        public Lanlavik.Rights.RightType RightTypeMontant
        {
            get
            {
                return this.GetValue<Lanlavik.Rights.RightType>(SaisieRepartitionAnalytiqueUIView.RightTypeMontantProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Rights.RightType>(SaisieRepartitionAnalytiqueUIView.RightTypeMontantProperty, value);
            }
        }
        
        /// <summary>
        /// Indique le format du montant
        /// </summary>
        public string FormatMontant
        {
            get
            {
                return this.GetValue<string>(SaisieRepartitionAnalytiqueUIView.FormatMontantProperty);
            }
            set
            {
                this.SetValue<string>(SaisieRepartitionAnalytiqueUIView.FormatMontantProperty, value);
            }
        }
        
        /// <summary>
        /// Détermine si l'affectation analytique peut supérieur à 100%
        /// </summary>
        public bool AffectSupCentPourCent
        {
            get
            {
                if (PreferencesAnalytiques != null)
                {
                    if (PreferencesAnalytiques.AffectSupCentPourCent != null)
                    {
                        return PreferencesAnalytiques.AffectSupCentPourCent.Value;
                    }
                }
                return false;
            }
        }
        
        private void CompteIdProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView, System.Nullable<System.Guid>> e)
        {
            InitialiserQuantites(e.CurrentValue);
        }
        
        private void InitialiserQuantites(System.Nullable<System.Guid> compteId)
        {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta donneeExtraComptaQuantite1 = null;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDonneeExtraCompta donneeExtraComptaQuantite2 = null;
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(compteId))
            {
                var compteResult = CompteProvider.ChargerCompteParId(DossierId, ExerciceId, compteId.Value);
                if (CheckBusinessResult(compteResult))
                {
                    donneeExtraComptaQuantite1 = compteResult.Value.ListeDonneeExtraCompta.FirstOrDefault(data => data.TypeAutreDonneeCpt == ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite1);
                    donneeExtraComptaQuantite2 = compteResult.Value.ListeDonneeExtraCompta.FirstOrDefault(data => data.TypeAutreDonneeCpt == ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite2);
                }
            }
            RightTypeQuantite1 = SaisieRepartitionAnalytiqueRules.DeterminerVisibiliteQuantite(donneeExtraComptaQuantite1, TotalARepartir.Quantite1);
            RightTypeQuantite2 = SaisieRepartitionAnalytiqueRules.DeterminerVisibiliteQuantite(donneeExtraComptaQuantite2, TotalARepartir.Quantite2);
            LibelleQuantite1 = SaisieRepartitionAnalytiqueRules.DeterminerLibelleQuantite(RightTypeQuantite1, donneeExtraComptaQuantite1);
            if (RightTypeQuantite1 == Lanlavik.Rights.RightType.None && string.IsNullOrEmpty(LibelleQuantite1))
            {
                LibelleQuantite1 = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytiqueForm.Quantite1");
            }
            LibelleQuantite2 = SaisieRepartitionAnalytiqueRules.DeterminerLibelleQuantite(RightTypeQuantite2, donneeExtraComptaQuantite2);
            if (RightTypeQuantite2 == Lanlavik.Rights.RightType.None && string.IsNullOrEmpty(LibelleQuantite2))
            {
                LibelleQuantite2 = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytiqueForm.Quantite2");
            }
        }
        
        private void PourcentageProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, System.Nullable<decimal>> e)
        {
            var ligneCourante = SaisieRepartitionAnalytiqueRules.MettreAJourValeursSelonValeurModifiee(
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.TotalAffectationColonne.Pourcentage,
                        e.EntityView.UpdatingEntity,
                        TotalARepartir.UpdatingEntity,
                        this.UpdatingEntity.PrecisionDevise,
                        NbDecimalesQuantite,
                        NbDecimalesPourcentage
                    );
            e.EntityView.SetValues(ligneCourante as LigneAffectationAnalytique, true);
        }
        
        private void MontantProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>> e)
        {
            var ligneCourante = SaisieRepartitionAnalytiqueRules.MettreAJourValeursSelonValeurModifiee(
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.TotalAffectationColonne.Montant,
                        Lignes.CurrentItem.UpdatingEntity,
                        TotalARepartir.UpdatingEntity,
                        this.UpdatingEntity.PrecisionDevise,
                        NbDecimalesQuantite,
                        NbDecimalesPourcentage
                    );
            Lignes.CurrentItem.SetValues(ligneCourante as LigneAffectationAnalytique, true);
        }
        
        private void Quantite1Property_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>> e)
        {
            var ligneCourante = SaisieRepartitionAnalytiqueRules.MettreAJourValeursSelonValeurModifiee(
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.TotalAffectationColonne.Quantite1,
                        Lignes.CurrentItem.UpdatingEntity,
                        TotalARepartir.UpdatingEntity,
                        this.UpdatingEntity.PrecisionDevise,
                        NbDecimalesQuantite,
                        NbDecimalesPourcentage
                    );
            Lignes.CurrentItem.SetValues(ligneCourante as LigneAffectationAnalytique, true);
        }
        
        private void Quantite2Property_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MtQtAnalytique, MtQtAnalytiqueView, System.Nullable<decimal>> e)
        {
            var ligneCourante = SaisieRepartitionAnalytiqueRules.MettreAJourValeursSelonValeurModifiee(
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.TotalAffectationColonne.Quantite2,
                        Lignes.CurrentItem.UpdatingEntity,
                        TotalARepartir.UpdatingEntity,
                        this.UpdatingEntity.PrecisionDevise,
                        NbDecimalesQuantite,
                        NbDecimalesPourcentage
                    );
            Lignes.CurrentItem.SetValues(ligneCourante as LigneAffectationAnalytique, true);
        }
        
        /// <summary>
        /// Vérifier qu'une activité affectable correspond au masque saisi
        /// </summary>
        private void CodeFusionProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView, string> e)
        {
            if (!e.ProposedValue.IsNullOrEmpty() && Analytiques.Parametrages.CodeActiviteRules.EstCodeMasque(e.ProposedValue))
            {
                var resultat = RepartitionAnalytiqueRules.ExisteActiviteAffectablePourMasque(e.ProposedValue, ActiviteProvider.ChargerListeActivite(null, DossierId, ExerciceId).Value);
                if (!resultat.IsSuccess)
                {
                    if (Lanlavik.Windows.DialogBox.ShowMessage(BusinessErrorResCompta.Analytique.Repartition.CorrespondanceActiviteEtMasqueDebut, MessageBoxButton.YesNo, MessageBoxResult.Yes) == MessageBoxResult.No)
                    {
                        
                        e.BusinessResult.Merge(resultat);
                    }
                }
            }
        }
        
        /// <summary>
        /// Met à jour le libellé de l'activité selon le code choisit/saisit
        ///             et calcule un prorata s'il n'ya pas de masque
        /// </summary>
        private void CodeFusionProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView, string> e)
        {
            Lignes.CurrentItem.LibelleActivite = RecupereLibelleActivite(Lignes.CurrentItem.RadicalCodeActivite);
            if (e.OldValue.IsNullOrEmpty() || Analytiques.Parametrages.CodeActiviteRules.EstCodeMasque(e.CurrentValue))
            {
                var resultatListeQuantites = new Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Analytiques.Parametrages.Quantite>>();
                
                //Récupérer la quantité de la ligne précédente pour l'appliquer à la ligne courante
                if ((Lignes.Count > 1 && Lignes.CurrentPosition > 0) && Lignes.ElementAt(Lignes.CurrentPosition - 1) != null
                    && Lignes.ElementAt(Lignes.CurrentPosition - 1).QteAnalytiqueId != null)
                {
                    Lignes.CurrentItem.QteAnalytiqueId = Lignes.ElementAt(Lignes.CurrentPosition - 1).QteAnalytiqueId.Value;
                }
                else
                {
                    //On calcule le proratat si on n'a pas pu récupérer l'ancienne quantité
                    resultatListeQuantites = QuantiteProvider.ChargerListeQuantite(null, DossierId, ExerciceId);
                    if (CheckBusinessResult(resultatListeQuantites))
                    {
                        Lignes.CurrentItem.QteAnalytiqueId = RepartitionAnalytiqueRules.DefinirQuantitePourProrata(resultatListeQuantites.Value, e.EntityView);
                    }
                }
                
                if (resultatListeQuantites.IsSuccess && !string.IsNullOrEmpty(e.CurrentValue))
                {
                    if (e.OldValue.IsNullOrEmpty() || !Analytiques.Parametrages.CodeActiviteRules.EstCodeMasque(e.CurrentValue))
                    {
                        SaisieRepartitionAnalytiqueRules.CalculerValeurLigneCourante(Lignes.CurrentItem.UpdatingEntity, UpdatingEntity.Lignes, UpdatingEntity.TotalARepartir, UpdatingEntity.PrecisionDevise, NbDecimalesQuantite, NbDecimalesPourcentage);
                        Lignes.CurrentItem.SetValues(Lignes.CurrentItem.UpdatingEntity, true);
                    }
                }
            }
        }
        
        private void SaisieRepartitionAnalytiqueUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView> e)
        {
            e.NewEntity.RadicalCodeActivite = new Analytiques.Parametrages.CodeActivite();
            e.NewEntity.DonneeAffectation = new MtQtAnalytique();
            e.NewEntity.AxeAnalytiqueId = this.AnaAxeId;
            var ordreMax = Lignes.Max((l) => l.Ordre).GetValueOrDefault();
            ordreMax++;
            e.NewEntity.Ordre = ordreMax;
        }
        
        /// <summary>
        /// Definir le prorata pour la nouvelle ligne dans la liste
        /// </summary>
        private void LignesProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<LigneAffectationAnalytiqueView> e)
        {
            e.NewItem.SetValueWithoutEdit(LigneAffectationAnalytiqueView.QteAnalytiqueIdProperty, SaisieRepartitionAnalytiqueRules.DeterminerProrata(this.Entity.Lignes, e.Index));
            e.NewItem.FormatMontant = FormatMontant;
        }
        
        private void SaisieRepartitionAnalytiqueUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView> e)
        {
            int pourcentageInitial = 100;
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            //Mettre le pourcentage à 100 si il n'y a pas de pourcentage
            if (!TotalARepartir.Pourcentage.HasValue)
            {
                TotalARepartir.SetValueWithoutEdit(TotalAffectationAnalytiqueView.PourcentageProperty, pourcentageInitial);
            }
            //Initialiser le total pour la colonne montant
            InitialiserMontant();
            //Initialiser le libellé des quantités
            InitialiserQuantites(e.EntityView.CompteId);
            
            if (!PrecisionDevise.HasValue)
            {
                this.PrecisionDevise = (int)Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
            }
            FormatMontant = Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, this.PrecisionDevise.Value);
            foreach (var ligne in e.EntityView.Lignes)
            {
                ligne.LibelleActivite = RecupereLibelleActivite(ligne.RadicalCodeActivite);
                if (!PrecisionDevise.HasValue)
                {
                    this.PrecisionDevise = (int)Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
                }
                ligne.FormatMontant = Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, this.PrecisionDevise.Value);
            }
            MettreAJourMontantRestantARepartir();
        }
        
        private void MettreAJourMontantRestantARepartir()
        {
            RepartitionAnalytiqueRules.CalculerValeurRestantARepartir(this.UpdatingEntity.TotalReparti, this.UpdatingEntity.Lignes, this.UpdatingEntity.TotalARepartir, this.UpdatingEntity.PrecisionDevise, NbDecimalesQuantite, NbDecimalesPourcentage);
            this.SetValueWithoutEdit(TotalRepartiProperty, this.UpdatingEntity.TotalReparti);
            
        }
        
        public Analytiques.Parametrages.ActiviteDataProvider ActiviteProvider
        {
            get
            {
                return Module.InstanceFor<Analytiques.Parametrages.ActiviteDataProvider>(Analytiques.Parametrages.ActiviteDataProvider.Description);
            }
        }
        
        public ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider CompteProvider
        {
            get
            {
                return Module.InstanceFor<ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description);
            }
        }
        
        public Analytiques.Parametrages.QuantiteDataProvider QuantiteProvider
        {
            get
            {
                return Module.InstanceFor<Analytiques.Parametrages.QuantiteDataProvider>(Analytiques.Parametrages.QuantiteDataProvider.Description);
            }
        }
        
        /// <summary>
        /// Vérifier la répartition incomplète d'une ligne
        /// </summary>
        private void SaisieRepartitionAnalytiqueUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView> e)
        {
            var resultat = new Lanlavik.Data.BusinessResult();
            var lignesInvalides = SaisieRepartitionAnalytiqueRules.ObtenirLigneSansRepartition(this.UpdatingEntity.Lignes);
            MessageBoxResult resultQuestionUtilisateur = MessageBoxResult.None;
            
            if (RepartitionAnalytiqueRules.ExisteProrata(this.UpdatingEntity.Lignes) && !RepartitionAnalytiqueRules.VerifierSimilariteDesProratas(this.UpdatingEntity.Lignes) && lignesInvalides.ToList().Count > 0)
            {
                var result = RepartitionAnalytiqueRules.VerifierProratasLignesSansRepartition(lignesInvalides);
                resultat.Merge(result);
            }
            if (resultat.IsSuccess)
            {
                
                if (RepartitionAnalytiqueRules.EstPourcentSuperieurCent(this.UpdatingEntity.Lignes))
                {
                    var resultatPourcenatge = RepartitionAnalytiqueRules.VerifierSupCentPourCent(this.UpdatingEntity.Lignes, AffectSupCentPourCent);
                    resultat.Merge(resultatPourcenatge);
                    if (resultat.IsSuccess)
                    {
                        bool testRepartitionPourcentageValide = RepartitionAnalytiqueRules.EstPourcentDifferentCentValide(this.UpdatingEntity.Lignes, AffectSupCentPourCent);
                        if (!testRepartitionPourcentageValide)
                        {
                            resultQuestionUtilisateur = Lanlavik.Windows.DialogBox.ShowMessage(Lanlavik.Compta.Common.BusinessErrorResCompta.Analytique.Repartition.RepartitionSup100PourCentEtProrata, MessageBoxButton.YesNo);
                        }
                        if (resultQuestionUtilisateur == MessageBoxResult.Yes || testRepartitionPourcentageValide)
                        {
                            resultQuestionUtilisateur = Lanlavik.Windows.DialogBox.ShowMessage(Lanlavik.Compta.Common.BusinessErrorResCompta.Analytique.Repartition.SommePourcentagesAffectation, MessageBoxButton.YesNo, MessageBoxResult.Yes);
                        }
                    }
                }
                else if (RepartitionAnalytiqueRules.EstPourcentEgalCent(this.UpdatingEntity.Lignes))
                {
                    if (lignesInvalides.ToList().Count > 0)
                    {
                        resultQuestionUtilisateur = Lanlavik.Windows.DialogBox.ShowMessage(Lanlavik.Compta.Common.BusinessErrorResCompta.Analytique.Repartition.Repartition100PourcentEtProrata, MessageBoxButton.YesNo, MessageBoxResult.Yes);
                    }
                }
                else if (!this.UpdatingEntity.Lignes.IsNullOrEmpty() && RepartitionAnalytiqueRules.EstRepartitionValideAvecPourcentInferieurCent(this.UpdatingEntity.Lignes))
                {
                    resultQuestionUtilisateur = Lanlavik.Windows.DialogBox.ShowMessage(Lanlavik.Compta.Common.BusinessErrorResCompta.Analytique.Repartition.SommePourcentagesAffectation, MessageBoxButton.YesNo, MessageBoxResult.Yes);
                }
            }
            this.CheckBusinessResult(resultat);
            
            if (resultQuestionUtilisateur == MessageBoxResult.No)
            {
                throw new Lanlavik.Data.ValidationViewException();
            }
        }
        
        /// <summary>
        /// Indiquer si la ligne est répartie au prorata et mettre à jour le montant restant à répartir
        /// </summary>
        private void LigneAffectationAnalytiqueViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView> e)
        {
            e.EntityView.EstRepartitionProrata = !Lanlavik.GuidHelper.IsNullOrEmpty(e.EntityView.QteAnalytiqueId);
            MettreAJourMontantRestantARepartir();
        }
        
        /// <summary>
        /// Réaffecter le numero d'ordre de chaque ligne en fonction des suppression
        /// </summary>
        private void LignesProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<LigneAffectationAnalytiqueView> e)
        {
            if (e.ListView.CurrentItem != null)
            {
                long index = e.DeleteItems[0].Ordre.Value - 1;
                foreach (LigneAffectationAnalytiqueView ligne in e.ListView)
                {
                    if (ligne.Ordre > index)
                    {
                        ligne.BeginEdit();
                        ligne.Ordre = ligne.Ordre - 1;
                        ligne.EndEdit();
                    }
                }
            }
        }
        
        private void LigneAffectationAnalytiqueViewInstance_Delete(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyBaseEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView> e)
        {
            MettreAJourMontantRestantARepartir();
        }
        
        /// <summary>
        /// Modifier le message de confirmation lors de la suppression d'une ligne
        /// </summary>
        private void LignesProperty_DeleteRequestMessage(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<LigneAffectationAnalytiqueView> e)
        {
            e.Message = null;
        }
        
        /// <summary>
        /// Déterminer la visibilité et le format du montant
        /// </summary>
        private void InitialiserMontant()
        {
            RightTypeMontant = SaisieRepartitionAnalytiqueRules.DeterminerVisibiliteMontant(TotalARepartir.Montant);
            FormaterMontant();
        }
        
        private void FormaterMontant()
        {
            if (PrecisionDevise.HasValue)
            {
                FormatMontant = Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, PrecisionDevise.Value);
                foreach (LigneAffectationAnalytiqueView ligne in Lignes)
                {
                    ligne.FormatMontant = Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, PrecisionDevise.Value);
                }
                MtQtAnalytiqueView.MontantProperty.FixedDecimal = true;
                MtQtAnalytiqueView.MontantProperty.IncrementStep = EcritureUIRules.AjusterPasIncrementation(PrecisionDevise.Value);
            }
        }
        
        /// <summary>
        /// Récupère le libellé de l'activité correspondante au code
        /// </summary>
        /// <param name="codeActivite">Code de l'activité à rechercher</param>
        private string RecupereLibelleActivite(Analytiques.Parametrages.ICodeActivite codeActivite)
        {
            string libelle = null;
            if (!string.IsNullOrEmpty(codeActivite.Code) && !Analytiques.Parametrages.CodeActiviteRules.EstCodeMasque(codeActivite))
            {
                var resultat = ActiviteProvider.ChargerActiviteParCode(DossierId, ExerciceId, codeActivite);
                if (CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    libelle = resultat.Value.Libelle;
                }
            }
            return libelle;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<LigneAffectationAnalytiqueView> Lignes
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<LigneAffectationAnalytiqueView>>(SaisieRepartitionAnalytiqueUIView.LignesProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TotalAffectationAnalytiqueView TotalARepartir
        {
            get
            {
                return this.GetValue<TotalAffectationAnalytiqueView>(SaisieRepartitionAnalytiqueUIView.TotalARepartirProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TotalAffectationAnalytiqueView TotalReparti
        {
            get
            {
                return this.GetValue<TotalAffectationAnalytiqueView>(SaisieRepartitionAnalytiqueUIView.TotalRepartiProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteId
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(SaisieRepartitionAnalytiqueUIView.CompteIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(SaisieRepartitionAnalytiqueUIView.CompteIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid AnaAxeId
        {
            get
            {
                return this.GetValue<System.Guid>(SaisieRepartitionAnalytiqueUIView.AnaAxeIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(SaisieRepartitionAnalytiqueUIView.AnaAxeIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue<System.Guid>(SaisieRepartitionAnalytiqueUIView.ExerciceIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(SaisieRepartitionAnalytiqueUIView.ExerciceIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(SaisieRepartitionAnalytiqueUIView.DossierIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(SaisieRepartitionAnalytiqueUIView.DossierIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> PrecisionDevise
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(SaisieRepartitionAnalytiqueUIView.PrecisionDeviseProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(SaisieRepartitionAnalytiqueUIView.PrecisionDeviseProperty, value);
            }
        }
    }
}
#pragma warning restore 1591
