/*
 * A ribbon button that can stand as an ICommandSource: when read through that interface, its
 * Command is passed through CommandSourceHelper.GetCommand before it is returned.
 */
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Commands;
using System.Windows.Markup;
using System.Windows.Controls;

namespace Lanlavik.Windows.Input
{
	public class ExtendedRibbonButton : RibbonButton, ICommandSource, IExtendedRibbonCommandSource
	{
		public ExtendedRibbonButton() : base()
		{

		}

		#region Methods

		ICommand ICommandSource.Command
		{
			get
			{
				return CommandSourceHelper.GetCommand(Command);
			}
		}
		#endregion Methods

	}


}
