using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Classe TextFile Helper.
    /// </summary>
    public class TextFileHelper
    {
        #region Champs
        /// <summary>
        /// messages.
        /// </summary>
        private StringBuilder _messages = new StringBuilder();

        #endregion

        #region methodes
        /// <summary>
        /// Adds the saut de ligne ldefined by the sautDeLigne flag.
        /// </summary>
        /// <param name="sautDeLigne">True if we want to add a return line at the end of the message.</param>
        private void AjouterSautDeLigne(bool sautDeLigne)
        {
            if (sautDeLigne)
            {
                // AppendLine with no argument adds an empty line, so a message followed by this
                // gives a blank line after the text.
                _messages.AppendLine();
            }
        }

        /// <summary>
        /// Adds a message to the text file helper.
        /// </summary>
        /// <param name="message">The message to add.</param>
        /// <param name="avecDate">True if we want to add a datetime prefix (now) to the message. False, otherwise.</param>
        /// <param name="sautDeLigne">True if we want to add a return line at the end of the message.</param>
        public void AjouterMessage(string message, bool avecDate, bool sautDeLigne)
        {
            if (avecDate)
            {
                // DateTime.Now is formatted with the current culture, so the prefix looks
                // different from one machine to another.
                message = "[" + DateTime.Now + "] " + message;
            }
            _messages.AppendLine(message);
            AjouterSautDeLigne(sautDeLigne);
        }

        /// <summary>
        /// Adds messages to the text file helper.
        /// </summary>
        /// <param name="messages">The list of messages to add.</param>
        /// <param name="avecDate">True if we want to add a datetime prefix (now) at the beginning of each message. False, otherwise.</param>
        /// <param name="sautDeLigne">True if we want to add a return line at the end of the messages.</param>
        public void AjouterMessages(IEnumerable<string> messages, bool avecDate, bool sautDeLigne)
        {
            if (messages == null)
            {
                throw new ArgumentNullException(nameof(messages));
            }
            foreach (string message in messages)
            {
                // The blank line is turned off for each message so the whole batch ends with at
                // most one blank line.
                AjouterMessage(message, avecDate, false);
            }
            AjouterSautDeLigne(sautDeLigne);
        }

        /// <summary>
        /// Saves the text file helper to a file on disk.
        /// </summary>
        /// <param name="nomFichier">The name of the file where to save.</param>
        /// <param name="completer">True if we want to complete the file or write it from the beginning. False, otherwise.</param>
        /// <param name="sautDeLigne">True if we want to add a return line at the end of the file. False, otherwise.</param>
        public void EnregistrerFichier(string nomFichier, bool completer, bool sautDeLigne)
        {
            if (string.IsNullOrEmpty(nomFichier))
            {
                // A null or empty name throws ArgumentOutOfRangeException here, not
                // ArgumentNullException.
                throw new ArgumentOutOfRangeException(nameof(nomFichier));
            }
            // With nothing buffered, no file is created or changed, and no trailing blank line is
            // added.
            if (_messages.Length > 0)
            {
                try
                {
                    AjouterSautDeLigne(sautDeLigne);
                    string repertoire = Path.GetDirectoryName(nomFichier);
                    if (!string.IsNullOrEmpty(repertoire))
                    {
                        // The target folder is created first so that writing into a new folder
                        // works; a bare file name has no folder part and skips this.
                        Directory.CreateDirectory(repertoire);
                    }
                    // Encoding.Default depends on the platform, so files written on different
                    // systems may not use the same encoding.
                    using (StreamWriter sw = new StreamWriter(nomFichier, completer, Encoding.Default))
                    {
                        sw.Write(_messages.ToString());
                        sw.Flush();
                    }
                }
                finally
                {
                    // The buffer is cleared even when the write fails, so messages from a failed
                    // save are lost and not written twice.
                    _messages.Length = 0;
                }
            }
        }

        /// <summary>
        /// Saves the text file helper to a file on disk.
        /// </summary>
        /// <param name="nomFichier">The name of the file where to save.</param>
        public void EnregistrerFichier(string nomFichier)
        {
            EnregistrerFichier(nomFichier, true, true);
        }
        #endregion
    }
}
