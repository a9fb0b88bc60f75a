using System.Windows;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows.Data
{
    public static class DataLinkOperations
    {
        /// <summary>
        /// Connecte <paramref name="target"/> à <paramref name="dataLink"/>.
        /// Cette méthode réalise une liaison de données en se basant sur le <paramref name="dataLink"/> associé de <paramref name="target"/> et ensuite initialise la liaison.
        /// </summary>
        /// <param name="target">La cible de la liaison. Il s'agit de l'objet qui reçoit les données de la source de liaison. </param>
        /// <param name="property">Le <see cref="System.Windows.DependencyProperty"/> de l'élément cible <paramref name="target"/> auquel la liaison est attribuée. </param>
        /// <param name="dataLink">Le <see cref="DataLink"/> de <paramref name="target"/>.</param>
        /// <returns>
        /// Une <see cref="System.Windows.Data.BindingExpressionBase"/> qui représente la liaison attribuée. Cette méthode peut toujours retourner non-nul. 
        /// </returns>
        public static BindingExpressionBase SetBinding(DependencyObject target, DependencyProperty property, DataLink dataLink)
        {
            // Behaviors and read-only binding are set up before the binding is applied.
            Initialize(target, property, dataLink);
            return BindingOperations.SetBinding(target, property, dataLink.GetBinding(target, property));
        }

        #region Private

        /// <summary>
        /// Cette méthode correspond aux actions supplémentaires à réaliser lors du traitement uniforme.
        /// </summary>
        /// <param name="target">La cible de la liaison. Il s'agit de l'objet qui reçoit les données de la source de liaison. </param>
        /// <param name="property">Le <see cref="System.Windows.DependencyProperty"/> de l'élément cible <paramref name="target"/> auquel la liaison est attribuée. </param>
        /// <param name="dataLink">Le <see cref="DataLink"/> de <paramref name="target"/>.</param>
        internal static void Initialize(DependencyObject target, DependencyProperty property, DataLink dataLink)
        {
            // Nothing is attached in design mode, so the designer does not run the behaviors.
            if (DesignModeHelper.IsInDesignMode)
                return;
            //Behaviors
            FrameworkElement frameworkElement = target as FrameworkElement;
            if (frameworkElement != null)
            {
                //LoadOnVisible.
                if (!((bool?)target.GetValue(FrameworkElementBindingBehavior.LoadOnVisibleProperty)).HasValue && dataLink.LoadOnVisible)
                {
                    target.SetValue(FrameworkElementBindingBehavior.LoadOnVisibleProperty, dataLink.LoadOnVisible);
                    // The bound property is stored with the flag so the binding can later be
                    // loaded when the element becomes visible.
                    target.SetValue(FrameworkElementBindingBehavior.DependencyPropertyBindedProperty, property);
                }
                //IsReadOnly
                UIElementUtils.CreateIsReadOnlyBinding(frameworkElement);
                //Behaviors
                BindingBehaviorFactory.AttachBehavior(frameworkElement);
            }
            else
            {
                // Objects that are not framework elements only take LoadOnVisible through
                // IDataLinkTransmitter, and only when enabled.
                if (target is IDataLinkTransmitter && dataLink != null && dataLink.LoadOnVisible)
                {
                    ((IDataLinkTransmitter)target).LoadOnVisible = dataLink.LoadOnVisible;
                }
            }
        }

        /// <summary>
        /// Clear the binding for <paramref name="target"/> and the <paramref name="property"/>
        /// </summary>
        /// <param name="target">La cible de la liaison. Il s'agit de l'objet qui reçoit les données de la source de liaison. </param>
        /// <param name="property">Le <see cref="System.Windows.DependencyProperty"/> de l'élément cible <paramref name="target"/> auquel la liaison est attribuée. </param>
        public static void ClearBinding(DependencyObject target, DependencyProperty property)
        {
            if (target is FrameworkElement)
            {
                // The behavior values set by Initialize are cleared along with the binding.
                target.ClearValue(FrameworkElementBindingBehavior.LoadOnVisibleProperty);
                target.ClearValue(FrameworkElementBindingBehavior.DependencyPropertyBindedProperty);
            }
            BindingOperations.ClearBinding(target, property);
        }

        #endregion
    }
}
