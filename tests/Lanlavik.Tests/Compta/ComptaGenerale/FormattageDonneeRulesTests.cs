using Lanlavik.Compta.ComptaGenerale;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale
{
    public class FormattageDonneeRulesTests
    {
        // Le format monétaire « entiers.décimales » devient un masque groupé par milliers ; sans
        // décimales pas de point ; un format mal formé ne donne aucun masque.
        [Theory]
        [InlineData("7.2", "#,###,##0.00")]
        [InlineData("4.2", "#,##0.00")]
        [InlineData("3", "##0")]
        [InlineData("1.2.3", "")]
        [InlineData("a.2", "")]
        public void ConvertirFormatMonetaire_GroupeLesMilliers(string format, string masque)
        {
            Assert.Equal(masque, FormattageDonneeRules.ConvertirFormatMonetaire(format));
        }
    }
}
