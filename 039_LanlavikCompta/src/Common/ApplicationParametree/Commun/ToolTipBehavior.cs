/*
 * Attached properties that swap a control's tooltip between an "active" text and a "disabled"
 * text. The first time ToolTipOnDisabled is set on an element, it lets tooltips show on disabled
 * elements and stores the active tooltip. It also subscribes the element to changes of its
 * IsEnabled state and of the FunctionManager OverrideRightType property. Every change then goes
 * through RefreshToolTip. Note that "active" means IsEnabled in the FrameworkElement overload but
 * an Update override right in the DependencyObject overload.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Rights;
using System;
using System.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Resources;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	public class ToolTipBehavior : FrameworkElement
	{
		#region Propriétés d'attache

		/// <summary>
		/// Set once per element after the first setup, so the change handlers below are attached
		/// only once.
		/// </summary>
		private static readonly DependencyProperty ToolTipOnDesableIsInitializedProperty = 
			DependencyProperty.RegisterAttached("ToolTipOnDesableIsInitialized", typeof(bool), typeof(ToolTipBehavior), new PropertyMetadata(false));

		private static bool GetToolTipOnDesableIsInitialized(DependencyObject obj)
		{
			return (bool)obj.GetValue(ToolTipOnDesableIsInitializedProperty);
		}

		private static void SetToolTipOnDesableIsInitialized(DependencyObject obj, bool value)
		{
			obj.SetValue(ToolTipOnDesableIsInitializedProperty, value);
		}

		/// <summary>
		/// Tooltip shown while active, taken from ToolTipOnEnabled or, failing that, from the
		/// element's own ToolTip at first setup.
		/// </summary>
		private static readonly DependencyProperty MemorisationToolTipProperty =
			DependencyProperty.RegisterAttached("MemorisationToolTip", typeof(object), typeof(ToolTipBehavior), new PropertyMetadata(null));

		private static object GetMemorisationToolTip(DependencyObject obj)
		{
			return obj.GetValue(MemorisationToolTipProperty);
		}

		private static void SetMemorisationToolTip(DependencyObject obj, object value)
		{
			obj.SetValue(MemorisationToolTipProperty, value);
		}

		public static readonly DependencyProperty ToolTipOnDisabledProperty =
			DependencyProperty.RegisterAttached("ToolTipOnDisabled", typeof(object), typeof(ToolTipBehavior), new PropertyMetadata(null, OnToolTipOnDisabledChanged));

		public static object GetToolTipOnDisabled(DependencyObject obj)
		{
			return (object)obj.GetValue(ToolTipOnDisabledProperty);
		}

		public static void SetToolTipOnDisabled(DependencyObject obj, object value)
		{
			obj.SetValue(ToolTipOnDisabledProperty, value);
		}

		/// <summary>
		/// Setting this overwrites the stored active tooltip at once, even after setup.
		/// </summary>
		public static readonly DependencyProperty ToolTipOnEnabledProperty =
			DependencyProperty.RegisterAttached("ToolTipOnEnabled", typeof(object), typeof(ToolTipBehavior), new FrameworkPropertyMetadata(null, OnToolTipOnEnabledChanged));

		public static object GetToolTipOnEnabled(DependencyObject obj)
		{
			return (object)obj.GetValue(ToolTipOnEnabledProperty);
		}

		public static void SetToolTipOnEnabled(DependencyObject obj, object value)
		{
			obj.SetValue(ToolTipOnEnabledProperty, value);
		}

		private static void OnToolTipOnEnabledChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			FrameworkElement fwe = depObj as FrameworkElement;
			if (fwe != null)
			{
				SetMemorisationToolTip(fwe, e.NewValue);
				// fwe is typed FrameworkElement, so this call uses the IsEnabled-based overload,
				// not the rights-based one.
				RefreshToolTip(fwe);
			}
		}

		/// <summary>
		/// Defaults to true; when false, an inactive element shows no tooltip at all.
		/// </summary>
		public static readonly DependencyProperty ToolTipOnDisabledIsEnabledProperty =
			DependencyProperty.RegisterAttached("ToolTipOnDisabledIsEnabled", typeof(bool), typeof(ToolTipBehavior), new FrameworkPropertyMetadata(true, OnToolTipOnDisabledIsEnabledChanged));

		public static bool GetToolTipOnDisabledIsEnabled(DependencyObject obj)
		{
			return (bool)obj.GetValue(ToolTipOnDisabledIsEnabledProperty);
		}

		public static void SetToolTipOnDisabledIsEnabled(DependencyObject obj, bool value)
		{
			obj.SetValue(ToolTipOnDisabledIsEnabledProperty, value);
		}

		private static void OnToolTipOnDisabledIsEnabledChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			// depObj is typed DependencyObject, so activity is decided here from the override
			// right, not from IsEnabled.
			RefreshToolTip(depObj);
		}

		private static void OnToolTipOnDisabledChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			// Later changes of ToolTipOnDisabled skip this block and only refresh.
			if (depObj != null && !GetToolTipOnDesableIsInitialized(depObj))
			{
				//On réalise le comportement ici et non pas côté XAML pour ne pas imposer partout l'affichage des ToolTip
				ToolTipService.SetShowOnDisabled(depObj, true);
				// An earlier ToolTipOnEnabled value is kept rather than replaced by the plain
				// ToolTip.
				if (GetMemorisationToolTip(depObj) == null)
				{
					//On récupère la valeur de ToolTip à l'état actif de l'objet. 
					//Le cas échéant si elle est vide on prend la valeur du ToolTip indiquée directement sur l'objet
					object toolTip = GetToolTipOnEnabled(depObj);
					if (toolTip == null)
					{
						toolTip = ToolTipService.GetToolTip(depObj);
					}
					SetMemorisationToolTip(depObj, toolTip);
				}

				//On construit le système permetant de réagir au changement d'attachement d'un ToolTip sur lE FrameworkElement
				SetToolTipOnDesableIsInitialized(depObj, true);
				DependencyPropertyDescriptor dpd =
					DependencyPropertyDescriptor.FromProperty(FunctionManager.OverrideRightTypeProperty, typeof(FunctionManager));
				dpd.AddValueChanged(depObj, RightTypeChanged);

				//On ajoute le systeme permetant de mettre à jour le système du ToolTip si l'Objet voit son état changer.
				FrameworkElement fwe = depObj as FrameworkElement;
				if (fwe != null)
				{
					// Elements that are not FrameworkElement only react to right changes, never to
					// IsEnabled.
					fwe.IsEnabledChanged += new DependencyPropertyChangedEventHandler(fwe_IsEnabledChanged);
					fwe.Loaded += fwe_Loaded;
					fwe.Unloaded += fwe_Unloaded;
				}
			}

			//On recalcule la valeur de ToolTip actif
			RefreshToolTip(depObj);
		}

		//Si l'état activé du FrameworkElement change, on réactualise le ToolTip à utiliser
		private static void fwe_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			RefreshToolTip(sender as FrameworkElement);
		}

		private static void fwe_Loaded(object sender, RoutedEventArgs e)
		{
			DependencyPropertyDescriptor dpd =
				DependencyPropertyDescriptor.FromProperty(FunctionManager.OverrideRightTypeProperty, typeof(FunctionManager));
			// Removing before adding keeps a single registration, both after the setup above and
			// when the element is loaded again.
			dpd.RemoveValueChanged(sender, RightTypeChanged);
			dpd.AddValueChanged(sender, RightTypeChanged);
		}

		private static void fwe_Unloaded(object sender, RoutedEventArgs e)
		{
			DependencyPropertyDescriptor dpd =
				DependencyPropertyDescriptor.FromProperty(FunctionManager.OverrideRightTypeProperty, typeof(FunctionManager));
			// Detached while out of the visual tree; fwe_Loaded attaches it again.
			dpd.RemoveValueChanged(sender, RightTypeChanged);
		}

		private static void RightTypeChanged(object sender, EventArgs e)
		{
			RefreshToolTip(sender as DependencyObject);
		}

		private static void RefreshToolTip(DependencyObject depObj)
		{

			if (depObj != null)
			{
				// Only RightType.Update counts as active; every other override right shows the
				// disabled tooltip.
				RefreshToolTip(depObj, FunctionManager.GetOverrideRightType(depObj) == RightType.Update);
			}
		}

		//Réactualise la ToolTip à utiliser. Cette ToolTip ne dépend pas du DependencyObject indiqué mais s'il est actif ou non...
		private static void RefreshToolTip(FrameworkElement fwe)
		{
			if (fwe != null)
			{
				RefreshToolTip(fwe, fwe.IsEnabled);
			}

		}

		private static void RefreshToolTip(DependencyObject fwe, bool estActif)
		{
			if (fwe != null)
			{
				// Example: an inactive element with ToolTipOnDisabledIsEnabled left at true gets
				// ToolTipOnDisabled; the same element with it set to false gets null.
				if (estActif == true)
				{
					ToolTipService.SetToolTip(fwe, GetMemorisationToolTip(fwe));
				}
				else
				{
					if (GetToolTipOnDisabledIsEnabled(fwe))
					{
						ToolTipService.SetToolTip(fwe, GetToolTipOnDisabled(fwe));
					}
					else
					{
						ToolTipService.SetToolTip(fwe, null);

					}
				}
			}
		}

		#endregion
	}
}
