namespace Lanlavik.Windows.Input
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    /// <summary>
    /// Commande nommée, rattachée au type qui l'expose, avec ses raccourcis et son mode de réévaluation
    /// (<see cref="CanExecuteTrigger"/>).
    /// </summary>
    public abstract class ExtendedCommand : ICommand, IDescriptorCommand
    {
        #region Private members

        private readonly string _commandName;

        private readonly Type _commandOwnerType;

        private readonly CanExecuteTrigger _canExecuteTrigger;

        private readonly InputGestureCollection _inputGestures = new InputGestureCollection();

        private EventHandler _canExecuteChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialise la commande.
        /// </summary>
        /// <param name="commandName">Nom de la commande (nom de la propriété qui l'expose).</param>
        /// <param name="commandOwnerType">Type qui expose la commande.</param>
        /// <param name="canExecuteTrigger">Mode de réévaluation de <see cref="CanExecute"/>.</param>
        /// <param name="inputGestures">Raccourcis de la commande.</param>
        protected ExtendedCommand(string commandName, Type commandOwnerType, CanExecuteTrigger canExecuteTrigger, params IExtendedInputGesture[] inputGestures)
        {
            _commandName = commandName ?? string.Empty;
            _commandOwnerType = commandOwnerType;
            _canExecuteTrigger = canExecuteTrigger;

            if (inputGestures != null)
            {
                foreach (InputGesture gesture in inputGestures.OfType<InputGesture>())
                {
                    _inputGestures.Add(gesture);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Nom de la commande.
        /// </summary>
        public string CommandName
        {
            get { return _commandName; }
        }

        /// <summary>
        /// Type qui expose la commande.
        /// </summary>
        public Type CommandOwnerType
        {
            get { return _commandOwnerType; }
        }

        /// <summary>
        /// Mode de réévaluation de <see cref="CanExecute"/>.
        /// </summary>
        public CanExecuteTrigger CanExecuteTrigger
        {
            get { return _canExecuteTrigger; }
        }

        /// <summary>
        /// Raccourcis de la commande.
        /// </summary>
        public InputGestureCollection InputGestures
        {
            get { return _inputGestures; }
        }

        /// <summary>
        /// Indique si la commande est réévaluée par <see cref="CommandManager.RequerySuggested"/>.
        /// </summary>
        protected bool BasedOnRequerySuggested
        {
            get
            {
                return _canExecuteTrigger == CanExecuteTrigger.Explicit
                    || _canExecuteTrigger == CanExecuteTrigger.Automatic
                    || _canExecuteTrigger == CanExecuteTrigger.ForeignKeyProperties;
            }
        }

        #endregion

        #region ICommand

        /// <summary>
        /// Se produit quand l'état d'exécution de la commande doit être réévalué.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (BasedOnRequerySuggested)
                {
                    CommandManager.RequerySuggested += value;
                }

                _canExecuteChanged += value;
            }
            remove
            {
                if (BasedOnRequerySuggested)
                {
                    CommandManager.RequerySuggested -= value;
                }

                _canExecuteChanged -= value;
            }
        }

        /// <summary>
        /// Indique si la commande peut être exécutée.
        /// </summary>
        public abstract bool CanExecute(object parameter);

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        public abstract void Execute(object parameter);

        #endregion

        /// <summary>
        /// Demande la réévaluation de <see cref="CanExecute"/> aux sources de la commande.
        /// <para>Sans effet pour une commande <see cref="Input.CanExecuteTrigger.Always"/>.</para>
        /// </summary>
        public void Refresh()
        {
            if (_canExecuteTrigger == CanExecuteTrigger.Always)
            {
                return;
            }

            EventHandler handler = _canExecuteChanged;
            if (handler == null)
            {
                return;
            }

            Dispatcher dispatcher = Application.Current != null ? Application.Current.Dispatcher : null;
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                dispatcher.BeginInvoke(new System.Action(() => handler(this, EventArgs.Empty)));
            }
            else
            {
                handler(this, EventArgs.Empty);
            }
        }

        #region IDescriptorCommand

        bool IDescriptorCommand.BasedOnRequerySuggested
        {
            get { return BasedOnRequerySuggested; }
        }

        bool IDescriptorCommand.CanRefreshable
        {
            get { return _canExecuteTrigger != CanExecuteTrigger.Always; }
        }

        void IDescriptorCommand.Refresh()
        {
            Refresh();
        }

        #endregion

        /// <summary>
        /// Retourne le nom de la commande.
        /// </summary>
        public override string ToString()
        {
            return _commandOwnerType == null ? _commandName : _commandOwnerType.Name + "." + _commandName;
        }
    }
}
