using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Vue des informations fiscales d'une entreprise.
    /// </summary>
    public class FiscaliteEntrepriseUIView : EntityViewBase<FiscaliteEntrepriseUI>
    {
        #region +++ MEMBRES +++

        #region o Propriétés

        /// <summary>
        /// Retourne/modifie le visibility pour l'intégration fiscale
        /// </summary>
        public static readonly ViewValueProperty<FiscaliteEntrepriseUIView, Visibility> ActivationIntegrationFiscaleVisibilityProperty = new ViewValueProperty<FiscaliteEntrepriseUIView, Visibility>("ActivationIntegrationFiscaleVisibility", Visibility.Hidden);

        /// <summary>
        /// Instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView> FiscaliteEntrepriseUIViewInstance = new EntityInstanceProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView>();

        /// <summary>
        /// Catégorie de revenus
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, string> CategorieRevenuProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, string>("CategorieRevenu");

        /// <summary>
        /// Régime fiscal
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, short?> RegimeFiscalProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, short?>("RegimeFiscal");

        /// <summary>
        /// Option du régime fiscal
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, TypeChoixOption?> OptionRegimeFiscalIdProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, TypeChoixOption?>("OptionRegimeFiscalId");

        /// <summary>
        /// Date de passage au réel
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, DateTime?> DatePassageReelProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, DateTime?>("DatePassageReel");

        /// <summary>
        /// Soumis à l'IS
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> EstSoumisISProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?>("EstSoumisIS");

        /// <summary>
        /// Stock au cours du jour
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> EstStockCdjProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?>("EstStockCdj");

        /// <summary>
        /// Stock calculé sur marge
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> EstStockCalculeSurMargeProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?>("EstStockCalculeSurMarge");

        /// <summary>
        /// Taux de décote
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, decimal?> TauxDecoteProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, decimal?>("TauxDecote");

        /// <summary>
        /// Ecrêtement de la variation de prix
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> EstEcretementVariationPrixProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?>("EstEcretementVariationPrix");

        /// <summary>
        /// Intégration fiscale active
        /// </summary>
        public static readonly EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> EstIntegrationFiscaleActiveProperty = new EntityValueProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?>("EstIntegrationFiscaleActive");

        /// <summary>
        /// Intégration fiscale
        /// </summary>
        public static readonly EntityReferenceProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, IntegrationFiscale, IntegrationFiscaleView> IntegrationFiscaleProperty = new EntityReferenceProperty<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, IntegrationFiscale, IntegrationFiscaleView>("IntegrationFiscale");

        #endregion

        #endregion

        #region +++ PROPRIETES +++
        /// <summary>
        /// Visibilité du module des options de stock (CDJ et stock calculé sur marge) selon le régime fiscal
        /// </summary>
        [DependOn("CategorieRevenu")]
        [DependOn("RegimeFiscal")]
        public Visibility StocksVisibility
        {
            // The stock options appear only for the BA category combined with regime 6 or 7. Every
            // other combination collapses them, and so frees their layout space.
            get
            {
                // Test si la constante est BA
                if ((CategorieRevenu == FicheEntrepriseRules.CategorieRevenusBA) &&
                    ((RegimeFiscal == 6) || (RegimeFiscal == 7)))
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visibilité du module décote selon le régime fiscal
        /// </summary>
        [DependOn("RegimeFiscal")]
        public Visibility DecoteVisibility
        {
            get
            {
                // Hidden rather than Collapsed, so the decote block keeps its place in the layout
                // when the regime is not 7.
                if (RegimeFiscal != 7)
                    return Visibility.Hidden;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Retourne la valeur du RightType du libellé de la décote
        /// </summary>
        [DependOn("EstStockCdj")]
        [DependOn("EstStockCalculeSurMarge")]
        public RightType TauxDecoteRightType
        {
            get
            {
                // Null is treated as false. The rate is required only while margin-based stock is
                // on. EstStockCdj is listed as a dependency because turning it on clears the
                // margin option.
                if ((EstStockCalculeSurMarge != null) && (((bool)EstStockCalculeSurMarge) == true))
                    return RightType.Update;
                else
                    return RightType.ReadOnly;

            }
        }

        /// <summary>
        /// Visibilité du module d'écrétement de la variation de prix selon le régime fiscal
        /// </summary>
        [DependOn("RegimeFiscal")]
        public Visibility EcretementVisibility
        {
            get
            {
                // Same rule as the decote block: visible only for regime 7, and it keeps its
                // layout space when hidden.
                if (RegimeFiscal != 7)
                    return Visibility.Hidden;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Retourne le libellé d'une catégorie de revenus à partir de son code 
        /// </summary>
        /// <returns>Le libellé de la catégorie de revenus</returns>
        [DependOn("CategorieRevenu")]
        public string LibelleCategorieRevenu
        {
            get
            {
                // With a null or empty code the label is null and no lookup is made. Otherwise
                // every read of the property queries the provider again.
                if (string.IsNullOrEmpty(CategorieRevenu) == false)
                {
                    // Créer un entity pour accueillir la autocatégorie de revenus
                    Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu categorie = new Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu() { Id = CategorieRevenu };
                    BusinessResult result;
                    // Chercher la catégorie de revenus en base  
                    categorie = ((IObjectProvider)Module).InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCaterogieRevenu(categorie, out result);
                    // A lookup that reports violations, or that returns no category, gives a null
                    // label instead of raising an error.
                    if ((result.HasViolations() == false) && (categorie != null))
                    {
                        return categorie.Libelle;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Retourne/modifie le libellé pour la décote, au format "Options disponibles après clotûre de l'exercice du dd/mm/YYYY" en adaptant la date de la liste déroulante
        /// du Régime fiscal suivant la date de l'exercice
        /// </summary>
        public string LibelleDecote { get; set; }

        /// <summary>
        /// Retourne/modifie le visibility pour l'intégration fiscale
        /// </summary>
        public System.Windows.Visibility ActivationIntegrationFiscaleVisibility
        {
            get
            {
                return GetValue(ActivationIntegrationFiscaleVisibilityProperty);
            }

            set
            {
                SetValue(ActivationIntegrationFiscaleVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Retourne le type de droit lié à l'intégration fiscale s'il y a des périodes qui sont activées
        /// </summary>
        [DependOn("EstIntegrationFiscaleActive")]
        public RightType IntegrationFiscaleRightType
        {
            get
            {
                // Null is treated as false. When consolidation is inactive its fields are made
                // invisible, not read-only.
                if ((EstIntegrationFiscaleActive != null) && (((bool)EstIntegrationFiscaleActive) == true))
                    return RightType.Update;
                else
                    return RightType.Hidden;

            }
        }

        /// <summary>
        /// Retourne le type de droit lié aux champs dates d'intégration fiscale
        /// <para> En fonction du périmètre de l'entreprise, il peut être obligatoire de les renseigner sinon non </para>
        /// </summary>
        [DependOn("IntegrationFiscale.PerimetreIntegrationFiscale")]
        public RightType DatesIntegrationFiscaleRightType
        {
            get
            {
                // Par défaut, ils ne sont pas obligatoires
                RightType rightType = RightType.ReadOnly;
                // A null perimeter and the Maison perimeter both leave the dates read-only. Only
                // the Filiale and SousFiliale perimeters make them required.
                if ((IntegrationFiscale.PerimetreIntegrationFiscale != null) &&
                    (IntegrationFiscale.PerimetreIntegrationFiscale != Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale.SocieteMere))
                {
                    rightType = RightType.Update;
                }

                return rightType;
            }
        }

        /// <summary>
        /// Catégorie de revenus
        /// </summary>
        public string CategorieRevenu
        {
            get { return GetValue(CategorieRevenuProperty); }
            set { SetValue(CategorieRevenuProperty, value); }
        }

        /// <summary>
        /// Régime fiscal
        /// </summary>
        public short? RegimeFiscal
        {
            get { return GetValue(RegimeFiscalProperty); }
            set { SetValue(RegimeFiscalProperty, value); }
        }

        /// <summary>
        /// Option du régime fiscal
        /// </summary>
        public TypeChoixOption? OptionRegimeFiscalId
        {
            get { return GetValue(OptionRegimeFiscalIdProperty); }
            set { SetValue(OptionRegimeFiscalIdProperty, value); }
        }

        /// <summary>
        /// Date de passage au réel
        /// </summary>
        public DateTime? DatePassageReel
        {
            get { return GetValue(DatePassageReelProperty); }
            set { SetValue(DatePassageReelProperty, value); }
        }

        /// <summary>
        /// Soumis à l'IS
        /// </summary>
        public bool? EstSoumisIS
        {
            get { return GetValue(EstSoumisISProperty); }
            set { SetValue(EstSoumisISProperty, value); }
        }

        /// <summary>
        /// Stock au cours du jour
        /// </summary>
        public bool? EstStockCdj
        {
            get { return GetValue(EstStockCdjProperty); }
            set { SetValue(EstStockCdjProperty, value); }
        }

        /// <summary>
        /// Stock calculé sur marge
        /// </summary>
        public bool? EstStockCalculeSurMarge
        {
            get { return GetValue(EstStockCalculeSurMargeProperty); }
            set { SetValue(EstStockCalculeSurMargeProperty, value); }
        }

        /// <summary>
        /// Taux de décote
        /// </summary>
        public decimal? TauxDecote
        {
            get { return GetValue(TauxDecoteProperty); }
            set { SetValue(TauxDecoteProperty, value); }
        }

        /// <summary>
        /// Ecrêtement de la variation de prix
        /// </summary>
        public bool? EstEcretementVariationPrix
        {
            get { return GetValue(EstEcretementVariationPrixProperty); }
            set { SetValue(EstEcretementVariationPrixProperty, value); }
        }

        /// <summary>
        /// Intégration fiscale active
        /// </summary>
        public bool? EstIntegrationFiscaleActive
        {
            get { return GetValue(EstIntegrationFiscaleActiveProperty); }
            set { SetValue(EstIntegrationFiscaleActiveProperty, value); }
        }

        /// <summary>
        /// Intégration fiscale
        /// </summary>
        public IntegrationFiscaleView IntegrationFiscale
        {
            get { return GetValue<IntegrationFiscaleView>(IntegrationFiscaleProperty); }
        }

        #endregion

        #region +++ CONSTRUCTEURS ET DESTRUCTEURS +++

        /// <summary>
        /// Constructeur.
        /// </summary>
        public FiscaliteEntrepriseUIView()
        {
            // The handler is attached per view instance to the lookup events of the perimeter
            // property, so each view sets its own list of allowed perimeters.
            PerimetreIntegrationFiscaleLookupModule.LookupEvents[IntegrationFiscaleView.PerimetreIntegrationFiscaleProperty].Initialize += FiscaliteEntrepriseUIView_Initialize;
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        static FiscaliteEntrepriseUIView()
        {
            // Evenement générés sur les données métier
            CategorieRevenuProperty.Changed += CategorieRevenuProperty_Changed;
            // All of these handlers are registered once for the type in the static constructor.
            // Each one works through e.EntityView, so it acts on the view that raised the event.
            RegimeFiscalProperty.Changed += RegimeFiscalProperty_Changed;
            // This handler runs on Changing, not Changed, so the warning goes into the change's
            // own BusinessResult, before the value is applied.
            EstSoumisISProperty.Changing += EstSoumisISProperty_Changing;
            EstStockCalculeSurMargeProperty.Changed += EstStockCalculeSurMargeProperty_Changed;
            EstStockCdjProperty.Changed += EstStockCdjProperty_Changed;
            ActivationIntegrationFiscaleVisibilityProperty.Changed += ActivationIntegrationFiscaleVisibilityProperty_Changed;
            FiscaliteEntrepriseUIViewInstance.Initialized += FiscaliteEntrepriseUIViewInstance_Initialized;
        }

        #endregion

        #region +++ METHODES +++

        /// <summary>
        /// Restreint les périmètres d'intégration fiscale proposés
        /// </summary>
        private void FiscaliteEntrepriseUIView_Initialize(object sender, InitializeLookupModuleEventArgs<PerimetreIntegrationFiscaleLookupParams> e)
        {
            // The perimeter lookup offers only these three values, whatever list the lookup module
            // would otherwise propose.
            e.Params.Perimetres = new List<PerimetreIntegrationFiscale>()
            {
                PerimetreIntegrationFiscale.SocieteMere,
                PerimetreIntegrationFiscale.FilialeIntegree,
                PerimetreIntegrationFiscale.SocieteIntermediaire
            };
        }

        /// <summary>
        /// Changement de la catégorie de revenus
        /// </summary>
        private static void CategorieRevenuProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, string> e)
        {
            // Les options de stock ne concernent que les BA
            if (!string.Equals(e.CurrentValue, FicheEntrepriseRules.CategorieRevenusBA))
            {
                // Leaving the BA category clears every stock-related option. This keeps them
                // consistent with StocksVisibility, which only shows them for BA.
                e.EntityView.EstStockCdj = false;
                e.EntityView.EstEcretementVariationPrix = false;
                e.EntityView.EstStockCalculeSurMarge = false;
            }

            // Earlier results are cleared first, so a warning from a previous category does not
            // linger once the pair becomes consistent.
            e.EntityView.ClearBusinessResult();
            // The rule is checked again here because a new category can make an existing
            // EstSoumisIS value inconsistent. The warning is attached to EstSoumisIS, not to the
            // category, so it shows on the corporate-tax field. A null EstSoumisIS is never
            // checked.
            if (e.EntityView.EstSoumisIS.HasValue &&
                !FicheEntrepriseRules.VerifierCoherenceSoumisIS(e.EntityView.EstSoumisIS.Value, e.CurrentValue))
            {
                BusinessResult result = new BusinessResult();
                FiscaliteEntrepriseUI fiscaliteEntreprise = e.EntityView.Entity;
                result.AddWarning(() => fiscaliteEntreprise.EstSoumisIS, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.SoumisISIncoherent");
                e.EntityView.CheckBusinessResult(result);
            }
        }

        /// <summary>
        /// Changement du régime fiscal
        /// </summary>
        private static void RegimeFiscalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, short?> e)
        {
            // This keeps the stock options consistent with StocksVisibility. Regime 7 keeps every
            // option. Regime 6 keeps only the margin-based stock. Any other value, null included,
            // clears all three. Clearing EstStockCalculeSurMarge then fires its own Changed
            // handler, which resets TauxDecote to 0.
            if (e.CurrentValue != 7)
            {
                e.EntityView.EstStockCdj = false;
                e.EntityView.EstEcretementVariationPrix = false;
                if (e.CurrentValue != 6)
                {
                    e.EntityView.EstStockCalculeSurMarge = false;
                }
            }
        }

        /// <summary>
        /// Initialisation de l'instance : libellé de la décote selon l'exercice par défaut
        /// </summary>
        private static void FiscaliteEntrepriseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView> e)
        {
            // On a Cancel the decote label is not rebuilt, and it keeps whatever text the earlier
            // initialisation set.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                return;
            }

            // The label follows the default exercise of the current file. Without a default
            // exercise the label stays as it was, which is null on a first initialisation.
            Exercice exercice = ((IObjectProvider)e.EntityView.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut;
            if (exercice != null)
            {
                // The resource text receives the exercise end date as its only format argument and
                // is formatted with the current culture.
                e.EntityView.LibelleDecote = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Decote"), exercice.DtFin);
            }
        }

        /// <summary>
        /// Vérifie la cohérence de la soumission à l'IS avec la catégorie de revenus
        /// </summary>
        private static void EstSoumisISProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> e)
        {
            // This only adds a warning; the proposed value is still accepted. A null proposal is
            // not checked. The check reads the category currently held by the view.
            if (e.ProposedValue.HasValue &&
                !FicheEntrepriseRules.VerifierCoherenceSoumisIS(e.ProposedValue.Value, e.EntityView.CategorieRevenu))
            {
                e.BusinessResult.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.SoumisISIncoherent");
            }
        }

        /// <summary>
        /// Changement de l'option stock calculé sur marge
        /// </summary>
        private static void EstStockCalculeSurMargeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> e)
        {
            // Day-price stock and margin-based stock are mutually exclusive. Each handler clears
            // the other only when its own value becomes true, and a false value does nothing in
            // the day-price handler, so the two handlers cannot loop.
            if (e.CurrentValue == true)
            {
                e.EntityView.EstStockCdj = false;
            }
            else
            {
                // Both false and null land here, so leaving margin-based stock always resets the
                // discount rate to 0. This matches TauxDecoteRightType, which switches the rate to
                // read-only.
                e.EntityView.TauxDecote = 0m;
            }
        }

        /// <summary>
        /// Changement de l'option stock au cours du jour
        /// </summary>
        private static void EstStockCdjProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> e)
        {
            if (e.CurrentValue == true)
            {
                e.EntityView.EstStockCalculeSurMarge = false;
            }
        }

        /// <summary>
        /// Désactive l'intégration fiscale lorsque son module est masqué
        /// </summary>
        private static void ActivationIntegrationFiscaleVisibilityProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, Visibility> e)
        {
            // Only Collapsed counts as hiding the module here; Hidden leaves the flag untouched.
            // The test "!= false" covers both true and null, so an unset flag is also forced to
            // false. The edit is opened before the flag is written, so the reset becomes part of
            // the pending edit on the record.
            if (e.CurrentValue == Visibility.Collapsed && e.EntityView.EstIntegrationFiscaleActive != false)
            {
                ((OwnedEditableObjectBase)e.EntityView).BeginEdit();
                e.EntityView.EstIntegrationFiscaleActive = false;
            }
        }

        #endregion
    }
}
