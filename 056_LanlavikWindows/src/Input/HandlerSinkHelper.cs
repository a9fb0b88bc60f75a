/*
 * Recognises WPF's nested CanExecuteChangedEventManager.HandlerSink type by its full name and,
 * through reflection, reads its Handler property to find the object that subscribed. The property
 * accessor is built once and cached in a static field. FindRealTargetFromHandlerSinkEventHandler
 * assumes IsHandlerSink already returned true for the same handler.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Reflection;

namespace Lanlavik.Windows.Input
{
	#region HandlerSinkHelper (Section activée)
#pragma warning disable 1591
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Pas besoin.")]
	internal class HandlerSinkHelper
	{
		private static IFastPropertyAccessor	_fpHandlerSinkHandler;
		private static string HsClassName = "System.Windows.Input.CanExecuteChangedEventManager+HandlerSink";

		public static bool IsHandlerSink(EventHandler handler)
		{
			// A handler with no Target, such as a static method, makes this throw
			// NullReferenceException.
			return IsHandlerSink(handler.Target.GetType().FullName);
		}

		static bool IsHandlerSink(string targetFullName)
		{
			return Object.Equals(targetFullName, HsClassName);
		}

		public static IFastPropertyAccessor HandlerSinkHandlerAccessor
		{
			get
			{
				// Built on first use; later calls reuse the cached accessor.
				if (_fpHandlerSinkHandler==null)
				{
					PropertyInfo			ciHandler			= typeof(CanExecuteChangedEventManager).GetNestedType("HandlerSink",BindingFlags.NonPublic).GetProperty("Handler",BindingFlags.Instance|BindingFlags.Public);
					_fpHandlerSinkHandler						= PropertyAccessorHelper.GetFastAccessor(ciHandler);
				}
				return _fpHandlerSinkHandler;
			}
		}
		public static object FindRealTargetFromHandlerSinkEventHandler(EventHandler handler)
		{
			object returned = null;
			// The result is null when Handler does not hold an EventHandler<EventArgs>.
			var handlerValue = HandlerSinkHandlerAccessor.GetValue(handler.Target) as EventHandler<EventArgs>;
			if (handlerValue != null)
			{
				returned = handlerValue.Target;
			}
			return returned;
		}
	#endregion write
	}
#pragma warning restore 1591
}
