namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class ParamStocksApproGLView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL, ParamStocksApproGLView> ParamStocksApproGLViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL, ParamStocksApproGLView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL, ParamStocksApproGLView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL, ParamStocksApproGLView, System.Guid>("DossierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL, ParamStocksApproGLView, Lanlavik.Compta.ComptaGenerale.Stocks.LigneParamStocksApproGL, Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL.LigneParamStocksApproGLView> LignesProperty = new EntityListProperty<Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL, ParamStocksApproGLView, Lanlavik.Compta.ComptaGenerale.Stocks.LigneParamStocksApproGL, Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL.LigneParamStocksApproGLView>("Lignes");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL.LigneParamStocksApproGLView> Lignes
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL.LigneParamStocksApproGLView>>(LignesProperty);
            }
        }
    }
}
