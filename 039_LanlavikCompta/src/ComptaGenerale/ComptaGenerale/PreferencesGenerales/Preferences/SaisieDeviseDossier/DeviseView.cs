using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.SaisieDeviseDossier
{
    public class DeviseView : EntityViewBase<Devise>
    {
        #region Descripteurs

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Devise, DeviseView> DeviseViewInstance = new EntityInstanceProperty<Devise, DeviseView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Devise, DeviseView, string> IdProperty = new EntityValueProperty<Devise, DeviseView, string>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Devise, DeviseView, string> LibelleProperty = new EntityValueProperty<Devise, DeviseView, string>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Devise, DeviseView, string> SymboleProperty = new EntityValueProperty<Devise, DeviseView, string>("Symbole");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Devise, DeviseView, int?> PrecisionPuProperty = new EntityValueProperty<Devise, DeviseView, int?>("PrecisionPu");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Devise, DeviseView, TauxBancaireFiscal, TauxBancaireFiscalView> ListeTauxBancaireFiscauxProperty = new EntityListProperty<Devise, DeviseView, TauxBancaireFiscal, TauxBancaireFiscalView>("ListeTauxBancaireFiscaux");

        #endregion Descripteurs

        #region Propriétés

        private DevisesBusinessDataProvider _fournisseurDevise
        {
            get { return Module.InstanceFor(DevisesBusinessDataProvider.DefaultDescription); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Id
        {
            get { return GetValue<string>(IdProperty); }
            set { SetValue<string>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Symbole
        {
            get { return GetValue<string>(SymboleProperty); }
            set { SetValue<string>(SymboleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? PrecisionPu
        {
            get { return GetValue<int?>(PrecisionPuProperty); }
            set { SetValue<int?>(PrecisionPuProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<TauxBancaireFiscalView> ListeTauxBancaireFiscaux
        {
            get { return GetValue<ListView<TauxBancaireFiscalView>>(ListeTauxBancaireFiscauxProperty); }
        }

        #endregion PROPRIETES

        #region Constructeurs

        static DeviseView()
        {
            CablerEvenements();
        }

        #endregion

        #region Méthodes

        private static void CablerEvenements()
        {
            IdProperty.Changed += IdProperty_Changed;
        }

        private static void IdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Devise, DeviseView, string> e)
        {
            if (!string.IsNullOrEmpty(e.CurrentValue))
            {
                BusinessResult<Devise> devise = e.EntityView._fournisseurDevise.LireDevise(e.CurrentValue);
                if (e.EntityView.CheckBusinessResult(devise))
                {
                    e.EntityView.Libelle = devise.Value.Libelle;
                    e.EntityView.Symbole = devise.Value.Symbole;
                    e.EntityView.PrecisionPu = devise.Value.PrecisionPu;
                }
            }
        }

        #endregion
    }
}
