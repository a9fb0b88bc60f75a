using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Événement faible : ses gestionnaires sont rangés dans un dépôt attaché à leur cible
    /// (<see cref="IHandlersRepository"/>), que l'événement ne retient que par référence faible.
    /// S'abonner ne garde donc pas l'abonné en vie.
    /// </summary>
    /// <typeparam name="TEventArgs">Type des arguments de l'événement.</typeparam>
    public class WeakEvent<TEventArgs> : WeakEvent where TEventArgs : WeakEventArgs
    {
        private readonly RoutingStrategy _routingStrategy;
        private readonly List<WeakReference> _repositories = new List<WeakReference>();
        private readonly ConditionalWeakTable<IHandlersRepository, HandlerBox> _handlersByRepository =
            new ConditionalWeakTable<IHandlersRepository, HandlerBox>();
        private readonly TargetHandlersRepository _staticHandlers = new TargetHandlersRepository();
        private int _handlerCount;

        /// <summary>
        /// Événement sans propriétaire ni nom.
        /// </summary>
        public WeakEvent(RoutingStrategy routingStrategy)
        {
            _routingStrategy = routingStrategy;
        }

        public WeakEvent(RoutingStrategy routingStrategy, Type ownerType, string name)
            : base(ownerType, name)
        {
            _routingStrategy = routingStrategy;
        }

        public WeakEvent(RoutingStrategy routingStrategy, object owner, string name)
            : base(owner, name)
        {
            _routingStrategy = routingStrategy;
        }

        /// <summary>
        /// Stratégie de routage de l'événement.
        /// </summary>
        public RoutingStrategy RoutingStrategy
        {
            get { return _routingStrategy; }
        }

        /// <summary>
        /// Indique si l'événement a encore des gestionnaires.
        /// </summary>
        public bool HasHandlers
        {
            get { return _handlerCount > 0; }
        }

        /// <summary>
        /// Abonne <paramref name="handler"/>.
        /// </summary>
        public void AddHandler(EventHandler<TEventArgs> handler)
        {
            if (handler == null) return;
            CheckTarget(handler);

            IHandlersRepository repository = ProvideHandlersRepository(handler);
            lock (_repositories)
            {
                HandlerBox box = _handlersByRepository.GetValue(repository, key => new HandlerBox());
                if (box.Handlers == null)
                {
                    _repositories.Add(new WeakReference(repository));
                }
                box.Handlers = Delegate.Combine(box.Handlers, handler);
                repository.AddHandler(this, box.Handlers);
                _handlerCount++;
            }
        }

        /// <summary>
        /// Désabonne <paramref name="handler"/>.
        /// </summary>
        public void RemoveHandler(EventHandler<TEventArgs> handler)
        {
            if (handler == null) return;

            IHandlersRepository repository = ProvideHandlersRepository(handler);
            lock (_repositories)
            {
                HandlerBox box;
                if (!_handlersByRepository.TryGetValue(repository, out box) || box.Handlers == null) return;

                Delegate remaining = Delegate.Remove(box.Handlers, handler);
                if (remaining == box.Handlers) return;

                box.Handlers = remaining;
                _handlerCount--;
                if (remaining == null)
                {
                    repository.RemoveHandler(this, handler);
                    _handlersByRepository.Remove(repository);
                    _repositories.RemoveAll(reference => !reference.IsAlive || ReferenceEquals(reference.Target, repository));
                }
                else
                {
                    repository.AddHandler(this, remaining);
                }
            }
        }

        /// <summary>
        /// Appelle les gestionnaires dont la cible est encore vivante.
        /// </summary>
        public void Invoke(object sender, TEventArgs e)
        {
            List<Delegate> handlers = new List<Delegate>();
            lock (_repositories)
            {
                _repositories.RemoveAll(reference => !reference.IsAlive);
                foreach (WeakReference reference in _repositories)
                {
                    IHandlersRepository repository = reference.Target as IHandlersRepository;
                    if (repository != null)
                    {
                        repository.GetHandlers(this, sender, ref handlers);
                    }
                }
            }

            Invoke_CallsBegin(sender, e, handlers);
            try
            {
                foreach (Delegate handlers1 in handlers)
                {
                    foreach (Delegate handler in handlers1.GetInvocationList())
                    {
                        Invoke_CallBegin(sender, e, handler);
                        try
                        {
                            ((EventHandler<TEventArgs>)handler)(sender, e);
                        }
                        finally
                        {
                            Invoke_CallEnd(sender, e, handler);
                        }
                    }
                }
            }
            finally
            {
                Invoke_CallsEnd(sender, e, handlers);
            }
        }

        /// <summary>
        /// Refuse les gestionnaires qui ne survivraient pas à l'abonnement : une expression lambda
        /// (ou méthode anonyme) n'est retenue par personne d'autre que l'événement faible.
        /// </summary>
        protected virtual void CheckTarget(EventHandler<TEventArgs> handler)
        {
            object target = handler.Target;
            if (target != null && target.GetType().IsDefined(typeof(CompilerGeneratedAttribute), false))
            {
                throw new ArgumentException(GetMessageForExceptionOfUsingLambdaExpression(handler));
            }
        }

        /// <summary>
        /// Message de l'exception levée pour un gestionnaire qui est une expression lambda.
        /// </summary>
        protected virtual string GetMessageForExceptionOfUsingLambdaExpression(EventHandler<TEventArgs> handler)
        {
            Type declaringType = handler.Method.DeclaringType;
            declaringType = declaringType.DeclaringType ?? declaringType;
            return String.Format(CultureInfo.CurrentCulture,
                "The event '{0}' wired to type '{1}' manipulates a lambda expression. \r\nPlease implement a standard method for the event handler.",
                Name, declaringType.FullName);
        }

        /// <summary>
        /// Dépôt où ranger <paramref name="handler"/> : celui de sa cible si elle en est un, sinon un
        /// dépôt attaché à la cible (ou à l'événement pour un gestionnaire statique).
        /// </summary>
        protected virtual IHandlersRepository ProvideHandlersRepository(EventHandler<TEventArgs> handler)
        {
            object target = handler.Target;
            if (target == null) return _staticHandlers;

            IHandlersRepository repository = target as IHandlersRepository;
            return repository ?? TargetHandlersRepository.For(target);
        }

        /// <summary>
        /// Avant l'appel des gestionnaires.
        /// </summary>
        protected internal virtual void Invoke_CallsBegin(object sender, WeakEventArgs e, List<Delegate> handlers)
        {
        }

        /// <summary>
        /// Après l'appel des gestionnaires.
        /// </summary>
        protected internal virtual void Invoke_CallsEnd(object sender, WeakEventArgs e, List<Delegate> handlers)
        {
        }

        /// <summary>
        /// Avant l'appel d'un gestionnaire.
        /// </summary>
        protected internal virtual void Invoke_CallBegin(object sender, WeakEventArgs e, Delegate handler)
        {
        }

        /// <summary>
        /// Après l'appel d'un gestionnaire.
        /// </summary>
        protected internal virtual void Invoke_CallEnd(object sender, WeakEventArgs e, Delegate handler)
        {
        }

        /// <summary>
        /// Gestionnaires d'un dépôt, combinés.
        /// </summary>
        private sealed class HandlerBox
        {
            public Delegate Handlers;
        }
    }
}
