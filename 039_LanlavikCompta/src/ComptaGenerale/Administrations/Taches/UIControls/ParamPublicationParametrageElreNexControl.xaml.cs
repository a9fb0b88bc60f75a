using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
	public partial class ParamPublicationParametrageElreNexControl : Windows.UIControl
	{
		#region Constructeur

		/// <summary>
		/// Loads the lookup whose key is IdParamPublicationParametrageElreNex, shown by its
		/// Libelle column.
		/// </summary>
		public ParamPublicationParametrageElreNexControl()
		{
			InitializeComponent();
		}

		#endregion
	}
}
