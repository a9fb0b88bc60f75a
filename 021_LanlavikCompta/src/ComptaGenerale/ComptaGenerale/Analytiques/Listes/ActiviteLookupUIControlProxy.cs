namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de ActiviteLookupUIControl
    /// </summary>
    public class ActiviteLookupUIControlProxy : Lanlavik.Windows.UIFormProxy<ActiviteLookupUIControlProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public ActiviteLookupUIControlProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes.ActiviteLookupUIControl")
		{
		}
    }
}
