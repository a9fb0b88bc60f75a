using Lanlavik.Windows;
using Xunit;

namespace Lanlavik.Tests.Windows
{
    public class NumberFormatTextHelperTests
    {
        // Une zone de saisie numérique à longueurs fixes limite les chiffres tapés à ceux du format :
        // la section positive ou négative selon le signe du texte, un caractère de plus pour le signe,
        // et les décimales après le point.
        [Fact]
        public void MaxLengthIntegerPart_CountsTheDigitsOfTheFormatSectionForTheTypedSign()
        {
            NumberFormatTextHelper positif = new NumberFormatTextHelper("#,##0.00;-##0.0", "1234");
            NumberFormatTextHelper negatif = new NumberFormatTextHelper("#,##0.00;-##0.0", "-123");

            Assert.Equal(4, positif.MaxLengthIntegerPart());
            Assert.Equal(2, positif.MaxLengthDecimalPart());
            Assert.Equal(4, negatif.MaxLengthIntegerPart());
            Assert.Equal(1, negatif.MaxLengthDecimalPart());
            Assert.Equal(0, new NumberFormatTextHelper("000", "12").MaxLengthDecimalPart());
        }
    }
}
