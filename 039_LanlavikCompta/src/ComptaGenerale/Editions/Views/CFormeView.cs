/*
 * Adds display properties to the CForme view, computed from its generated properties. Two turn
 * enum values into labels looked up in application resources for the current UI culture, and one
 * reduces the nullable Structure to a boolean. Each one is marked as depending on the property it
 * reads.
 */
using System.Globalization;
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
	///  A view on <see cref = "CForme"/>
	/// </summary>
    public partial class CFormeView
    {
		/// <summary>
		/// Libellé du type de propriété
		/// </summary>
		[DependOn("Propriete")]
		public string ProprieteLibelle
		{
			get
			{
				switch (Propriete)
				{
					case TypePropriete.IS: return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.IS", CultureInfo.CurrentUICulture); 
					case TypePropriete.UT: return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.UT", CultureInfo.CurrentUICulture); 
					// A Propriete other than IS or UT gets an empty label, with no resource
					// lookup.
					default: return ""; 
				}
			}
		}


		/// <summary>
		/// Libellé du type de la forme
		/// </summary>
		[DependOn("TypeForme")]
		public string TypeFormeLibelle
		{
			get
			{
				// The resource key is a fixed prefix plus the enum's resource id.
				return ApplicationResources.Instance.GetStringByLanguage("ReferenceResources.CO_COMMUN.TypeForme." + EnumHelper.GetResourceId(TypeForme), CultureInfo.CurrentUICulture);
			}
		}


		/// <summary>
		/// TypeStructure
		/// </summary>
		[DependOn("Structure")]
		public bool TypeStructure
		{
			get
			{
				// A null Structure gives false, and only the value 1 gives true, so 0 or 2 also
				// give false.
				if (Structure.HasValue)
					return Structure.Value == 1;
				else
					return false;
			}
		}	
	}
}
