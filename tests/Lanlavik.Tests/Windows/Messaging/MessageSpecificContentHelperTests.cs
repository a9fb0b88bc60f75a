using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Messaging;
using Xunit;

namespace Lanlavik.Tests.Windows.Messaging
{
    public class MessageSpecificContentHelperTests
    {
        // L'éditeur de mail s'ouvre sur : en réponse, deux sauts de ligne, la signature puis le message
        // d'origine, chacun marqué ; sinon le texte (mis en paragraphe s'il n'en finit pas un) suivi de la
        // signature marquée ; sans signature ni message à répondre, ce cas n'est pas géré.
        [Fact]
        public void GetHtmlContentToLoad_PlacesTheSignatureAndTheOriginalMessage()
        {
            Assert.Equal("<BR><BR><DIV id=MESSAGE_SIGNATURE>Cordialement</DIV><BR><DIV id=ORIGINAL_MESSAGE>Bonjour</DIV>",
                MessageSpecificContentHelper.GetHtmlContentToLoad("Bonjour", true, "Cordialement"));
            Assert.Equal("<BR><BR><DIV id=ORIGINAL_MESSAGE>Bonjour</DIV>",
                MessageSpecificContentHelper.GetHtmlContentToLoad("Bonjour", true, null));
            Assert.Equal("<P>Relance</P><DIV id=MESSAGE_SIGNATURE>Cordialement</DIV>",
                MessageSpecificContentHelper.GetHtmlContentToLoad("Relance", false, "Cordialement"));
            Assert.Equal("<p>Relance</p><DIV id=MESSAGE_SIGNATURE>Cordialement</DIV>",
                MessageSpecificContentHelper.GetHtmlContentToLoad("<p>Relance</p>", false, "Cordialement"));
            Assert.Equal("<BR><BR><DIV id=MESSAGE_SIGNATURE>Cordialement</DIV>",
                MessageSpecificContentHelper.GetHtmlContentToLoad(null, true, "Cordialement"));
            Assert.Throws<InvalidOperationException>(() => MessageSpecificContentHelper.GetHtmlContentToLoad("Bonjour", false, null));
        }

        // La signature posée au chargement est retrouvée par sa marque : un changement de signature la
        // remplace au lieu d'en ajouter une seconde.
        [Fact]
        public void GetHtmlContentToLoad_MarksTheSignatureSoThatItIsFoundAgain()
        {
            string html = MessageSpecificContentHelper.GetHtmlContentToLoad("Relance", false, "Cordialement");

            Assert.True(HtmlContentParsingHelper.ExistHtmlElement(html, "MESSAGE_SIGNATURE"));
            Assert.Equal("Cordialement", HtmlContentParsingHelper.GetHtmlElementContent(html, "MESSAGE_SIGNATURE"));
        }

        // Avant l'envoi, les marques de la signature et du message d'origine sont ôtées, leur contenu reste.
        [Fact]
        public void RemoveSpecificContentTags_DropsTheMarkersButKeepsTheContent()
        {
            string html = "<p>Merci</p><div id=\"MESSAGE_SIGNATURE\">Cordialement</div><div id=\"ORIGINAL_MESSAGE\">Bonjour</div>";

            MessageSpecificContentHelper.RemoveSpecificContentTags(ref html);

            Assert.Equal("<p>Merci</p><div>Cordialement</div><div>Bonjour</div>", html);
        }
    }
}
