using System;
using System.Text.RegularExpressions;
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Messaging;

namespace Lanlavik.Windows.Controls.HtmlEditor
{
    /// <summary>
    /// Conversions entre les contenus des messages (texte, HTML) et le HTML du document d'édition.
    /// </summary>
    public class HtmlEditorParsingHelper
    {
        private static readonly Regex _bodyExpression = new Regex(@"<body[^>]*>(?<content>.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        internal HtmlEditorParsingHelper()
        {
        }

        /// <summary>
        /// HTML à éditer pour le message selon le format : son HTML (ou son texte mis en HTML) pour
        /// le format HTML, son texte mis en HTML pour le format texte.
        /// </summary>
        public string GetHtmlContentFollowingContentFormat(Message message, MessageContentFormat contentFormat)
        {
            return message == null ? null : GetHtmlContent(message.ContentHtml, message.ContentText, contentFormat);
        }

        /// <summary>
        /// HTML à éditer pour la signature selon le format.
        /// </summary>
        public string GetHtmlContentFollowingContentFormat(MessageSignature messageSignature, MessageContentFormat contentFormat)
        {
            return messageSignature == null ? null : GetHtmlContent(messageSignature.ContentHtml, messageSignature.ContentText, contentFormat);
        }

        /// <summary>
        /// Retire du HTML ce que l'édition y ajoute autour du contenu : la page et son en-tête, les
        /// espaces et sauts de ligne de début et de fin.
        /// </summary>
        public string RemoveHtmlArtefacts(string htmlContent)
        {
            if (string.IsNullOrEmpty(htmlContent))
            {
                return htmlContent;
            }
            Match body = _bodyExpression.Match(htmlContent);
            string content = body.Success ? body.Groups["content"].Value : htmlContent;
            return content.Trim();
        }

        /// <summary>
        /// Écrit le contenu édité dans le message : son HTML pour le format HTML, et toujours son texte.
        /// </summary>
        public void Update(Message message, string htmlContent, MessageContentFormat contentFormat)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            message.ContentHtml = contentFormat == MessageContentFormat.Html ? htmlContent : null;
            message.ContentText = string.IsNullOrEmpty(htmlContent) ? htmlContent : HtmlContentParsingHelper.ConvertHtmlToText(htmlContent);
        }

        internal static string GetHtmlContent(string contentHtml, string contentText, MessageContentFormat contentFormat)
        {
            if (contentFormat == MessageContentFormat.Html && !string.IsNullOrEmpty(contentHtml))
            {
                return contentHtml;
            }
            if (contentText == null && !string.IsNullOrEmpty(contentHtml))
            {
                contentText = HtmlContentParsingHelper.ConvertHtmlToText(contentHtml);
            }
            return TextToHtml(contentText);
        }

        /// <summary>
        /// Texte mis en HTML : caractères réservés échappés, sauts de ligne en &lt;BR&gt;.
        /// </summary>
        internal static string TextToHtml(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            string html = System.Net.WebUtility.HtmlEncode(text);
            return html.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", MessageHelper.HtmlLineBreakWithBrTag);
        }
    }
}
