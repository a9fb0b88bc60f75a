using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// En-tête d'un nœud d'ExtendedTreeView : un libellé modifiable, une icône et une case à cocher.
    /// La saisie dans le libellé passe l'en-tête en mode écriture ; le changement de la case peut être
    /// refusé (IsSelectedChanging) avant d'être confirmé (CancelableIsSelectedChanged).
    /// </summary>
    public class ExtendedTreeViewItemHeaderControl : Control
    {
        #region Dependency properties

        /// <summary>
        /// Identifie la propriété Header.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(ExtendedTreeViewItemHeaderControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété HeaderIsReadOnly.
        /// </summary>
        public static readonly DependencyProperty HeaderIsReadOnlyProperty =
            DependencyProperty.Register("HeaderIsReadOnly", typeof(bool), typeof(ExtendedTreeViewItemHeaderControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifie la propriété Icon.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(object), typeof(ExtendedTreeViewItemHeaderControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété HasIconBinding.
        /// </summary>
        public static readonly DependencyProperty HasIconBindingProperty =
            DependencyProperty.Register("HasIconBinding", typeof(bool), typeof(ExtendedTreeViewItemHeaderControl), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété IsSelected (case cochée).
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool?), typeof(ExtendedTreeViewItemHeaderControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsSelectedChanged, CoerceIsSelected));

        /// <summary>
        /// Identifie la propriété HasCheckBox.
        /// </summary>
        public static readonly DependencyProperty HasCheckBoxProperty =
            DependencyProperty.Register("HasCheckBox", typeof(bool), typeof(ExtendedTreeViewItemHeaderControl), new FrameworkPropertyMetadata(false));

        #endregion

        static ExtendedTreeViewItemHeaderControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedTreeViewItemHeaderControl), new FrameworkPropertyMetadata(typeof(ExtendedTreeViewItemHeaderControl)));
        }

        /// <summary>
        /// Survient avant un changement de la case ; Cancel le refuse.
        /// </summary>
        public event EventHandler<PropertyChangingEventArgs> IsSelectedChanging;

        /// <summary>
        /// Survient après un changement de la case qui n'a pas été refusé.
        /// </summary>
        public event EventHandler CancelableIsSelectedChanged;

        #region Properties

        /// <summary>
        /// Obtient ou définit le libellé.
        /// </summary>
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si le libellé est en lecture seule.
        /// </summary>
        public bool HeaderIsReadOnly
        {
            get { return (bool)GetValue(HeaderIsReadOnlyProperty); }
            set { SetValue(HeaderIsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'icône.
        /// </summary>
        public object Icon
        {
            get { return GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si l'icône est liée (et donc affichée).
        /// </summary>
        public bool HasIconBinding
        {
            get { return (bool)GetValue(HasIconBindingProperty); }
            set { SetValue(HasIconBindingProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'état de la case.
        /// </summary>
        public bool? IsSelected
        {
            get { return (bool?)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si l'en-tête a une case à cocher.
        /// </summary>
        public bool HasCheckBox
        {
            get { return (bool)GetValue(HasCheckBoxProperty); }
            set { SetValue(HasCheckBoxProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si le libellé est en cours de saisie.
        /// </summary>
        public bool IsWriting { get; set; }

        #endregion

        private static object CoerceIsSelected(DependencyObject d, object baseValue)
        {
            var header = (ExtendedTreeViewItemHeaderControl)d;
            bool? proposed = (bool?)baseValue;
            if (proposed != header.IsSelected && header.IsSelectedChanging != null)
            {
                var args = new PropertyChangingEventArgs { Source = header.DataContext, ProposedValue = proposed };
                header.IsSelectedChanging(header, args);
                if (args.Cancel)
                {
                    return header.IsSelected;
                }
            }
            return baseValue;
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var header = (ExtendedTreeViewItemHeaderControl)d;
            EventHandler handler = header.CancelableIsSelectedChanged;
            if (handler != null)
            {
                handler(header, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Une saisie dans le libellé modifiable passe l'en-tête en mode écriture.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!HeaderIsReadOnly)
            {
                IsWriting = true;
            }
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Le retour du focus sur l'en-tête lui-même (validation ou abandon de la saisie) termine le mode écriture.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
            {
                IsWriting = false;
            }
        }
    }
}
