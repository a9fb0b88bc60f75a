using Xunit;

namespace Lanlavik.Tests
{
    public class StringFormatHelperTests
    {
        // Une durée saisie au format « 00.00 » se lit en minutes : les minutes tapées sont complétées
        // à droite, « : » vaut « . », et une saisie trop longue, à 60 minutes ou plus, au-delà du masque
        // ou non numérique vaut -1 ; une saisie vide ne donne rien.
        [Theory]
        [InlineData("1.30", 90)]
        [InlineData("1:30", 90)]
        [InlineData("1.3", 90)]
        [InlineData(".45", 45)]
        [InlineData("12", 720)]
        [InlineData("1.60", -1)]
        [InlineData("123.00", -1)]
        [InlineData("1.305", -1)]
        [InlineData("1.2.3", -1)]
        [InlineData("ab.cd", -1)]
        public void ParseTimeText_ReadsMinutesWithinTheMask(string saisie, int minutes)
        {
            Assert.Equal((decimal?)minutes, StringFormatHelper.ParseTimeText(saisie, StringFormatHelper.DefaultTimeFormatText));
        }

        // Le nombre de minutes s'affiche en heures:minutes, les heures sur au moins les chiffres du masque.
        [Fact]
        public void GetFormatedStringFromMinutes_WritesHoursAndMinutesWithTheMaskHourWidth()
        {
            Assert.Equal("01:30", StringFormatHelper.GetFormatedStringFromMinutes(90m, "00.00"));
            Assert.Equal("100:00", StringFormatHelper.GetFormatedStringFromMinutes(6000m, "00.00"));
            Assert.Null(StringFormatHelper.GetFormatedStringFromMinutes((decimal?)null, "00.00"));
            Assert.Null(StringFormatHelper.ParseTimeText(string.Empty, "00.00"));
            Assert.Equal(5999m, StringFormatHelper.GetMaxMinutesFromMask("00.00"));
        }
    }
}
