/*
 * Empties the non-public AutomationEvents list that the internal ContextLayoutManager holds for
 * the main window's dispatcher, reaching these WPF members by reflection. The list is found once
 * and kept through a weak reference. The reflected Count, CopyToArray and Remove members are
 * cached in static fields, so later calls skip the lookup while the list is still alive. Each
 * lookup step stops quietly when a type, member, application or main window is missing, and
 * nothing is removed in that case.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Lanlavik.Windows
{
	public static class AutomationHelper
	{
		/// <summary>
		/// Defaults to true; when false, ClearAutomationEvents does nothing at all.
		/// </summary>
		private static bool _shouldClearAutomationEvents = true;

		/// <summary>
		/// Weak so that this cache does not keep the layout manager's list alive; once the target
		/// is collected, the next call looks the list up again.
		/// </summary>
		private static WeakReference _automationEventsWeakRef = null;

		private static PropertyInfo _countPropertyInfo = null;

		private static MethodInfo _copyToArrayMethodInfo = null;

		private static MethodInfo _removeMethodInfo = null;

		public static bool ShouldClearAutomationEvents
		{
			get
			{
				return _shouldClearAutomationEvents;
			}
			set
			{
				_shouldClearAutomationEvents = value;
			}
		}

		public static void ClearAutomationEvents()
		{
			if (ShouldClearAutomationEvents)
			{
				// The lookup runs only when the list was never found or the earlier one has been
				// collected.
				if (_automationEventsWeakRef == null || _automationEventsWeakRef.Target == null)
				{
					Assembly parent = typeof(RoutedEvent).Assembly;
					Type type = parent.GetType("System.Windows.ContextLayoutManager");
					if (type != null)
					{
						MethodInfo methodInfo = type.GetMethod("From", BindingFlags.Static | BindingFlags.NonPublic);
						if (methodInfo != null && Application.Current != null && Application.Current.MainWindow != null)
						{
							object obj = methodInfo.Invoke(null, new object[] { Application.Current.MainWindow.Dispatcher });
							if (obj != null)
							{
								PropertyInfo propertyInfo = type.GetProperty("AutomationEvents", BindingFlags.Instance | BindingFlags.NonPublic);
								if (propertyInfo != null)
								{
									object value = propertyInfo.GetValue(obj, null);
									if (value != null)
									{
										_automationEventsWeakRef = new WeakReference(value);
										Type type2 = parent.GetType("System.Windows.LayoutEventList");
										if (type2 != null)
										{
											if (_countPropertyInfo == null)
											{
												_countPropertyInfo = type2.GetProperty("Count", BindingFlags.Instance | BindingFlags.NonPublic);
											}
											if (_copyToArrayMethodInfo == null)
											{
												_copyToArrayMethodInfo = type2.GetMethod("CopyToArray", BindingFlags.Instance | BindingFlags.NonPublic);
											}
											if (_removeMethodInfo == null)
											{
												_removeMethodInfo = type2.GetMethod("Remove", BindingFlags.Instance | BindingFlags.NonPublic);
											}
										}
									}
								}
							}
						}
					}
				}
				// All four cached pieces must be present; if any reflection lookup failed, the
				// call is a no-op.
				if (_automationEventsWeakRef != null && _automationEventsWeakRef.Target != null && _countPropertyInfo != null && _copyToArrayMethodInfo != null && _removeMethodInfo != null)
				{
					int num = (int)_countPropertyInfo.GetValue(_automationEventsWeakRef.Target, null);
					if (num > 0)
					{
						// Items are enumerated from what CopyToArray returns, and each one is
						// passed to Remove on the live list.
						foreach (object item in _copyToArrayMethodInfo.Invoke(_automationEventsWeakRef.Target, null) as IEnumerable)
						{
							_removeMethodInfo.Invoke(_automationEventsWeakRef.Target, new object[] { item });
						}
					}
				}
			}
		}
	}
}
