/*
 * Names a calculator form from the Lanlavik.Windows.Controls namespace but passes the
 * CO.ComptaGenerale.UI module to the base class, and adds no methods.
 */
#region Using Directives

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Common.Tools.Calculatrice
{
	public class CalculatriceFormProxy : UIFormProxy<CalculatriceFormProxy>
	{
		public CalculatriceFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Windows.Controls.CalculatorForm")
		{
		}
	}
}
