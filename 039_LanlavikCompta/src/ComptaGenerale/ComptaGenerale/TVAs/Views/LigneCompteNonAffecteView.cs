/*
 * Adds four view-level values to the generated line view: account, account label, account type and
 * VAT code. Each is declared as a ViewValueProperty and wrapped by a get/set property that goes
 * through GetValue and SetValue. The static constructor creates these descriptors and also
 * configures the generated TauxTVA descriptor as a positive rate through ComptaViewHelper, passing
 * 2.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;


    public partial class LigneCompteNonAffecteView : EntityViewBase<LigneCompteNonAffecte>
    {
        /// <summary>
        /// These descriptors are typed on the view only, unlike the generated EntityValueProperty
        /// descriptors, which also name LigneCompteNonAffecte.
        /// </summary>
        public static readonly ViewValueProperty<LigneCompteNonAffecteView, string> CompteProperty;
        public static readonly ViewValueProperty<LigneCompteNonAffecteView, string> CompteLibelleProperty;
        public static readonly ViewValueProperty<LigneCompteNonAffecteView, TypeCompteNonAffecte?> CompteTypeProperty;
        public static readonly ViewValueProperty<LigneCompteNonAffecteView, string> CodeTVAProperty;

        static LigneCompteNonAffecteView()
        {
            CompteProperty = new ViewValueProperty<LigneCompteNonAffecteView, string>("Compte");
            CompteLibelleProperty = new ViewValueProperty<LigneCompteNonAffecteView, string>("CompteLibelle");
            CompteTypeProperty = new ViewValueProperty<LigneCompteNonAffecteView, TypeCompteNonAffecte?>("CompteType");
            CodeTVAProperty = new ViewValueProperty<LigneCompteNonAffecteView, string>("CodeTVA");

            // TauxTVAProperty is set by a static field initializer in the generated part; C# runs
            // those initializers before this constructor body, so it is already assigned here.
            ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif<LigneCompteNonAffecte, LigneCompteNonAffecteView>(TauxTVAProperty, 2);
        }
        
        public string Compte
        {
            get { return this.GetValue(CompteProperty); }
            set { this.SetValue(CompteProperty, value); }
        }

        public string CompteLibelle
        {
            get { return this.GetValue(CompteLibelleProperty); }
            set { this.SetValue(CompteLibelleProperty, value); }
        }

        public TypeCompteNonAffecte? CompteType
        {
            get { return this.GetValue(CompteTypeProperty); }
            set { this.SetValue(CompteTypeProperty, value); }
        }

        public string CodeTVA
        {
            get { return this.GetValue(CodeTVAProperty); }
            set { this.SetValue(CodeTVAProperty, value); }
        }
    }
}
