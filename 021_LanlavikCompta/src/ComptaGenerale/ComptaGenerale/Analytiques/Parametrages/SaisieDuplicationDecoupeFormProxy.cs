namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de SaisieDuplicationDecoupeForm
    /// </summary>
    public class SaisieDuplicationDecoupeFormProxy : Lanlavik.Windows.UIFormProxy<SaisieDuplicationDecoupeFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public SaisieDuplicationDecoupeFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieDuplicationDecoupeForm")
		{
		}
    }
}
