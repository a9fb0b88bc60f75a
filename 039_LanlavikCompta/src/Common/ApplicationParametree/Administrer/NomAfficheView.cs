using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Description de NomAfficheView.
    /// </summary>
    public partial class NomAfficheView : EntityViewBase<NomAffiche>
    {
		/// <summary>Propriété EstEnModification.</summary>
		public static readonly ViewValueProperty<NomAfficheView, bool> EstEnModificationProperty = new ViewValueProperty<NomAfficheView, bool>("EstEnModification");

		/// <summary>Référence à la valeur de la propriété EstEnModification.</summary>
		public bool EstEnModification
		{
			// EstEnModification uses ViewValueProperty, which, unlike the generated properties,
			// takes no NomAffiche type argument. It is declared on the view only, and
			// SetDefaultValues never sets it, so new entries start at false.
			get => this.GetValue(EstEnModificationProperty);
			set => this.SetValue(EstEnModificationProperty, value);
		}
    }
}
