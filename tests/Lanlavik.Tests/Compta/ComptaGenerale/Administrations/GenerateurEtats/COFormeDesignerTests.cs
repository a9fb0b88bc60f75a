using System.Reflection;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class COFormeDesignerTests
    {
        // Format Forme3 d'une donnée numérique : les décimales sont des zéros après le point
        // (un montant prend toujours 9 de taille et 2 décimales).
        [Theory]
        [InlineData(EnumTypeDonnee.Monetaire, "", "########0.00")]
        [InlineData(EnumTypeDonnee.Decimal, "6.3", "#####0.000")]
        public void ConvertirFormat_MetLesDecimalesApresLePoint(EnumTypeDonnee typeDonnee, string format, string attendu)
        {
            object resultat = typeof(COFormeDesigner)
                .GetMethod("ConvertirFormat", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { typeDonnee, format });

            Assert.Equal(attendu, resultat);
        }
    }
}
