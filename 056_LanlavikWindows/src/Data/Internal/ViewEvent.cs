/*
 * Weak event that limits which kinds of handler targets it accepts, and gives each
 * FrameworkElement target its own handler repository. CheckTarget classifies each handler target
 * as static, repository or FrameworkElement, and rejects any kind that is not in the accepted
 * TargetTypeViewEvent value. FrameworkElement handlers are kept in a
 * FrameworkElementHandlersRepository attached to the element. Each raise is bracketed by trace
 * calls, and by a business result session when the event arguments implement
 * IBusinessResultContext.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    public class ViewEvent<TEventArgs> : Lanlavik.ComponentModel.WeakEvent<TEventArgs> where TEventArgs : Lanlavik.ComponentModel.WeakEventArgs
    {
        private TargetTypeViewEvent _targetTypeAccepted;

        internal ViewEvent(Lanlavik.ComponentModel.RoutingStrategy routingStrategy, TargetTypeViewEvent targetTypeViewEvent, Type ownerType, string name)
            : base(routingStrategy, ownerType, name)
        {
            _targetTypeAccepted = targetTypeViewEvent;
        }

        internal ViewEvent(Lanlavik.ComponentModel.RoutingStrategy routingStrategy, TargetTypeViewEvent targetTypeViewEvent, object owner, string name)
            : base(routingStrategy, owner, name)
        {
            _targetTypeAccepted = targetTypeViewEvent;
        }


        /// <summary>
        /// A handler whose target is none of the three kinds gets only the base class check.
        /// </summary>
        protected override void CheckTarget(EventHandler<TEventArgs> handler)
        {
            base.CheckTarget(handler);

            if (handler.Target == null) containsTarget(TargetTypeViewEvent.EventStatic);
            else if (handler.Target is Lanlavik.ComponentModel.IHandlersRepository) containsTarget(TargetTypeViewEvent.InstanceView);
            else if (handler.Target is FrameworkElement) containsTarget(TargetTypeViewEvent.FrameworkElement);
        }

        /// <summary>
        /// Only events owned by an InputPropertyDescriptorBase get the custom text; for a handler
        /// method declared in a nested type, the enclosing type is named instead.
        /// </summary>
        protected override string GetMessageForExceptionOfUsingLambdaExpression(EventHandler<TEventArgs> handler)
        {
            var owner = Owner as Lanlavik.Data.PropertyDescription.InputPropertyDescriptorBase;
            if (owner == null)
                return base.GetMessageForExceptionOfUsingLambdaExpression(handler);

            var declaringType = handler.Method.DeclaringType;
            declaringType = declaringType.DeclaringType == null ? declaringType : declaringType.DeclaringType;

            return string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                "The event '{0}.{1}.{2}' wired to type '{3}' manipulates a lambda expression. \r\nPlease implement a standard method for the event handler.",
                owner.OwnerType.ToString(), owner.Name + "Property", Name, declaringType.FullName);
        }

        /// <summary>
        /// The check is textual: the accepted value's ToString must contain the candidate's name,
        /// otherwise an ArgumentException is thrown.
        /// </summary>
        private void containsTarget(TargetTypeViewEvent targetTypeViewEvent)
        {
            if (!_targetTypeAccepted.ToString().Contains(targetTypeViewEvent.ToString()))
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    "The handler target is an {0} that can not be used for this {1}", 
                    targetTypeViewEvent.ToString(), typeof(ViewEvent<TEventArgs>).FullName));
        }

        /// <summary>
        /// Repeated registrations for the same element reuse the repository stored in its attached
        /// property, and create and attach one only when it is missing.
        /// </summary>
        protected override Lanlavik.ComponentModel.IHandlersRepository ProvideHandlersRepository(EventHandler<TEventArgs> handler)
        {
            FrameworkElement target = handler.Target as FrameworkElement;

            if (target == null) return base.ProvideHandlersRepository(handler);

            FrameworkElementHandlersRepository handlerRepository;
            handlerRepository = FrameworkElementHandlersRepository.GetHandlersRepository(target);
            if (handlerRepository == null)
            {
                handlerRepository = new FrameworkElementHandlersRepository(target);
                FrameworkElementHandlersRepository.SetHandlersRepository(target, handlerRepository);
            }

            return handlerRepository;
        }

        /// <summary>
        /// Tracing starts before the session opens; Invoke_CallsEnd closes the session before its
        /// final trace, so the trace calls bracket the session.
        /// </summary>
        protected internal override void Invoke_CallsBegin(object sender, Lanlavik.ComponentModel.WeakEventArgs e, List<Delegate> handlers)
        {
            TraceData.EventInvoke_CallsBegin(this, sender, e, handlers);

            IBusinessResultContext iBRSource = e as IBusinessResultContext;
            if (iBRSource != null)
                BusinessResultSession.BeginBusinessResultSession(iBRSource);
        }

        protected internal override void Invoke_CallsEnd(object sender, Lanlavik.ComponentModel.WeakEventArgs e, List<Delegate> handlers)
        {
            IBusinessResultContext iBRSource = e as IBusinessResultContext;
            if (iBRSource != null)
                BusinessResultSession.EndBusinessResultSession(iBRSource);

            TraceData.EventInvoke_CallsEnd(this, sender, e, handlers);    
        }

        /// <summary>
        /// Per-handler hooks only trace; they do not touch the business result session.
        /// </summary>
        protected internal override void Invoke_CallBegin(object sender, Lanlavik.ComponentModel.WeakEventArgs e, Delegate handler)
        {
            TraceData.EventInvoke_CallBegin(this, sender, e, handler);
        }

        protected internal override void Invoke_CallEnd(object sender, Lanlavik.ComponentModel.WeakEventArgs e, Delegate handler)
        {
            TraceData.EventInvoke_CallEnd(this, sender, e, handler);
        }
    }
}
