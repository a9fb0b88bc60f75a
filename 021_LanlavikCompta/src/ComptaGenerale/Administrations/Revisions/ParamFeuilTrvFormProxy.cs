namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;

    /// <summary>
    /// Classe qui permet d'utiliser les services de ParamFeuilTrvForm
    /// </summary>
    public class ParamFeuilTrvFormProxy : Lanlavik.Windows.UIFormProxy<ParamFeuilTrvFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public ParamFeuilTrvFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm")
		{
		}
    }
}
