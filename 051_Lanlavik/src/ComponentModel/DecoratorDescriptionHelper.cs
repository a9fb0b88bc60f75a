using System;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Rattache une description de référence à la description qui la réalise, éventuellement
    /// enveloppée d'un décorateur (<see cref="IDecorator{TContract}"/>).
    /// </summary>
    public static class DecoratorDescriptionHelper
    {
        /// <summary>
        /// Fait résoudre <paramref name="refDescription"/> par <paramref name="bindedDescription"/>.
        /// </summary>
        public static void TranslateFor<TContract>(RefObjectDescription<TContract> refDescription, IObjectDescription bindedDescription)
            where TContract : class
        {
            if (refDescription == null) throw new ArgumentNullException("refDescription");
            refDescription.TranslateFor(bindedDescription);
        }

        /// <summary>
        /// Fait résoudre <paramref name="refDescription"/> par un <typeparamref name="TDecorator"/>
        /// qui enveloppe l'objet décrit par <paramref name="bindedDescription"/>.
        /// </summary>
        public static void TranslateFor<TContract, TDecorator>(RefObjectDescription<TContract> refDescription, IObjectDescription bindedDescription)
            where TContract : class
            where TDecorator : class, TContract, IDecorator<TContract>, new()
        {
            if (refDescription == null) throw new ArgumentNullException("refDescription");
            if (bindedDescription == null) throw new ArgumentNullException("bindedDescription");
            refDescription.TranslateFor(new DecoratorDescription<TContract, TDecorator>(bindedDescription));
        }

        /// <summary>
        /// Description d'un décorateur : crée l'objet décoré par sa description, puis le décorateur.
        /// </summary>
        private sealed class DecoratorDescription<TContract, TDecorator> : ObjectDescriptionBase<TDecorator>
            where TContract : class
            where TDecorator : class, TContract, IDecorator<TContract>, new()
        {
            private readonly IObjectDescription _decoratedDescription;

            public DecoratorDescription(IObjectDescription decoratedDescription)
                : base(decoratedDescription.Scope)
            {
                _decoratedDescription = decoratedDescription;
            }

            protected override TDecorator CreateInstance()
            {
                throw new NotSupportedException("Le décorateur se crée avec le fournisseur de l'objet décoré.");
            }

            protected override TDecorator CreateInstance(IObjectProvider objectProvider)
            {
                TContract decorated = (TContract)ObjectFactory.InstanceFor(_decoratedDescription, objectProvider);
                TDecorator decorator = new TDecorator();
                decorator.SetDecoratedInstance(decorated);
                return decorator;
            }
        }
    }
}
