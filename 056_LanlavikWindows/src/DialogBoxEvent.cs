using System;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Représente les informations de résultat de Dialoxbox
    /// </summary>    
    public class DialogBoxEvent
    {

        /// <summary>
        /// Résultat de type Wpf
        /// </summary>
        private readonly System.Windows.MessageBoxResult _result;
        /// <summary>
        /// Résultat de type Winform
        /// </summary>
        private readonly DialogResult _resultWithDialogResult;
        /// <summary>
        /// Type d'action sur la boite de message (OkCancel, etc.)
        /// </summary>
        private readonly DialoxBoxEventType _eventType;
        /// <summary>
        /// Texte affiché
        /// </summary>
        private readonly String _message;
        /// <summary>
        /// Argument
        /// </summary>
        private readonly Object[] _args;

        /// <summary>
        /// Constructeur complet
        /// </summary>
        /// <param name="eventType">Type d'action sur la boite de message (OkCancel, etc.)</param>
        /// <param name="message">Texte affiché</param>
        /// <param name="args">Argument</param>
        /// <param name="messageBoxResult">Résultat de type Wpf</param>
        /// <param name="dialogResult">Résultat de type Winform</param>
        public DialogBoxEvent(DialoxBoxEventType eventType, String message, Object[] args, System.Windows.MessageBoxResult messageBoxResult, DialogResult dialogResult)
        {
            // Nothing here is checked for null, so Message and Args can come back null and readers
            // must allow for it.
            _eventType = eventType;
            // The array is kept as passed and handed back as is by Args, so a change to its items
            // by the caller or a reader shows through this object; only the reference is fixed by
            // readonly.
            _args = args;
            _message = message;
            // Only one of the two results is meant to carry the answer; the shorter constructors
            // fill the other with its None value.
            _result = messageBoxResult;
            // DialogResult.None here, as set by the WPF-only constructor, means the answer is in
            // Result.
            _resultWithDialogResult = dialogResult;
        }

        /// <summary>
        /// Constructeur sans Resultat Winform
        /// </summary>
        /// <param name="eventType">Type d'action sur la boite de message (OkCancel, etc.)</param>
        /// <param name="message">Texte affiché</param>
        /// <param name="args">Argument</param>
        /// <param name="result">Résultat de type Wpf</param>
        public DialogBoxEvent(DialoxBoxEventType eventType, String message, Object[] args, System.Windows.MessageBoxResult result)
            : this(eventType, message, args, result, DialogResult.None)
        {
        }

        /// <summary>
        /// Constructeur sans Resultat Wpf
        /// </summary>
        /// <param name="eventType">Type d'action sur la boite de message (OkCancel, etc.)</param>
        /// <param name="message">Texte affiché</param>
        /// <param name="args">Argument</param>
        /// <param name="result">Résultat de type Winform</param>
        public DialogBoxEvent(DialoxBoxEventType eventType, String message, Object[] args, DialogResult result)
            : this(eventType, message, args, System.Windows.MessageBoxResult.None, result)
        {
        }

        /// <summary>
        /// Retourne le résultat de la boite de message
        /// </summary>
        public System.Windows.MessageBoxResult Result
        {
            get
            {
                // MessageBoxResult.None means either the box was WinForms, as set by the
                // WinForms-only constructor, or the WPF box gave no answer; check
                // ResultWithDialogResult before treating it as no answer.
                return this._result;
            }
        }

        /// <summary>
        /// Retourne le résultat WinForm de la boite de message
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Justification = "Type de Message boxes Winform")]
        public DialogResult ResultWithDialogResult
        {
            get
            {
                // Read this when the event came from a WinForms box; for a WPF box it stays
                // DialogResult.None.
                return this._resultWithDialogResult;
            }
        }

        /// <summary>
        /// Retourne le type de la boite de message
        /// </summary>
        public DialoxBoxEventType EventType
        {
            get
            {
                return this._eventType;
            }
        }

        /// <summary>
        /// Retourne le texte de la boite de message
        /// </summary>
        public String Message
        {
            get
            {
                return this._message;
            }
        }

        /// <summary>
        /// Retourne les arguments que l'on a passé à la boite de message
        /// </summary>
        public Object[] Args
        {
            get
            {
                // The same array instance stored at construction, not a copy.
                return this._args;
            }
        }
    }
}
