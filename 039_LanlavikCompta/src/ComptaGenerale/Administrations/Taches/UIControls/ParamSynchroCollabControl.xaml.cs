/*
 * A WPF control whose constructor only loads the content declared in its XAML, adding no
 * code-behind logic of its own.
 */
using System.Windows;
using Lanlavik.Windows.XAML;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
	public partial class ParamSynchroCollabControl : Windows.UIControl
	{
		#region Constructeur

		public ParamSynchroCollabControl()
		{
			InitializeComponent();
		}

		#endregion

	}
}
