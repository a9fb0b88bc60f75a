/*
 * Base for editor autocompletion entries: each entry wraps one element and, when chosen, replaces
 * the word being typed with text that the subclass builds. Complete works out the span to
 * overwrite from the EditeurFormule word helpers. It passes the word before the caret and the next
 * character to ObtenirCodeInsertion, then puts the returned text in place of that span. Subclasses
 * supply the display members (Content, Description, Priority, Text) and the insertion text.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using System;
    using System.Windows.Media;
    using Lanlavik.AvalonEdit.CodeCompletion;
    using Lanlavik.AvalonEdit.Document;
    using Lanlavik.AvalonEdit.Editing;

    /// <summary>
    /// Une information de complétion
    /// </summary>
    public abstract class Completion<T> : ICompletionData
    {
        /// <summary>
        /// Set once by the constructor and only read afterwards, through ElementCompletion.
        /// </summary>
        private T _elementCompletion;

        /// <summary>
        /// Initializes a new instance of the <see cref="Completion{T}" /> class.
        /// </summary>
        /// <param name="elementCompletion">element de completion</param>
        protected Completion(T elementCompletion)
        {
            _elementCompletion = elementCompletion;
        }
        #region ICompletionData Members

        public T ElementCompletion
        {
            get { return _elementCompletion; }
        }

        /// <summary>
        /// Receives the partial word found before the caret (null when none was found) and the
        /// single character after it (null at end of document), so subclasses can shape the
        /// inserted text around them.
        /// </summary>
        protected abstract string ObtenirCodeInsertion(System.EventArgs insertionRequestEventArgs, string lastWord, string nextWord);

        /// <summary>
        /// Compléter la variable
        /// </summary>
        /// <param name="textArea">Zone de texte</param>
        /// <param name="completionSegment">Segment à compléter</param>
        /// <param name="insertionRequestEventArgs">Parametre</param>
        public void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs)
        {
            int endOffset = completionSegment.EndOffset;

            string sTexte = textArea.Document.Text;

            string lastWord = EditeurFormule.ObtenirDernierMot(EditeurFormule.ObtenirPhrase(textArea.Document, endOffset));
            int offsetMot = completionSegment.Offset;
            int longueurMot = completionSegment.Length;

            // With no word found, the span falls back to the segment the completion window
            // supplied.
            if (lastWord != null)
            {
                // The span starts lastWord.Length characters before the segment end: with
                // endOffset 10 and lastWord "Mon", it starts at 7 with length 3.
                offsetMot = endOffset - lastWord.Length;
                longueurMot = lastWord.Length;

                string motComplet = EditeurFormule.ObtenirDernierMot(EditeurFormule.ObtenirPhraseComplete(textArea.Document, endOffset));

                // If the whole-phrase lookup yields a word, its length replaces the partial
                // length: a full word "Montant" gives offset 7 and length 7.
                if (!string.IsNullOrWhiteSpace(motComplet))
                {
                    longueurMot = motComplet.Length;
                }
            }

            string nextWord = GetNextChar(sTexte, endOffset);

            textArea.Document.Replace(
                new AnchorSegment(
                    textArea.Document,
                    offsetMot,
                    longueurMot),
                this.ObtenirCodeInsertion(insertionRequestEventArgs, lastWord, nextWord));
        }

        /// <summary>
        /// Returns the one-character string at offset, or null at or past the end: for "A+B",
        /// offset 1 gives "+" and offset 3 gives null.
        /// </summary>
        private static string GetNextChar(string chaine, int offset)
        {
            if (offset < chaine.Length)
            {
                return chaine.Substring(offset, 1);
            }

            return null;
        }
        #endregion
        #region ICompletionData Members

        /// <summary>
        /// No icon by default; subclasses may override.
        /// </summary>
        public virtual ImageSource Image
        {
            get { return null; }
        }

        public abstract object Description
        {
            get;
        }

        public abstract object Content { get; }

        public abstract double Priority { get; }

        public abstract string Text { get; }
        #endregion
    }
}
