/*
 * Wraps a plain ICommand in a RibbonCommand so the ribbon can use it. CanExecuteChanged
 * subscriptions go either to the wrapped command or to the ribbon base, depending on
 * ActionBase.CanUseCanExecuteChangedCommand. The four routed events share one CommandBinding for
 * this command. It is created and added to the main window's CommandBindings with the first
 * handler, and removed once every remembered handler is cleared. CommandSourceHelper.GetCommand
 * unwraps instances back to the owner command.
 */
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using System;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows.Commands
{
    /// <summary>
    /// ExtendedRibbonCommand encapsule une ICommand propriétaire dans une RibbonCommand
    /// </summary>
    internal class ExtendedRibbonCommand : RibbonCommand, ICommand
    {
        /// <summary>
        /// ownerCommand must be non-null whenever ActionBase.CanUseCanExecuteChangedCommand is
        /// true, because the CanExecuteChanged accessors then dereference it.
        /// </summary>
        internal ExtendedRibbonCommand(ICommand ownerCommand)
        {
            _ownerCommand = ownerCommand;
        }

        internal ICommand OwnerCommand
        {
            get { return _ownerCommand; }
        }

        private readonly ICommand _ownerCommand;
        private CanExecuteRoutedEventHandler _canExecute;
        private ExecutedRoutedEventHandler _executed;
        private CanExecuteRoutedEventHandler _previewCanExecute;
        private ExecutedRoutedEventHandler _previewExecuted;
        private CommandBinding _commandBinding;

        #region ICommand Members

        /// <summary>
        /// Hides RibbonCommand's event. Listing ICommand again in the class declaration maps
        /// ICommand.CanExecuteChanged to this event. The flag must read the same at add and at
        /// remove, or the removal targets the other event.
        /// </summary>
        public new event EventHandler CanExecuteChanged
        {
            add
            {
                if (ActionBase.CanUseCanExecuteChangedCommand)
                {
                    OwnerCommand.CanExecuteChanged += value;
                }
                else
                {
                    base.CanExecuteChanged += value;
                }
            }

            remove
            {
                if (ActionBase.CanUseCanExecuteChangedCommand)
                {
                    OwnerCommand.CanExecuteChanged -= value;
                }
                else
                {
                    base.CanExecuteChanged -= value;
                }
            }
        }

        #endregion

        public new event CanExecuteRoutedEventHandler CanExecute
        {
            add
            {
                // The first handler of any of the four events creates the binding and registers it
                // on the main window, which must already exist. The binding starts with whichever
                // Executed and CanExecute handlers are remembered.
                if (_commandBinding == null)
                {
                    _commandBinding = new CommandBinding((ICommand)this, _executed, value);
                    RegisterCommandBinding();
                }
                else
                {
                    // Removing before adding keeps the same delegate from being attached to the
                    // binding twice.
                    _commandBinding.CanExecute -= value;
                    _commandBinding.CanExecute += value;
                }
                // Every handler attached to the binding is remembered, each at most once.
                _canExecute -= value;
                _canExecute += value;
            }

            remove
            {
                if (_commandBinding != null)
                    _commandBinding.CanExecute -= value;
                _canExecute -= value;
                CheckCommandBinding();
            }
        }

        public new event ExecutedRoutedEventHandler Executed
        {
            add
            {
                if (_commandBinding == null)
                {
                    _commandBinding = new CommandBinding((ICommand)this, value, _canExecute);
                    RegisterCommandBinding();
                }
                else
                {
                    _commandBinding.Executed -= value;
                    _commandBinding.Executed += value;
                }
                // Only the last Executed handler is remembered. It seeds a binding created later,
                // and any removal clears it before CheckCommandBinding runs.
                _executed = value;
            }

            remove
            {
                if (_commandBinding != null)
                    _commandBinding.Executed -= value;
                _executed = null;
                CheckCommandBinding();
            }
        }

        public new event CanExecuteRoutedEventHandler PreviewCanExecute
        {
            add
            {
                if (_commandBinding == null)
                {
                    _commandBinding = new CommandBinding((ICommand)this, _executed, _canExecute);
                    RegisterCommandBinding();
                }
                _commandBinding.PreviewCanExecute -= value;
                _commandBinding.PreviewCanExecute += value;
                // As with Executed, only one preview handler is remembered, and any removal clears
                // it.
                _previewCanExecute = value;
            }

            remove
            {
                if (_commandBinding != null)
                    _commandBinding.PreviewCanExecute -= value;
                _previewCanExecute = null;
                CheckCommandBinding();
            }
        }

        public new event ExecutedRoutedEventHandler PreviewExecuted
        {
            add
            {
                if (_commandBinding == null)
                {
                    _commandBinding = new CommandBinding((ICommand)this, _executed, _canExecute);
                    RegisterCommandBinding();
                }
                _commandBinding.PreviewExecuted -= value;
                _commandBinding.PreviewExecuted += value;
                _previewExecuted = value;
            }

            remove
            {
                if (_commandBinding != null)
                    _commandBinding.PreviewExecuted -= value;
                _previewExecuted = null;
                CheckCommandBinding();
            }
        }

        private void RegisterCommandBinding()
        {
            if (_commandBinding != null)
            {
                ApplicationBase.Current.MainWindow.CommandBindings.Add(_commandBinding);
            }
        }

        private void UnregisterCommandBinding()
        {
            if (_commandBinding != null)
            {
                ApplicationBase.Current.MainWindow.CommandBindings.Remove(_commandBinding);
                // Reset to null so that the next handler added creates and registers a new
                // binding.
                _commandBinding = null;
            }
        }

        private void CheckCommandBinding()
        {
            // Example: add Executed h, then CanExecute c. Removing c leaves h remembered, so the
            // binding stays. Removing h then clears all four, and the binding is taken off the
            // main window.
            if (_previewCanExecute == null
                       && _previewExecuted == null
                       && _canExecute == null
                       && _executed == null)
            {
                UnregisterCommandBinding();
            }
        }
    }
}
