using System;
using System.Linq;
using Lanlavik.IO;
using Xunit;

namespace Lanlavik.Tests.IO
{
    public class DelimitedStringReaderTests
    {
        private static DelimitedStringReader Lecteur()
        {
            return new DelimitedStringReader { FieldSeparator = ';', TextFieldDelimitor = '¤', EscapeChar = '\\', SubstituteSpecialChars = true };
        }

        // Une ligne d'import se découpe au séparateur ; dans un texte délimité le séparateur est un caractère,
        // le caractère échappé est pris tel quel et \n donne un saut de ligne ; un délimiteur non fermé est une erreur de format.
        [Fact]
        public void Parse_SplitsOnTheSeparatorOutsideDelimitedTextAndHonoursEscapes()
        {
            Assert.Equal(new[] { "CONTRAT", "C01", "", "12,50" }, Lecteur().Parse("CONTRAT;C01;;12,50").ToArray());
            Assert.Equal(new[] { "ligne", "a;b", "x\\y", "1\n2" }, Lecteur().Parse("ligne;¤a;b¤;x\\\\y;1\\n2").ToArray());
            Assert.Equal(new[] { "a¤b" }, Lecteur().Parse("a\\¤b").ToArray());
            Assert.Throws<FormatException>(() => Lecteur().Parse("ligne;¤non fermé").ToList());
            Assert.Throws<FormatException>(() => Lecteur().Parse("fin\\").ToList());
        }
    }
}
