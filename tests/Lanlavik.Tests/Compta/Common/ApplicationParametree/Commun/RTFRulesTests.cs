using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class RTFRulesTests
    {
        private const string Bonjour = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil\\fcharset0 Calibri;}{\\f1\\fswiss\\fcharset0 Arial;}}{\\colortbl ;\\red0\\green0\\blue255;}\\f1\\cf1 Bonjour\\par}";
        private const string Monde = "{\\rtf1\\ansi{\\fonttbl{\\f0\\fnil\\fcharset0 Calibri;}}\\f0 monde\\par}";

        // Deux textes enrichis se suivent sur une ligne, séparés ; la police et la couleur du premier
        // entrent dans les tables du document produit. Un texte vide laisse le premier tel quel.
        [Fact]
        public void ConcatenerChainesTexteEnrichi_JoinsBothTextsWithTheSeparatorAndKeepsTheirFontsAndColours()
        {
            string rtf = RTFRules.ConcatenerChainesTexteEnrichi(Bonjour, Monde, "\\t");

            Assert.StartsWith("{\\rtf1", rtf);
            Assert.True(rtf.IndexOf("Bonjour", System.StringComparison.Ordinal) < rtf.IndexOf("\\tab", System.StringComparison.Ordinal));
            Assert.True(rtf.IndexOf("\\tab", System.StringComparison.Ordinal) < rtf.IndexOf("monde", System.StringComparison.Ordinal));
            Assert.Contains("{\\f1 \\fswiss \\fcharset0 Arial;}", rtf);
            Assert.Contains("\\red0 \\green0 \\blue255 ;", rtf);
            Assert.Contains("\\cf4 Bonjour", rtf);

            Assert.Equal(Bonjour, RTFRules.ConcatenerChainesTexteEnrichi(Bonjour, string.Empty, "\\t"));
            Assert.Equal(string.Empty, RTFRules.ConcatenerChainesTexteEnrichi(string.Empty, Monde, "\\t"));
        }
    }
}
