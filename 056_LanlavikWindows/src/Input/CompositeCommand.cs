namespace Lanlavik.Windows.Input
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    using Lanlavik.ComponentModel;

    /// <summary>
    /// Composite command can have multiple children commands.
    /// </summary>
    public class CompositeCommand : ICommand
    {
        // keep a strong reference to registeredCommands to enforce expected Prism behavior
        // that only observable commands are alive in memory
        private readonly List<ICommand> registeredCommands = new List<ICommand>();

        /// <summary>
        /// Null when no Application exists at construction; CanExecuteChanged is then raised on
        /// whatever thread calls OnCanExecuteChanged.
        /// </summary>
        private readonly Dispatcher dispatcher;

        /// <summary>
        /// When false, IsActive is ignored everywhere: no IsActiveChanged subscriptions are made
        /// and every registered command counts as active.
        /// </summary>
        private readonly bool monitorCommandActivity;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeCommand"/> class.
        /// </summary>
        public CompositeCommand()
        {
            // The dispatcher is captured only once. A composite created before the Application
            // exists never marshals, even after an Application appears.
            Application application = Application.Current;
            if (application != null)
            {
                this.dispatcher = Application.Current.Dispatcher;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeCommand"/> class.
        /// </summary>
        /// <param name="monitorCommandActivity">Indicates if this instance should monitor the items' activity.</param>
        public CompositeCommand(bool monitorCommandActivity)
                : this()
        {
            this.monitorCommandActivity = monitorCommandActivity;
        }

        /// <summary>
        /// Adds a command to be monitored that implements the <see cref="IActiveAware"/> interface.
        /// </summary>
        /// <param name="command">The command to register.</param>
        public virtual void RegisterCommand(ICommand command)
        {
            // A duplicate registration is ignored, so each command is subscribed once and appears
            // once in the list. The command must not be null, because its event is dereferenced
            // right after it is added.
            if (!registeredCommands.Contains(command))
            {
                registeredCommands.Add(command);
                command.CanExecuteChanged += RegisteredCommand_CanExecuteChanged;
                // Adding a child can change the composite result, for example from false with no
                // children to the child's own answer, so invokers are told to requery.
                OnCanExecuteChanged();

                // The IsActiveChanged subscription is tied to the mode fixed at construction.
                // UnregisterCommand detaches it under the same flag.
                if (monitorCommandActivity)
                {
                    IActiveAware activeAwareCommand = command as IActiveAware;
                    if (activeAwareCommand != null)
                    {
                        activeAwareCommand.IsActiveChanged += Command_IsActiveChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Removes a command from the collection.
        /// </summary>
        /// <param name="command">The command to remove.</param>
        public virtual void UnregisterCommand(ICommand command)
        {
            // This runs even for a command that was never registered. Removing an absent item or
            // an unattached handler does nothing, but invokers are still told to requery.
            registeredCommands.Remove(command);
            command.CanExecuteChanged -= RegisteredCommand_CanExecuteChanged;
            OnCanExecuteChanged();

            if (monitorCommandActivity)
            {
                IActiveAware activeAwareCommand = command as IActiveAware;
                if (activeAwareCommand != null)
                {
                    activeAwareCommand.IsActiveChanged -= Command_IsActiveChanged;
                }
            }
        }

        private void RegisteredCommand_CanExecuteChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Evaluates if all commands regitered with this <see cref="CompositeCommand"/> can be executed.
        /// </summary>
        /// <param name="parameter">
        /// Data used by the command. If the command does not require data to be passed,
        /// this object can be set to a <see langword="null"/>.
        /// </param>
        /// <returns>
        /// <see langword="True"/> if all the registered commands can be executed at this point; otherwise <see langword="false"/>.
        /// </returns>
        public virtual bool CanExecute(object parameter)
        {
            // With no registered commands, or none active, the composite reports false. Example: A
            // is active and can execute, B is inactive and cannot execute, so the result is true.
            // If A could not execute, the result is false.
            bool hasEnabledCommandsThatShouldBeExecuted = false;

            foreach (ICommand command in this.registeredCommands)
            {
                if (this.ShouldExecute(command))
                {
                    if (!command.CanExecute(parameter))
                    {
                        return false;
                    }

                    hasEnabledCommandsThatShouldBeExecuted = true;
                }
            }

            return hasEnabledCommandsThatShouldBeExecuted;
        }

        /// <summary>
        /// Occurs when any of the registered commands raise <see cref="ICommand.CanExecuteChanged"/>.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Executes all of the commands that were registered.
        /// </summary>
        /// <param name="parameter">
        /// Data used by the command. If the command does not require data to be passed,
        /// this object can be set to a <see langword="null"/>.
        /// </param>
        public virtual void Execute(object parameter)
        {
            // Children run from a snapshot, so a child that registers or unregisters commands
            // while executing cannot disturb this loop. Later commands see activity changes made
            // by earlier ones, because ShouldExecute is checked at dequeue time.
            Queue<ICommand> commands = new Queue<ICommand>(this.registeredCommands);

            while (commands.Count > 0)
            {
                ICommand command = commands.Dequeue();
                if (this.ShouldExecute(command))
                {
                    // Children's CanExecute is not consulted here. Only activity filters which
                    // commands run.
                    command.Execute(parameter);
                }
            }
        }

        /// <summary>
        /// Evaluates if the command should execute.
        /// </summary>
        /// <param name="command">The command to evaluate. Cannot be <see langword="null"/>.</param>
        /// <returns><see langword="True"/> if the command is <c>ShouldExecute</c>; otherwise, <see langword="false"/></returns>
        protected virtual bool ShouldExecute(ICommand command)
        {
            IActiveAware activeAware = command as IActiveAware;
            if (this.monitorCommandActivity && activeAware != null)
            {
                // Only reached when monitoring is on. An inactive child is skipped by both
                // CanExecute and Execute.
                return activeAware.IsActive;
            }

            return true;
        }

        /// <summary>
        /// Returns a read-only list of the registered commands.
        /// </summary>
        public IList<ICommand> RegisteredCommands
        {
            // The wrapper reflects later registrations. Mutating it through IList throws
            // NotSupportedException.
            get { return this.registeredCommands.AsReadOnly(); }
        }

        /// <summary>
        /// Raises <see cref="ICommand.CanExecuteChanged"/> on the UI thread so every 
        /// command invoker can requery <see cref="ICommand.CanExecute"/> to see if the
        /// <see cref="CompositeCommand"/> can execute.
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            // Copied to a local so a handler removed concurrently cannot turn the invocation into
            // a null call.
            EventHandler handlers = this.CanExecuteChanged;
            if (handlers == null)
            {
                return;
            }

            if (this.dispatcher != null)
            {
                if (this.dispatcher.CheckAccess())
                {
                    handlers(this, EventArgs.Empty);
                }
                else
                {
                    // Off the UI thread, the whole method is re-posted, so handlers are re-read
                    // and invoked later on the UI thread. The caller returns before they run.
                    this.dispatcher.BeginInvoke(DispatcherPriority.Normal, new System.Action(this.OnCanExecuteChanged));
                }
            }
            else
            {
                handlers(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Activity changes alter which children CanExecute considers, so invokers must requery.
        /// </summary>
        private void Command_IsActiveChanged(object sender, EventArgs e)
        {
            this.OnCanExecuteChanged();
        }
    }
}
