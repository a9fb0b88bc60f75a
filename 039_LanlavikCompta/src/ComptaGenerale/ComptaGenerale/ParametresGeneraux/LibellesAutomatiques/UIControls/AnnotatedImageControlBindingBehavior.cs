using System;
using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.UIControls
{
    /// <summary>
    /// Declares which dependency properties of AnnotatedImageControl take part in the main binding,
    /// for the registration made in that control's static constructor.
    /// </summary>
    public class AnnotatedImageControlBindingBehavior : ControlBindingBehavior
    {
        #region Surcharge
        /// <summary>
        /// Obtention du type du contrôle injecteur
        /// </summary>
        /// <returns>type du contrôle injecteur</returns>
        protected override Type InternalGetType()
        {
            // Ties this behavior to AnnotatedImageControl; it must match the control that
            // registers it.
            return typeof(AnnotatedImageControl);
        }

        /// <summary>
        /// Liste des propriétés de dépendances associés au BindingBehavior principal
        /// </summary>
        protected override DependencyProperty[] MainBindingProperties
        {
            get
            {
                // A new array on each read, so callers cannot alter a shared list; both image and
                // caption are bound.
                return new DependencyProperty[]
                           {
                               AnnotatedImageControl.SourceImageProperty,
                               AnnotatedImageControl.TexteLegendeProperty,
                           };
            }
        }
        #endregion
    }
}
