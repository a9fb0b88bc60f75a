namespace Lanlavik.Windows.Input
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// Trace des appels aux délégués des commandes (<see cref="DelegateCommand{T}"/>).
    /// <para>Les traces sont écrites dans la source "Lanlavik.Windows.Input.TraceCommand", active quand son niveau
    /// (configuration de l'application) inclut <see cref="SourceLevels.Verbose"/>.</para>
    /// </summary>
    public static class TraceCommand
    {
        private static readonly TraceSource _source = new TraceSource("Lanlavik.Windows.Input.TraceCommand", SourceLevels.Off);

        /// <summary>
        /// Options de trace.
        /// </summary>
        public static TraceCommandOptions Options { get; set; }

        /// <summary>
        /// Indique si la trace est active.
        /// </summary>
        public static bool IsActive
        {
            get { return _source.Switch.ShouldTrace(TraceEventType.Verbose); }
        }

        /// <summary>
        /// Début d'appel du délégué CanExecute.
        /// </summary>
        public static void CanExecuteDelegate_Begin<T>(ExtendedCommand command, Func<T, bool> canExecuteMethod, object parameter)
        {
            Write("Begin", "CanExecute", command, canExecuteMethod, parameter);
        }

        /// <summary>
        /// Fin d'appel du délégué CanExecute.
        /// </summary>
        public static void CanExecuteDelegate_End<T>(ExtendedCommand command, Func<T, bool> canExecuteMethod, object parameter)
        {
            Write("End", "CanExecute", command, canExecuteMethod, parameter);
        }

        /// <summary>
        /// Début d'appel du délégué Execute.
        /// </summary>
        public static void ExecuteDelegate_Begin<T>(ExtendedCommand command, Action<T> executeMethod, object parameter)
        {
            Write("Begin", "Execute", command, executeMethod, parameter);
        }

        /// <summary>
        /// Fin d'appel du délégué Execute.
        /// </summary>
        public static void ExecuteDelegate_End<T>(ExtendedCommand command, Action<T> executeMethod, object parameter)
        {
            Write("End", "Execute", command, executeMethod, parameter);
        }

        private static void Write(string mode, string callName, ExtendedCommand command, Delegate method, object parameter)
        {
            if (!IsActive)
            {
                return;
            }

            string target = method == null
                ? "null (non cablé)"
                : string.Format(CultureInfo.InvariantCulture, "{0}.{1}", method.Method.DeclaringType == null ? string.Empty : method.Method.DeclaringType.Name, method.Method.Name);

            _source.TraceEvent(TraceEventType.Verbose, 0, "{0} {1} {2} -> {3} ({4})", mode, command, callName, target, parameter ?? "null");
        }
    }
}
