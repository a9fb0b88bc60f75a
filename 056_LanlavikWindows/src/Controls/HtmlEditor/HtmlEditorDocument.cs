using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Lanlavik.Windows.Messaging;

namespace Lanlavik.Windows.Controls.HtmlEditor
{
    /// <summary>
    /// Document de l'éditeur HTML : son contenu HTML (et le texte qu'il donne) et la position du
    /// curseur d'insertion dans ce contenu.
    /// </summary>
    public class HtmlEditorDocument
    {
        private readonly HtmlEditorParsingHelper _parsingHelper = new HtmlEditorParsingHelper();
        private string _innerHtml = string.Empty;
        private int? _cursorPosition;

        /// <summary>
        /// Levé quand le contenu du document change.
        /// </summary>
        public event EventHandler ContentChanged;

        /// <summary>
        /// Levé quand le document demande le focus à l'éditeur qui le présente.
        /// </summary>
        public event EventHandler FocusRequested;

        /// <summary>
        /// Contenu HTML du document ; le remplacer retire le curseur.
        /// </summary>
        public string InnerHtml
        {
            get { return _innerHtml; }
            set
            {
                _innerHtml = value ?? string.Empty;
                _cursorPosition = null;
                OnContentChanged();
            }
        }

        /// <summary>
        /// Texte du document ; l'affecter remplace le contenu par le texte mis en HTML.
        /// </summary>
        public string InnerText
        {
            get { return string.IsNullOrEmpty(_innerHtml) ? _innerHtml : HtmlContentParsingHelper.ConvertHtmlToText(_innerHtml); }
            set { InnerHtml = HtmlEditorParsingHelper.TextToHtml(value); }
        }

        /// <summary>
        /// Conversions des contenus de messages vers le HTML du document.
        /// </summary>
        public HtmlEditorParsingHelper ParsingHelper
        {
            get { return _parsingHelper; }
        }

        /// <summary>
        /// Indique si le document a un curseur d'insertion.
        /// </summary>
        public bool HasCursor
        {
            get { return _cursorPosition.HasValue; }
        }

        /// <summary>
        /// Indique si le document contient l'élément d'identifiant donné.
        /// </summary>
        public bool ExistHtmlElement(string htmlElementId)
        {
            return HtmlContentParsingHelper.ExistHtmlElement(_innerHtml, htmlElementId);
        }

        /// <summary>
        /// Place le curseur dans le document.
        /// </summary>
        public void MoveCursor(HtmlContentLocation location)
        {
            _cursorPosition = 0;
        }

        /// <summary>
        /// Place le curseur dans l'élément d'identifiant donné (au début de son contenu) ; sans cet
        /// élément, dans le document.
        /// </summary>
        public void MoveCursor(HtmlContentLocation location, string htmlElementId)
        {
            Match element = Regex.Match(_innerHtml, "<[^>]*\\bid\\s*=\\s*[\"']?" + Regex.Escape(htmlElementId) + "[\"']?[^>]*>", RegexOptions.IgnoreCase);
            _cursorPosition = element.Success ? element.Index + element.Length : 0;
        }

        /// <summary>
        /// Insère le HTML donné au curseur (à la fin du document s'il n'y a pas de curseur) ; le
        /// curseur passe après le HTML inséré.
        /// </summary>
        public void InsertHtmlContentAtCursorPosition(string htmlContent)
        {
            if (string.IsNullOrEmpty(htmlContent))
            {
                return;
            }
            int position = Math.Min(_cursorPosition ?? _innerHtml.Length, _innerHtml.Length);
            _innerHtml = _innerHtml.Insert(position, htmlContent);
            _cursorPosition = position + htmlContent.Length;
            OnContentChanged();
        }

        /// <summary>
        /// Demande le focus pour le document à l'éditeur qui le présente.
        /// </summary>
        public void FocusOnCurrentDocument()
        {
            EventHandler handler = FocusRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Remplace le contenu par celui de l'élément, dans le format donné : le HTML (ou le texte
        /// mis en HTML) pour le format HTML, le texte (ou celui du HTML) pour le format texte.
        /// </summary>
        public void UpdateEditorContent(TextOrHtmlContentElement contentElement, MessageContentFormat contentFormat)
        {
            if (contentElement == null)
            {
                throw new ArgumentNullException("contentElement");
            }
            if (contentFormat == MessageContentFormat.Html)
            {
                InnerHtml = HtmlEditorParsingHelper.GetHtmlContent(contentElement.ContentHtml, contentElement.ContentText, contentFormat);
            }
            else
            {
                string text = contentElement.ContentText;
                if (text == null && !string.IsNullOrEmpty(contentElement.ContentHtml))
                {
                    text = HtmlContentParsingHelper.ConvertHtmlToText(contentElement.ContentHtml);
                }
                InnerText = text;
            }
        }

        private void OnContentChanged()
        {
            EventHandler handler = ContentChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
