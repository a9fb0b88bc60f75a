using System;
using System.IO;
using Lanlavik.CFGIP.Common;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common
{
    public class ImportateurIxmTests
    {
        // Les paramètres TVA de l'année de gestion (ParamCtrlTVA.ixm, ParamStdTVA.ixm) ne sont pas
        // intégrés : ils sont laissés dans le répertoire, et sans autre fichier l'import réussit.
        [Fact]
        public void IntegrerFichiersIxm_SkipsAndKeepsTheTvaParameterFiles()
        {
            string repertoire = Path.Combine(Path.GetTempPath(), "ixm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repertoire);
            try
            {
                File.WriteAllText(Path.Combine(repertoire, "ParamCtrlTVA.ixm"), "<ctrl/>");
                File.WriteAllText(Path.Combine(repertoire, "paramstdtva.ixm"), "<std/>");

                var resultat = ImportateurIxm.IntegrerFichiersIxm(repertoire);

                Assert.True(resultat.IsSuccess);
                Assert.True(resultat.Value);
                Assert.Equal(2, Directory.GetFiles(repertoire, "*.ixm").Length);
            }
            finally
            {
                Directory.Delete(repertoire, true);
            }
        }
    }
}
