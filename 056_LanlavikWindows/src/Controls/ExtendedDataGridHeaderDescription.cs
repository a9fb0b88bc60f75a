/*
 * Builds the grid-level header. Each summary line becomes a control in a horizontal StackPanel,
 * and that panel is set as the owner's HeaderContent. ReinitializeSection creates or clears the
 * panel and refills it. Once IsInitialized is set, the add and remove notifications keep the panel
 * in step with SummaryLines. Detach removes HeaderContent and drops the panel.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Lanlavik.Windows.Data;
using System.Windows.Media.Effects;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Windows.Markup;
using System.Linq;

namespace Lanlavik.Windows.Controls
{
	public class ExtendedDataGridHeaderDescription : ExtendedDataGridInformationSectionDescription
	{
		private StackPanel _internalStackPanel;

		internal void ReinitializeSectionForDataContext()
		{
			ReinitializeSection();
		}

		protected override bool ReinitializeSection()
		{
			// When the base rebuild declines, the panel is left unchanged.
			if(!base.ReinitializeSection())
				return false;

			if( this._internalStackPanel == null )
			{
				_internalStackPanel = new StackPanel { Orientation = Orientation.Horizontal };
				// The width binding is created only once and survives later rebuilds. It needs
				// DataGridOwner and its InternalScrollViewer to be set.
				_internalStackPanel.SetBinding( FrameworkElement.WidthProperty, new Binding( "Width" ) { Source = DataGridOwner.InternalScrollViewer } );
			}
			else
			{
				_internalStackPanel.Children.Clear();
			}

			foreach( var line in base.SummaryLines )
			{
				var ctrl = line.CreateSummaryLineControl(true);
				_internalStackPanel.Children.Add( ctrl );
			}

			
			this.DataGridOwner.HeaderContent = _internalStackPanel;

			// Applies the section's current Visibility to the newly assigned content.
			this.SetVisibility( this.Visibility );


			IsInitialized = true;
			return true;
		}
		protected override void SetVisibility( Visibility visibility )
		{
			// Nothing is applied when there are no lines or no header content.
			if( SummaryLines.Count > 0 && this.DataGridOwner.HeaderContent != null )
			{
				this.DataGridOwner.HeaderContent.Visibility = visibility;
			}
		}

		protected internal override void NotifySummaryLineRemoving( ExtendedDataGridInformationRow summaryLine )
		{
			//remove from view
			if( IsInitialized )
				this._internalStackPanel.Children.Remove( summaryLine.InternalGrid );
		}
		protected internal override void NotifySummaryLineAdded( int index, ExtendedDataGridInformationRow summaryLine )
		{
			base.NotifySummaryLineAdded( index, summaryLine );

			if( IsInitialized )
			{
				var controlLine = summaryLine.CreateSummaryLineControl(true);
				// An index of -1 appends the control at the end.
				if( index == -1 )
					this._internalStackPanel.Children.Add( controlLine );
				else
					this._internalStackPanel.Children.Insert( index, controlLine );
			}
		}
		
		protected internal override void Detach()
		{
			if( this.DataGridOwner != null && this.DataGridOwner.HeaderContent != null )
			{
				this.DataGridOwner.HeaderContent = null;
			}
			if( _internalStackPanel != null )
			{
				_internalStackPanel.Children.Clear();
				_internalStackPanel = null;
			}

			base.Detach();
		}
	}
}
