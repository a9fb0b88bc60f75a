using System.Windows;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ExternalContracts;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
	/// <summary>
	///  A view on <see cref = "CFormeFiltre"/>
	/// </summary>
    public partial class CFormeFiltreView
    {
		/// <summary>
		/// Gets the right type of the form type filter.
		/// </summary>
		/// <value>Read-only when a list of form types is set.</value>
		public RightType TypeFormeRightType
		{
			get
			{	
				// A null list and an empty list both leave the type filter editable; one or more
				// preset types lock it.
				return RightTypeHelper.ReadOnlyToRightType((ListeTypeForme != null) && (ListeTypeForme.Count > 0));
			}
		}

		/// <summary>
		/// Gets the right type of the standard / user filter.
		/// </summary>
		/// <value>Read-only when standard or user forms are shown.</value>
		public RightType StandardUtiRightType
		{
			get
			{

				// A null flag counts as false, so the filter is locked only when at least one flag
				// is explicitly true.
				return RightTypeHelper.ReadOnlyToRightType((AfficherFormeBELLATRO ?? false) || (AfficherFormeUTI ?? false) );
			}
		}
	}
}
