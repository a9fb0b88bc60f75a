using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    /// <summary>
    /// this is the view on the InfosMvtStockApproUI entity
    /// </summary>
    public class InfosMvtStockApproUIView : EntityViewBase<InfosMvtStockApproUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView> InfosMvtStockApproUIViewInstance = new EntityInstanceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, Guid> KeyProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, Guid>("Key");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> PourcentageConsommeProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("PourcentageConsomme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> PourcentageEnMagasinProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("PourcentageEnMagasin");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> PourcentageEnCoursProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("PourcentageEnCours");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> QuantiteVentilationProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("QuantiteVentilation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> PUVentilationProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("PUVentilation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> AssietteVentilationProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("AssietteVentilation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, DateTime?> DateOperationProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, DateTime?>("DateOperation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> AssietteConsommeProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("AssietteConsomme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> AssietteEnMagasinProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("AssietteEnMagasin");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> AssietteEnCoursProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?>("AssietteEnCours");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, bool?> EstModifiableProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, bool?>("EstModifiable");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, string> RgpActiviteAffectationEnMagasinProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, string>("RgpActiviteAffectationEnMagasin");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, string> RgpActiviteAffectationEnCoursProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, string>("RgpActiviteAffectationEnCours");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, string> RgpActiviteAffectationConsommeProperty = new EntityValueProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, string>("RgpActiviteAffectationConsomme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView> AffectationAnalytiqueEnCoursProperty = new EntityReferenceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView>("AffectationAnalytiqueEnCours");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView> AffectationAnalytiqueEnMagasinProperty = new EntityReferenceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView>("AffectationAnalytiqueEnMagasin");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView> AffectationAnalytiqueConsommeProperty = new EntityReferenceProperty<InfosMvtStockApproUI, InfosMvtStockApproUIView, AffectationAnalytiqueMvtUI, AffectationAnalytiqueMvtUIView>("AffectationAnalytiqueConsomme");

        static InfosMvtStockApproUIView()
        {
            DefinirFormatNumerique();
        }

        public InfosMvtStockApproUIView()
        {
        }

        [DependOn("AssietteVentilation")]
        public RightType AssietteStockRightType
        {
            get
            {
                if (EstModifiable == true)
                {
                    if (AssietteVentilation.HasValue && (AssietteVentilation.Value != decimal.Zero))
                    {
                        return RightType.Update;
                    }
                }
                return RightType.ReadOnly;
            }
        }

        public RightType PourcentageStockRightType
        {
            get
            {
                if (EstModifiable == true)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get { return base.GetValue<Guid>(KeyProperty); }
            set { base.SetValue<Guid>(KeyProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PourcentageConsomme
        {
            get { return base.GetValue<decimal?>(PourcentageConsommeProperty); }
            set { base.SetValue<decimal?>(PourcentageConsommeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PourcentageEnMagasin
        {
            get { return base.GetValue<decimal?>(PourcentageEnMagasinProperty); }
            set { base.SetValue<decimal?>(PourcentageEnMagasinProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PourcentageEnCours
        {
            get { return base.GetValue<decimal?>(PourcentageEnCoursProperty); }
            set { base.SetValue<decimal?>(PourcentageEnCoursProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? QuantiteVentilation
        {
            get { return base.GetValue<decimal?>(QuantiteVentilationProperty); }
            set { base.SetValue<decimal?>(QuantiteVentilationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PUVentilation
        {
            get { return base.GetValue<decimal?>(PUVentilationProperty); }
            set { base.SetValue<decimal?>(PUVentilationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? AssietteVentilation
        {
            get { return base.GetValue<decimal?>(AssietteVentilationProperty); }
            set { base.SetValue<decimal?>(AssietteVentilationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateOperation
        {
            get { return base.GetValue<DateTime?>(DateOperationProperty); }
            set { base.SetValue<DateTime?>(DateOperationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? AssietteConsomme
        {
            get { return base.GetValue<decimal?>(AssietteConsommeProperty); }
            set { base.SetValue<decimal?>(AssietteConsommeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? AssietteEnMagasin
        {
            get { return base.GetValue<decimal?>(AssietteEnMagasinProperty); }
            set { base.SetValue<decimal?>(AssietteEnMagasinProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? AssietteEnCours
        {
            get { return base.GetValue<decimal?>(AssietteEnCoursProperty); }
            set { base.SetValue<decimal?>(AssietteEnCoursProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifiable
        {
            get { return base.GetValue<bool?>(EstModifiableProperty); }
            set { base.SetValue<bool?>(EstModifiableProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RgpActiviteAffectationEnMagasin
        {
            get { return base.GetValue<string>(RgpActiviteAffectationEnMagasinProperty); }
            set { base.SetValue<string>(RgpActiviteAffectationEnMagasinProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RgpActiviteAffectationEnCours
        {
            get { return base.GetValue<string>(RgpActiviteAffectationEnCoursProperty); }
            set { base.SetValue<string>(RgpActiviteAffectationEnCoursProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RgpActiviteAffectationConsomme
        {
            get { return base.GetValue<string>(RgpActiviteAffectationConsommeProperty); }
            set { base.SetValue<string>(RgpActiviteAffectationConsommeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AffectationAnalytiqueMvtUIView AffectationAnalytiqueEnCours
        {
            get { return base.GetValue<AffectationAnalytiqueMvtUIView>(AffectationAnalytiqueEnCoursProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AffectationAnalytiqueMvtUIView AffectationAnalytiqueEnMagasin
        {
            get { return base.GetValue<AffectationAnalytiqueMvtUIView>(AffectationAnalytiqueEnMagasinProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AffectationAnalytiqueMvtUIView AffectationAnalytiqueConsomme
        {
            get { return base.GetValue<AffectationAnalytiqueMvtUIView>(AffectationAnalytiqueConsommeProperty); }
        }

        public AffectationAnalytiqueMvtUIView DonnerAffectationAnalytiqueMvtUIView(TypeMouvementStockAppro typeMvtStockAppro)
        {
            switch (typeMvtStockAppro)
            {
                case TypeMouvementStockAppro.Consomme:
                    return AffectationAnalytiqueConsomme;
                case TypeMouvementStockAppro.EnCours:
                    return AffectationAnalytiqueEnCours;
                case TypeMouvementStockAppro.EnMagasin:
                    return AffectationAnalytiqueEnMagasin;
                default:
                    throw new InvalidEnumArgumentException("typeMvtStockAppro", (int)typeMvtStockAppro, typeof(TypeMouvementStockAppro));
            }
        }

        private static void DefinirFormatNumerique()
        {
            Numerique.ParametrerPropertyQuantite<InfosMvtStockApproUI, InfosMvtStockApproUIView>(QuantiteVentilationProperty);
            Numerique.ParametrerPropertyQuantite<InfosMvtStockApproUI, InfosMvtStockApproUIView>(AssietteEnMagasinProperty);
            Numerique.ParametrerPropertyQuantite<InfosMvtStockApproUI, InfosMvtStockApproUIView>(AssietteEnCoursProperty);
            Numerique.ParametrerPropertyQuantite<InfosMvtStockApproUI, InfosMvtStockApproUIView>(AssietteConsommeProperty);

            Numerique.ParametrerPropertyTaux(PourcentageConsommeProperty, 0);
            PourcentageConsommeProperty.MinValue = 0;
            PourcentageConsommeProperty.MaxValue = 100;
            PourcentageConsommeProperty.IsNullable = true;

            Numerique.ParametrerPropertyTaux(PourcentageEnMagasinProperty, 0);
            PourcentageEnMagasinProperty.MinValue = 0;
            PourcentageEnMagasinProperty.MaxValue = 100;
            PourcentageEnMagasinProperty.IsNullable = true;

            Numerique.ParametrerPropertyTaux(PourcentageEnCoursProperty, 0);
            PourcentageEnCoursProperty.MinValue = 0;
            PourcentageEnCoursProperty.MaxValue = 100;
            PourcentageEnCoursProperty.IsNullable = true;
        }
    }
}
