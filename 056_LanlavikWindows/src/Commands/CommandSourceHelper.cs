/*
 * Static helpers shared by the command behaviors. They unwrap an ExtendedRibbonCommand to its
 * owner command, keep a process-wide list of cancel commands, and collect the ExtendedCommands an
 * element exposes. They also force ButtonBase and MenuItem to re-query their command, and check
 * whether a command's named property is static. The cancel list and the two cached MethodInfo
 * fields are static state shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Reflection;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Commands
{
	internal static class CommandSourceHelper
	{
		static CommandSourceHelper()
		{
		}

		/// <summary>
		/// Returns the wrapped owner command for an ExtendedRibbonCommand, and any other command,
		/// null included, unchanged.
		/// </summary>
		internal static ICommand GetCommand(ICommand command)
		{
			ExtendedRibbonCommand extendedRibbonCommand = command as ExtendedRibbonCommand;
			
            if (extendedRibbonCommand != null)
			{
				return extendedRibbonCommand.OwnerCommand;
			}

            return command;
		}

		internal static bool IsCancelCommand(ICommandSource commandSource)
		{
			if (commandSource == null)
			{
				throw new ArgumentNullException("commandSource");
			}

			// Membership is tested on the source's current Command, so changing that Command
			// changes the answer.
			return CancelCommands.Contains(commandSource.Command);
		}

		internal static void RegisterCancelCommand(ICommand command)
		{
			CancelCommands.Add(command);
		}

		internal static void UnregisterCancelCommand(ICommand command)
		{
			CancelCommands.Remove(command);
		}

		/// <summary>
		/// Because this is a List, duplicates are kept. A command registered twice stays a cancel
		/// command until it is unregistered twice, since Remove drops only one occurrence.
		/// </summary>
		private static readonly ICollection<ICommand> CancelCommands = new List<ICommand>();

        /// <summary>
        /// Never returns null. An ICommandSource contributes only its single Command, and only when
        /// that is an ExtendedCommand. Only elements that are not ICommandSource are checked as
        /// ICommandSourceList. Any other element yields an empty list.
        /// </summary>
        public static IEnumerable<ExtendedCommand> GetExtendedCommands(FrameworkElement frameworkElement)
        {
            var commands = new List<ExtendedCommand>();

            var commandSource = frameworkElement as ICommandSource;

            if (commandSource != null)
            {
                var extendedCommand = commandSource.Command as ExtendedCommand;
                if (extendedCommand != null)
                {
                    commands.Add(extendedCommand);
                }
            }
            else
            {
                // try ICommandSourceList

                var commandSourceList = frameworkElement as ICommandSourceList;

                if (commandSourceList != null)
                {
                    // we've got a command list, so check each command

                    foreach (var c in commandSourceList.GetCommands().Keys)
                    {
                        var extendedCommand = c as ExtendedCommand;
                        if (extendedCommand != null)
                        {
                            commands.Add(extendedCommand);
                        }
                    }
                }
            }

            return commands;
        }

        /// <summary>
        /// Each MethodInfo is looked up once on first use and then reused. It points to WPF's
        /// non-public instance UpdateCanExecute on that control type.
        /// </summary>
        private static MethodInfo _miButtonBaseUpdateCanExecute;
        private static MethodInfo _miMenuItemUpdateCanExecute;

        public static void UpdateCanExecute(ButtonBase buttonBase)
        {
            if (_miButtonBaseUpdateCanExecute == null)
            {
                _miButtonBaseUpdateCanExecute = typeof(ButtonBase).GetMethod
                    ("UpdateCanExecute", BindingFlags.Instance | BindingFlags.NonPublic);
            }

            _miButtonBaseUpdateCanExecute.Invoke(buttonBase, new object[] { });
        }

        public static void UpdateCanExecute(MenuItem menuItem)
        {
            if (_miMenuItemUpdateCanExecute == null)
            {
                _miMenuItemUpdateCanExecute = typeof(MenuItem).GetMethod
                    ("UpdateCanExecute", BindingFlags.Instance | BindingFlags.NonPublic);
            }

            _miMenuItemUpdateCanExecute.Invoke(menuItem, new object[] { });
        }

        /// <summary>
        /// Vérifie que le type de la commande passé en paramètre est static
        /// </summary>
        /// <param name="command">Commande que l'on veut vérifier</param>
        /// <returns>True si le type de la commande passé en paramètre est static, false sinon</returns>
        internal static bool IsStatic(ICommand command)
        {
            // Type.GetProperties() with no flags lists public properties, both static and
            // instance. The first one whose name equals CommandName decides the result, which is
            // true only if its getter is static. Input that is not an ExtendedCommand, or has no
            // matching property, gives false.
            bool result = false;
            ExtendedCommand extCommand = command as ExtendedCommand;
            if (extCommand != null)
            {
                PropertyInfo[] temp = extCommand.CommandOwnerType.GetProperties();
                foreach (PropertyInfo item in temp)
                {
                    if (item.Name.Equals(extCommand.CommandName))
                    {
                        if (item.GetGetMethod().IsStatic)
                            result = true;
                        break;
                    }
                }
            }
            return result;
        }
	}
}
