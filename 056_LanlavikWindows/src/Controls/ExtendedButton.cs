/*
 * WPF button that adds themed appearance (icon, icon placement, type, corner radius, and a size
 * kind that sets Height from theme resources), a tooltip taken from a resource id, and
 * privilege-driven rights. The static constructor hooks Command changes so that templated buttons
 * re-query their command once the template is applied. OnClick lets the click through only when
 * this button is the focused component, when clicking on error is allowed, or when the focused
 * element's pending value is pushed to its source; it then gives the button focus before clicking.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
	public class ExtendedButton : Button
	{
		#region Constructor

        static ExtendedButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedButton), new FrameworkPropertyMetadata(typeof(ExtendedButton)));
            
            // Overriding the Command metadata adds OnCommandPropertyChanged as the change callback
            // for this type only.
            ButtonBase.CommandProperty.OverrideMetadata(typeof(ExtendedButton), 
                new FrameworkPropertyMetadata(OnCommandPropertyChanged));
        
        }

        private static void OnCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // #1867 : Quand on change le style à la volée via XAML, le CanExecute est invoqué plusieurs fois à vide
            ExtendedButton btn = (ExtendedButton)d;
            // Only buttons created by a template defer a refresh; a button with no TemplatedParent
            // gets nothing from this callback.
            if (btn.TemplatedParent != null)
            {
                // Queued at Loaded priority so that the CanExecute re-evaluation runs after the
                // template has finished being applied.
                btn.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, (System.Action) delegate()
                {
                    // An ExtendedCommand refreshes itself, while a RoutedCommand relies on
                    // CommandManager's global requery, which re-evaluates every routed command.
                    ExtendedCommand extendedCommand = e.NewValue as ExtendedCommand;
                    if (extendedCommand != null)
                    {
                        extendedCommand.Refresh();
                    }
                    else if (e.NewValue is RoutedCommand)
                    {
                        CommandManager.InvalidateRequerySuggested();
                    }
                });
            }
        }

		#endregion Constructor

		#region Dependency properties

        #region Icon

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(System.Windows.Media.ImageSource), typeof(ExtendedButton), new UIPropertyMetadata(null));

        /// <summary>
        /// Icône du bouton : une image, ou le nom d'une image du thème (<see cref="ExtendedButtonIconConverter"/>).
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ExtendedButtonIconConverter))]
        public System.Windows.Media.ImageSource Icon
        {
            get { return (System.Windows.Media.ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
        #endregion Icon
        #region ResourceId

        /// <summary>
        /// Identifie la propriété ResourceId.
        /// </summary>
        public static readonly DependencyProperty ResourceIdProperty = DependencyProperty.Register("ResourceId", typeof(string), typeof(ExtendedButton), new FrameworkPropertyMetadata(null, OnResourceIdChanged));

        /// <summary>
        /// Obtient ou définit l'identifiant de la ressource du texte d'info-bulle du bouton.
        /// </summary>
        public string ResourceId
        {
            get { return (string)GetValue(ResourceIdProperty); }
            set { SetValue(ResourceIdProperty, value); }
        }

        private static void OnResourceIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bouton = (ExtendedButton)d;
            // A null or empty new id changes nothing, so an earlier tooltip stays.
            string resourceId = e.NewValue as string;
            // Une info-bulle posée par l'écran est gardée.
            if (!string.IsNullOrEmpty(resourceId) && bouton.ReadLocalValue(ToolTipProperty) == DependencyProperty.UnsetValue)
            {
                ResourceStringOperations.SetResourceString(bouton, ToolTipProperty, resourceId);
            }
        }
        #endregion ResourceId
        #region PrivilegeIdentifiers

        private System.Collections.ObjectModel.ObservableCollection<Lanlavik.Progiciel.Windows.PrivilegeIdentifier> _privilegeIdentifiers;

        /// <summary>
        /// Privilèges qui commandent le bouton : il suit les droits de la fonction du premier
        /// (<see cref="Lanlavik.Windows.Rights.FunctionManager.FunctionProperty"/>).
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Lanlavik.Progiciel.Windows.PrivilegeIdentifier> PrivilegeIdentifiers
        {
            get
            {
                // The collection is created on first read. Every add, remove or reset calls
                // AppliquerFonction with the button and the whole list, so privileges must go
                // through this collection for the button to follow them.
                if (_privilegeIdentifiers == null)
                {
                    _privilegeIdentifiers = new System.Collections.ObjectModel.ObservableCollection<Lanlavik.Progiciel.Windows.PrivilegeIdentifier>();
                    _privilegeIdentifiers.CollectionChanged += (s, e) => Lanlavik.Progiciel.Windows.PrivilegeIdentifier.AppliquerFonction(this, _privilegeIdentifiers);
                }

                return _privilegeIdentifiers;
            }
        }
        #endregion PrivilegeIdentifiers
        #region IconPlacement

        /// <summary>
        /// The icon sits on the left unless set otherwise.
        /// </summary>
        public static readonly DependencyProperty IconPlacementProperty = DependencyProperty.Register("IconPlacement", typeof(ExtendedButtonIconPlacement), typeof(ExtendedButton), new UIPropertyMetadata(ExtendedButtonIconPlacement.Left));

        public ExtendedButtonIconPlacement IconPlacement
        {
            get { return (ExtendedButtonIconPlacement)GetValue(IconPlacementProperty); }
            set { SetValue(IconPlacementProperty, value); }
        }

        #endregion IconPlacement
        #region Kind

        /// <summary>
        /// The property is registered under the name "Type", so XAML and bindings must use that
        /// name; the default is CustomButton.
        /// </summary>
        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(ExtendedButtonType), typeof(ExtendedButton), new UIPropertyMetadata(ExtendedButtonType.CustomButton));

        public ExtendedButtonType Type
        {
            get { return (ExtendedButtonType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }
	    #endregion Kind

        #region CornerRadius

        /// <summary>
        /// The default comes from the theme resource CornerRadius13, looked up once when the static
        /// field is initialised, so a later theme change does not alter it.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ExtendedButton), new UIPropertyMetadata(ThemeHelper.FindResource("CornerRadius13")));

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
	    #endregion CornerRadius

        #region SizeKind

        /// <summary>
        /// The change callback sets Height from Height15, Height16 or Height17. Callbacks run only
        /// on a change, so a button left at the default Big keeps whatever Height its style or
        /// layout gives it.
        /// </summary>
        public static readonly DependencyProperty SizeKindProperty = DependencyProperty.Register("SizeKind", typeof(ExtendedButtonSizeKind), typeof(ExtendedButton), new UIPropertyMetadata(ExtendedButtonSizeKind.Big, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ExtendedButton btn = (ExtendedButton)sender;
            switch ((ExtendedButtonSizeKind)e.NewValue)
            {
                case ExtendedButtonSizeKind.DatagridRow:
                    btn.Height = (double)ThemeHelper.FindResource("Height15");
                    break;
                case ExtendedButtonSizeKind.Small:
                    btn.Height = (double)ThemeHelper.FindResource("Height16");
                    break;
                case ExtendedButtonSizeKind.Big:
                    btn.Height = (double)ThemeHelper.FindResource("Height17");
                    break;
            }
        }));

        public ExtendedButtonSizeKind SizeKind
        {
            get { return (ExtendedButtonSizeKind)GetValue(SizeKindProperty); }
            set { SetValue(SizeKindProperty, value); }
        }

	    #endregion SizeKind

        #endregion Dependency properties

        #region Properties

        /// <summary>
        /// Null means the value was never set, and the getter then falls back to whether the
        /// button's command is a cancel command.
        /// </summary>
        private bool? _canClickOnError;
        public bool CanClickOnError
        {
            get
            {
                if (!_canClickOnError.HasValue)
                {
                    return CommandSourceHelper.IsCancelCommand(this);
                }
                return _canClickOnError.Value;
            }
            set
            {
                _canClickOnError = value;
            }
        }

        #endregion Properties

        #region Events

        protected override void OnClick()
        {
            // There are three ways through: focus is on this button's real component, clicking on
            // error is allowed, or UpdateSourceFromFocusedElement succeeds. Short-circuiting means
            // the source update runs only when the first two fail, and a false result drops the
            // click.
            if (BindingHelper.GetFocusComponent() == ExtendedVisualTreeHelper.GetRealComponent(this) || CanClickOnError || BindingHelper.UpdateSourceFromFocusedElement())
            {
                // Unless clicking on error is allowed, a focusable button takes focus before
                // clicking; if Focus returns false, the click is dropped.
                if (!CanClickOnError && this.Focusable && !this.IsKeyboardFocusWithin)
                {
                    if (!this.Focus())
                    {
                        return;
                    }
                }
                // This is reached only past both guards; base.OnClick raises Click and executes
                // Command.
                base.OnClick();
            }
        }

        #endregion Events
	}
}
