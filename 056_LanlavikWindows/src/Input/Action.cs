using System.Windows;
using Lanlavik.Resources;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Action de menu. Une action qui porte un <see cref="ActionId"/> est inscrite auprès de l'<see cref="ActionManager"/>,
    /// qui la relie aux <see cref="ActionSource"/> du même identifiant.
    /// </summary>
    public class Action : MenuActionBase
    {
        #region Dependency Properties

        /// <summary>
        /// ActionId
        /// </summary>
        public static readonly DependencyProperty ActionIdProperty =
            DependencyProperty.Register("ActionId", typeof(string), typeof(Action), new UIPropertyMetadata(null, OnActionIdChanged));

        /// <summary>
        /// IsBold
        /// </summary>
        public static readonly DependencyProperty IsBoldProperty =
            DependencyProperty.Register("IsBold", typeof(bool), typeof(Action), new UIPropertyMetadata(false));

        /// <summary>
        /// IsSelected
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(Action), new UIPropertyMetadata(false));

        /// <summary>
        /// DataContext
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
            FrameworkElement.DataContextProperty.AddOwner(typeof(Action));

        #endregion

        /// <summary>
        /// Identifiant de l'action auprès de l'<see cref="ActionManager"/>.
        /// </summary>
        public string ActionId
        {
            get { return (string)GetValue(ActionIdProperty); }
            set { SetValue(ActionIdProperty, value); }
        }

        /// <summary>
        /// Indique si l'entrée est affichée en gras.
        /// </summary>
        public bool IsBold
        {
            get { return (bool)GetValue(IsBoldProperty); }
            set { SetValue(IsBoldProperty, value); }
        }

        /// <summary>
        /// Indique si l'entrée est sélectionnée.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Contexte de données de l'action.
        /// </summary>
        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }

        /// <summary>
        /// Affecte à la propriété le texte de la ressource spécifiée (et le met à jour au changement de langue).
        /// </summary>
        /// <param name="property">Propriété cible.</param>
        /// <param name="key">Clé de la ressource.</param>
        /// <param name="source">Source de la ressource.</param>
        public void SetResourceString(DependencyProperty property, string key, ResourcesSource source)
        {
            ResourceStringOperations.SetResourceString(this, property, key, source);
        }

        /// <summary>
        /// Inscrit l'action auprès de l'<see cref="ActionManager"/>.
        /// </summary>
        protected virtual void RegisterAction()
        {
            ActionManager.Instance.RegisterAction(this);
        }

        /// <summary>
        /// Chaque identifiant affecté inscrit l'action ; un nouvel identifiant remplace, pour ses sources, l'action
        /// inscrite auparavant sous cet identifiant.
        /// </summary>
        private static void OnActionIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.NewValue as string))
            {
                ((Action)d).RegisterAction();
            }
        }
    }
}
