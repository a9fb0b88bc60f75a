/*
 * Acts as the application's central UI host. It is a lazily created singleton that holds a small
 * service registry, the dependency properties the shell binds its menus, toolbar, contextual tabs,
 * favorites, settings and task bar to, and a counted wait cursor. Its static Show, ShowDialog and
 * Close methods send each user control to a presenter. That presenter is the one in the control's
 * own or inherited Presenter attached property, or else the shared default presenter. A
 * UIManagerContext passed as the parameter is unwrapped first, and its presenter is attached to
 * the control before the lookup, so it decides where the control goes. Current-form and
 * contextual-element requests go to the default presenter and are skipped when none is set.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Action = Lanlavik.Windows.Input.Action;
using Cursors = System.Windows.Input.Cursors;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// Derives from DependencyObject so the shell can bind to the per-instance properties declared
    /// below. It implements IServiceProvider over a type-keyed dictionary filled by the
    /// constructor.
    /// </summary>
    public class UIManager : DependencyObject, IServiceProvider
    {
        /// <summary>
        /// Default presenter shared by every UIManager instance. Every static routing method falls
        /// back to it when a control carries no Presenter of its own, and CurrentForm,
        /// SetContextualElements and ResetSettings talk only to it.
        /// </summary>
        static UIPresenterBase _internalPresenter;

        /// <summary>
        /// Backing field for Instance. It stays null until Instance is first read.
        /// </summary>
        static UIManager _instance;

        /// <summary>
        /// Maps a service type to the object registered for it. There is at most one entry per
        /// type, because RegisterService overwrites.
        /// </summary>
        readonly Dictionary<Type, Object> _services = new Dictionary<Type, object>();

        /// <summary>
        /// Nesting counter for EnableWaitStatus and DisableWaitStatus. The wait cursor is shown
        /// while it is above zero, and DisableWaitStatus keeps it from staying below zero.
        /// </summary>
        int _waitStatusSemaphore = 0;
        /// <summary>
        /// Pending dispatcher callback queued by ShowWaitStatus. While it is non-null, further
        /// ShowWaitStatus calls do nothing.
        /// </summary>
        DispatcherOperation _showWaitStatusOperation = null;

        /// <summary>
        /// Each construction registers the default services and replaces Wait.DefaultWaitService
        /// with a new WaitService. Building a second UIManager besides Instance therefore swaps the
        /// wait service again.
        /// </summary>
        public UIManager()
        {
            // With a running WPF application, the dialog service gets the main window as it is at
            // this moment. Without one, as in tests or a designer host, a mock dialog service is
            // registered instead.
            if (Application.Current != null)
            {
                RegisterService(typeof(IDialogBoxService), new DialogBoxService(Application.Current.MainWindow));
            }
            else
            {
                RegisterService(typeof(IDialogBoxService), new MockDialogBoxService());
            }
            RegisterService(typeof(IBrowserLauncherService), new BrowserLauncherService());
            Wait.DefaultWaitService = new WaitService();
        }

        #region Implementation IServiceProvider
        /// <summary>
        /// Returns the object registered for the exact type, or null when that type was never
        /// registered. TryGetValue leaves the out variable null on a miss. No base-type or
        /// interface matching is done.
        /// </summary>
        public object GetService(Type serviceType)
        {
            object service = null;
            _services.TryGetValue(serviceType, out service);
            return service;
        }
        #endregion

        #region Propriété Title

        /// <summary>
        /// Attached string property with default null and no inheritance. It has to be set on the
        /// element that is read.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
                    DependencyProperty.RegisterAttached(
                    "Title",
                    typeof(string),
                    typeof(UIManager),
                    new UIPropertyMetadata(null)
                    );


        /// <summary>
        /// Reads the Title attached to the given object. The result is null unless it was set on
        /// that object.
        /// </summary>
        public static string GetTitle(DependencyObject obj)
        {
            return (string)obj.GetValue(TitleProperty);
        }

        public static void SetTitle(DependencyObject obj, string value)
        {
            obj.SetValue(TitleProperty, value);
        }

        #endregion

        #region IsComputeFormLoadingTime

        /// <summary>
        /// Inherited flag, false by default. Setting it on a container makes every descendant read
        /// true. It has no Get/Set helpers here, so it is accessed through GetValue/SetValue with
        /// the field.
        /// </summary>
        public static readonly DependencyProperty IsComputeFormLoadingTimeProperty =
                    DependencyProperty.RegisterAttached(
                    "IsComputeFormLoadingTime",
                    typeof(bool),
                    typeof(UIManager),
                    new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits)
                    );
        #endregion

        #region Propriété LoadingTime

        /// <summary>
        /// Inherited string, string.Empty by default. A value set on an ancestor is seen by all its
        /// descendants unless one of them sets its own.
        /// </summary>
        public static readonly DependencyProperty LoadingTimeProperty =
                    DependencyProperty.RegisterAttached(
                    "LoadingTime",
                    typeof(string),
                    typeof(UIManager),
                    new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits)
                    );


        /// <summary>
        /// Returns the nearest value set on the object or inherited from an ancestor, otherwise
        /// string.Empty.
        /// </summary>
        public static string GetLoadingTime(DependencyObject obj)
        {
            return (string)obj.GetValue(LoadingTimeProperty);
        }

        public static void SetLoadingTime(DependencyObject obj, string value)
        {
            obj.SetValue(LoadingTimeProperty, value);
        }

        #endregion

        #region Propriété IsModifying

        /// <summary>
        /// Propriété attachée pour gérer les modes JavaScript et Validation.
        /// Utile pour signaler les contrôles associés à l'onglet du document en cours de modification.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty IsModifyingProperty =
                    DependencyProperty.RegisterAttached("IsModifying", typeof(bool), typeof(UIManager),
                                                        new UIPropertyMetadata(false));

        /// <summary>
        /// Returns false unless true was set on this exact object, since the property does not
        /// inherit.
        /// </summary>
        public static bool GetIsModifying(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsModifyingProperty);
        }

        public static void SetIsModifying(DependencyObject obj, bool value)
        {
            obj.SetValue(IsModifyingProperty, value);
        }
        #endregion


        #region Méthodes de gestion du Container

        /// <summary>
        /// Same as Show with a null parameter, which goes through the default or attached presenter
        /// unchanged.
        /// </summary>
        public static void Show(UserControl userControl)
        {
            Show(userControl, null);
        }

        /// <summary>
        /// Unwraps a possible UIManagerContext before looking up the presenter. That order lets the
        /// context's presenter, attached in the first step, be the one that receives the control.
        /// For example, Show(form, 5) passes 5 to the resolved presenter, while a context whose
        /// Parameter is 5 passes 5 to the context's presenter.
        /// </summary>
        public static void Show(UserControl userControl, object param)
        {
            object newParam = SetPresenterFromContext(userControl, param);
            GetPresenterFromForm(userControl).Show(userControl, newParam);
        }

        /// <summary>
        /// Closes through the control's presenter and returns that presenter's answer. When neither
        /// an attached nor a default presenter exists, there is nothing to close and true is
        /// returned.
        /// </summary>
        public static bool Close(UserControl userControl)
        {
            var uiManager = GetPresenterFromForm(userControl);
            if (uiManager != null)
            {
                return uiManager.Close(userControl);
            }
            return true;
        }

        /// <summary>
        /// Closes every form known to the default presenter only. Presenters attached to individual
        /// controls are not asked.
        /// </summary>
        public static bool CloseAll()
        {
            return _internalPresenter.CloseAll();
        }

        public static bool CloseAllButCurrentForm()
        {
            return _internalPresenter.CloseAllButCurrentForm();
        }

        /// <summary>
        /// Goes straight to the default presenter even when the given control carries its own
        /// Presenter.
        /// </summary>
        public static bool CloseOtherFormsInSamePanel(UserControl userControl)
        {
            return _internalPresenter.CloseOtherFormsInSamePanel(userControl);
        }

        public static bool CloseCurrentForm()
        {
            return _internalPresenter.CloseCurrentForm();
        }

        /// <summary>
        /// The validation flag defaults to true across this chain of overloads.
        /// </summary>
        public static DialogResult ShowDialog(UserControl userControl)
        {
            return ShowDialog(userControl, true);
        }

        public static DialogResult ShowDialog(UserControl userControl, bool canForceValidationActiveForm)
        {
            return ShowDialog(userControl, null, canForceValidationActiveForm);
        }

        public static DialogResult ShowDialog(UserControl userControl, object param)
        {
            return ShowDialog(userControl, param, true);
        }

        /// <summary>
        /// Resolves a context parameter, then asks the control's presenter for a modal dialog
        /// without an explicit button set.
        /// </summary>
        public static DialogResult ShowDialog(UserControl userControl, object param, bool canForceValidationActiveForm)
        {
            object newParam = SetPresenterFromContext(userControl, param);
            return GetPresenterFromForm(userControl).ShowDialog(userControl, newParam);
        }

        public static DialogResult ShowDialog(UserControl userControl, DialogHostButton buttons)
        {
            return ShowDialog(userControl, buttons, true);
        }

        /// <summary>
        /// Uses the presenter's buttons overload with no parameter. No UIManagerContext is
        /// unwrapped on this path, so only an already attached Presenter or the default is used.
        /// </summary>
        public static DialogResult ShowDialog(UserControl userControl, DialogHostButton buttons, bool canForceValidationActiveForm)
        {
            return GetPresenterFromForm(userControl).ShowDialog(userControl, buttons);
        }

        public static DialogResult ShowDialog(UserControl userControl, object param, DialogHostButton buttons)
        {
            return ShowDialog(userControl, param, buttons, true);
        }

        /// <summary>
        /// The most complete overload. It unwraps the context, sets CanForceValidationActiveForm on
        /// the control for the duration of the dialog, then shows it with both parameter and
        /// buttons.
        /// </summary>
        public static DialogResult ShowDialog(UserControl userControl, object param, DialogHostButton buttons, bool canForceValidationActiveForm)
        {
            object newParam = SetPresenterFromContext(userControl, param);
            userControl.SetValue(ValidationScopeManager.CanForceValidationActiveFormProperty, canForceValidationActiveForm);
            // The finally block puts the flag back to true even when the presenter throws. It
            // restores true rather than any earlier value, so a control that had false before the
            // call ends with true.
            try
            {
                return GetPresenterFromForm(userControl).ShowDialog(userControl, newParam, buttons);
            }
            finally
            {
                userControl.SetValue(ValidationScopeManager.CanForceValidationActiveFormProperty, true);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Becomes true as soon as a default presenter is assigned. Until then the static Close*
        /// and ResetSettings calls have no presenter to delegate to.
        /// </summary>
        internal static bool IsActive
        {
            get { return _internalPresenter != null; }
        }

        #region DefaultPresenter

        private static void SetDefaultPresenter(UIPresenterBase value)
        {
            _internalPresenter = value;
        }

        private static UIPresenterBase GetDefaultPresenter()
        {
            return _internalPresenter;
        }

        /// <summary>
        /// Gets or sets the shared default presenter. Setting it affects every UIManager and every
        /// control that has no attached presenter.
        /// </summary>
        public static UIPresenterBase DefaultPresenter
        {
            get { return GetDefaultPresenter(); }
            set { SetDefaultPresenter(value); }
        }
        #endregion

        #region Instance
        /// <summary>
        /// Creates the singleton on first read, which also runs the constructor's service
        /// registration and wait-service assignment. Later reads return the same object.
        /// </summary>
        public static UIManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UIManager();
                }

                return _instance;
            }
        }
        #endregion
        #endregion
        #region Plugins - Menu, ToolBar, Favoris, Paramètres, ...

        #region ContextMenuSource
        /// <summary>
        /// Identifie la propriété de dépendance <see cref="ContextMenuSource"/>.
        /// </summary>
        public static readonly DependencyProperty ContextMenuSourceProperty =
                    DependencyProperty.Register(
                        nameof(ContextMenuSource),
                        typeof(Lanlavik.Windows.Input.Action),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// Per-instance dependency property, null by default. ClearContextualElements resets it to
        /// null.
        /// </summary>
        public Action ContextMenuSource
        {
            get { return (Action)this.GetValue(ContextMenuSourceProperty); }
            set { this.SetValue(ContextMenuSourceProperty, value); }
        }
        #endregion

        #region MenuSource

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="MenuSource"/>.
        /// </summary>
        public static readonly DependencyProperty MenuSourceProperty =
                    DependencyProperty.Register(
                        nameof(MenuSource),
                        typeof(Lanlavik.Windows.Input.Action),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// Root action for the application menu, null until assigned.
        /// </summary>
        public Action MenuSource
        {
            get { return (Action)this.GetValue(MenuSourceProperty); }
            set { this.SetValue(MenuSourceProperty, value); }
        }

        #endregion

        #region ToolBarSource

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="ToolBarSource"/>.
        /// Cette propriété désigne la barre d'outils de l'application.
        /// </summary>
        public static readonly DependencyProperty ToolBarSourceProperty =
                    DependencyProperty.Register(
                        nameof(ToolBarSource),
                        typeof(ToolBarRootAction),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// Typed as ToolBarRootAction rather than Action, so only a toolbar root can be assigned.
        /// </summary>
        public ToolBarRootAction ToolBarSource
        {
            get { return (ToolBarRootAction)this.GetValue(ToolBarSourceProperty); }
            set { this.SetValue(ToolBarSourceProperty, value); }
        }

        #region ContextualTabGroupSource

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="ContextualTabGroupSource"/>.
        /// </summary>
        public static readonly DependencyProperty ContextualTabGroupSourceProperty =
                    DependencyProperty.Register(
                        nameof(ContextualTabGroupSource),
                        typeof(ToolBarContextualTabGroupAction),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );
        /// <summary>
        /// Written through UpdatePrimaryContextualTab, which only assigns a changed group.
        /// </summary>
        public ToolBarContextualTabGroupAction ContextualTabGroupSource
        {
            get { return (ToolBarContextualTabGroupAction)this.GetValue(ContextualTabGroupSourceProperty); }
            set { this.SetValue(ContextualTabGroupSourceProperty, value); }
        }
        #endregion

        #region FloatingContextualTabGroupSourceProperty

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="FloatingContextualTabGroupSource"/>.
        /// </summary>
        public static readonly DependencyProperty FloatingContextualTabGroupSourceProperty =
                    DependencyProperty.Register(
                        nameof(FloatingContextualTabGroupSource),
                        typeof(ToolBarContextualTabGroupAction),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );
        /// <summary>
        /// Written through UpdateSecondaryContextualTab, which only assigns a changed group.
        /// </summary>
        public ToolBarContextualTabGroupAction FloatingContextualTabGroupSource
        {
            get { return (ToolBarContextualTabGroupAction)this.GetValue(FloatingContextualTabGroupSourceProperty); }
            set { this.SetValue(FloatingContextualTabGroupSourceProperty, value); }
        }
        #endregion

        #region ToolBarContextualSource
        /// <summary>
        /// Identifie la propriété de dépendance <see cref="ContextToolBarSource"/>.
        /// </summary>
        public static readonly DependencyProperty ContextToolBarSourceProperty =
                    DependencyProperty.Register(
                        nameof(ContextToolBarSource),
                        typeof(System.Collections.ObjectModel.ObservableCollection<ToolBarControlActionBase>),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// Observable collection of contextual toolbar controls. ClearContextualElements resets it
        /// to null, not to an empty collection.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ToolBarControlActionBase> ContextToolBarSource
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<ToolBarControlActionBase>)this.GetValue(ContextToolBarSourceProperty); }
            set { this.SetValue(ContextToolBarSourceProperty, value); }
        }
        #endregion
        #endregion

        #region IsApplicationInModel2000

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="IsApplicationInModel2000"/>.
        /// </summary>
        public static readonly DependencyProperty IsApplicationInModel2000Property =
                    DependencyProperty.Register(
                        nameof(IsApplicationInModel2000),
                        typeof(bool),
                        typeof(UIManager),
                        new UIPropertyMetadata(false, IsApplicationInModel2000PropertyChanged)
                    );

        /// <summary>
        /// Static property-changed callback. It casts the sender to the owning UIManager and raises
        /// that instance's ApplicationInModelChanged event with the same arguments.
        /// </summary>
        private static void IsApplicationInModel2000PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ((UIManager)sender).OnApplicationInModelChanged(sender, e);
        }

        /// <summary>
        /// Defaults to false. Each actual change of value raises ApplicationInModelChanged through
        /// the static callback.
        /// </summary>
        public bool IsApplicationInModel2000
        {
            get { return (bool)this.GetValue(IsApplicationInModel2000Property); }
            set { this.SetValue(IsApplicationInModel2000Property, value); }
        }

        /// <summary>
        /// Raised with the UIManager as sender and the old and new boolean values in the event
        /// args.
        /// </summary>
        public event DependencyPropertyChangedEventHandler ApplicationInModelChanged;

        /// <summary>
        /// The null check skips raising when nobody has subscribed.
        /// </summary>
        private void OnApplicationInModelChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ApplicationInModelChanged != null)
            {
                ApplicationInModelChanged(sender, e);
            }
        }

        #endregion

        #region FavoritesSource

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="FavoritesSource"/>.
        /// </summary>
        public static readonly DependencyProperty FavoritesSourceProperty =
                    DependencyProperty.Register(
                        nameof(FavoritesSource),
                        typeof(Action),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// Action tree for favorites, null by default.
        /// </summary>
        public Action FavoritesSource
        {
            get { return (Action)this.GetValue(FavoritesSourceProperty); }
            set { this.SetValue(FavoritesSourceProperty, value); }
        }
        #endregion

        #region SettingsSource

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="SettingsSource"/>.
        /// </summary>
        public static readonly DependencyProperty SettingsSourceProperty =
                    DependencyProperty.Register(
                        nameof(SettingsSource),
                        typeof(Action),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// La propriété <see cref="SettingsSource"/>.
        /// </summary>
        public Action SettingsSource
        {
            // Action tree for settings, null by default.
            get { return (Action)this.GetValue(SettingsSourceProperty); }
            set { this.SetValue(SettingsSourceProperty, value); }
        }

        #endregion

        #region MainMenuIconProperty

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="MainMenuIcon"/>.
        /// </summary>
        public static readonly DependencyProperty MainMenuIconProperty =
                    DependencyProperty.Register(
                        nameof(MainMenuIcon),
                        typeof(System.Windows.Media.ImageSource),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// La propriété <see cref="MainMenuIcon"/>.
        /// </summary>
        public System.Windows.Media.ImageSource MainMenuIcon
        {
            // Image shown for the main menu, null by default.
            get { return (System.Windows.Media.ImageSource)this.GetValue(MainMenuIconProperty); }
            set { this.SetValue(MainMenuIconProperty, value); }
        }
        #endregion

        #region IsTaskBarEnabled

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="IsTaskBarEnabled"/>.
        /// </summary>
        public static readonly DependencyProperty IsTaskBarEnabledProperty =
                    DependencyProperty.Register(
                        nameof(IsTaskBarEnabled),
                        typeof(bool),
                        typeof(UIManager),
                        new UIPropertyMetadata(true)
                    );

        /// <summary>
        /// La propriété <see cref="IsTaskBarEnabled"/>.
        /// </summary>
        public bool IsTaskBarEnabled
        {
            // Defaults to true.
            get { return (bool)this.GetValue(IsTaskBarEnabledProperty); }
            set { this.SetValue(IsTaskBarEnabledProperty, value); }
        }
        #endregion

        #region TaskBarVisibility

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="TaskBarVisibility"/>.
        /// </summary>
        public static readonly DependencyProperty TaskBarVisibilityProperty =
                    DependencyProperty.Register(
                        nameof(TaskBarVisibility),
                        typeof(Visibility),
                        typeof(UIManager),
                        new UIPropertyMetadata(Visibility.Visible, TaskBarVisibility_Changed)
                    );

        /// <summary>
        /// Runs on every change of TaskBarVisibility but acts only when the new value is Visible
        /// and the default presenter reports a current form. In that case the form's context menu
        /// is rebuilt for the element that has keyboard focus. A focused element that is not a
        /// FrameworkElement is passed as null.
        /// </summary>
        private static void TaskBarVisibility_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            UIManager uiManager = (UIManager)obj;
            Visibility visibility = (Visibility)e.NewValue;

            // La barre Outils est visible on met à jour le menu contextuel
            if (visibility == Visibility.Visible && uiManager.CurrentForm != null)
                uiManager.CurrentForm.UpdateContextMenu(Keyboard.FocusedElement as FrameworkElement);
        }

        /// <summary>
        /// La propriété <see cref="TaskBarVisibility"/>.
        /// </summary>
        public Visibility TaskBarVisibility
        {
            // Defaults to Visible. Switching to Collapsed or Hidden triggers no refresh, and
            // switching back to Visible does.
            get { return (Visibility)this.GetValue(TaskBarVisibilityProperty); }
            set { this.SetValue(TaskBarVisibilityProperty, value); }
        }
        #endregion

        #region IsQATEnabledProperty

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="IsQATEnabled"/>.
        /// </summary>
        public static readonly DependencyProperty IsQATEnabledProperty =
                    DependencyProperty.Register(
                        nameof(IsQATEnabled),
                        typeof(bool),
                        typeof(UIManager),
                        new UIPropertyMetadata(true)
                    );

        /// <summary>
        /// La propriété <see cref="IsQATEnabled"/>.
        /// </summary>
        public bool IsQATEnabled
        {
            // Defaults to true.
            get { return (bool)this.GetValue(IsQATEnabledProperty); }
            set { this.SetValue(IsQATEnabledProperty, value); }
        }
        #endregion
        #endregion
        #region Gestion des services

        /// <summary>
        /// Adds or replaces the entry for the type. Registering the same type twice keeps only the
        /// last instance.
        /// </summary>
        internal void RegisterService(Type service, Object instance)
        {
            _services[service] = instance;
        }

        #endregion
        #region Gestion du cursor d'attente

        /// <summary>
        /// Met le curseur dans l'état d'attente (<see cref="Mouse.OverrideCursor"/> sur <see cref="Cursors.Wait"/>)
        /// Pour rétablir l'état normal, appelez la méthode <see cref="DisableWaitStatus"/> autant de fois que vous avez appelé cette méthode.
        /// </summary>
        /// <remarks>
        /// Il peut y avoir une perte de performance lors du changement de curseur de manière répétée, surtout si l'utilisateur utilise un remote desktop (perte de 30 ms).
        /// La méthode <see cref="ShowWaitStatus"/> peut être utilisée dans une boucle afin d'éviter un tel problème.
        /// </remarks>
        public virtual void EnableWaitStatus()
        {
            // Only the first nested call, when the counter goes from 0 to 1, sets the cursor.
            // Deeper calls only count, which avoids repeated cursor changes.
            if (_waitStatusSemaphore == 0)
                Mouse.OverrideCursor = Cursors.Wait;

            _waitStatusSemaphore++;
        }

        /// <summary>
        /// Cette méthode doit être appelée après que <see cref="EnableWaitStatus"/> ait été appelé un nombre certain de fois.
        /// Elle permet de rétablir le curseur dans un état "normal".
        /// </summary>
        public virtual void DisableWaitStatus()
        {
            // For example, two Enable calls give 2. One Disable gives 1 and the cursor stays; a
            // second gives 0 and the cursor is cleared. An extra Disable would give -1, which is
            // clamped back to 0.
            _waitStatusSemaphore--;
            if (_waitStatusSemaphore <= 0)
            {
                Mouse.OverrideCursor = null;
                _waitStatusSemaphore = 0;
            }
        }

        /// <summary>
        /// Permet de changer rapidement l'état du curseur en évitant le problème de perte de performance signalé dans la méthode <see cref="EnableWaitStatus"/>
        /// </summary>
        public void ShowWaitStatus()
        {
            // A call made while a callback is already queued is ignored. Many calls inside one
            // busy stretch of a loop therefore cause one enable and one later disable.
            if (_showWaitStatusOperation == null)
            {
                // Uses the dispatcher of the calling thread. Nothing is queued or enabled when
                // that dispatcher is shutting down or has shut down.
                var currentDispatcher = Dispatcher.CurrentDispatcher;
                if (currentDispatcher != null && !currentDispatcher.HasShutdownStarted && !currentDispatcher.HasShutdownFinished)
                {
                    // The wait state is turned on at once and turned off by the queued callback.
                    Wait.EnableWaitStatus();
                    // Priority ContextIdle makes the callback run once the dispatcher has finished
                    // its higher-priority work. The operation is stored so later calls can see
                    // that one is pending.
                    _showWaitStatusOperation = currentDispatcher.BeginInvoke(new System.Action(() =>
                    {
                        // Clears the stored operation before disabling. The next ShowWaitStatus
                        // can then queue a fresh one, and a callback that finds the field already
                        // cleared does nothing.
                        if (_showWaitStatusOperation != null)
                        {
                            _showWaitStatusOperation = null;
                            Wait.DisableWaitStatus();
                        }
                    }), DispatcherPriority.ContextIdle);
                }
            }
        }

        #endregion
        /// <summary>
        /// Reads and writes pass through to the default presenter only. Without one, the getter
        /// returns null and the setter does nothing. This setter does not raise CurrentFormChanged.
        /// </summary>
        public UIFormBase CurrentForm
        {
            get
            {
                UIFormBase currentForm = null;
                if (_internalPresenter != null)
                    currentForm = _internalPresenter.CurrentForm;

                return currentForm;
            }
            set
            {
                if (_internalPresenter != null)
                    _internalPresenter.CurrentForm = value;
            }
        }

        #region DefaultItem
        /// <summary>
        /// Identifie la propriété de dépendance <see cref="DefaultItem"/>.
        /// </summary>
        public static readonly DependencyProperty DefaultItemProperty =
                    DependencyProperty.Register(
                        nameof(DefaultItem),
                        typeof(FrameworkElement),
                        typeof(UIManager),
                        new UIPropertyMetadata(null)
                    );

        /// <summary>
        /// Framework element designated as the default item, null until set.
        /// </summary>
        public FrameworkElement DefaultItem
        {
            get { return (FrameworkElement)this.GetValue(DefaultItemProperty); }
            set { this.SetValue(DefaultItemProperty, value); }
        }
        #endregion

        #region Méthodes de gestion des éléments contextuels
        /// <summary>
        /// Permet de vider le menu contextuel et la barre d'outils contextuelle
        /// </summary>
        public void ClearContextualElements()
        {
            // Both contextual sources are set to null before the presenter is asked to rebuild.
            // The presenter therefore starts from an empty context menu and contextual toolbar.
            this.ContextMenuSource = null;
            this.ContextToolBarSource = null;
            this.SetContextualElements();
        }

        /// <summary>
        /// Permet de mettre à jour les éléments contextuels lors du changement d'un formulaire.
        /// </summary>
        public void SetContextualElements()
        {
            // Does nothing when no default presenter is set.
            if (_internalPresenter != null)
                _internalPresenter.SetContextualElements();
        }
        #endregion
        #region Gestion des onglets contextuels

        /// <summary>
        /// Assigns only when the group reference differs. An unchanged group causes no write to the
        /// dependency property.
        /// </summary>
        internal void UpdateSecondaryContextualTab(ToolBarContextualTabGroupAction effectiveContextualTabGroup)
        {
            if (this.FloatingContextualTabGroupSource != effectiveContextualTabGroup)
                this.FloatingContextualTabGroupSource = effectiveContextualTabGroup;
        }

        /// <summary>
        /// Same rule as the secondary tab, applied to ContextualTabGroupSource.
        /// </summary>
        internal void UpdatePrimaryContextualTab(ToolBarContextualTabGroupAction effectiveContextualTabGroup)
        {
            if (this.ContextualTabGroupSource != effectiveContextualTabGroup)
                this.ContextualTabGroupSource = effectiveContextualTabGroup;
        }
        #endregion

        /// <summary>
        /// Asks the form's own presenter, or the default one, whether the form is currently shown.
        /// </summary>
        public bool IsShowing(UIFormBase form)
        {
            return GetPresenterFromForm(form).IsShowing(form);
        }

        /// <summary>
        /// Returns false in design mode before any presenter is looked up. Designer surfaces
        /// therefore never reach a presenter here.
        /// </summary>
        public bool IsDialogShowing(UIFormBase form)
        {
            if (DesignModeHelper.IsInDesignMode) return false;

            return GetPresenterFromForm(form).IsDialogShowing(form);
        }

        #region Propriété attachée aux UserControls utilisant la gestion de présentation
        /// <summary>
        /// Identifie la propriété de dépendance <see cref="PresenterProperty"/>.
        /// </summary>
        public static readonly DependencyProperty PresenterProperty =
                    DependencyProperty.RegisterAttached(
                        "Presenter",
                        typeof(UIPresenterBase),
                        typeof(UIManager),
                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits)
                    );

        /// <summary>
        /// Returns the presenter set on the object or inherited from an ancestor, otherwise null.
        /// </summary>
        public static UIPresenterBase GetPresenter(DependencyObject obj)
        {
            return (UIPresenterBase)obj.GetValue(PresenterProperty);
        }

        public static void SetPresenter(DependencyObject obj, UIPresenterBase value)
        {
            obj.SetValue(PresenterProperty, value);
        }
        #endregion

        #region Méthodes utilitaires internes
        /// <summary>
        /// When the parameter is a UIManagerContext, its inner Parameter is returned and its
        /// Presenter is set locally on the control. A null Presenter in the context then overrides
        /// any inherited one and leads back to the default presenter. Any other parameter, null
        /// included, is returned unchanged and the control is not touched.
        /// </summary>
        internal static object SetPresenterFromContext(UserControl userControl, object param)
        {
            object newParam = param;
            UIManagerContext context = param as UIManagerContext;
            if (context != null)
            {
                newParam = context.Parameter;
                SetPresenter(userControl, context.Presenter);
            }
            return newParam;
        }

        /// <summary>
        /// Uses the control's attached or inherited presenter when there is one, otherwise the
        /// shared default. When both are absent the result is null.
        /// </summary>
        internal static UIPresenterBase GetPresenterFromForm(UserControl userControl)
        {
            return
                GetPresenter(userControl) != null ?
                    GetPresenter(userControl) :
                    _internalPresenter;
        }
        #endregion

        #region Evenement CurrentFormChanged
        /// <summary>
        /// Raised only through the public OnCurrentFormChanged overload, never by the CurrentForm
        /// setter. Callers that change the form must call it themselves.
        /// </summary>
        [Category("Behavior")]
        public event EventHandler<ValueChangedEventArgs> CurrentFormChanged;

        /// <summary>
        /// The null check skips raising when nobody has subscribed.
        /// </summary>
        private void OnCurrentFormChanged(ValueChangedEventArgs e)
        {
            if (CurrentFormChanged != null)
                CurrentFormChanged(this, e);
        }

        /// <summary>
        /// Packs the old and new forms into ValueChangedEventArgs, in that order, and raises
        /// CurrentFormChanged with this manager as sender.
        /// </summary>
        public void OnCurrentFormChanged(UIFormBase oldForm, UIFormBase newForm)
        {
            ValueChangedEventArgs eventArgs = new ValueChangedEventArgs(oldForm, newForm);
            OnCurrentFormChanged(eventArgs);
        }

        #endregion

        #region Propriété attachée DefaultDialogHostButton

        /// <summary>
        /// Non-inherited attached property, OKCancel by default. It must be set on the object that
        /// is read. None of the ShowDialog overloads in this class read it.
        /// </summary>
        public static readonly DependencyProperty DefaultDialogHostButtonProperty =
                    DependencyProperty.RegisterAttached("DefaultDialogHostButton", typeof(DialogHostButton), typeof(UIManager),
                                                        new UIPropertyMetadata(DialogHostButton.OKCancel));

        /// <summary>
        /// Returns OKCancel unless another value was set on this exact object.
        /// </summary>
        public static DialogHostButton GetDefaultDialogHostButton(DependencyObject obj)
        {
            return (DialogHostButton)obj.GetValue(DefaultDialogHostButtonProperty);
        }

        public static void SetDefaultDialogHostButton(DependencyObject obj, DialogHostButton value)
        {
            obj.SetValue(DefaultDialogHostButtonProperty, value);
        }
        #endregion

        #region Méthode pour réinitialiser les paramètres
        /// <summary>
        /// Forwards the reset to the shared default presenter, which must already have been
        /// assigned through DefaultPresenter.
        /// </summary>
        public void ResetSettings()
        {
            _internalPresenter.ResetSettings();
        }
        #endregion
    }
}
