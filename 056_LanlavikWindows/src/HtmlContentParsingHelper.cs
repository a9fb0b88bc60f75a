using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using HtmlAgilityPack;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Propose des helpers pour aider au parsing de contenu HTML.
    /// </summary>
    internal static class HtmlContentParsingHelper
    {
        /// <summary>
        /// Retourne l'ensemble du texte contenu dans une chaine au format HTML.
        /// </summary>
        /// <param name="htmlContent">La chaine représentant le contenu HTML.</param>
        /// <returns>Le contenu texte retrouvé dans la chaine HTML.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="htmlContent"/> vaut null.</exception>
        /// <exception cref="ArgumentException"><paramref name="htmlContent"/> vaut <see cref="string.Empty"/>.</exception>
        public static string ConvertHtmlToText(string htmlContent)
        {
            // Null and empty input are rejected before parsing, so an empty snippet throws rather
            // than returning an empty string.
            Requires.NotNullOrEmpty(htmlContent, nameof(htmlContent));

            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(htmlContent);
            // InnerText joins the text of every node in document order, with no separator added
            // between elements.
            var htmlText = htmlDocument.DocumentNode.InnerText;
            // Depuis HtmlAgilityPack v.1.1, Les entités Html ne sont plus decodées
            // Il faut donc le faire 'manuellement'
            htmlText = HttpUtility.HtmlDecode(htmlText);
            return htmlText;
        }

        /// <summary>
        /// Permet de savoir si une chaine au format HTML contient un élément particulier.
        /// </summary>
        /// <param name="sourceHtmlContent">La chaine représentant le contenu HTML.</param>
        /// <param name="htmlElementId">Identifiant de l'élément.</param>
        /// <returns><see langword="true"/> si l'élément est trouvé, <see langword="false"/> sinon.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/>vaut <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/> vaut <see cref="string.Empty"/>.</exception>
        public static bool ExistHtmlElement(string sourceHtmlContent, string htmlElementId)
        {
            // Both arguments must be non-empty; an empty id throws here instead of returning
            // false.
            Requires.NotNullOrEmpty(sourceHtmlContent, nameof(sourceHtmlContent));
            Requires.NotNullOrEmpty(htmlElementId, nameof(htmlElementId));
            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(sourceHtmlContent);
            // GetElementbyId looks only at the id attribute, so an element that matches only by
            // name or class is not found.
            var elementHtml = htmlDocument.GetElementbyId(htmlElementId);
            return elementHtml != null;
        }

        /// <summary>
        /// Retourne le contenu HTML passé en paramètre sans l'élément au format HTML spécifié.
        /// </summary>
        /// <param name="sourceHtmlContent">La chaine représentant le contenu HTML.</param>
        /// <param name="htmlElementId">Identifiant de l'élément.</param>
        /// <returns>Le contenu HTML mis à jour.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/>vaut <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/> vaut <see cref="string.Empty"/>.</exception>
        /// <exception cref="InvalidOperationException">Aucun élément ne correspond à <paramref name="htmlElementId"/>.</exception>
        public static string RemoveHtmlElement(string sourceHtmlContent, string htmlElementId)
        {
            // Unlike ExistHtmlElement, this method treats a missing element as an error, so call
            // ExistHtmlElement first when the element may be absent.
            Requires.NotNullOrEmpty(sourceHtmlContent, nameof(sourceHtmlContent));
            Requires.NotNullOrEmpty(htmlElementId, nameof(htmlElementId));

            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(sourceHtmlContent);
            var elementHtml = htmlDocument.GetElementbyId(htmlElementId);
            if (elementHtml != null)
                elementHtml.Remove();
            else
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Tentative de suppression d'un élément Html inexistant avec pour id '{0}'", htmlElementId));

            // The whole document is serialized again, so the returned markup can differ from the
            // input in formatting, quoting or closing tags, even outside the removed element.
            return htmlDocument.DocumentNode.InnerHtml;
        }

        /// <summary>
        /// Récupère le contenu HTML d'un élément spécifique.
        /// </summary>
        /// <param name="sourceHtmlContent">La chaine représentant le contenu HTML.</param>
        /// <param name="htmlElementId">Identifiant de l'élément.</param>
        /// <returns>Le contenu HTML de l'élément recherché.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/>vaut <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/> vaut <see cref="string.Empty"/>.</exception>
        /// <exception cref="InvalidOperationException">Aucun élément ne correspond à <paramref name="htmlElementId"/>.</exception>
        public static string GetHtmlElementContent(string sourceHtmlContent, string htmlElementId)
        {
            Requires.NotNullOrEmpty(sourceHtmlContent, nameof(sourceHtmlContent));
            Requires.NotNullOrEmpty(htmlElementId, nameof(htmlElementId));

            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(sourceHtmlContent);
            var elementHtml = htmlDocument.GetElementbyId(htmlElementId);
            // Only the inner markup is returned; the element's own tag and attributes are left
            // out.
            string htmlElementContent = null;
            if (elementHtml != null)
                htmlElementContent = elementHtml.InnerHtml;
            else
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Tentative de récupération du contenu d'un élément Html inexistant avec pour id '{0}'", htmlElementId));

            return htmlElementContent;
        }

        /// <summary>
        /// Remplace le contenu HTML d'un élément par un autre.
        /// </summary>
        /// <param name="sourceHtmlContent">La chaine représentant le contenu HTML.</param>
        /// <param name="htmlElementId">Identifiant de l'élément.</param>
        /// <param name="htmlElementNewContent">Contenu HTML du nouvel élément.</param>
        /// <returns>Le contenu HTML mis à jour.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/>vaut <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourceHtmlContent"/> ou <paramref name="htmlElementId"/> vaut <see cref="string.Empty"/>.</exception>
        /// <exception cref="InvalidOperationException">Aucun élément ne correspond à <paramref name="htmlElementId"/>.</exception>
        public static string SetHtmlElementContent(string sourceHtmlContent, string htmlElementId, string htmlElementNewContent)
        {
            Requires.NotNullOrEmpty(sourceHtmlContent, nameof(sourceHtmlContent));
            Requires.NotNullOrEmpty(htmlElementId, nameof(htmlElementId));
            // An empty new content is rejected, so this method cannot be used to clear an element;
            // use RemoveHtmlElement or other markup for that.
            Requires.NotNullOrEmpty(htmlElementNewContent, nameof(htmlElementNewContent));

            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(sourceHtmlContent);
            var elementHtml = htmlDocument.GetElementbyId(htmlElementId);
            if (elementHtml != null)
                elementHtml.InnerHtml = htmlElementNewContent;
            else
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Tentative de remplacement du contenu d'un élément Html inexistant avec pour id '{0}'", htmlElementId));

            return htmlDocument.DocumentNode.InnerHtml;
        }

        /// <summary>
        /// Supprime un attribut d'un élément au format HTML appartenant à la chaine spécifiée en paramètre.
        /// </summary>
        /// <param name="sourceHtmlContent">La chaine représentant le contenu HTML.</param>
        /// <param name="htmlElementId">Identifiant de l'élément.</param>
        /// <param name="htmlElementAttributeName">Nom de l'attribut à supprimer.</param>
        /// <returns>Le contenu HTML mis à jour.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sourceHtmlContent"/>, <paramref name="htmlElementId"/> ou <paramref name="htmlElementAttributeName"/>vaut <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourceHtmlContent"/>, <paramref name="htmlElementId"/> ou <paramref name="htmlElementAttributeName"/> vaut <see cref="string.Empty"/>.</exception>
        /// <exception cref="InvalidOperationException">Aucun élément ne correspond à <paramref name="htmlElementId"/>.</exception>
        public static string RemoveHtmlElementAttribute(string sourceHtmlContent, string htmlElementId, string htmlElementAttributeName)
        {
            Requires.NotNullOrEmpty(sourceHtmlContent, nameof(sourceHtmlContent));
            Requires.NotNullOrEmpty(htmlElementId, nameof(htmlElementId));
            Requires.NotNullOrEmpty(htmlElementAttributeName, nameof(htmlElementAttributeName));

            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(sourceHtmlContent);
            var elementHtml = htmlDocument.GetElementbyId(htmlElementId);
            // An element that exists but has no attributes also takes the throwing branch, so the
            // exception message also covers elements that have no attributes.
            if (elementHtml != null && elementHtml.HasAttributes)
            {
                var htmlAttribute = elementHtml.Attributes[htmlElementAttributeName];
                // An existing element that lacks this particular attribute is left unchanged and
                // no exception is raised.
                if (htmlAttribute != null)
                    htmlAttribute.Remove();
            }
            else
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Tentative de modification des attributs d'un élément Html inexistant avec pour id '{0}'", htmlElementId));

            return htmlDocument.DocumentNode.InnerHtml;
        }

        /// <summary>
        /// Ajoute un attribut à un élément au format HTML de la chaine spécifiée en paramètre.
        /// </summary>
        /// <param name="sourceHtmlContent">La chaine représentant le contenu HTML.</param>
        /// <param name="htmlElementId">Identifiant de l'élément.</param>
        /// <param name="htmlElementAttributeName">Nom de l'attribut à ajouter.</param>
        /// <param name="htmlElementAttributeValue">Valeur de l'attribut à ajouter.</param>
        /// <returns>Le contenu HTML mis à jour.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sourceHtmlContent"/>, <paramref name="htmlElementId"/>, <paramref name="htmlElementAttributeName"/> ou <paramref name="htmlElementAttributeValue"/>vaut <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourceHtmlContent"/>, <paramref name="htmlElementId"/>, <paramref name="htmlElementAttributeName"/> ou <paramref name="htmlElementAttributeValue"/> vaut <see cref="string.Empty"/>.</exception>
        /// <exception cref="InvalidOperationException">Aucun élément ne correspond à <paramref name="htmlElementId"/>.</exception>
        public static string AddHtmlElementAttribute(string sourceHtmlContent, string htmlElementId, string htmlElementAttributeName, string htmlElementAttributeValue)
        {
            Requires.NotNullOrEmpty(sourceHtmlContent, nameof(sourceHtmlContent));
            Requires.NotNullOrEmpty(htmlElementId, nameof(htmlElementId));
            Requires.NotNullOrEmpty(htmlElementAttributeName, nameof(htmlElementAttributeName));
            // The attribute value must be non-empty, so this method cannot set an empty attribute
            // such as a bare flag.
            Requires.NotNullOrEmpty(htmlElementAttributeValue, nameof(htmlElementAttributeValue));
      
            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(sourceHtmlContent);
            var elementHtml = htmlDocument.GetElementbyId(htmlElementId);
            if (elementHtml != null)
                elementHtml.SetAttributeValue(htmlElementAttributeName, htmlElementAttributeValue);
            else
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Tentative de modification des attributs d'un élément Html inexistant avec pour id '{0}'", htmlElementId));

            return htmlDocument.DocumentNode.InnerHtml;
        }

        /// <summary>
        /// Corrige les attributs des balises images contenues dans un texte au format HTML.
        /// </summary>
        /// <param name="sourceHtmlContent">La chaine représentant le contenu HTML.</param>
        /// <returns>Le contenu HTML mis à jour.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sourceHtmlContent"/>vaut <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourceHtmlContent"/> vaut <see cref="string.Empty"/>.</exception>
        public static string UpdateHtmlContentImageTagAttributes(string sourceHtmlContent)
        {
            Requires.NotNullOrEmpty(sourceHtmlContent, nameof(sourceHtmlContent));

            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(sourceHtmlContent);
            // Descendants is evaluated lazily; the loop only changes attributes, not the node
            // tree, so the enumeration stays valid.
            IEnumerable<HtmlNode> imageNodes = htmlDocument.DocumentNode.Descendants("img");
            foreach (var image in imageNodes)
            {
                // Images without a style attribute, or with an empty one, keep their original
                // height and width attributes.
                if (image.Attributes["style"] != null && !string.IsNullOrEmpty(image.Attributes["style"].Value))
                {
                    string styleElements = image.Attributes["style"].Value;
                    // A throwaway Panel is used only to get a CssStyleCollection, which parses the
                    // "name: value; ..." style string into a lookup by property name.
                    System.Web.UI.CssStyleCollection styleCollection = new System.Web.UI.WebControls.Panel().Style;
                    styleCollection.Value = styleElements;
                    if (!string.IsNullOrEmpty(styleCollection["height"]))
                    {
                        var height = styleCollection["height"];
                        // Only the "px" unit is stripped, so "height: 40px" gives height="40",
                        // while "50%" or "2em" are copied unchanged.
                        image.SetAttributeValue("height", height.Replace("px", string.Empty));
                    }

                    if (!string.IsNullOrEmpty(styleCollection["width"]))
                    {
                        var width = styleCollection["width"];
                        image.SetAttributeValue("width", width.Replace("px", string.Empty));
                    }
                }
            }
            // The style attribute itself is kept; the height and width attributes are added next
            // to it, not moved out of it.
            return htmlDocument.DocumentNode.InnerHtml;
        }
    }
}
