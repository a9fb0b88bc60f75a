/*
 * Exposes an EcritureRecapTVA entity as an editable view of one VAT recap line. Static metadata
 * fields declare each bound field, and the instance properties read and write through
 * GetValue/SetValue with those keys. The static constructor formats the rate, hooks amount changes
 * to a coherence check against the parent movement's HT amount, and hooks instance initialization
 * to the amount formatting. TvaLibelle builds a display label by loading the VAT record for the
 * current DossierId and TvaId whenever it is read.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    public partial class EcritureRecapTVAView : EntityViewBase<EcritureRecapTVA>
    {
        #region Priopriétés calculées

        /// <summary>
        /// Stratégie de mouvement de base, recherchée dans le module courant
        /// </summary>
        protected MouvementStrategieBase MouvementStrategieBase
        {
            get
            {
                // Resolved from the module on every access rather than cached, so each amount
                // check performs a fresh lookup.
                return Module.InstanceFor(MouvementStrategieBase.StrategieBaseDescription);
            }
        }

        private TVADataProvider ParamTvaDataProvider
        {
            // Also resolved from the module on each read, like the strategy above.
            get { return this.Module.InstanceFor(TVADataProvider.Description); }
        }

        /// <summary>
        /// Libellé du taux de TVA
        /// </summary>
        [DependOn("TvaId")]
        public string TvaLibelle
        {
            get
            {
                // Stays empty when TvaId is unset, when the load is rejected by
                // CheckBusinessResult, or when it returns no value.
                string label = string.Empty;

                // Skips any lookup while no rate is chosen, so an unset TvaId never reaches the
                // data provider.
                if (GuidHelper.IsNullOrEmpty(TvaId) == false)
                {
                    //Récupération du taux de TVA
                    BusinessResult<TVA> resultatTVA = ParamTvaDataProvider.InstanceFor(TVADataProvider.Description).ChargerTVA(DossierId, TvaId);

                    if (this.CheckBusinessResult(resultatTVA) && resultatTVA.Value != null)
                    {
                        // Example: a record with Code "N20" and Libelle "Normal" yields "N20 -
                        // Normal"; invariant culture keeps the format independent of the user's
                        // locale.
                        label = String.Format(CultureInfo.InvariantCulture, "{0} - {1}", resultatTVA.Value.Code, resultatTVA.Value.Libelle);
                    }
                }

                return label;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Contrôle le montant de la tva saisie
        /// </summary>
        private static void MontantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureRecapTVA, EcritureRecapTVAView, decimal?> e)
        {
            // ProposedValue is the amount being entered, compared against the parent movement's
            // MontantHT; this assumes the MvtUI reference is already set.
            BusinessResult resultat = e.EntityView.MouvementStrategieBase.ControlerCoherenceMontantTVAMontantHT(e.ProposedValue, e.EntityView.MvtUI.MontantHT);
            // The handler sets nothing on e itself, so how a failing check is surfaced is left to
            // CheckBusinessResult.
            e.EntityView.CheckBusinessResult(resultat);
        }

        #endregion
    }

    public partial class EcritureRecapTVAView
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public EcritureRecapTVAView()
        {
            // The initialization handler is registered once per type in the static constructor.
        }

        private static void EcritureRecapTVAViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcritureRecapTVA, EcritureRecapTVAView> e)
        {
            // Initialization caused by SetValues leaves the format untouched; every other trigger
            // reapplies it.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues) return;

            // Writes to static metadata shared by every instance of this view, so the format
            // change applies type-wide, not just to this entity.
            MettreAJourFormat();
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Met à jour le format des champs numériques
        /// </summary>
        private static void MettreAJourFormat()
        {
            //Montant TVA
            MontantRecapTVAProperty.FixedDecimal = true;
            // FixedDecimal keeps the decimals shown, and the step is derived for 2 decimal places
            // by the UI rules helper.
            MontantRecapTVAProperty.IncrementStep = EcritureUIRules.AjusterPasIncrementation(2);
        }
        #endregion

        #region Metadata static constructor

        /// <summary>
        /// Static constructor.
        /// </summary>
        static EcritureRecapTVAView()
        {
            // The rate field is configured for 2 decimal places.
            Numerique.ParametrerPropertyTaux(TauxProperty, 2);
            // Field initializers run before this body, so the metadata objects exist here; being
            // static, each handler is attached once for the type, not per instance.
            MontantRecapTVAProperty.Changing += MontantProperty_Changing;
            EcritureRecapTVAViewInstance.Initialized += EcritureRecapTVAViewInstance_Initialized;
        }

        #endregion
    }

    public partial class EcritureRecapTVAView
    {
        #region Metadata

        /// <summary>
        /// Instance-level metadata whose Initialized event drives MettreAJourFormat.
        /// </summary>
        public static readonly EntityInstanceProperty<EcritureRecapTVA, EcritureRecapTVAView> EcritureRecapTVAViewInstance = new EntityInstanceProperty<EcritureRecapTVA, EcritureRecapTVAView>();

        /// <summary>
        /// Each metadata field is keyed by the entity member name passed to its constructor.
        /// </summary>
        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, Guid> IdProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, Guid>("Id");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, Guid> TvaIdProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, Guid>("TvaId");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, string> CodeTvaProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, string>("CodeTva");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, decimal?> TauxProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, decimal?>("Taux");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, decimal?> MontantRecapTVAProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, decimal?>("MontantRecapTVA");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, SensMontant?> SensMontantTVAProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, SensMontant?>("SensMontantTVA");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, Guid> DossierIdProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, Guid>("DossierId");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, bool?> EstTVAAutoliquidationProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, bool?>("EstTVAAutoliquidation");

        /// <summary>
        /// Reference to the parent movement view; its MontantHT is the base the VAT amount is
        /// checked against.
        /// </summary>
        public static readonly EntityReferenceProperty<EcritureRecapTVA, EcritureRecapTVAView, MouvementUI, MouvementUIView> MvtUIProperty = new EntityReferenceProperty<EcritureRecapTVA, EcritureRecapTVAView, MouvementUI, MouvementUIView>("MvtUI");

        public static readonly EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, string> FormatMontantProperty = new EntityValueProperty<EcritureRecapTVA, EcritureRecapTVAView, string>("FormatMontant");

        #endregion

        #region Propriétés

        /// <summary>
        /// The properties below keep no fields of their own; values live in the base storage under
        /// the metadata keys above.
        /// </summary>
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        public Guid TvaId
        {
            get { return GetValue<Guid>(TvaIdProperty); }
            set { SetValue<Guid>(TvaIdProperty, value); }
        }

        public string CodeTva
        {
            get { return GetValue<string>(CodeTvaProperty); }
            set { SetValue<string>(CodeTvaProperty, value); }
        }

        public decimal? Taux
        {
            get { return GetValue<decimal?>(TauxProperty); }
            set { SetValue<decimal?>(TauxProperty, value); }
        }

        public decimal? MontantRecapTVA
        {
            get { return GetValue<decimal?>(MontantRecapTVAProperty); }
            set { SetValue<decimal?>(MontantRecapTVAProperty, value); }
        }

        public SensMontant? SensMontantTVA
        {
            get { return GetValue<SensMontant?>(SensMontantTVAProperty); }
            set { SetValue<SensMontant?>(SensMontantTVAProperty, value); }
        }

        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        public bool? EstTVAAutoliquidation
        {
            get { return GetValue<bool?>(EstTVAAutoliquidationProperty); }
            set { SetValue<bool?>(EstTVAAutoliquidationProperty, value); }
        }

        /// <summary>
        /// Read-only here: there is no setter, so the parent reference cannot be assigned through
        /// this view property.
        /// </summary>
        public MouvementUIView MvtUI
        {
            get { return GetValue<MouvementUIView>(MvtUIProperty); }
        }

        public string FormatMontant
        {
            get { return GetValue<string>(FormatMontantProperty); }
            set { SetValue<string>(FormatMontantProperty, value); }
        }

        #endregion
    }
}
