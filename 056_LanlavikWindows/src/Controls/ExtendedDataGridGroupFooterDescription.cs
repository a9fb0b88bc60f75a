/*
 * Footer section of a grid group. It adds nothing to ExtendedDataGridInformationSectionDescription
 * and is the type of a group description's GroupFooterDescription.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Data;
using System.Windows.Media.Effects;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Windows.Markup;

namespace Lanlavik.Windows.Controls
{
	public class ExtendedDataGridGroupFooterDescription : ExtendedDataGridInformationSectionDescription
	{
		public ExtendedDataGridGroupFooterDescription()
		{
		}
	}
}
