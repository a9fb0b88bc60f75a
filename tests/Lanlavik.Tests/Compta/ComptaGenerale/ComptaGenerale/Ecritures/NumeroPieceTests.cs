using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class NumeroPieceTests
    {
        // La pièce suivante garde la largeur du suffixe numérique ; au-delà de la taille de saisie
        // d'un numéro de pièce (8), la numérotation repart de zéro ; sans chiffre, pas d'incrément.
        [Fact]
        public void IncrementerAutoNoPiece_KeepsTheWidthAndRestartsPastTheMaximumLength()
        {
            Assert.Equal("AC0100", new NumeroPiece("AC0099").IncrementerAutoNoPiece());
            Assert.Equal("VTE00000", new NumeroPiece("VTE99999").IncrementerAutoNoPiece());
            Assert.False(new NumeroPiece("VTE").VerifierIncrementationAuto());
            Assert.Equal("AC0098", new NumeroPiece("AC0099").DecrementerAutoNoPiece());
        }

        // Le préfixe décide d'abord, puis les suffixes se comparent en nombres : A10 suit A9.
        [Fact]
        public void EstNoPieceSuperieur_ComparesThePrefixThenTheNumber()
        {
            Assert.True(NumeroPiece.EstNoPieceSuperieur("A10", "A9"));
            Assert.False(NumeroPiece.EstNoPieceSuperieur("A9", "A10"));
            Assert.True(NumeroPiece.EstNoPieceSuperieur("B1", "A99"));
            Assert.True(NumeroPiece.EstNoPieceSuperieur("A1", ""));
            Assert.False(NumeroPiece.EstNoPieceSuperieur("A", "A"));
        }
    }
}
