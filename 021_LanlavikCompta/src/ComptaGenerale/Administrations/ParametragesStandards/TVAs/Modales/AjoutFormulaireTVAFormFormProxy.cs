namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales
{
    using Lanlavik.Windows;

    /// <summary>
    /// Proxy du formulaire AjoutFormulaireTVAForm (le nom de la classe redouble le suffixe Form).
    /// </summary>
    public class AjoutFormulaireTVAFormFormProxy : Lanlavik.Windows.UIFormProxy<AjoutFormulaireTVAFormFormProxy>
	{
		/// <summary>
		/// Le type nommé est celui du formulaire, AjoutFormulaireTVAForm.
		/// </summary>
		public AjoutFormulaireTVAFormFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales.AjoutFormulaireTVAForm")
		{
		}
	}
}
