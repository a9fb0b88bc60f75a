/*
 * Builds trace lines for weak-event invocations, module-manager executed events and list
 * refreshes, and hands each one to the TraceHelper shared with Lanlavik.Data.Internal.TraceData.
 * The static constructor registers text descriptors for WeakEvent, Delegate and List<Delegate>
 * with that helper, and the trace methods then pass such values to ToDescription. Each trace
 * method first checks IsActive and then fills a TraceParameter with a sender, a call name, a call
 * type and comments; the Begin and End variants differ in their Mode. The four per-invocation
 * weak-event methods share the same filter on automatically triggered command owners.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Data.Internal
{
    internal static class TraceData
    {
        /// <summary>
        /// Runs once, before any member of this class is first used, so the three descriptors are
        /// registered before any trace method here asks for a description.
        /// </summary>
        static TraceData()
        {
            // A WeakEvent with an owner is described by the owner's property Name when the owner
            // is an IInputPropertyDescriptor, and by the owner's own description otherwise.
            // Without an owner it falls back to OwnerType.
            TraceHelper.RegisterDescriptor(
                typeof(WeakEvent),
                (anObject, traceHelper) =>
                {
                    WeakEvent weakEvent = (WeakEvent)anObject;

                    if (weakEvent.Owner != null)
                    {
                        string descriptionDuProprietaire;
                        IInputPropertyDescriptor ownerProperty = weakEvent.Owner as IInputPropertyDescriptor;
                        if (ownerProperty != null)
                        {
                            descriptionDuProprietaire = ownerProperty.Name;
                        }
                        else
                        {
                            descriptionDuProprietaire = TraceHelper.ToDescription(weakEvent.Owner);
                        }
                        string format = string.Format(CultureInfo.CurrentCulture, "{0}", descriptionDuProprietaire);
                        return format;
                    }
                    else
                    {
                        Type eventHandlerGenericType = weakEvent.OwnerType;

                        // A generic OwnerType with two or more type arguments is replaced by its
                        // second argument, so an owner type declared as Gen<A, B> is described by
                        // B's short name. A non-generic type, or a generic one with one argument,
                        // is described as it is.
                        if (eventHandlerGenericType.IsGenericType)
                        {
                            if (eventHandlerGenericType.GetGenericArguments().Length >= 2)
                            {
                                eventHandlerGenericType = eventHandlerGenericType.GetGenericArguments()[1];
                            }
                        }

                        string format2 = string.Format(CultureInfo.CurrentCulture, "{0}",
                                        traceHelper.ToShortTypeName(eventHandlerGenericType));
                        return format2;
                    }
                });

            // A delegate is described by each member of its invocation list, written as
            // "target.Method". A static handler has a null Target, so the declaring type's name is
            // used in its place. Two handlers give "X.OnA, Y.OnB".
            TraceHelper.RegisterDescriptor(
                typeof(Delegate),
                (anObject, traceHelper) =>
                    {
                        Delegate handler = (Delegate)anObject;
                        StringBuilder description = new StringBuilder();

                        Delegate[] delegates = handler.GetInvocationList();
                        foreach (Delegate d in delegates)
                        {
                            // The separator is added only before the second and later entries, so
                            // there is no leading comma.
                            if (description.Length > 0)
                            {
                                description.Append(", ");
                            }
                            description.Append(
                                string.Format(CultureInfo.CurrentCulture, "{0}.{1}",
                                TraceHelper.ToDescriptionWithContents(d.Target ?? d.Method.DeclaringType.Name), d.Method.Name));
                        }

                        return description.ToString();
                    });

            // An empty list gives a fixed "not wired" text. Otherwise the text reports the list
            // size and the total of all invocation lists. For example, a list holding one single
            // delegate and one multicast delegate of 3 methods reports 2 events and 4 handlers.
            TraceHelper.RegisterDescriptor(
                typeof(List<Delegate>),
                (anObject, traceHelper) =>
                {
                    List<Delegate> handlers = (List<Delegate>)anObject;

                    if (handlers.Count == 0)
                    {
                        return "0 event cablé";
                    }

                    int count = 0;

                    foreach (Delegate handler in handlers)
                    {
                        count += handler.GetInvocationList().Length;
                    }

                    return string.Format(CultureInfo.CurrentCulture, "Potentiel, {0} event(s), {1} gestionnaire(s) a appeler", handlers.Count, count);
                });
        }

        /// <summary>
        /// Mirrors the data-layer flag. When it is false, every trace method here returns without
        /// building anything.
        /// </summary>
        internal static bool IsActive
        {
            get
            {
                return Lanlavik.Data.Internal.TraceData.IsActive;
            }
        }

        /// <summary>
        /// The same helper instance as the data layer uses, so lines from both layers go to one
        /// trace.
        /// </summary>
        private static TraceHelper TraceHelper
        {
            get { return Lanlavik.Data.Internal.TraceData.TraceHelper; }
        }

        /// <summary>
        /// Null, empty and the literal "this" all become an empty string, and any other text passes
        /// through unchanged. For example, "this" gives "" and "Name" gives "Name".
        /// </summary>
        private static string FilterOwnerDescriptionSup(string description)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(description) && description != "this")
            {
                result = description;
            }

            return result;
        }

        #region executeCommand Method on WeakEvent

        /// <summary>
        /// Writes a line only when the event is null, that is, when nothing is wired. No Mode is
        /// set, so the line is neither a Begin nor an End. A non-null event produces no output.
        /// </summary>
        internal static void EventInvoke_IsNullEvent(WeakEvent weakEvent, object sender, string eventName)
        {
            if (IsActive)
            {
                if (weakEvent == null)
                {
                    TraceParameter traceParameter = new TraceParameter()
                    {
                        Sender = sender,
                        CallName = eventName,
                        CallType = CallType.Event,
                        Comments = "null (non cablé)"
                    };

                    TraceHelper.AppendLine(traceParameter);
                }
            }
        }

        /// <summary>
        /// Same as the overload above, but also records the property descriptor's Name as extra
        /// sender text. propertyDescriptor is read only when the event is null and tracing is
        /// active.
        /// </summary>
        internal static void EventInvoke_IsNullEvent(WeakEvent weakEvent, object sender, IInputPropertyDescriptor propertyDescriptor, string eventName)
        {
            if (IsActive)
            {
                if (weakEvent == null)
                {
                    TraceParameter traceParameter = new TraceParameter()
                    {
                        Sender = sender,
                        SenderDescriptionSup = FilterOwnerDescriptionSup(propertyDescriptor.Name),
                        CallName = eventName,
                        CallType = CallType.Event,
                        Comments = "null (non cablé)"
                    };

                    TraceHelper.AppendLine(traceParameter);
                }
            }
        }

        internal static void EventInvoke_CallsBegin(WeakEvent weakEvent, object sender, WeakEventArgs e, List<Delegate> handlers)
        {
            if (IsActive)
            {
                // Automatically triggered command owners are skipped unless TraceCommand.Options
                // includes EnableWeakEventsForCommandAuto. The same test is repeated in CallsEnd,
                // CallBegin and CallEnd, so a change to this rule has to be made in all four
                // methods.
                IViewCommandProperty viewCommandProperty = weakEvent.Owner as IViewCommandProperty;
                if (viewCommandProperty != null && viewCommandProperty.CanExecuteTrigger == CanExecuteTrigger.Automatic && (TraceCommand.Options & TraceCommandOptions.EnableWeakEventsForCommandAuto) != TraceCommandOptions.EnableWeakEventsForCommandAuto)
                {
                    return;
                }

                // handlers is a List<Delegate>, the type the static constructor registers a
                // descriptor for, giving the event and handler counts.
                string eventHandlers = string.Format(CultureInfo.InvariantCulture, "{0}", TraceHelper.ToDescription(handlers));

                TraceParameter traceParameter = new TraceParameter()
                {
                    Mode = TraceAppendLineMode.Begin,
                    Sender = sender,
                    SenderDescriptionSup = FilterOwnerDescriptionSup(GetOwnerDescription(weakEvent)),
                    CallName = weakEvent.Name,
                    CallType = CallType.Event,
                    Comments = eventHandlers
                };

                TraceHelper.AppendLine(traceParameter);
            }
        }

        internal static void EventInvoke_CallsEnd(WeakEvent weakEvent, object sender, WeakEventArgs e, List<Delegate> handlers)
        {
            if (IsActive)
            {
                IViewCommandProperty viewCommandProperty = weakEvent.Owner as IViewCommandProperty;
                if (viewCommandProperty != null && viewCommandProperty.CanExecuteTrigger == CanExecuteTrigger.Automatic && (TraceCommand.Options & TraceCommandOptions.EnableWeakEventsForCommandAuto) != TraceCommandOptions.EnableWeakEventsForCommandAuto)
                {
                    return;
                }

                string eventHandlers = string.Format(CultureInfo.InvariantCulture, "{0}", TraceHelper.ToDescription(handlers));

                TraceParameter traceParameter = new TraceParameter()
                {
                    Mode = TraceAppendLineMode.End,
                    Sender = sender,
                    SenderDescriptionSup = FilterOwnerDescriptionSup(GetOwnerDescription(weakEvent)),
                    CallName = weakEvent.Name,
                    CallType = CallType.Event,
                    Comments = eventHandlers
                };

                TraceHelper.AppendLine(traceParameter);
            }
        }

        /// <summary>
        /// Traces one handler rather than the whole list. The handler's description goes into
        /// Target, and Comments holds the fixed marker "Effectif".
        /// </summary>
        internal static void EventInvoke_CallBegin(WeakEvent weakEvent, object sender, WeakEventArgs e, Delegate handler)
        {
            if (IsActive)
            {
                IViewCommandProperty viewCommandProperty = weakEvent.Owner as IViewCommandProperty;
                if (viewCommandProperty != null && viewCommandProperty.CanExecuteTrigger == CanExecuteTrigger.Automatic && (TraceCommand.Options & TraceCommandOptions.EnableWeakEventsForCommandAuto) != TraceCommandOptions.EnableWeakEventsForCommandAuto)
                {
                    return;
                }

                string eventHandlers = string.Format(CultureInfo.InvariantCulture, "{0}", TraceHelper.ToDescription(handler));

                TraceParameter traceParameter = new TraceParameter()
                {
                    Mode = TraceAppendLineMode.Begin,
                    Sender = sender,
                    SenderDescriptionSup = FilterOwnerDescriptionSup(GetOwnerDescription(weakEvent)),
                    CallName = weakEvent.Name,
                    CallType = CallType.Event,
                    Target = eventHandlers,
                    Comments = "Effectif"
                };

                TraceHelper.AppendLine(traceParameter);
            }
        }

        internal static void EventInvoke_CallEnd(WeakEvent weakEvent, object sender, WeakEventArgs e, Delegate handler)
        {
            if (IsActive)
            {
                IViewCommandProperty viewCommandProperty = weakEvent.Owner as IViewCommandProperty;
                if (viewCommandProperty != null && viewCommandProperty.CanExecuteTrigger == CanExecuteTrigger.Automatic && (TraceCommand.Options & TraceCommandOptions.EnableWeakEventsForCommandAuto) != TraceCommandOptions.EnableWeakEventsForCommandAuto)
                {
                    return;
                }

                string eventHandlers = string.Format(CultureInfo.InvariantCulture, "{0}", TraceHelper.ToDescription(handler));

                // Unlike the Begin line, the End line also records e.Handled as text after the
                // handler has run.
                TraceParameter traceParameter = new TraceParameter()
                {
                    Mode = TraceAppendLineMode.End,
                    Sender = sender,
                    SenderDescriptionSup = FilterOwnerDescriptionSup(GetOwnerDescription(weakEvent)),
                    CallName = weakEvent.Name,
                    CallType = CallType.Event,
                    Target = eventHandlers,
                    Handled = e.Handled.ToString(),
                    Comments = "Effectif"
                };

                TraceHelper.AppendLine(traceParameter);
            }
        }
        #endregion

        #region ExecutedEvent Method on ModuleManager

        /// <summary>
        /// Only named events are traced here. Event_End does not check eventName, so an unnamed
        /// event gives an End line with no matching Begin.
        /// </summary>
        internal static void Event_Begin(UIModuleManager uIModuleManager, Delegate executedEvent, string eventName, object sender, ExecutedEventArgs e)
        {
            if (IsActive)
            {
                // trace réservée au evenement Named
                if (!string.IsNullOrEmpty(eventName))
                {
                    // Comments read as "handlers(e.Parameter = value)", with both parts taken from
                    // TraceHelper descriptions.
                    string eventHandlers = string.Format(CultureInfo.InvariantCulture, "{0}(e.Parameter = {1})", TraceHelper.ToDescription(executedEvent), TraceHelper.ToDescription(e.Parameter));

                    TraceParameter traceParameter = new TraceParameter()
                    {
                        Mode = TraceAppendLineMode.Begin,
                        Sender = sender,
                        SenderDescriptionSup = FilterOwnerDescriptionSup(TraceHelper.ToShortTypeName(uIModuleManager.UIModule == null ? null : uIModuleManager.UIModule.GetType())),
                        CallName = eventName,
                        CallType = CallType.Event,
                        Comments = eventHandlers
                    };

                    TraceHelper.AppendLine(traceParameter);
                }
            }
        }

        internal static void Event_End(UIModuleManager uIModuleManager, Delegate executedEvent, string eventName, object sender, ExecutedEventArgs e)
        {
            if (IsActive)
            {
                // Adds e.Success to the Begin text, so the result of the executed event appears
                // only on the End line.
                string eventHandlers = string.Format(CultureInfo.InvariantCulture, "{0}(e.Parameter = {1}, e.Success= {2})",
                    TraceHelper.ToDescription(executedEvent), TraceHelper.ToDescription(e.Parameter), e.Success);

                TraceParameter traceParameter = new TraceParameter()
                {
                    Mode = TraceAppendLineMode.End,
                    Sender = sender,
                    SenderDescriptionSup = FilterOwnerDescriptionSup(TraceHelper.ToShortTypeName(uIModuleManager.UIModule == null ? null : uIModuleManager.UIModule.GetType())),
                    CallName = eventName,
                    CallType = CallType.Event,
                    Comments = eventHandlers
                };

                TraceHelper.AppendLine(traceParameter);
            }
        }
        #endregion

        #region Refresh Method on ListView

        /// <summary>
        /// Refresh lines carry only the sender and the fixed call name "Refresh" with
        /// CallType.Method. There are no comments or target.
        /// </summary>
        internal static void Refresh_Begin(object sender)
        {
            if (IsActive)
            {
                TraceHelper.AppendLine(new TraceParameter()
                {
                    Mode = TraceAppendLineMode.Begin,
                    Sender = sender,
                    CallName = "Refresh",
                    CallType = CallType.Method
                });
            }
        }

        internal static void Refresh_End(object sender)
        {
            if (IsActive)
            {
                TraceHelper.AppendLine(new TraceParameter()
                {
                    Mode = TraceAppendLineMode.End,
                    Sender = sender,
                    CallName = "Refresh",
                    CallType = CallType.Method
                });
            }
        }
        #endregion

        #region GetOwnerDescription Method
        /// <summary>
        /// weakEvent is a WeakEvent, whose descriptor is registered in the static constructor. It
        /// yields the owner's property name, the owner's description, or a generic-argument type
        /// name.
        /// </summary>
        private static string GetOwnerDescription(WeakEvent weakEvent)
        {
            return TraceHelper.ToDescription(weakEvent);
        }
        # endregion

    }
}
