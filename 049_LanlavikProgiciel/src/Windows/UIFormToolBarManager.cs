using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Donne à un formulaire la barre d'outils qu'il déclare (propriété attachée <c>ToolBarDefinition</c>) :
    /// les actions de la définition rejoignent les actions de ruban du formulaire (<see cref="UIFormBase.ToolBarActions"/>).
    /// </summary>
    public static class UIFormToolBarManager
    {
        /// <summary>
        /// Définition de la barre d'outils du formulaire.
        /// </summary>
        public static readonly DependencyProperty ToolBarDefinitionProperty = DependencyProperty.RegisterAttached(
            "ToolBarDefinition", typeof(ToolBarDefinition), typeof(UIFormToolBarManager), new PropertyMetadata(null, OnToolBarDefinitionChanged));

        public static ToolBarDefinition GetToolBarDefinition(DependencyObject obj)
        {
            return (ToolBarDefinition)obj.GetValue(ToolBarDefinitionProperty);
        }

        public static void SetToolBarDefinition(DependencyObject obj, ToolBarDefinition value)
        {
            obj.SetValue(ToolBarDefinitionProperty, value);
        }

        private static void OnToolBarDefinitionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIFormBase formulaire = d as UIFormBase;
            if (formulaire == null)
            {
                return;
            }

            ToolBarDefinition ancienne = e.OldValue as ToolBarDefinition;
            if (ancienne != null)
            {
                foreach (ToolBarActionBase action in ancienne.Actions)
                {
                    formulaire.ToolBarActions.Remove(action);
                }
            }

            ToolBarDefinition nouvelle = e.NewValue as ToolBarDefinition;
            if (nouvelle != null)
            {
                foreach (ToolBarActionBase action in nouvelle.Actions)
                {
                    if (!formulaire.ToolBarActions.Contains(action))
                    {
                        formulaire.ToolBarActions.Add(action);
                    }
                }
            }
        }
    }
}
