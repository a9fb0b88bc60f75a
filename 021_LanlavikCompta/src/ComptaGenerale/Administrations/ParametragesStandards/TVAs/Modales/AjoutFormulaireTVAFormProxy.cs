/*
 * Typed handle on the AjoutFormulaireTVAForm screen, exposing only what UIFormProxy provides.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales
{
    using Lanlavik.Windows;

    public class AjoutFormulaireTVAFormProxy : Lanlavik.Windows.UIFormProxy<AjoutFormulaireTVAFormProxy>
	{
		/// <summary>
		/// Names the same screen type that AjoutFormulaireTVAFormFormProxy names.
		/// </summary>
		public AjoutFormulaireTVAFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales.AjoutFormulaireTVAForm")
		{
		}
	}
}
