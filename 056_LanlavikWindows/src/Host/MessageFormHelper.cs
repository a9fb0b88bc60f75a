/*
 * Translates between WPF MessageBox enums and the framework's dialog enums, in both directions.
 * Each method is a switch or a chain of comparisons with no shared state, so they can be called in
 * any order. Values with no counterpart fall to a neutral result, None or an OK button, except in
 * the flags-to-button conversion, which throws instead.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// The MessageFormHelper class.
    /// </summary>
	internal static class MessageFormHelper
    {

        #region DialogResultToMessageBoxResult

        /// <summary>
		/// Retourne le <see cref="MessageBoxResult" /> correspondant à <paramref name="dr" />.
        /// </summary>
		internal static MessageBoxResult DialogResultToMessageBoxResult(DialogResult dr)
        {
			// DialogResult values with no MessageBox counterpart, such as Custom1 through Custom5,
			// reach the default branch and give None.
			MessageBoxResult mbr = MessageBoxResult.None;

			switch (dr)
            {
				case DialogResult.Yes:
					mbr = MessageBoxResult.Yes;
                    break;

				case DialogResult.No:
					mbr = MessageBoxResult.No;
                    break;

				case DialogResult.OK:
					mbr = MessageBoxResult.OK;
                    break;

				case DialogResult.Cancel:
					mbr = MessageBoxResult.Cancel;
                    break;

				case DialogResult.None:
                default:
					mbr = MessageBoxResult.None;
                    break;
            }

			return mbr;
		}
		#endregion


		#region MessageBoxButtonToDialogHostButton

        /// <summary>
        /// Convert a MessageBoxButton to a DialogHostButton.
        /// </summary>
        /// <param name="button">The MessageBoxButton to convert.</param>
        /// <returns>The converted DialogHostButton.</returns>
        internal static DialogHostButton MessageBoxButtonToDialogHostButton(MessageBoxButton button)
        {
            // OK is the fallback, so any MessageBoxButton value not listed, including an undefined
            // value cast to the enum, maps to a plain OK button.
            DialogHostButton dhb = DialogHostButton.OK;

            switch (button)
            {
                case MessageBoxButton.OKCancel:
                    dhb = DialogHostButton.OKCancel;
                    break;

                case MessageBoxButton.YesNo:
                    dhb = DialogHostButton.YesNo;
                    break;

                case MessageBoxButton.YesNoCancel:
                    dhb = DialogHostButton.YesNoCancel;
                    break;

                case MessageBoxButton.OK:
                default:
                    dhb = DialogHostButton.OK;
                    break;
            }

            return dhb;
        }
        #endregion

        #region MessageBoxDefaultResultToDialogHostFlags

        /// <summary>
        /// Convert a MessageBoxResult to a DialogHostFlags.
        /// </summary>
        /// <param name="defaultButton">The result to convert.</param>
        /// <returns>The converted DialogHostFlags.</returns>
        internal static DialogHostFlags MessageBoxDefaultResultToDialogHostFlags(MessageBoxResult defaultButton)
        {
            // MessageBoxResult.None and any unlisted value give DialogHostFlags.None.
            DialogHostFlags res = DialogHostFlags.None;

            switch (defaultButton)
            {
                case MessageBoxResult.Cancel:
                    res = DialogHostFlags.Cancel;
                    break;
                case MessageBoxResult.No:
                    res = DialogHostFlags.No;
                    break;
                case MessageBoxResult.OK:
                    res = DialogHostFlags.OK;
                    break;
                case MessageBoxResult.Yes:
                    res = DialogHostFlags.Yes;
                    break;
                case MessageBoxResult.None:
                default:
                    res = DialogHostFlags.None;
                    break;
            }

            return res;
        }
        #endregion

        #region DialogResultToDialogHostFlags

        /// <summary>
        /// Convert a DialogResult to a DialogHostFlags.
        /// </summary>
        /// <param name="buttonKind">The result to convert.</param>
        /// <returns>The converted DialogHostFlags.</returns>
        internal static DialogHostFlags DialogResultToDialogHostFlags(DialogResult buttonKind)
        {
            // Custom1 to Custom5 map one to one onto the same-named flags; DialogResult.None and
            // any unlisted value give DialogHostFlags.None.
            DialogHostFlags result = DialogHostFlags.None;

            switch (buttonKind)
            {
                case DialogResult.Yes:
                    result = DialogHostFlags.Yes;
                    break;
                case DialogResult.No:
                    result = DialogHostFlags.No;
                    break;
                case DialogResult.OK:
                    result = DialogHostFlags.OK;
                    break;
                case DialogResult.Cancel:
                    result = DialogHostFlags.Cancel;
                    break;
                case DialogResult.Custom1:
                    result = DialogHostFlags.Custom1;
                    break;
                case DialogResult.Custom2:
                    result = DialogHostFlags.Custom2;
                    break;
                case DialogResult.Custom3:
                    result = DialogHostFlags.Custom3;
                    break;
                case DialogResult.Custom4:
                    result = DialogHostFlags.Custom4;
                    break;
                case DialogResult.Custom5:
                    result = DialogHostFlags.Custom5;
                    break;
                default:
                    result = DialogHostFlags.None;
                    break;
            }

            return result;
        }
		#endregion


		#region DialogHostFlagsToMessageBoxButton

        /// <summary>
        /// Convert a DialogHostFlags to a MessageBoxButton.
        /// </summary>
        /// <param name="buttons">The DialogHostFlags to convert.</param>
        /// <returns>The converted MessageBoxButton.</returns>
        /// <exception cref="NotSupportedException">A NotSupportedException is throw when <paramref name="buttons"/> is not valid.</exception>
        internal static MessageBoxButton DialogHostFlagsToMessageBoxButton(DialogHostFlags buttons)
        {
			// Each test compares for exact equality, not with a flag mask. For example,
			// Yes|No|Cancel matches only the YesNoCancel test, while Yes alone, OK|Yes or any set
			// with extra bits matches none of them.
			if (buttons == DialogHostFlags.OK)
            {
				return MessageBoxButton.OK;
            }
			if (buttons == (DialogHostFlags.OK | DialogHostFlags.Cancel))
            {
				return MessageBoxButton.OKCancel;
            }
			if (buttons == (DialogHostFlags.Yes | DialogHostFlags.No))
            {
				return MessageBoxButton.YesNo;
            }
			if (buttons == (DialogHostFlags.Yes | DialogHostFlags.No | DialogHostFlags.Cancel))
            {
				return MessageBoxButton.YesNoCancel;
            }

            // Reached for every combination that is not one of the four exact sets, including
            // DialogHostFlags.None.
            throw new NotSupportedException("Unsupported DialogHostFlags combination.");
        }
		#endregion
    }
}
