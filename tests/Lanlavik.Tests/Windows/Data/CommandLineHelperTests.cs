using System.Diagnostics;
using Lanlavik.Data;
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
    }
}
