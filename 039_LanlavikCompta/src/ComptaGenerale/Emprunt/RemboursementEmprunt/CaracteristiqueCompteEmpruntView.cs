/*
 * Presents a CaracteristiqueCompteEmprunt entity as a view object built on EntityViewBase. Each
 * exposed value is declared twice: first as a static EntityValueProperty descriptor that carries a
 * text name, then as an instance property whose getter and setter hand that descriptor to the
 * inherited GetValue and SetValue. The class therefore keeps no backing fields of its own. It
 * exposes an account code, a label, three optional yes/no flags and two optional enum choices.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
	using Lanlavik.Compta.ComptaGenerale.Emprunt;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	public class CaracteristiqueCompteEmpruntView : EntityViewBase<CaracteristiqueCompteEmprunt>
	{
        /// <summary>
        /// This descriptor stands for the view instance as a whole rather than for one value, and
        /// unlike the value descriptors below it takes no name.
        /// </summary>
        public static readonly EntityInstanceProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView> CaracteristiqueCompteEmpruntViewInstance = new EntityInstanceProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView>();

        /// <summary>
        /// The string given to each value descriptor is spelled exactly like its C# property name.
        /// Renaming a property without changing its string leaves the two out of step.
        /// </summary>
        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string> CompteProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string>("Compte");

        public string Compte
        {
            // Reads go through the shared static descriptor, so any other code that uses
            // CompteProperty works with the same value as this getter.
            get { return GetValue(CompteProperty); }
            set { SetValue(CompteProperty, value); }
        }


        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string> LibelleProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string>("Libelle");

        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }


        /// <summary>
        /// Nullable bool allows three states: true, false and null. A caller testing
        /// GenerationEcriture == true gets false when the value is null, so it must treat null
        /// separately.
        /// </summary>
        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<System.Boolean>> GenerationEcritureProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<System.Boolean>>("GenerationEcriture");

        public System.Nullable<System.Boolean> GenerationEcriture
        {
            get { return GetValue(GenerationEcritureProperty); }
            set { SetValue(GenerationEcritureProperty, value); }
        }


        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<System.Boolean>> AnalytiqueObligatoireProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<System.Boolean>>("AnalytiqueObligatoire");

        public System.Nullable<System.Boolean> AnalytiqueObligatoire
        {
            get { return GetValue(AnalytiqueObligatoireProperty); }
            set { SetValue(AnalytiqueObligatoireProperty, value); }
        }


        /// <summary>
        /// Follows the same three-state pattern as GenerationEcriture and AnalytiqueObligatoire.
        /// </summary>
        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<System.Boolean>> ArretSurZoneAnalytiqueProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<System.Boolean>>("ArretSurZoneAnalytique");

        public System.Nullable<System.Boolean> ArretSurZoneAnalytique
        {
            get { return GetValue(ArretSurZoneAnalytiqueProperty); }
            set { SetValue(ArretSurZoneAnalytiqueProperty, value); }
        }




        /// <summary>
        /// The enum values are nullable as well, so the view can hold no category at all.
        /// </summary>
        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<EnumCategorieEmprunt>> CategorieEmpruntProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<EnumCategorieEmprunt>>("CategorieEmprunt");

        public System.Nullable<EnumCategorieEmprunt> CategorieEmprunt
        {
            get { return GetValue(CategorieEmpruntProperty); }
            set { SetValue(CategorieEmpruntProperty, value); }
        }


        /// <summary>
        /// The descriptor's type argument, System.Nullable&lt;EnumModeRemboursementEmprunt&gt;, is
        /// the same type the property below exposes.
        /// </summary>
        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<EnumModeRemboursementEmprunt>> ModeRemboursementEmpruntProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, System.Nullable<EnumModeRemboursementEmprunt>>("ModeRemboursementEmprunt");

        public System.Nullable<EnumModeRemboursementEmprunt> ModeRemboursementEmprunt
        {
            get { return GetValue(ModeRemboursementEmpruntProperty); }
            set { SetValue(ModeRemboursementEmpruntProperty, value); }
        }

    }
}
