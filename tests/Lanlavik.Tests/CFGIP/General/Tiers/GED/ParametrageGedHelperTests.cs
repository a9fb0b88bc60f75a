using System;
using System.IO;
using Lanlavik.CFGIP.General.Tiers.GED;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers.GED
{
    public class ParametrageGedHelperTests
    {
        // Un chemin relatif de l'exécutable du serveur GED se résout depuis le répertoire de
        // l'application ; un chemin absolu ou vide reste tel quel.
        [Fact]
        public void VerifierCheminAbsolu_ResolvesARelativePathFromTheApplicationDirectory()
        {
            string attendu = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ged", "srv.exe"));
            string absolu = Path.Combine(Path.GetTempPath(), "srv.exe");

            Assert.Equal(attendu, ParametrageGedHelper.VerifierCheminAbsolu(Path.Combine("ged", "srv.exe")));
            Assert.Equal(absolu, ParametrageGedHelper.VerifierCheminAbsolu(absolu));
            Assert.Equal(string.Empty, ParametrageGedHelper.VerifierCheminAbsolu(string.Empty));
        }
    }
}
