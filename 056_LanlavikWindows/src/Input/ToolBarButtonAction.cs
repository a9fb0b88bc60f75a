using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Automation;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Microsoft.Windows.Controls.Ribbon;

using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents a tool bar button action.
    /// </summary>
    public class ToolBarButtonAction : ToolBarControlActionBase, IMinimizedToolBarControlAction
    {
        #region Properties

        // Utilisé pour résoudre le mécanisme de binding dans les menu GO
        internal static readonly DependencyProperty MinimizedRibbonButtonProperty =
            DependencyProperty.Register("MinimizedRibbonButton", typeof(RibbonButton), typeof(ToolBarButtonAction),
                new UIPropertyMetadata(null));

        internal RibbonButton MinimizedRibbonButton
        {
            get { return (RibbonButton)GetValue(MinimizedRibbonButtonProperty); }
            set { SetValue(MinimizedRibbonButtonProperty, value); }
        }

        /// <summary>
        /// Texte du bouton sous le nom que le XAML emploie : c'est l'en-tête (<see cref="ActionBase.Header"/>) de l'action.
        /// </summary>
        public object Text
        {
            get { return Header; }
            set { Header = value; }
        }

        /// <summary>
        /// Indique si le bouton se coche : un bouton de ruban ne se coche pas (faux par défaut).
        /// </summary>
        public static readonly DependencyProperty IsCheckableProperty =
            DependencyProperty.Register("IsCheckable", typeof(bool), typeof(ToolBarButtonAction), new UIPropertyMetadata(false));

        /// <summary>
        /// Indique si le bouton se coche : un bouton de ruban ne se coche pas (faux par défaut).
        /// </summary>
        public bool IsCheckable
        {
            get { return (bool)GetValue(IsCheckableProperty); }
            set { SetValue(IsCheckableProperty, value); }
        }

        /// <summary>
        /// Retour à la ligne demandé pour le texte du bouton.
        /// </summary>
        public static readonly DependencyProperty TextWrappingProperty =
            DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(ToolBarButtonAction), new UIPropertyMetadata(TextWrapping.Wrap));

        /// <summary>
        /// Retour à la ligne demandé pour le texte du bouton.
        /// </summary>
        public TextWrapping TextWrapping
        {
            get { return (TextWrapping)GetValue(TextWrappingProperty); }
            set { SetValue(TextWrappingProperty, value); }
        }

        /// <summary>
        /// Commande du bouton sous le nom que le XAML emploie (CommandRelated) : elle devient la commande
        /// (<see cref="ActionBase.Command"/>) de l'action.
        /// </summary>
        public static readonly DependencyProperty CommandRelatedProperty =
            DependencyProperty.Register("CommandRelated", typeof(ICommand), typeof(ToolBarButtonAction), new UIPropertyMetadata(null, OnCommandRelatedChanged));

        /// <summary>
        /// Commande du bouton sous le nom que le XAML emploie (CommandRelated) : elle devient la commande
        /// (<see cref="ActionBase.Command"/>) de l'action.
        /// </summary>
        public ICommand CommandRelated
        {
            get { return (ICommand)GetValue(CommandRelatedProperty); }
            set { SetValue(CommandRelatedProperty, value); }
        }

        private static void OnCommandRelatedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ToolBarButtonAction)d).Command = (ICommand)e.NewValue;
        }

        /// <summary>
        /// Identifiant de la ressource du texte d'info-bulle du bouton (<see cref="ActionBase.HelpHeader"/>).
        /// </summary>
        public static readonly DependencyProperty ResourceIdProperty =
            DependencyProperty.Register("ResourceId", typeof(string), typeof(ToolBarButtonAction), new UIPropertyMetadata(null, OnResourceIdChanged));

        /// <summary>
        /// Identifiant de la ressource du texte d'info-bulle du bouton (<see cref="ActionBase.HelpHeader"/>).
        /// </summary>
        public string ResourceId
        {
            get { return (string)GetValue(ResourceIdProperty); }
            set { SetValue(ResourceIdProperty, value); }
        }

        private static void OnResourceIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            string resourceId = e.NewValue as string;
            // Une info-bulle posée par l'écran est gardée.
            if (!string.IsNullOrEmpty(resourceId) && d.ReadLocalValue(HelpHeaderProperty) == DependencyProperty.UnsetValue)
            {
                ResourceStringOperations.SetResourceString(d, HelpHeaderProperty, resourceId);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Lanlavik.Progiciel.Windows.PrivilegeIdentifier> _privilegeIdentifiers;

        /// <summary>
        /// Privilèges qui commandent le bouton : il suit les droits de la fonction du premier
        /// (<see cref="Lanlavik.Windows.Rights.FunctionManager.FunctionProperty"/>).
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Lanlavik.Progiciel.Windows.PrivilegeIdentifier> PrivilegeIdentifiers
        {
            get
            {
                if (_privilegeIdentifiers == null)
                {
                    _privilegeIdentifiers = new System.Collections.ObjectModel.ObservableCollection<Lanlavik.Progiciel.Windows.PrivilegeIdentifier>();
                    _privilegeIdentifiers.CollectionChanged += (s, e) => Lanlavik.Progiciel.Windows.PrivilegeIdentifier.AppliquerFonction(this, _privilegeIdentifiers);
                }

                return _privilegeIdentifiers;
            }
        }

        #endregion Properties

        #region Methods (Overrides)

        internal override Type GetRibbonElementType()
        {
            return typeof(ExtendedRibbonButton);
        }

        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            var rb = element as RibbonButton;
            if (rb == null) throw new ArgumentException("element should be of type RibbonButton");

            base.InitializeRibbonElement(element);
            // Keeps keyboard focus away from the ribbon button when it is clicked.
            rb.Focusable = false;

            Binding commandBinding = null;


            // The multibinding resolves the command; if it yields null, a fallback command bound
            // to this action is set so handlers can still attach.
            rb.SetBinding(ButtonBase.CommandProperty, GetMultiBindingForRibbonCommand(rb));
            if (rb.Command == null)
            {
                rb.Command = new ExtendedRibbonCommand(this);
            }

            var rc = rb.Command as ExtendedRibbonCommand;
            InitializeToolTip(rb, rc);

            // The button passes itself as parameter and target, then the target is rebound two-way
            // to this action's CommandTarget, overriding the local value.
            rb.CommandParameter = rb;
            rb.CommandTarget = rb;
            commandBinding = new Binding("CommandTarget");
            commandBinding.Source = this;
            commandBinding.Mode = BindingMode.TwoWay;
            rb.SetBinding(ButtonBase.CommandTargetProperty, commandBinding);
        }

        internal override void SetCommandTarget()
        {
            if (Mode == ToolBarMode.Normal)
            {
                base.SetCommandTarget();
            }
            else
            {
                // In minimized mode the command target is taken from the shared minimized button
                // rather than the normal visuals, so it must exist before the mode switches.
                SetCommandTarget(MinimizedRibbonButton);
            }
        }


        #endregion Methods (Overrides)

        #region Explicit interfaces members

        FrameworkElement IMinimizedToolBarControlAction.GetMinimizedRibbonControl()
        {
            if (MinimizedRibbonButton == null)
            {
                // Built lazily once and reused on later calls; the command, parameter and target
                // bindings are attached only at creation.
                MinimizedRibbonButton = new ExtendedRibbonButton();
                // Le tooltip programmatique n'est pas ajouté au bouton de la vue réduite.
                // En effet, si on le faisait, il y aurait un comportement erroné: sélection d'un bouton puis survol du bouton minimisé
                // entraîne la présence du tooltip programmatique, donc si l'action a été changée, il y a un comportement erroné
                // de type "affichage de l'ancien tooltip": situation gérée par GetTooltipFromCommand qui est appelé lors
                // de la surcharge de toutes les tooltips du ribbon
                Binding commandBinding = new Binding("Command");
                // Throws if VisualList is empty; the minimized button follows the command of the
                // first visual, so it must be created after the ribbon element has been built.
                commandBinding.Source = this.VisualList.First();
                commandBinding.Mode = BindingMode.OneWay;
                MinimizedRibbonButton.SetBinding(ButtonBase.CommandProperty, commandBinding);
                commandBinding = new Binding("CommandParameter");
                commandBinding.Source = this;
                commandBinding.Mode = BindingMode.TwoWay;
                MinimizedRibbonButton.SetBinding(ButtonBase.CommandParameterProperty, commandBinding);
                commandBinding = new Binding("CommandTarget");
                commandBinding.Source = this;
                commandBinding.Mode = BindingMode.TwoWay;
                MinimizedRibbonButton.SetBinding(ButtonBase.CommandTargetProperty, commandBinding);
            }
            return MinimizedRibbonButton;
        }

        #endregion

        #region Commands

        internal override void AddCommandEventHandlers(FrameworkElement element,
            CanExecuteRoutedEventHandler canExecuteHandler,
            ExecutedRoutedEventHandler executedHandler)
        {
            RibbonButton rb = element as RibbonButton;

            if (rb != null)
            {
                // Handlers attach only to an ExtendedRibbonCommand; any other command silently
                // receives none.
                var rc = rb.Command as ExtendedRibbonCommand;
                if (rc != null)
                {
                    if (canExecuteHandler != null)
                        rc.CanExecute += canExecuteHandler;
                    if (executedHandler != null)
                        rc.Executed += executedHandler;
                }
            }
        }

        internal override void RemoveCommandEventHandlers(FrameworkElement element,
            CanExecuteRoutedEventHandler canExecuteHandler,
            ExecutedRoutedEventHandler executedHandler)
        {
            RibbonButton rb = element as RibbonButton;
            if (rb != null)
            {
                var rc = rb.Command as ExtendedRibbonCommand;
                if (rc != null)
                {
                    if (canExecuteHandler != null)
                        rc.CanExecute -= canExecuteHandler;
                    if (executedHandler != null)
                        rc.Executed -= executedHandler;
                }
                // The command is cleared at finalize (both handlers or none given), not when a
                // single CanExecute or Executed handler is removed.
                if ((canExecuteHandler == null) == (executedHandler == null))
                    rb.Command = null;
            }
        }

        #endregion Commands

        #region Events

        internal event CanExecuteRoutedEventHandler CanExecute
        {
            add
            {
                // Only visuals present at subscription time get the handler; elements added later
                // are not covered.
                foreach (FrameworkElement element in VisualList)
                {
                    AddCommandEventHandlers(element, value, null);
                }
            }
            remove
            {
                foreach (FrameworkElement element in VisualList)
                {
                    RemoveCommandEventHandlers(element, value, null);
                }
            }
        }

        internal event ExecutedRoutedEventHandler Executed
        {
            add
            {
                foreach (FrameworkElement element in VisualList)
                {
                    AddCommandEventHandlers(element, null, value);
                }
            }
            remove
            {
                foreach (FrameworkElement element in VisualList)
                {
                    RemoveCommandEventHandlers(element, null, value);
                }
            }
        }

        #endregion Events

        #region Methods (Overrides)

        /// <summary>
        /// Refreshes the state of the tool bar and all its inner controls and actions.
        /// </summary>
        public override void Refresh()
        {
            // Base refresh runs before command bindings are re-evaluated.
            base.Refresh();
            PartialRefresh();
        }

        /// <summary>
        /// Base mode switch runs first so the command target is chosen for the new mode.
        /// </summary>
        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);
            PartialSetMode(mode);
        }

        private void PartialSetMode(ToolBarMode mode)
        {
            this.SetCommandTarget();
        }

        private void PartialRefresh()
        {
            foreach (FrameworkElement element in VisualList)
            {
                MultiBindingExpression expr =
                    BindingOperations.GetMultiBindingExpression(element, ButtonBase.CommandProperty);
                if (expr != null)
                {
                    // Forces the multibinding to re-evaluate so the command follows any change in
                    // its sources.
                    expr.UpdateTarget();
                }
            }
        }
        #endregion Methods (Overrides)

        #region TRACE

        /// <summary>
        /// Called just after executing a command.
        /// Enregistrer l'exécution de la commande à la fin car elle peut être génératrice de synchro
        /// </summary>
        protected override void OnAfterExecute()
        {
            // Recording is done last, after the base work for the executed command.
            base.OnAfterExecute();

            // Activation tracing
            if (RibbonHelper.ActivateTracing)
            {
                // Recording happens only when the parent is a ToolBarControlActionSource;
                // otherwise nothing is logged.
                ToolBarControlActionSource tcas = Parent as ToolBarControlActionSource;
                if (tcas != null) RibbonHelper.RecordExecutedAction(tcas.ToolBarActionId);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Finalize the object.
        /// </summary>
        protected internal override void DoFinalize()
        {
            base.DoFinalize();
        }
        #endregion
    }
}
