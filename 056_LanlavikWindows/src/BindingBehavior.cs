using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Comportement de liaison d'un type de contrôle : il sait quelles propriétés du contrôle portent
    /// ses liaisons principales, quand et comment mettre à jour leur source, les éditer ou les annuler.
    /// <para>Les comportements sont enregistrés une fois par <see cref="RegisterBehavior"/>, puis attachés
    /// aux contrôles liés par <see cref="BindingBehaviorFactory.AttachBehavior"/>.</para>
    /// </summary>
    public abstract class BindingBehavior : IUpdatableBindingBehavior
    {
        #region Static methods

        /// <summary>
        /// Enregistre un comportement pour le type de contrôle qu'il prend en charge ; il remplace celui
        /// déjà enregistré pour ce type.
        /// </summary>
        public static void RegisterBehavior(BindingBehavior behavior)
        {
            BindingBehaviorFactory.RegisterBehavior(behavior);
        }

        /// <summary>
        /// Comportement du contrôle : celui qui lui est attaché, sinon celui enregistré pour le type le plus
        /// proche dans sa hiérarchie ; null s'il n'y en a pas.
        /// </summary>
        public static BindingBehavior GetBindingBehavior(DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }
            return BindingBehaviorFactory.GetAttachedBehavior(element) ?? BindingBehaviorFactory.GetBehavior(element.GetType());
        }

        /// <summary>
        /// Expressions des liaisons principales du contrôle ; null s'il n'a pas de comportement.
        /// </summary>
        public static BindingExpression[] GetBindingExpressions(DependencyObject element)
        {
            BindingBehavior behavior = GetBindingBehavior(element);
            return behavior != null ? behavior.GetInternalBindingExpressions(element) : null;
        }

        /// <summary>
        /// Liaisons posées sur les propriétés principales du contrôle ; null s'il n'a pas de comportement.
        /// </summary>
        public static Binding[] GetBindings(FrameworkElement element)
        {
            BindingBehavior behavior = GetBindingBehavior(element);
            if (behavior == null)
            {
                return null;
            }

            DependencyProperty[] properties = behavior.MainBindingProperties;
            if (properties == null)
            {
                return new Binding[0];
            }
            return properties
                .Select(property => BindingOperations.GetBinding(element, property))
                .Where(binding => binding != null)
                .ToArray();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Type des contrôles pris en charge.
        /// </summary>
        internal Type ElementType
        {
            get { return InternalGetType(); }
        }

        /// <summary>
        /// Propriétés du contrôle qui portent ses liaisons principales (null : aucune).
        /// </summary>
        protected virtual DependencyProperty[] MainBindingProperties
        {
            get { return null; }
        }

        #endregion

        #region Abstract methods

        /// <summary>
        /// Type des contrôles pris en charge par le comportement.
        /// </summary>
        protected abstract Type InternalGetType();

        /// <summary>
        /// Attache le comportement au contrôle.
        /// </summary>
        protected abstract void OnAttach(FrameworkElement frameworkElement);

        /// <summary>
        /// Détache le comportement du contrôle.
        /// </summary>
        protected abstract void OnDetach(FrameworkElement frameworkElement);

        /// <summary>
        /// Met à jour la source des liaisons et porte le résultat dans <paramref name="validationResult"/>.
        /// </summary>
        protected abstract void LaunchUpdateSourceOfBindingExpression(UpdateSourceValidation validationResult, IInputElement target);

        /// <summary>
        /// Annule la saisie : les liaisons reprennent la valeur de leur source ; vrai si c'est fait.
        /// </summary>
        protected abstract bool CancelOnBindingExpression(BindingExpression[] bindingExpression, IInputElement target);

        /// <summary>
        /// Ouvre l'édition de la source des liaisons ; vrai si elle est ouverte.
        /// </summary>
        protected abstract bool EditOnBindingExpression(BindingExpression[] bindingExpression, IInputElement target);

        #endregion

        #region Hooks

        /// <summary>
        /// Appelée avant la mise à jour de la source : reporte l'état du contrôle dans ses liaisons ;
        /// faux si la saisie est en erreur, la source n'est alors pas mise à jour.
        /// </summary>
        protected virtual bool BeforeUpdateSource(BindingExpression[] bindingExpressions, object sender)
        {
            return true;
        }

        /// <summary>
        /// Indique si la source peut être mise à jour maintenant.
        /// </summary>
        protected virtual bool AllowUpdateSource(BindingExpression[] bindingExpressions, object sender)
        {
            return true;
        }

        /// <summary>
        /// Appelée après la mise à jour de la source.
        /// </summary>
        protected virtual void AfterUpdateSource(BindingExpression[] bindingExpressions, object sender)
        {
        }

        /// <summary>
        /// Appelée avant l'annulation de la saisie.
        /// </summary>
        protected virtual void BeforeCancelOnBindingExpression(object sender)
        {
        }

        /// <summary>
        /// Appelée après une annulation réussie de la saisie.
        /// </summary>
        protected virtual void AfterCancelOnBindingExpression(IInputElement target)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Expressions des liaisons posées sur les propriétés principales du contrôle.
        /// </summary>
        protected internal BindingExpression[] GetInternalBindingExpressions(DependencyObject element)
        {
            DependencyProperty[] properties = MainBindingProperties;
            if (element == null || properties == null)
            {
                return new BindingExpression[0];
            }

            List<BindingExpression> bindingExpressions = new List<BindingExpression>(properties.Length);
            foreach (DependencyProperty property in properties)
            {
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(element, property);
                if (bindingExpression != null)
                {
                    bindingExpressions.Add(bindingExpression);
                }
            }
            return bindingExpressions.ToArray();
        }

        /// <summary>
        /// Annule la saisie sur les liaisons principales du contrôle ; vrai si c'est fait.
        /// </summary>
        protected bool CancelOnBindingExpression(DependencyObject target)
        {
            return CancelOnBindingExpression(GetInternalBindingExpressions(target), target as IInputElement);
        }

        /// <summary>
        /// Ouvre l'édition de la source des liaisons principales du contrôle ; vrai si elle est ouverte.
        /// </summary>
        protected bool EditOnBindingExpression(DependencyObject target)
        {
            return EditOnBindingExpression(GetInternalBindingExpressions(target), target as IInputElement);
        }

        /// <summary>
        /// Indique si la propriété est l'une des propriétés principales du contrôle.
        /// </summary>
        internal bool IsMainBindingProperty(DependencyProperty property)
        {
            DependencyProperty[] properties = MainBindingProperties;
            return properties != null && Array.IndexOf(properties, property) >= 0;
        }

        /// <summary>
        /// Met à jour la source des liaisons : le contrôle se synchronise (<see cref="BeforeUpdateSource"/>),
        /// puis, si la mise à jour est permise, elle est faite et <see cref="AfterUpdateSource"/> est appelée.
        /// Sans mise à jour à faire, le résultat est validé ; une saisie en erreur ne l'est pas.
        /// </summary>
        protected UpdateSourceValidation UpdateSourceOfBindingExpression(BindingExpression[] bindingExpressions, IInputElement target)
        {
            UpdateSourceValidation validationResult = new UpdateSourceValidation(bindingExpressions);
            validationResult.IsValidated = true;

            if (!BeforeUpdateSource(validationResult.BindingExpressions, target))
            {
                validationResult.IsValidated = false;
                return validationResult;
            }

            if (AllowUpdateSource(validationResult.BindingExpressions, target))
            {
                LaunchUpdateSourceOfBindingExpression(validationResult, target);
                AfterUpdateSource(validationResult.BindingExpressions, target);
            }
            return validationResult;
        }

        /// <summary>
        /// Reporte dans les liaisons l'état en cours du contrôle (<see cref="BeforeUpdateSource"/>) et indique
        /// si leur source doit être mise à jour.
        /// </summary>
        public bool SynchronizeComponentAndNeedUpdate(BindingExpression[] bindingExpressions, IInputElement target)
        {
            // Une saisie que le contrôle ne peut reporter dans ses liaisons reste à mettre à jour (et à
            // refuser) ; sinon, seules les liaisons modifiées le sont.
            if (!BeforeUpdateSource(bindingExpressions, target))
            {
                return true;
            }
            return bindingExpressions != null && bindingExpressions.Any(bindingExpression => bindingExpression != null && bindingExpression.IsDirty);
        }

        internal void Attach(FrameworkElement frameworkElement)
        {
            OnAttach(frameworkElement);
        }

        internal void Detach(FrameworkElement frameworkElement)
        {
            OnDetach(frameworkElement);
        }

        #endregion

        #region IUpdatableBindingBehavior

        UpdateSourceValidation IUpdatableBindingBehavior.UpdateSourceOfBindingExpression(BindingExpression[] bindingExpressions, IInputElement target)
        {
            return UpdateSourceOfBindingExpression(bindingExpressions, target);
        }

        bool IUpdatableBindingBehavior.CancelOnBindingExpression(BindingExpression[] bindingExpressions, IInputElement target)
        {
            return CancelOnBindingExpression(bindingExpressions, target);
        }

        #endregion
    }
}
