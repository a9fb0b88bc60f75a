/*
 * Exposes Ok and Cancel as shared RoutedUICommand instances that are built on first access and
 * then reused. Each property calls _EnsureCommand. It uses the enum value as an index into a cache
 * array and creates the command with the same string as name and text, UICommands as owner and a
 * gesture collection from LoadDefaultGestureFromResource. Creation happens under a lock, so
 * concurrent first accesses still yield one instance per id.
 */
namespace Lanlavik.Windows.Input
{
    using System;
    using System.Windows.Input;

    using Lanlavik.Windows.Commands;

    /// <summary>
    /// Standard UI commands
    /// </summary>
    public static class UICommands
    {
        #region Private definitions

        /// <summary>
        /// Values double as indexes into _internalCommands, so Ok uses slot 0 and Cancel slot 1;
        /// any new value must stay below the array length of 6.
        /// </summary>
        private enum CommandId : byte
        {
            Ok,
            Cancel
        }

        #endregion

        #region Commandes de type [Contrat]

        private static readonly RoutedUICommand[] _internalCommands = new RoutedUICommand[6];

        private static RoutedUICommand _EnsureCommand(CommandId idCommand)
        {
            if (((byte)idCommand) < 0)
            {
                return null;
            }

            lock (_internalCommands.SyncRoot)
            {
                // The null test is inside the lock so two threads racing on first access cannot
                // each create and store a command.
                if (_internalCommands[(byte)idCommand] == null)
                {
                    RoutedUICommand command = new RoutedUICommand(GetPropertyName(idCommand), GetPropertyName(idCommand), typeof(UICommands), LoadDefaultGestureFromResource(idCommand));
                    _internalCommands[(byte)idCommand] = command;

                    // If the command is Cancel command, then register it to allow command sources to automatically find it
                    if (idCommand == CommandId.Cancel)
                    {
                        // Runs only when Cancel is first created, so CommandSourceHelper receives
                        // a single instance.
                        CommandSourceHelper.RegisterCancelCommand(command);
                    }
                }
            }

            // Read outside the lock; a slot is written once and never reset.
            return _internalCommands[(byte)idCommand];
        }

        private static String GetPropertyName(CommandId commandId)
        {
            String propertyName = String.Empty;

            switch (commandId)
            {
                case CommandId.Ok:
                    return "Ok";

                case CommandId.Cancel:
                    return "Cancel";
            }

            // Reached only for ids without a case, giving an empty name.
            return propertyName;
        }

        /// <summary>
        /// Every id, including values outside the enum, yields an empty string.
        /// </summary>
        internal static String GetUIText(byte commandId)
        {
            String uiText = String.Empty;

            switch ((CommandId)commandId)
            {
                case CommandId.Ok:
                    return uiText;

                case CommandId.Cancel:
                    return uiText;
            }

            return uiText;
        }

        /// <summary>
        /// Every id gets an empty collection, so neither command has a default key gesture.
        /// </summary>
        private static InputGestureCollection LoadDefaultGestureFromResource(CommandId commandId)
        {
            InputGestureCollection gestures = new InputGestureCollection();

            switch (commandId)
            {
                case CommandId.Ok:
                    return gestures;

                case CommandId.Cancel:
                    return gestures;
            }

            return gestures;
        }


        /// <summary>
        /// Ok
        /// </summary>
        /// <remarks>
        /// <para><i>Lorsque utilisé dans une requête, envoie un retour positif à l'utilisateur final</i></para>
        /// </remarks>
        public static RoutedUICommand Ok
        {
            get { return _EnsureCommand(CommandId.Ok); }
        }

        /// <summary>
        /// Close the modal window with this command. 
        /// </summary>
        public static RoutedUICommand Cancel
        {
            get { return _EnsureCommand(CommandId.Cancel); }
        }

        #endregion


    }
}
