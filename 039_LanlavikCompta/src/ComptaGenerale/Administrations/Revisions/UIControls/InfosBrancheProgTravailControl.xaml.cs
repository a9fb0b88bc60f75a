using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIControls
{
	/// <summary>
	/// Zone d'informations d'une branche de programme de travail : le code de la branche.
	/// </summary>
	public partial class InfosBrancheProgTravailControl : UIControl
	{
		public InfosBrancheProgTravailControl()
		{
			InitializeComponent();
		}
	}
}
