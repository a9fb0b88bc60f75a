using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.SaisieDeviseDossier
{
    /// <summary>
    /// Représente un taux bancaire ou fiscal
    /// </summary>
    public class TauxBancaireFiscalView : EntityViewBase<TauxBancaireFiscal>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TauxBancaireFiscal, TauxBancaireFiscalView> TauxBancaireFiscalViewInstance = new EntityInstanceProperty<TauxBancaireFiscal, TauxBancaireFiscalView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, string> DeviseDepartProperty = new EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, string>("DeviseDepart");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, string> DeviseArriveeProperty = new EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, string>("DeviseArrivee");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, decimal?> TauxBancaireProperty = new EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, decimal?>("TauxBancaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, decimal?> TauxFiscalProperty = new EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, decimal?>("TauxFiscal");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, DateTime?> DateProperty = new EntityValueProperty<TauxBancaireFiscal, TauxBancaireFiscalView, DateTime?>("Date");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseDepart
        {
            get { return GetValue<string>(DeviseDepartProperty); }
            set { SetValue<string>(DeviseDepartProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseArrivee
        {
            get { return GetValue<string>(DeviseArriveeProperty); }
            set { SetValue<string>(DeviseArriveeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxBancaire
        {
            get { return GetValue<decimal?>(TauxBancaireProperty); }
            set { SetValue<decimal?>(TauxBancaireProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxFiscal
        {
            get { return GetValue<decimal?>(TauxFiscalProperty); }
            set { SetValue<decimal?>(TauxFiscalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? Date
        {
            get { return GetValue<DateTime?>(DateProperty); }
            set { SetValue<DateTime?>(DateProperty, value); }
        }
    }
}
