using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique
{
    [PrincipalEntityView(typeof(ILigneAffectationAnalytiqueView))]
    [PrincipalEntity(typeof(ILigneAffectationAnalytique))]
    [BelongsToDomain(typeof(ComptaGeneraleDomain))]
    public class LigneAffectationAnalytiqueView : EntityViewBase<LigneAffectationAnalytique>
    {
        #region Properties
        [ResourceTextFormat(Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.Module, Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.SaisieRepartitionAnalytique.CodeActivite)]
        [GridColumnDescriptor(Width = 110, Sortable = false)]
        [ModifyBinding(CanModify = false)]
        public static readonly ViewBase<LigneAffectationAnalytique>.ViewValueProperty<LigneAffectationAnalytiqueView, string> LibelleActiviteProperty;

        [ResourceTextFormat(Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.Module, Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.SaisieRepartitionAnalytique.Montants)]
        [CriterionVisible(Showable = false)]
        [PropertyAlias(PropertyAliasKind.FormatValeur)]
        public static readonly ViewBase<LigneAffectationAnalytique>.ViewValueProperty<LigneAffectationAnalytiqueView, string> FormatMontantProperty;

        [ResourceTextFormat(Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.Module, Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.SaisieRepartitionAnalytique.Pourcentages)]
        [CriterionVisible(Showable = false)]
        [PropertyAlias(PropertyAliasKind.FormatPourcentage2Decimales)]
        public static readonly ViewBase<LigneAffectationAnalytique>.ViewValueProperty<LigneAffectationAnalytiqueView, string> FormatPourcentageProperty;

        [ResourceDescription(
            Name = nameof(LigneAffectationAnalytiqueViewInstance),
            ResourceKind = ResourceKinds.LocalString,
            ResourceFile = Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.Module,
            ResourceReference = Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.SaisieRepartitionAnalytique.LigneAffectationAnalytiqueView)]
        [ModifyBinding(Visible = ModifyBindingType.None)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView> LigneAffectationAnalytiqueViewInstance;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, CodeActivite, CodeActiviteView> RadicalCodeActiviteProperty;

        [ResourceTextFormat(Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.Module, Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.SaisieRepartitionAnalytique.DonneeActivite)]
        [CreateBinding(CreateBindingType.Child)]
        [ModifyBinding(ModifyBindingType.Child)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, MtQtAnalytique, MtQtAnalytiqueView> DonneeAffectationProperty;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Guid?> ActiviteIdProperty;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Guid> AxeAnalytiqueIdProperty;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Boolean?> EstRepartitionProrataProperty;

        [ResourceTextFormat(Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.Module, Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.SaisieRepartitionAnalytique.Pourcentage)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Decimal?> PourcentageProperty;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Int32?> OrdreProperty;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Guid?> QteAnalytiqueIdProperty;

        #endregion

        #region Constructors
        static LigneAffectationAnalytiqueView()
        {
            LibelleActiviteProperty =
                new ViewBase<LigneAffectationAnalytique>.
                    ViewValueProperty<LigneAffectationAnalytiqueView, string>("LibelleActivite");
            FormatMontantProperty =
                new ViewBase<LigneAffectationAnalytique>.
                    ViewValueProperty<LigneAffectationAnalytiqueView, string>("FormatMontant");
            FormatPourcentageProperty =
                new ViewBase<LigneAffectationAnalytique>.
                    ViewValueProperty<LigneAffectationAnalytiqueView, string>("FormatPourcentage");
            LigneAffectationAnalytiqueViewInstance =
                new EntityInstanceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView>();
            RadicalCodeActiviteProperty =
                new EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, CodeActivite, CodeActiviteView>("RadicalCodeActivite");
            DonneeAffectationProperty =
                new EntityReferenceProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, MtQtAnalytique, MtQtAnalytiqueView>("DonneeAffectation");
            ActiviteIdProperty =
                new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Guid?>("ActiviteId");
            AxeAnalytiqueIdProperty =
                new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Guid>("AxeAnalytiqueId");
            EstRepartitionProrataProperty =
                new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Boolean?>("EstRepartitionProrata");
            PourcentageProperty =
                new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Decimal?>("Pourcentage");
            OrdreProperty =
                new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Int32?>("Ordre");
            QteAnalytiqueIdProperty =
                new EntityValueProperty<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Guid?>("QteAnalytiqueId");

            Numerique.ParametrerPropertyPourcentage<LigneAffectationAnalytique, LigneAffectationAnalytiqueView>(PourcentageProperty);

            QteAnalytiqueIdProperty.Changed += QteAnalytiqueIdProperty_Changed;

            LigneAffectationAnalytiqueViewInstance.Validating += LigneAffectationAnalytiqueViewInstance_Validating;
            LigneAffectationAnalytiqueViewInstance.Initialized += LigneAffectationAnalytiqueViewInstance_Initialized;
            PourcentageProperty.Changing += PourcentageProperty_Changing;

            MtQtAnalytiqueView.MontantProperty.Changing += MontantProperty_Changing;
        }

        public LigneAffectationAnalytiqueView()
        {
        }

        #endregion

        #region Instance Properties
        public String LibelleActivite
        {
            get
            {
                return GetValue(LibelleActiviteProperty);
            }
            set
            {
                SetValue(LibelleActiviteProperty, value);
            }
        }

        public String FormatMontant
        {
            get
            {
                return GetValue(FormatMontantProperty);
            }
            set
            {
                SetValue(FormatMontantProperty, value);
            }
        }

        public String FormatPourcentage
        {
            get
            {
                return GetValue(FormatPourcentageProperty);
            }
            set
            {
                SetValue(FormatPourcentageProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView RadicalCodeActivite
        {
            get
            {
                return GetValue(RadicalCodeActiviteProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public MtQtAnalytiqueView DonneeAffectation
        {
            get
            {
                return GetValue(DonneeAffectationProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ActiviteId
        {
            get
            {
                return GetValue(ActiviteIdProperty);
            }
            set
            {
                SetValue(ActiviteIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AxeAnalytiqueId
        {
            get
            {
                return GetValue(AxeAnalytiqueIdProperty);
            }
            set
            {
                SetValue(AxeAnalytiqueIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? EstRepartitionProrata
        {
            get
            {
                return GetValue(EstRepartitionProrataProperty);
            }
            set
            {
                SetValue(EstRepartitionProrataProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? Pourcentage
        {
            get
            {
                return GetValue(PourcentageProperty);
            }
            set
            {
                SetValue(PourcentageProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Int32? Ordre
        {
            get
            {
                return GetValue(OrdreProperty);
            }
            set
            {
                SetValue(OrdreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? QteAnalytiqueId
        {
            get
            {
                return GetValue(QteAnalytiqueIdProperty);
            }
            set
            {
                SetValue(QteAnalytiqueIdProperty, value);
            }
        }

        #endregion

        #region Events
        private static void PourcentageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, decimal?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                BusinessResult result = RepartitionAnalytiqueRules.EstPourcentageRepartitionAnalytiqueValide(e.ProposedValue.Value);
                e.BusinessResult.Merge(result);
            }
        }

        private static void QteAnalytiqueIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView, Guid?> e)
        {
            RepartitionAnalytiqueRules.SupprimerValeursReparties(e.EntityView.UpdatingEntity);
            e.EntityView.SetValues(e.EntityView.UpdatingEntity, true);
        }

        private static void MontantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MtQtAnalytique, MtQtAnalytiqueView, decimal?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                e.BusinessResult.Merge(RepartitionAnalytiqueRules.EstMontantRepartitionAnalytiqueValide(e.ProposedValue.Value));
            }
        }

        private static void LigneAffectationAnalytiqueViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView> e)
        {
            BusinessResult businessResultCodeActivite = CodeActiviteView.ControlerCodeActiviteRenseigne(e.EntityView.RadicalCodeActivite, BusinessErrorKindsCompta.Analytique.Parametrages.Activites.CodeActiviteObligatoire, BusinessErrorResCompta.Analytique.Parametrages.Activites.CodeActiviteObligatoire);
            e.BusinessResult.Merge(businessResultCodeActivite);

            if (businessResultCodeActivite.IsSuccess && e.EntityView.UpdatingEntity.RadicalCodeActivite.Code != null)
            {
                BusinessResult businessResultMasqueProrata = RepartitionAnalytiqueRules.ControlerMasqueEtProrata(e.EntityView.UpdatingEntity);
                e.BusinessResult.Merge(businessResultMasqueProrata);
            }

            if (e.BusinessResult.IsSuccess)
            {
                BusinessResult businessResultLigneAffectation = SaisieRepartitionAnalytiqueRules.ControlerLigneAffectation(e.EntityView.UpdatingEntity);
                e.BusinessResult.Merge(businessResultLigneAffectation);
            }
        }

        private static void LigneAffectationAnalytiqueViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<LigneAffectationAnalytique, LigneAffectationAnalytiqueView> e)
        {
            if (e.Trigger != EntityInstancePropertyInitializedTrigger.Cancel)
            {
                e.EntityView.FormatPourcentage = FormatsHelper.FormatTextPourcentage;
            }
        }
        #endregion
    }
}
