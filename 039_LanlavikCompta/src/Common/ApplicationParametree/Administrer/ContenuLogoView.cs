using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Description de ContenuLogoView.
    /// </summary>
    public partial class ContenuLogoView : EntityViewBase<ContenuLogo>
    {
		/// <summary>Propriété CheminFichier.</summary>
		public static readonly ViewValueProperty<ContenuLogoView, string> CheminFichierProperty = new ViewValueProperty<ContenuLogoView, string>("CheminFichier");

		/// <summary>Référence à la valeur de la propriété CheminFichier.</summary>
		public string CheminFichier
		{
			// CheminFichier uses ViewValueProperty, which, unlike the generated properties, takes
			// no ContenuLogo type argument. It is declared on the view only, and neither the Nom
			// validation nor the 30-character limit applies to it.
			get => this.GetValue(CheminFichierProperty);
			set => this.SetValue(CheminFichierProperty, value);
		}
    }
}
