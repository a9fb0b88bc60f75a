namespace Lanlavik.Windows.Controls
{
	using System.Diagnostics.CodeAnalysis;
	using System.Threading;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Media;
	using System.Windows.Media.Media3D;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Host;
	using Lanlavik.Windows.Media;

	/// <summary>
	/// ValidationScope Manager.
	/// Scheme: all usercontrols are under UIForm support
	/// But only an UIFormBase has the right to start or cancel a validation
	/// </summary>
	public class ValidationScopeManager : DependencyObject
	{
		/// <summary>
		/// Ref alloc of singleton ValidationScopeManager
		/// </summary>
		[System.ThreadStatic]
		private static ValidationScopeManager _instance;

		/// <summary>
		/// Lock used when creating the singleton instance.
		/// </summary>
		private static readonly object thisLock = new object();

		/// <summary>
		/// DependencyProperty backing the CurrentFormWithKeyboardFocusWithin attached property.
		/// </summary>
		internal static readonly DependencyProperty CurrentFormWithKeyboardFocusWithinProperty =
			DependencyProperty.RegisterAttached(
				"CurrentFormWithKeyboardFocusWithin",
				typeof(UIFormBase),
				typeof(ValidationScopeManager),
				new UIPropertyMetadata(null, CurrentFormWithKeyboardFocusWithin_PropertyChanged));

		/// <summary>
		/// DependencyProperty identifying the ActiveForm property.
		/// </summary>
		private static readonly DependencyProperty ActiveFormProperty =
			DependencyProperty.Register("ActiveForm", typeof(UIFormBase), typeof(ValidationScopeManager), new UIPropertyMetadata(null));

		/// <summary>
		/// DependencyProperty for indicating that a validation scope must be considered.
		/// </summary>
		public static readonly DependencyProperty IsValidationScopeProperty =
			DependencyProperty.RegisterAttached(
				"IsValidationScope", typeof(bool), typeof(ValidationScopeManager), new UIPropertyMetadata(false));

		/// <summary>
		/// DependencyProperty for determinate if validation can be force for a rendering.
		/// </summary>
		public static readonly DependencyProperty CanForceValidationActiveFormProperty =
			DependencyProperty.Register(
				"CanForceValidationActiveForm",
				typeof(bool),
				typeof(ValidationScopeManager),
				new UIPropertyMetadata(true));

		/// <summary>
		/// Initializes a new instance of the <see cref="ValidationScopeManager"/> class.
		/// </summary>
		private ValidationScopeManager()
		{
		}

		/// <summary>
		/// Gets the instance of singleton ValidationScopeManager
		/// </summary>
		internal static ValidationScopeManager Instance
		{
			// The field is per-thread, so the lock and the second check guard nothing across
			// threads.
			[SuppressMessage("Microsoft.Concurrency", "CA8001:AvoidCodeWithEstimatedHighComplexityForAnalysis", Justification = "Il n'y aucun risque que l'analyse ne se fasse jamais")]
			get
			{
				if (_instance == null)
				{
					lock (thisLock)
					{
						if (_instance == null)
						{
							_instance = new ValidationScopeManager();
						}
					}
				}
				return _instance;
			}
		}

		/// <summary>
		/// CurrentFormWithKeyboardFocusWithinProperty PropertyChangedCallback
		/// </summary>
		/// <param name="obj">DependencyObject instance</param>
		/// <param name="e">DependencyPropertyChangedEventArgs instance</param>
		private static void CurrentFormWithKeyboardFocusWithin_PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// The cast holds because the property is only set on Instance, in SetActiveForm.
			ValidationScopeManager validationScopeManager = (ValidationScopeManager)obj;
			UIFormBase uiFormBase = e.NewValue as UIFormBase;
			UIFormBase parentUIFormBase = null;

			if (uiFormBase != null)
			{
				// Should we handle the UIFormBase parent
				parentUIFormBase = ExtendedVisualTreeHelper.GetHigtestParentByType<UIFormBase>(uiFormBase);
				// A nested form gives up its own scope, so validation runs at the level of the
				// outermost form.
				if (parentUIFormBase != null)
				{
					// This UIFormBase as not validationScope anymore
					SetIsValidationScope(uiFormBase, false);
				}
			}

			// Use the ParentFormBase as ActiveForm
			validationScopeManager.ActiveForm = parentUIFormBase != null ? parentUIFormBase : uiFormBase;
		}

		/// <summary>
		/// Gets or sets the ActiveForm.
		/// </summary>
		/// <value>The ActiveForm</value>
		internal UIFormBase ActiveForm
		{
			get
			{
				UIFormBase currentUIFormBase = (UIFormBase)this.GetValue(ActiveFormProperty);
				// A cleared or never-set value falls back to the UI manager's current form.
				if (currentUIFormBase == null)
				{
					// Try to retrieve it from UIManager
					currentUIFormBase = UIManager.Instance.CurrentForm;
				}

				return currentUIFormBase;
			}

			set
			{
				this.SetValue(ActiveFormProperty, value);
			}
		}

		/// <summary>
		/// Sets the active form
		/// </summary>
		/// <param name="callingForm">calling form</param>
		/// <param name="newForm">new form</param>
		public static void SetActiveForm(UserControl callingForm, UserControl newForm)
		{
			// callingForm is ignored. Setting the property raises the change callback, which works
			// out the form that becomes active.
			Instance.SetValue(CurrentFormWithKeyboardFocusWithinProperty, newForm);
		}

		/// <summary>
		/// Sets the IsValidationScope.
		/// </summary>
		/// <param name="obj">Object where the property will be set</param>
		/// <param name="value">New value</param>
		public static void SetIsValidationScope(DependencyObject obj, bool value)
		{
			obj.SetValue(IsValidationScopeProperty, value);
		}

		/// <summary>
		/// Gets the IsValidationScope.
		/// </summary>
		/// <param name="obj">Object from where the property will be retrieved</param>
		/// <returns>Actual IsValidationScope</returns>
		public static bool GetIsValidationScope(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsValidationScopeProperty);
		}

		/// <summary>
		/// Gets or sets a value indicating whether CanForceValidationActiveForm can be force independently from visual rendering.
		/// </summary>
		/// <value><c>true</c> if can force validation; otherwise, <c>false</c>.</value>
		public bool CanForceValidationActiveForm
		{
			get { return (bool)this.GetValue(CanForceValidationActiveFormProperty); }
			set { this.SetValue(CanForceValidationActiveFormProperty, value); }
		}

		/// <summary>
		/// Resolve a validation scope
		/// </summary>
		/// <param name="element">reference element</param>
		/// <returns>validation scope</returns>
		public static DependencyObject GetValidationScope(DependencyObject element)
		{
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			return GetValidationScopeInternal(element);
		}

		/// <summary>
		/// Gets the validation scope for a component.
		/// </summary>
		/// <param name="component">The component.</param>
		/// <returns></returns>
		private static DependencyObject GetValidationScopeInternal(DependencyObject component)
		{
			if (component == null)
			{
				return null;
			}

			if (!GetIsValidationScope(component))
			{
				// A popup is not in its owner's visual tree, so the search continues from its
				// placement target.
				Popup popup = component as Popup;
				if (popup != null)
				{
					return GetValidationScopeInternal(popup.PlacementTarget);
				}

				MenuItem menuItem = component as MenuItem;
				if (menuItem != null)
				{
					DependencyObject parent = menuItem.Parent;
					if (parent == null)
					{
						// A generated menu item has no logical parent, so its owning ItemsControl
						// is used.
						parent = ItemsControl.ItemsControlFromItemContainer(menuItem);
					}
					return GetValidationScopeInternal(parent);
				}

				// l'appel au GetIsValidationScope a déjà vérifié que ce n'était pas un UIFormBase
				// ou un ContextualForm
				FrameworkElement frameworkElement = component as FrameworkElement;
				if (frameworkElement != null)
				{
					DependencyObject parent = frameworkElement.Parent;
					if (parent != null)
					{
						return GetValidationScopeInternal(parent);
					}
				}

				if (!(component is Visual) && !(component is Visual3D))
				{
					// A non-visual object with no logical parent ends the search and counts as its
					// own scope.
					return component;
				}

				// ReSharper disable PossibleNullReferenceException
				DependencyObject parent2 = VisualTreeHelper.GetParent(component);
				if (parent2 != null)
				{
					return GetValidationScopeInternal(parent2);
				}

				// ReSharper restore PossibleNullReferenceException
			}
			// Reached either because component is itself a scope or because it has no parent at
			// all, so a root with no scope is its own scope.
			return component;
		}

		/// <summary>
		/// Check for validation scope of current UIModule
		/// </summary>
		/// <param name="newUserControl">new UserControl who causes the module change</param>
		/// <returns><c>true</c> if valid form, otherwise <c>false</c></returns>
		public static bool CheckValidationScope(UserControl newUserControl)
		{
			// If a UserControl gets the Focus, we check the validationScope for the hosting Form
			bool ret = true;
			UIFormBase uiFormBase = Instance.ActiveForm;
			// Moving focus to the active form itself never needs validation.
			if (uiFormBase != null && !uiFormBase.Equals(newUserControl))
			{
				// Determine if there is an InnerForm
				// There are several Form/Module cases: a single Form, a single Form containing a Form (panel)
				// or a container Form (it may or may not have an InnerForm).
				// Only inner Forms should have an associated module and also be editable themselves.
				// Container Forms can be edited by their inner Forms.
				IContainerForm containerForm = uiFormBase as IContainerForm;

				if (containerForm != null && containerForm.InnerForm != null)
				{
					// The inner form is checked first, and when it fails the container form is not
					// checked.
					ret = CheckValidationForm(containerForm.InnerForm, newUserControl);
				}

				if (ret)
				{
					ret = CheckValidationForm(uiFormBase, newUserControl);
				}
			}

			return ret;
		}

		/// <summary>
		/// Possible validation for a single form
		/// </summary>
		/// <param name="uiForm">ui form</param>
		/// <param name="newUserControl">new user control</param>
		/// <returns>true ok validation</returns>
		internal static bool CheckValidationForm(UIFormBase uiForm, UserControl newUserControl)
		{
			IUIModuleInternal innerFormEditableModule = uiForm.InternalModule as IUIModuleInternal;
			if (innerFormEditableModule != null
				&& innerFormEditableModule.IsEditing)
			{
				// A null target always makes an editing module validate. Focus that stays inside
				// the same validation scope skips validation.
				if (newUserControl == null
					|| !CompareValidationScope(uiForm, newUserControl))
				{
					if (!innerFormEditableModule.CheckValidationScope())
					{
						return false;
					}
				}
			}

			// Forms that have no editable module fall back to validating themselves, and do so
			// whenever focus leaves.
			if (innerFormEditableModule == null && uiForm is IValidationScope)
			{
				return ((IValidationScope)uiForm).CheckValidationScope();
			}

			return true;
		}

		/// <summary>
		/// Compare two controls as same validation scope
		/// </summary>
		/// <param name="componentA">componentA</param>
		/// <param name="componentB">componentB</param>
		/// <returns>true if the same</returns>
		internal static bool CompareValidationScope(DependencyObject componentA, DependencyObject componentB)
		{
			// Compares references. Two elements with no scope above them are equal only if they
			// resolve to the same root.
			return GetValidationScope(componentA) == GetValidationScope(componentB);
		}
	}
}
