namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales
{
    using Lanlavik.Windows;

    /// <summary>
    /// Proxy for a type named AjoutFormulaireTVAFormForm, a name distinct from
    /// AjoutFormulaireTVAForm.
    /// </summary>
    public class AjoutFormulaireTVAFormFormProxy : Lanlavik.Windows.UIFormProxy<AjoutFormulaireTVAFormFormProxy>
	{
		/// <summary>
		/// The doubled Form suffix is part of the target name and must match it.
		/// </summary>
		public AjoutFormulaireTVAFormFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales.AjoutFormulaireTVAFormForm")
		{
		}
	}
}
