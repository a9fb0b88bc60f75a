namespace Lanlavik.Windows
{
	using Lanlavik;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data.FormatState;
	using Lanlavik.Data.Internal;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Controls.Internal;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Media;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Linq;
	using System.Resources;
	using System.Runtime.Serialization;
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Provides UI format state manager abilities.
	/// </summary>
	public class UIFormatStateManager
	{
		/// <summary>
		/// The after load format state property
		/// </summary>
		public static readonly DependencyProperty AfterLoadFormatStateProperty =
				DependencyProperty.RegisterAttached("LoadedFormatState", typeof(MainFormatState), typeof(UIFormatStateManager), new FrameworkPropertyMetadata());

		/// <summary>
		/// The format state context property
		/// </summary>
		public static readonly DependencyProperty FormatStateContextProperty =
				DependencyProperty.RegisterAttached("FormatStateContext", typeof(MainFormatState), typeof(UIFormatStateManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, FormatStateContext_PropertyChanged));

		/// <summary>
		/// The format state mode property
		/// </summary>
		public static readonly DependencyProperty FormatStateModeProperty =
				DependencyProperty.RegisterAttached("FormatStateMode", typeof(FormatStateMode), typeof(UIFormatStateManager), new FrameworkPropertyMetadata(FormatStateMode.None, FormatStateMode_PropertyChanged));

		/// <summary>
		/// The Id of the format state
		/// </summary>
		public static readonly DependencyProperty IdProperty =
				DependencyProperty.RegisterAttached("Id", typeof(string), typeof(UIFormatStateManager), new FrameworkPropertyMetadata("Main", FrameworkPropertyMetadataOptions.None));

		/// <summary>
		/// The Version of the format state
		/// </summary>
		public static readonly DependencyProperty VersionProperty =
				DependencyProperty.RegisterAttached("Version", typeof(string), typeof(UIFormatStateManager), new FrameworkPropertyMetadata("1.0", FrameworkPropertyMetadataOptions.None));

		/// <summary>
		/// The settings column display name property
		/// </summary>
		public static readonly DependencyProperty SettingsColumnDisplayNameProperty =
				DependencyProperty.RegisterAttached("SettingsColumnDisplayName", typeof(string), typeof(UIFormatStateManager), new FrameworkPropertyMetadata(string.Empty));

		/// <summary>
		/// The format state save mode property
		/// </summary>
		internal static readonly DependencyProperty FormatStateSaveModeProperty =
				DependencyProperty.RegisterAttached("FormatStateSaveMode", typeof(FormatStateSaveMode), typeof(UIFormatStateManager), new FrameworkPropertyMetadata(FormatStateSaveMode.Standard));

		#region Format Load/Save management

		/// <summary>
		/// Gets the after load format state.
		/// </summary>
		/// <param name="component">The component.</param>
		/// <returns><c>MainFormatState</c> found otherwise <c>null</c> .</returns>
		public static MainFormatState GetAfterLoadFormatState(DependencyObject component)
		{
			return (MainFormatState)component.GetValue(AfterLoadFormatStateProperty);
		}

		/// <summary>
		/// Sets the after load format state.
		/// </summary>
		/// <param name="component">The component.</param>
		/// <param name="value">The value.</param>
		public static void SetAfterLoadFormatState(DependencyObject component, MainFormatState value)
		{
			component.SetValue(AfterLoadFormatStateProperty, value);
		}

		/// <summary>
		/// Gets the format state context of the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>The format state context of the specified obj.</returns>
		public static MainFormatState GetFormatStateContext(DependencyObject obj)
		{
			return (MainFormatState)obj.GetValue(FormatStateContextProperty);
		}

		/// <summary>
		/// Sets the format state context.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <param name="value">The value.</param>
		public static void SetFormatStateContext(DependencyObject obj, object value)
		{
			obj.SetValue(FormatStateContextProperty, value);
		}

		private static void FormatStateContext_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Runs on every element that inherits the new context, because the property is
			// registered with Inherits, so one context set on a form reaches each named
			// descendant.
			if (e.NewValue != null)
			{
				var currentElement = sender as FrameworkElement;
				if (currentElement != null)
				{
					var formatStateContext = GetFormatStateContext(currentElement);
					if ((formatStateContext != null) && (formatStateContext.FormatStates != null) && formatStateContext.FormatStates.Count > 0)
					{
						// The state applied is picked by the element's own Name, matched exactly
						// and case-sensitively; an element with no matching entry is left
						// unchanged.
						var currentFormatState = formatStateContext.FormatStates.FirstOrDefault(item => string.Equals(item.Name, currentElement.Name, StringComparison.Ordinal));
						if (currentFormatState != null)
						{
							FormatStateBehaviorFactory.SetFormatStateBehavior(currentElement, currentFormatState);
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the format state mode of the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>The format state mode of the specified obj.</returns>
		public static FormatStateMode GetFormatStateMode(DependencyObject obj)
		{
			return (FormatStateMode)obj.GetValue(FormatStateModeProperty);
		}

		/// <summary>
		/// Sets the format state mode.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <param name="value">The value.</param>
		public static void SetFormatStateMode(DependencyObject obj, FormatStateMode value)
		{
			obj.SetValue(FormatStateModeProperty, value);
		}

		private static void FormatStateMode_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (!DesignModeHelper.IsInDesignMode)
			{
				if ((FormatStateMode)e.NewValue == FormatStateMode.Persist)
				{
					var element = sender as FrameworkElement;
					AttachBehaviorToFrameworkElement(element);
				}
			}
		}

		private static void AttachBehaviorToFrameworkElement(FrameworkElement element)
		{
			// Behaviors are keyed on the element name; when the name is not yet set at this point,
			// attaching is deferred to Loaded.
			if (!string.IsNullOrEmpty(element.Name))
			{
				FormatStateBehaviorFactory.AttachBehavior(element);
			}
			else
			{
				// 15032012 : Pour ne pas déclencher d'erreurs.
				element.Loaded += FrameworkElement_Loaded;
			}
		}

		private static void FrameworkElement_Loaded(object sender, RoutedEventArgs e)
		{
			var element = sender as FrameworkElement;
			if (element == null)
			{
				throw new InvalidOperationException("This Handler should only be on a frameworkElement.");
			}

			var mode = GetFormatStateMode(element);

			// By Loaded the name must be set while the mode is still Persist, otherwise this
			// throws.
			if (string.IsNullOrEmpty(element.Name) && (mode == FormatStateMode.Persist))
			{
				throw new ArgumentException("The name of the component is required when the FormatStateMode value is Persist.");
			}

			FormatStateBehaviorFactory.AttachBehavior(element);
			// Detached after the first load so the behavior is attached only once when the element
			// is reloaded.
			element.Loaded -= FrameworkElement_Loaded;
		}

		/// <summary>
		/// Gets the id of the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>The id of the specified obj.</returns>
		public static string GetId(DependencyObject obj)
		{
			return (string)obj.GetValue(IdProperty);
		}

		/// <summary>
		/// Sets the id.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <param name="value">The value.</param>
		public static void SetId(DependencyObject obj, string value)
		{
			obj.SetValue(IdProperty, value);
		}

		/// <summary>
		/// Gets the version of the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>The version of the specified obj.</returns>
		public static string GetVersion(DependencyObject obj)
		{
			return (string)obj.GetValue(VersionProperty);
		}

		/// <summary>
		/// Sets the version.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <param name="value">The value.</param>
		public static void SetVersion(DependencyObject obj, string value)
		{
			obj.SetValue(VersionProperty, value);
		}

		/// <summary>
		/// Gets the settings column display name of the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>The settings column display name of the specified obj.</returns>
		public static string GetSettingsColumnDisplayName(DependencyObject obj)
		{
			return (string)obj.GetValue(SettingsColumnDisplayNameProperty);
		}

		/// <summary>
		/// Sets the settings column display name.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <param name="value">The value.</param>
		public static void SetSettingsColumnDisplayName(DependencyObject obj, string value)
		{
			obj.SetValue(SettingsColumnDisplayNameProperty, value);
		}

		#endregion Format Load/Save management

		static UIFormatStateManager()
		{
			// Register all default behaviors

			// - Register DataControl behavior
			FormatStateBehaviorBase.RegisterBehavior(new DisplayDataControlFormatStateBehavior());

			// - Register ExtendedDataGrid behavior
			FormatStateBehaviorBase.RegisterBehavior(new ExtendedDataGridFormatStateBehavior());

			//- Register ContentControl behavior
			FormatStateBehaviorBase.RegisterBehavior(new ContentControlFormatStateBehavior());

			//- Register UIForm behavior
			FormatStateBehaviorBase.RegisterBehavior(new UIFormFormatStateBehavior());

			// - Register ExtendedItemContainer behavior
			FormatStateBehaviorBase.RegisterBehavior(new DisplayDataItemsControlFormatStateBehavior());

			// - Register ExtendedExpander behavior
			FormatStateBehaviorBase.RegisterBehavior(new ExtendedExpanderFormatStateBehavior());

			// - Register UIFormLookupControl behavior
			FormatStateBehaviorBase.RegisterBehavior(new UIFormLookupControlFormatStateBehavior());

			// - Register UIComboBoxControl behavior
			FormatStateBehaviorBase.RegisterBehavior(new UIComboBoxControlFormatStateBehavior());

			// - Register WizardControl behavior
			FormatStateBehaviorBase.RegisterBehavior(new WizardFormatStateBehavior());

			// - Register ExtendedContentControl behavior
			FormatStateBehaviorBase.RegisterBehavior(new ExtendedContentControlFormatStateBehavior());
		}

		/// <summary>
		/// Return Children form a specific frameworkelement
		/// </summary>
		/// <param name="control">The parent framework element</param>
		/// <returns>a collection of framework element</returns>
		internal static IEnumerable<FrameworkElement> GetChildren(FrameworkElement control)
		{
			// The element itself comes first, so a search by name or a read of states also covers
			// the root.
			yield return control;

			// Cas particulier si le control est un DisplayDataControl
			if (control is DisplayDataControl)
			{
				if ((control as DisplayDataControl).Master != null)
				{
					foreach (var child in GetChildren((control as DisplayDataControl).Master))
					{
						yield return child;
					}
				}

				if ((control as DisplayDataControl).Slave != null)
				{
					foreach (var child in GetChildren((control as DisplayDataControl).Slave))
					{
						yield return child;
					}
				}

				if ((control as DisplayDataControl).Filter != null)
				{
					foreach (var child in GetChildren((control as DisplayDataControl).Filter))
					{
						yield return child;
					}
				}
			}
			else if (control is HeaderedContentControl)
			{
				var parentControl = (ContentControl)control;
				var child = parentControl.Content as FrameworkElement;
				if (child != null)
				{
					foreach (var control2 in GetChildren(child))
					{
						yield return control2;
					}
				}
			}
			else if (control is Decorator)
			{
				var parentControl = (Decorator)control;
				var child = parentControl.Child as FrameworkElement;
				if (child != null)
				{
					foreach (var control2 in GetChildren(child))
					{
						yield return control2;
					}
				}
			}
			else if (control is ItemsControl)
			{
				foreach (var item in ((ItemsControl)control).Items)
				{
					if (item is FrameworkElement)
					{
						foreach (var control2 in GetChildren((FrameworkElement)item))
						{
							yield return control2;
						}
					}
				}
			}
			else if (control is Panel)
			{
				foreach (var child in ((Panel)control).Children)
				{
					if (child is FrameworkElement)
					{
						foreach (var control2 in GetChildren((FrameworkElement)child))
						{
							yield return control2;
						}
					}
				}
			}
			else if (control is UserControl)
			{
				// Other user controls are not descended into, so their named parts are not read or
				// restored.
				if (control is UIFormBase || control is UIFormLookupContainerBase || control is Lookups.Internal.Containers.LookupForm || control is UIFormLookupControl)
				{
					var userControl = (UserControl)control;

					// Verification du Content du UI Form (cas des grids par exemple)
					var child = userControl.Content as FrameworkElement;
					if (child != null)
					{
						foreach (var control2 in GetChildren(child))
						{
							yield return control2;
						}
					}
					else
					{
						// Recupere la visual tree du UI Form: permet de trouver apres les évantuels descendants
						foreach (DependencyObject currentChild in new VisualTreeChildren(userControl))
						{
							child = currentChild as FrameworkElement;
							if (child != null)
							{
								foreach (var subChild in GetChildren(child))
								{
									yield return subChild;
								}
							}
						}
					}
				}
			}
			else if (control is ScrollViewer)
			{
				var sviewer = (ScrollViewer)control;
				var child = sviewer.Content as FrameworkElement;
				if (child != null)
				{
					foreach (var c in GetChildren(child))
					{
						yield return c;
					}
				}
			}
			else if ((control is Control ||
					  control is ContentPresenter ||
					  control is WizardStepPresenter) &&
					  (!(control is WizardControl) && !(control is ExtendedContentControl)))
			{
				FrameworkElement child = null;

				foreach (DependencyObject currentChild in control.GetChildren())
				{
					child = currentChild as FrameworkElement;
					if (child != null)
					{
						foreach (var subChild in GetChildren(child))
						{
							yield return subChild;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the format state of each child in the container.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <returns>A <c>IFormatStateElement</c> collection.</returns>
		internal static List<FormatStateElementBase> GetFormatStateContainer(FrameworkElement parent)
		{
			var formatStates = new List<FormatStateElementBase>();

			foreach (var component in GetChildren(parent))
			{
				var formatMode = (FormatStateMode)component.GetValue(FormatStateModeProperty);

				// Only named elements whose own mode is None are read; an element marked Persist
				// is not read here.
				if ((formatMode == FormatStateMode.None) && !string.IsNullOrEmpty(component.Name))
				{
					var srcFormat = FormatStateBehaviorFactory.GetFormatStateBehavior(component);

					if (srcFormat != null)
					{
						formatStates.Add(srcFormat);
					}
				}
			}

			return formatStates;
		}

		/// <summary>
		/// Reads the format state.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <returns></returns>
		public static List<FormatStateElementBase> ReadFormatState(DependencyObject control)
		{
			var formatStates = new List<FormatStateElementBase>();
			FrameworkElement child;

			// Only the children are walked, not the control itself; each child then adds itself
			// and its descendants.
			IEnumerable<DependencyObject> enumChildren = control.GetChildren(); // use LogicalTreeHelper if GetChildren is empty

			System.Collections.IEnumerable enumChildrenAUX;
			// When GetChildren returns nothing the logical tree is used instead, so controls not
			// yet in a visual tree can still be read.
			if (!enumChildren.Any())
			{
				enumChildrenAUX = LogicalTreeHelper.GetChildren(control);
			}
			else
			{
				enumChildrenAUX = enumChildren;
			}

			foreach (object currentChild in enumChildrenAUX)
			{
				child = currentChild as FrameworkElement;
				if (child != null)
				{
					formatStates.AddRange(GetFormatStateContainer(child));
				}
			}

			return formatStates;
		}

		/// <summary>
		/// Merges the size of UIForm : Width and Height properties.
		/// </summary>
		/// <param name="newFormat">The new format.</param>
		/// <param name="oldFormat">The old format.</param>
		internal static void MergeSizeOfUIForm(MainFormatState newFormat, MainFormatState oldFormat)
		{
			Lanlavik.Requires.NotNull(newFormat, "newFormat");
			Lanlavik.Requires.NotNull(oldFormat, "oldFormat");

			foreach (FormatStateElementBase formatState in newFormat.FormatStates)
			{
				UIFormFormatState uiForm = formatState as UIFormFormatState;

				if (uiForm != null)
				{
					var uiFormOfOldFormat = oldFormat.FormatStates.FirstOrDefault(item => string.Equals(item.Name, uiForm.Name, StringComparison.Ordinal)) as UIFormFormatState;

					if (uiFormOfOldFormat != null)
					{
						// Set new values of Width and Height only when do not exist in the uiform of the newFormat and Exist in the uiform in the oldFormat
                        if ((double.IsNaN(uiForm.Width) || uiForm.Width == 0)
							&& (double.IsNaN(uiForm.Height) || uiForm.Height == 0)
							&& (!double.IsNaN(uiFormOfOldFormat.Width) || !double.IsNaN(uiFormOfOldFormat.Height))
							)
						{
							// Both values are copied together, so an old NaN Height comes across
							// as NaN.
							uiForm.Width = uiFormOfOldFormat.Width;
							uiForm.Height = uiFormOfOldFormat.Height;
						}
					}
				}
			}
		}

		#region Merge & Compare

		/// <summary>
		/// Merges the format.
		/// </summary>
		/// <param name="initialFormat">The initial format.</param>
		/// <param name="newFormat">The new format.</param>
		/// <returns></returns>
		public static MainFormatState MergeFormat(MainFormatState initialFormat, MainFormatState newFormat)
		{
			// With no stored context the live layout is returned as is and counts as changed, so a
			// first save always writes it.
			if (initialFormat == null)
			{
				newFormat.HasChanged = true;
				return newFormat;
			}

			// The stored context is cloned so that merging the live layout never alters the
			// instance still held by FormatStateContextProperty.
			var mergedFormat = initialFormat.Clone();

			// HasChanged is true when the live layout differs from the stored context, so callers
			// can tell whether a save is needed; it is computed against the clone before the clone
			// is overwritten.
			mergedFormat.HasChanged = !CompareFormatStates(newFormat, mergedFormat);
			UpdateFormatState(mergedFormat, newFormat);

			return mergedFormat;
		}

		/// <summary>
		/// Compares the format states.
		/// </summary>
		/// <param name="Current">The current.</param>
		/// <param name="Last">The last.</param>
		/// <returns></returns>
		public static bool CompareFormatStates(MainFormatState Current, MainFormatState Last)
		{
			// Last may be null and then counts as different, but a null Current or a null
			// FormatStates list is treated as invalid and throws.
			if (Current == null)
			{
				throw new Exception("Current MainFormatStates cannot be null.");
			}
			else if ((Current.FormatStates == null) || (Last != null && Last.FormatStates == null))
			{
				throw new Exception("MainFormatStates seem to be invalid.");
			}

			if (Last == null)
			{
				return false;
			}

            // Differing counts are unequal without any element comparison, e.g. 3 saved entries
            // against 4 live ones returns false.
            if (Current.FormatStates.Count != Last.FormatStates.Count)
			{
				return false;
			}

			foreach (var aformat in Current.FormatStates)
			{
				// Elements are paired by Name with Equals; if Current holds duplicate names each
				// is compared with the first match in Last.
				var srcFormat = Last.FormatStates.FirstOrDefault(i => string.Equals(i.Name, aformat.Name, StringComparison.Ordinal));
				if (srcFormat == null || !aformat.Equals(srcFormat))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Updates the format state.
		/// </summary>
		/// <param name="baseFormat">The base format.</param>
		/// <param name="decoration">The decoration.</param>
		public static void UpdateFormatState(MainFormatState baseFormat, MainFormatState decoration)
		{

			if (baseFormat == null || decoration == null)
			{
				throw new Exception("MainFormatStates cannot be null.");
			}
			else if (baseFormat.FormatStates == null || decoration.FormatStates == null)
			{
				throw new Exception("MainFormatStates seem to be invalid.");
			}

			var newFormats = new List<FormatStateElementBase>();

			// Merge Formats
			for (int i = 0; i < decoration.FormatStates.Count; i++)
			{
				var decorator = decoration.FormatStates[i];

				// Matching is by exact, case-sensitive Name; if base holds duplicate names only
				// the first is replaced.
				var index = baseFormat.FormatStates.FindIndex(it => string.Equals(it.Name, decorator.Name, StringComparison.Ordinal));

				if (index < 0)
				{
					// Added without a clone, so the result shares this element with the
					// decoration.
					newFormats.Add(decorator);
				}
				else
				{
					// Existing entries are replaced by a clone at the same index, keeping the base
					// order; unmatched entries are only appended after the loop so FindIndex never
					// matches one of them.
					baseFormat.FormatStates[index] = decorator.Clone();
				}
			}

			baseFormat.FormatStates.AddRange(newFormats);
		}

		/// <summary>
		/// Format (override) the first list with the second one.
		/// </summary>
		/// <param name="formats">The main format.</param>
		/// <param name="secondFormats">The seconds format.</param>
		public static void MergeFormats(List<FormatStateElementBase> formats, List<FormatStateElementBase> secondFormats)
		{
			if (formats == null)
			{
				throw new ArgumentNullException("formats");
			}

			if (secondFormats == null)
			{
				throw new ArgumentNullException("secondFormats");
			}

			// The count is taken before the loop so that entries appended from secondFormats are
			// never searched again; two entries of secondFormats with the same new name are
			// therefore both appended.
			var formatsCount = formats.Count;
			var find = false;
			FormatStateElementBase item = null;

			foreach (var format in secondFormats)
			{
				for (int i = 0; i < formatsCount; i++)
				{
					item = formats[i];

					if (item == null)
					{
						continue;
					}

					if (string.Equals(item.Name, format.Name, StringComparison.Ordinal))
					{
						// The entry from secondFormats is stored as is, not cloned, so both lists
						// share it afterwards.
						formats[i] = format;
						find = true;
						break;
					}
				}

				if (!find)
				{
					formats.Add(format);
				}

				find = false;
			}
		}

		/// <summary>
		/// Serializes the main format state to XML.
		/// </summary>
		/// <param name="mfs">The MFS.</param>
		/// <returns>A string under XML format.</returns>
		public static string SerializeMainFormatStateToXML(MainFormatState mfs)
		{
			var graph = (object)mfs;

			var DCS = new DataContractSerializer(typeof(MainFormatState), new Type[]
			{
				typeof(FormatStateElementBase), // Bas -> Haut
				typeof(GroupDescription), 
				typeof(PropertyGroupDescription),
				typeof(MainFormatState)
			});

			var xmlStringBuilder = new StringBuilder();
			// The writer must be disposed before the builder is read, otherwise the closing XML
			// may not yet be written.
			using (var xmlWriter = XmlWriter.Create(xmlStringBuilder))
			{
				DCS.WriteObject(xmlWriter, graph);
				xmlWriter.Flush();
			}

			return xmlStringBuilder.ToString();
		}

		/// <summary>
		/// Deserializes the main format state.
		/// </summary>
		/// <param name="rawString">The raw string.</param>
		/// <returns></returns>
		public static MainFormatState DeserializeMainFormatState(string rawString)
		{
			// The known types here must cover what the saved XML holds, including the
			// GroupDescription types written by the serializer.
			var DCS = new DataContractSerializer(typeof(MainFormatState), new Type[]
			{
				typeof(FormatStateElementBase), // Bas -> Haut
				typeof(GroupDescription),
				typeof(PropertyGroupDescription),
				typeof(MainFormatState)
			});

			// The string is encoded as UTF-16 bytes; the reader detects that encoding from the
			// bytes, so a string from SerializeMainFormatStateToXML reads back without an explicit
			// encoding.
			var ms = new MemoryStream(Encoding.Unicode.GetBytes(rawString));

			var mfs = (MainFormatState)DCS.ReadObject(ms);

			return mfs;
		}

		#endregion Merge & Compare

		/// <summary>
		/// Initializes a new instance of <see cref="UIFormatStateManager"/>.
		/// </summary>
		/// <param name="control">The control.</param>
		public UIFormatStateManager(UserControl control)
		{
			this.Control = control;
			this.Control.Loaded += _control_Loaded;
		}

		/// <summary>
		/// Registers for format state application notification.
		/// </summary>
		public void RegisterForFormatStateApplicationNotification()
		{
			// FormatStateApplied is static; a handler added here keeps this instance referenced
			// until it is unregistered.
			FormatStateBehaviorBase.FormatStateApplied += this.FormatStateBehaviorBase_FormatStateApplied;
		}

		/// <summary>
		/// Unregisters for format state application notification.
		/// </summary>
		public void UnregisterForFormatStateApplicationNotification()
		{
			FormatStateBehaviorBase.FormatStateApplied -= this.FormatStateBehaviorBase_FormatStateApplied;
		}

		private void _control_Loaded(object sender, RoutedEventArgs e)
		{
			// The first layout read after load is kept as the default that ApplyDefaultFormat
			// restores; the handler is removed so later loads do not replace it.
			this.DefaultFormatState = this.GetFormatState();
			this.Control.Loaded -= _control_Loaded;
		}

		private UserControl Control
		{
			get;
			set;
		}

		private MainFormatState DefaultFormatState
		{
			get;
			set;
		}

		/// <summary>
		/// Applies the format.
		/// </summary>
		/// <param name="controlName">Name of the control.</param>
		/// <param name="format">The format.</param>
		public void ApplyFormat(string controlName, FormatStateElementBase format)
		{
			var item = this.FindControlByName(this.Control, controlName);
			if (item != null)
			{
				FormatStateBehaviorFactory.SetFormatStateBehavior(item, format);
			}
		}

		/// <summary>
		/// Finds the control by name.
		/// </summary>
		/// <param name="visualElement">The visual element.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected FrameworkElement FindControlByName(FrameworkElement visualElement, string name)
		{
			var item = GetChildren(visualElement).FirstOrDefault(fwElement => string.Equals(name, fwElement.Name, StringComparison.Ordinal));
			return item;
		}

		/// <summary>
		/// Gets the format state.
		/// </summary>
		/// <returns></returns>
		public MainFormatState GetFormatState()
		{
			return this.GetFormatState(false);
		}

		/// <summary>
		/// Gets the format state.
		/// </summary>
		/// <param name="setContext">if set to <c>true</c> [set context].</param>
		/// <returns></returns>
		public MainFormatState GetFormatState(Boolean setContext)
		{
			var currentFormat = new MainFormatState();
			currentFormat.IdForm = this.Control.GetValue(IdProperty) as string;
			currentFormat.TechnicalVersion = this.Control.GetValue(VersionProperty) as string;
			// The live layout is merged over the stored context, so entries only in the context,
			// such as controls not found now, are kept.
			currentFormat.FormatStates = GetFormatStateContainer(this.Control);

			var initialFormat = GetFormatStateContext(this.Control);
			var newFormat = MergeFormat(initialFormat, currentFormat);

			if (setContext)
			{
				// Setting the context raises the change callback, which reapplies each matching
				// named state through the inherited property.
				SetFormatStateContext(this.Control, newFormat);
			}

			return newFormat;
		}


		/// <summary>
		/// Gets a single format state for the UI Form, from its hosted component name.
		/// </summary>
		/// <param name="componentName">Hosted component name.</param>
		/// <returns>
		/// The FormatState.
		/// </returns>
		public FormatStateElementBase GetFormatState(String componentName)
		{
			FormatStateElementBase format = null;

			// Only the Content is searched here, so a name on the form itself is not matched.
			if (this.Control.Content != null)
			{
				var component = this.FindControlByName((FrameworkElement)this.Control.Content, componentName);
				if (component != null)
				{
					format = FormatStateBehaviorFactory.GetFormatStateBehavior(component);
				}
			}

			return format;
		}

		/// <summary>
		/// Refreshes the format state.
		/// </summary>
		/// <param name="formatLevel">The format level.</param>
		public void RefreshFormatState(FormatStateRefreshLevel formatLevel)
		{
			switch (formatLevel)
			{
				case FormatStateRefreshLevel.RefreshWithReLoadFormat:
					var loadCommand = UIModuleManager.LoadFormatStateCommand;
					loadCommand.Execute(this.Control);
					break;

				case FormatStateRefreshLevel.RefreshWithOutReLoadFormat:
					var context = GetFormatStateContext(this.Control);

					if (context != null)
					{
						// States are reapplied from the stored context without reloading it;
						// entries with no matching control are skipped.
						foreach (var format in context.FormatStates)
						{
							this.ApplyFormat(format.Name, format);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Saves the format state.
		/// </summary>
		public void SaveFormatState()
		{
			UIModuleManager.SaveFormatStateCommand.Execute(this.Control);
		}

		/// <summary>
		/// Applies the default format.
		/// </summary>
		public void ApplyDefaultFormat()
		{
			// The context is cleared first, so setting the same instance again still raises a
			// property change and reapplies the default.
			if (this.DefaultFormatState != null)
			{
				// Nothing happens when the control never loaded, since the default is captured
				// only on Loaded.
				SetFormatStateContext(this.Control, null);
				SetFormatStateContext(this.Control, this.DefaultFormatState);
			}
		}

		/// <summary>
		/// Occurs when format state is applied.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="FormatStateAppliedEventArgs"/> instance containing the event data.</param>
		private void FormatStateBehaviorBase_FormatStateApplied(object sender, FormatStateAppliedEventArgs e)
		{
			Requires.NotNull(e, "e");

			// We refer to a variable as the cast to FrameworkElement can fail when 
			// the element is not a FrameworkElement but a ContentElement.
			var element = (FrameworkElement)e.FrameworkElement;
			var formatState = e.FormatState;

			// The FrameworkElement or the FormatState is null, so we can't handle the event.
			if ((element == null) || (formatState == null))
			{
				return;
			}

			// Return if the captured element's name is unknown 
			// because we init the UIModuleManager using the name of the captured element.
			if (String.IsNullOrEmpty(element.Name))
			{
				return;
			}

			// The base UI Form is unknown.
			if (this.Control == null)
			{
				return;
			}

			// Events from other forms are ignored unless the element is this form or a named
			// element inside it.
			if (!Object.Equals(element, this.Control))
			{
				// The match is by name only, so an element from another form that has the same
				// name is also passed on.
				FrameworkElement hostedComponent = this.FindControlByName(this.Control, element.Name);
				// UI Form is not the @base form
				if (hostedComponent == null)
				{
					return;
				}
			}

			var manager = UIModuleManager.GetModuleManager(this.Control);
			if (manager != null)
			{
				((UIModuleManager)manager).OnFormatStateApplied(e);
			}
		}
	}
}
