using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    public class TypeDossierTransfertConverterTests
    {
        // En transfert poste-serveur, le type de dossier lu sur la ligne de commande est une copie
        // pour "Copie" quelle que soit la casse, et l'original pour toute autre valeur.
        [Theory]
        [InlineData("COPIE", TypeDossierTransfert.Copie)]
        [InlineData("Original", TypeDossierTransfert.Original)]
        public void GetEnumValue_ReadsCopieAsACopyAndAnythingElseAsTheOriginal(string valeur, TypeDossierTransfert attendu)
        {
            Assert.Equal(attendu, TypeDossierTransfertConverter.GetEnumValue(valeur));
        }
    }
}
