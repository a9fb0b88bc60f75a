using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    /// <summary>
    /// Mécanisme brancher sur le BindingValidationEngine. Déclenche la validation.
    /// </summary>
    public class ActiviteControlBindingBehavior : ControlBindingBehavior
    {
        #region implementation

        /// <summary>
        /// Type du contrôle utilisant ce comportement
        /// </summary>
        /// <returns></returns>
        protected override Type InternalGetType()
        {
            // The picker handled by this behaviour; the cast to ActiviteControl in the handlers
            // below relies on it.
            return typeof(ActiviteControl);
        }

        protected override DependencyProperty[] MainBindingProperties
        {
            // Both the code and the id are watched, so a binding on either one brings the control
            // under validation.
            get { return new DependencyProperty[] { ActiviteControl.CodeActiviteProperty, ActiviteControl.ActiviteIdProperty }; }
        }

        /// <summary>
        /// Appelée lorsque le comportement est raccordé au contrôle.
        /// </summary>
        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);

            // attacher
            var control = (ActiviteControl)frameworkElement;
            control.PreviewKeyDown += new KeyEventHandler(Control_PreviewKeyDown);
        }

        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);

            // dettacher
            var control = (ActiviteControl)frameworkElement;
            // Removing a new delegate works because delegates built on the same method and
            // instance compare equal, so the handler added in OnAttach is really detached.
            control.PreviewKeyDown -= new KeyEventHandler(Control_PreviewKeyDown);
        }

        /// <summary>
        /// Appelée avant la mise à jour de la source du data binding.
        /// </summary>
        /// <returns>true: mettre à jour la source, false sinon</returns>
        protected override bool BeforeUpdateSource(BindingExpression[] bindingExpressions, object sender)
        {
            return base.BeforeUpdateSource(bindingExpressions, sender);
        }

        private void Control_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Each key first asks the binding expression to enter editing; when it refuses, the
            // key is swallowed so the displayed value cannot drift from the bound value.
            bool editing = EditOnBindingExpression((DependencyObject)sender);
            if (!editing)
            {
                // l'édition n'est pas possible : ignorer la touche
                e.Handled = true;
            }
        }

        /// <summary>
        /// Appelée lorsque l'un des contrôles du behavior perd le focus.
        /// </summary>
        protected override void PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // faire le callback de notification
            base.PreviewLostKeyboardFocus(sender, e);

            // n'en rajouter (lorsque la notification sur erreur a été jouée au dessus)
            if (!e.Handled)
            {
                // The cast assumes this behaviour is only attached to an ActiviteControl.
                ActiviteControl control = ((ActiviteControl)sender);

                // si on perd le focus à cause d'une erreur, le conserver
                if (control.HasError)
                {
                    // Focus is kept only while the control is in error, and only in cell edit mode
                    // or when the new focus is the control itself; elsewhere focus is free to
                    // leave even with an error.
                    if (control.IsCellEditMode || Equals(e.NewFocus, control))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion
    }
}
