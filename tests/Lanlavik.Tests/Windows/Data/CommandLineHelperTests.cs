using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.MetaData;
using Xunit;

namespace Lanlavik.Tests.Windows.Data
{
    // Lanlavik.CommandLineHelper porte le même nom : celui des fenêtres est pris ici.
    using Lanlavik.Windows.Data;

    public class CommandLineHelperTests
    {
        // Un programme qui ne peut démarrer ne lève rien : l'erreur est portée par le résultat.
        [Fact]
        public void StartProcess_ReportsAFailedStartInTheResult()
        {
            var result = new BusinessResult();

            Process process = CommandLineHelper.StartProcess(
                new ProcessStartInfo("/nonexistent/compta/Export.exe") { UseShellExecute = false }, result);

            Assert.Null(process);
            Assert.False(result.IsSuccess);
        }

        private class VueAvecCodes
        {
            public IList<int> Codes { get; set; }

            public static readonly string CodesProperty = "Codes";
        }

        // Une liste de primitifs dont le champ statique « ...Property » n'est pas générique prend le
        // type de la recherche de base.
        [Fact]
        public void WindowsTypeMetaDataRepositoryComplementary_FallsBackToTheBaseTypeForANonGenericPropertyField()
        {
            PropertyInfo codes = typeof(VueAvecCodes).GetProperty("Codes");

            Assert.Equal(new TypeMetaDataRepositoryComplementary().GetPropertyType(codes),
                new WindowsTypeMetaDataRepositoryComplementary().GetPropertyType(codes));
        }
    }
}
