using Lanlavik.Data.Messaging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Lanlavik.Windows.Controls.HtmlEditor;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Classe permettant de gérer les fonctions spécifiques associées au contenu d'un message (signature, message initial)
    /// </summary>
    internal class MessageSpecificContentHelper
    {
        #region Constants

        private const string SPECIFIC_CONTENT_TAG_NAME = "DIV";

        private const string SIGNATURE_TAG_ID = "MESSAGE_SIGNATURE";
        private const string ORIGINAL_MESSAGE_TAG_ID = "ORIGINAL_MESSAGE";

        private const string SPECIFIC_CONTENT_MARKER_PREFIX = "CHANGING_FORMAT_MARKER_FOR_";

        #endregion Constants

        #region Public properties

        /// <summary>
        /// True when the document holds an element with either the signature id or the original
        /// message id.
        /// </summary>
        public bool HasSpecificContent
        {
            get
            {
                return HasMessageSignature || HasOriginalMessage;
            }
        }

        public bool HasMessageSignature
        {
            get
            {
                return Document.ExistHtmlElement(SIGNATURE_TAG_ID);
            }
        }

        public bool HasOriginalMessage
        {
            get
            {
                return Document.ExistHtmlElement(ORIGINAL_MESSAGE_TAG_ID);
            }
        }

        #endregion Public properties

        #region Private properties

        private HtmlEditorDocument Document { get; set; }

        #endregion Private properties

        #region Constructors

        /// <summary>
        /// Construit une nouvelle instance de <see cref="MessageSpecificContentHelper" /> en s'appuyant sur le document d'<see cref="Lanlavik.Windows.Controls.HtmlEditor.HtmlEditor" /> passé en paramètre
        /// </summary>
        public MessageSpecificContentHelper(HtmlEditorDocument document)
        {
            Document = document;
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Returns the document HTML with artefacts removed, keeping the signature and the original
        /// message. Each is cleaned on its own and put back inside a rebuilt DIV. The document
        /// itself is not modified.
        /// </summary>
        public string GetNewHtmlContentForHtmlToTextFormatChange()
        {
            Dictionary<string, string> specificContentDictionary = new Dictionary<string, string>();
            // Both contents are read from this snapshot, not from newHtmlContent, so the first
            // marker substitution cannot alter what the second extraction finds.
            var currentContent = Document.InnerHtml;
            var newHtmlContent = currentContent;

            if (HasMessageSignature)
            {
                var signatureContent = HtmlContentParsingHelper.GetHtmlElementContent(currentContent, SIGNATURE_TAG_ID);
                // The element content becomes the marker text, so the whole-document cleanup at
                // the end never sees the signature markup.
                newHtmlContent = HtmlContentParsingHelper.SetHtmlElementContent(newHtmlContent, SIGNATURE_TAG_ID, SPECIFIC_CONTENT_MARKER_PREFIX + SIGNATURE_TAG_ID);
                signatureContent = Document.ParsingHelper.RemoveHtmlArtefacts(signatureContent);
                // Each key is added at most once, since each block runs once per call.
                specificContentDictionary.Add(SIGNATURE_TAG_ID, signatureContent);
            }

            if (HasOriginalMessage)
            {
                var originalMessage = HtmlContentParsingHelper.GetHtmlElementContent(currentContent, ORIGINAL_MESSAGE_TAG_ID);
                newHtmlContent = HtmlContentParsingHelper.SetHtmlElementContent(newHtmlContent, ORIGINAL_MESSAGE_TAG_ID, SPECIFIC_CONTENT_MARKER_PREFIX + ORIGINAL_MESSAGE_TAG_ID);
                originalMessage = Document.ParsingHelper.RemoveHtmlArtefacts(originalMessage);
                specificContentDictionary.Add(ORIGINAL_MESSAGE_TAG_ID, originalMessage);
            }

            // Cleanup runs with markers in place. Each specific content was already cleaned
            // separately above.
            var newHtmlContentWithoutArtefact = Document.ParsingHelper.RemoveHtmlArtefacts(newHtmlContent);

            var newHtmlContentWithSpecificContent = newHtmlContentWithoutArtefact;
            foreach (var pair in specificContentDictionary)
            {
                var specificContentHtmlText = BuildHtmlSpecificTag(pair.Key, pair.Value);
                // Plain ordinal replace: every occurrence of the marker text is replaced,
                // including one typed in the body. BuildHtmlSpecificTag requires a non-empty
                // content.
                newHtmlContentWithSpecificContent = newHtmlContentWithSpecificContent.Replace(SPECIFIC_CONTENT_MARKER_PREFIX + pair.Key, specificContentHtmlText);
            }

            return newHtmlContentWithSpecificContent;
        }

        /// <summary>
        /// Ajoute la signature du message actuel
        /// </summary>
        public void AddMessageSignature(MessageSignature messageSignature, MessageContentFormat contentFormat)
        {
            var messageSignatureHtmlContent = Document.ParsingHelper.GetHtmlContentFollowingContentFormat(messageSignature, contentFormat);

            if (HasMessageSignature)
            {
                var newDocumentText = HtmlContentParsingHelper.SetHtmlElementContent(Document.InnerHtml, SIGNATURE_TAG_ID, messageSignatureHtmlContent);
                Document.InnerHtml = newDocumentText;
            }
            else // Cas de l'éditeur de mail de réponse : lors du chargement de l'éditeur, on insère directement les éléments spécifiques dans la lettre comme ceci : Message de réponse + Signature + Message initial
            {
                messageSignatureHtmlContent = BuildHtmlSpecificTag(SIGNATURE_TAG_ID, messageSignatureHtmlContent);
                var htmlContentToInsert = MessageHelper.HtmlLineBreakWithBrTag + messageSignatureHtmlContent; // On saute une ligne at the begining
                if (Document.HasCursor)
                {
                    Document.InsertHtmlContentAtCursorPosition(htmlContentToInsert);
                    Document.FocusOnCurrentDocument();
                }
                else
                {
                    if (HasOriginalMessage)
                    {
                        // On va insérer le MessageSignature juste avant l'ORIGINAL_MESSAGE => on repositionne le curseur et on insère tout
                        htmlContentToInsert = htmlContentToInsert + MessageHelper.HtmlLineBreakWithBrTag;  // On saute une ligne at the end
                        // The cursor is placed at the start of the original message element, so
                        // the signature lands ahead of it.
                        Document.MoveCursor(HtmlContentLocation.AtBegin, ORIGINAL_MESSAGE_TAG_ID);
                        Document.InsertHtmlContentAtCursorPosition(htmlContentToInsert);
                    }
                    else // On insère en fin de document
                    {
                        var newDocumentText = Document.InnerHtml + htmlContentToInsert;
                        Document.InnerHtml = newDocumentText;
                    }
                }
            }
        }

        #endregion Public methods

        #region Public static methods

        /// <summary>
        /// Build the full HTML content to load into an <see cref="IMessagingDataModel"/> <br />
        /// Methaods that returns the next HTML string : Reply + Signature + Original Message
        /// </summary>
        public static string GetHtmlContentToLoad(string initialMessageHtmlContent, bool isMailReply, string defaultSignatureHtmlContent)
        {
            string messageSignature = null;
            if (!string.IsNullOrEmpty(defaultSignatureHtmlContent))
            {
                messageSignature = BuildHtmlSpecificTag(SIGNATURE_TAG_ID, defaultSignatureHtmlContent);
            }

            var result = new StringBuilder();

            if (isMailReply && !string.IsNullOrEmpty(initialMessageHtmlContent))
            {
                var originalMessage = BuildHtmlSpecificTag(ORIGINAL_MESSAGE_TAG_ID, initialMessageHtmlContent);

                result.Append(MessageHelper.HtmlLineJumpWithBrTag);
                if (!string.IsNullOrEmpty(messageSignature))
                {
                    result.Append(messageSignature);
                    result.Append(MessageHelper.HtmlLineBreakWithBrTag);
                    result.Append(originalMessage);
                }
                else
                {
                    result.Append(originalMessage);
                }
            }
            else if (!string.IsNullOrEmpty(messageSignature))
            {
                if (string.IsNullOrEmpty(initialMessageHtmlContent))
                {
                    result.Append(MessageHelper.HtmlLineJumpWithBrTag);
                    result.Append(messageSignature);
                }
                else
                {
                    // Content not ending in "P>" is wrapped so the signature starts in its own
                    // block, e.g. "Hello" becomes "<P>Hello</P>". Any ending such as "</P>" is
                    // left as is.
                    if (!initialMessageHtmlContent.EndsWith("P>", StringComparison.CurrentCultureIgnoreCase))
                    {
                        initialMessageHtmlContent = string.Format(CultureInfo.CurrentCulture, "<P>{0}</P>", initialMessageHtmlContent);
                    }

                    result.Append(initialMessageHtmlContent);
                    result.Append(messageSignature);
                }
            }
            else
            {
                // Reached only with no signature and either a non-reply or an empty initial
                // message.
                throw new InvalidOperationException("Cas de chargement d'un message dans la feêntre d'édition de mail non géré");
            }

            return result.ToString();
        }

        /// <summary>
        /// Supprime les marqueurs d'éléments spécifiques du contenu d'un editeur de forma HTML.<br />
        /// Exemples : balise signature, balise message initial / original, ...
        /// </summary>
        public static void RemoveSpecificContentTags(ref string htmlContent)
        {
            if (HtmlContentParsingHelper.ExistHtmlElement(htmlContent, SIGNATURE_TAG_ID))
            {
                htmlContent = HtmlContentParsingHelper.RemoveHtmlElementAttribute(htmlContent, SIGNATURE_TAG_ID, "id");
            }

            if (HtmlContentParsingHelper.ExistHtmlElement(htmlContent, ORIGINAL_MESSAGE_TAG_ID))
            {
                htmlContent = HtmlContentParsingHelper.RemoveHtmlElementAttribute(htmlContent, ORIGINAL_MESSAGE_TAG_ID, "id");
            }
        }

        /// <summary>
        /// Construit un tag HTML associé à un élément spécifique d'un éditeur de format HTML.<br />
        /// Exemples : balise signature, balise message initial / original, ...
        /// </summary>
        private static string BuildHtmlSpecificTag(string specificContentId, string specificHtmlContent)
        {
            Requires.NotNullOrEmpty(specificContentId, "specificContentId");
            Requires.NotNullOrEmpty(specificHtmlContent, "specificHtmlContent");

            // Every specific content gets an id, e.g. "<DIV id=ORIGINAL_MESSAGE>text</DIV>".
            // The signature is built as "<DIV id=MESSAGE_SIGNATURE>text</DIV>".
            if (string.Equals(ORIGINAL_MESSAGE_TAG_ID, specificContentId))
            {
                return string.Format(CultureInfo.CurrentCulture, "<{0} id={1}>{2}</{0}>", SPECIFIC_CONTENT_TAG_NAME, specificContentId, specificHtmlContent);
            }

            return string.Format(CultureInfo.CurrentCulture, "<{0} id={1}>{2}</{0}>", SPECIFIC_CONTENT_TAG_NAME, specificContentId, specificHtmlContent);
        }

        #endregion Public static methods
    }
}
