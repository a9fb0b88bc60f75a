using System.Windows.Forms;

using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYooz
{
	/// <summary>
	/// La classe InterfaceYoozUIView.
	/// </summary>
	public partial class InterfaceYoozUIView : EntityViewBase<InterfaceYoozUI>
	{
	}
}
