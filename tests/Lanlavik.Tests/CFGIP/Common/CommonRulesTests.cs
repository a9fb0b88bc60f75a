using System;
using System.IO;
using Lanlavik.CFGIP.Common.Rules;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common
{
    public class CommonRulesTests
    {
        // Sur un serveur SQL partagé, le répertoire des bases vu du poste est traduit par le fichier de
        // correspondance qu'il contient (première ligne non vide) ; sans fichier il reste tel quel.
        [Fact]
        public void LireFichierCorrespondanceRepertoire_GivesThePathOfTheCorrespondenceFile()
        {
            string repertoire = Path.Combine(Path.GetTempPath(), "cfgip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repertoire);
            try
            {
                Assert.Equal(repertoire, CommonRules.LireFichierCorrespondanceRepertoire(repertoire));

                File.WriteAllLines(Path.Combine(repertoire, CommonRules.NomFichierCorrespondanceRepertoire), new[] { "", @"  D:\SQL\Bases\Client1  " });

                Assert.Equal(@"D:\SQL\Bases\Client1", CommonRules.LireFichierCorrespondanceRepertoire(repertoire));
            }
            finally
            {
                Directory.Delete(repertoire, true);
            }
        }
    }
}
