using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views
{
    public partial class ReglementTiersUIView : EntityViewBase<ReglementTiersUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ReglementTiersUI, ReglementTiersUIView> ReglementTiersUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersUI, ReglementTiersUIView, int?> NbLotsTotalProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersUI, ReglementTiersUIView, int?> NbLotsNonComptabilisesProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersUI, ReglementTiersUIView, string> DernierNumeroGenereProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ReglementTiersUI, ReglementTiersUIView, CumulEcheanceUI, CumulEcheanceUIView> CumulEcheancesProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ReglementTiersUI, ReglementTiersUIView, EcheanceReglementUI, EcheanceReglementUIView> ListeEcheancesProperty;

        static ReglementTiersUIView()
        {
            ReglementTiersUIViewInstance = new EntityInstanceProperty<ReglementTiersUI, ReglementTiersUIView>();
            NbLotsTotalProperty = new EntityValueProperty<ReglementTiersUI, ReglementTiersUIView, int?>("NbLotsTotal");
            NbLotsNonComptabilisesProperty = new EntityValueProperty<ReglementTiersUI, ReglementTiersUIView, int?>("NbLotsNonComptabilises");
            DernierNumeroGenereProperty = new EntityValueProperty<ReglementTiersUI, ReglementTiersUIView, string>("DernierNumeroGenere");
            CumulEcheancesProperty = new EntityReferenceProperty<ReglementTiersUI, ReglementTiersUIView, CumulEcheanceUI, CumulEcheanceUIView>("CumulEcheances");
            ListeEcheancesProperty = new EntityListProperty<ReglementTiersUI, ReglementTiersUIView, EcheanceReglementUI, EcheanceReglementUIView>("ListeEcheances");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NbLotsTotal
        {
            get { return GetValue<int?>(NbLotsTotalProperty); }
            set { SetValue<int?>(NbLotsTotalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NbLotsNonComptabilises
        {
            get { return GetValue<int?>(NbLotsNonComptabilisesProperty); }
            set { SetValue<int?>(NbLotsNonComptabilisesProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DernierNumeroGenere
        {
            get { return GetValue<string>(DernierNumeroGenereProperty); }
            set { SetValue<string>(DernierNumeroGenereProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CumulEcheanceUIView CumulEcheances
        {
            get { return GetValue<CumulEcheanceUIView>(CumulEcheancesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<EcheanceReglementUIView> ListeEcheances
        {
            get { return GetValue<ListView<EcheanceReglementUIView>>(ListeEcheancesProperty); }
        }
    }
}
