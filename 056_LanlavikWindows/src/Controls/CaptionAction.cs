/*
 * Menu action with a Captions dependency property holding CaptionItem objects. Its default is
 * null, so a collection must be assigned before items can be added, and replacing it goes through
 * SetValue so bindings see the change.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Controls
{
	public class CaptionAction : MenuActionBase
	{
		#region Dependency properties

		public static readonly DependencyProperty CaptionsProperty = DependencyProperty.Register("Captions", typeof(ObservableCollection<CaptionItem>), typeof(CaptionAction), new PropertyMetadata(null));

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the collection of captions.
		/// </summary>
		public ObservableCollection<CaptionItem> Captions
		{
			get { return (ObservableCollection<CaptionItem>)GetValue(CaptionsProperty); }
			set { SetValue(CaptionsProperty, value); }
		}

		#endregion
	}
}
