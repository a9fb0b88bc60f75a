using System.Reflection;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public class GestionTransfPSTests
    {
        // Le chemin du programme associé est séparé en programme, extension et arguments, même
        // quand un répertoire porte un point suivi d'un espace ou que le chemin n'a pas de point.
        [Theory]
        [InlineData(@"C:\outils\lanceur.v2.ps1 -Mode Auto", @"C:\outils\lanceur.v2.ps1", "ps1", "-Mode Auto")]
        [InlineData(@"C:\Outils.v2\Mon dossier\lanceur.exe -Mode Auto", @"C:\Outils.v2\Mon dossier\lanceur.exe", "exe", "-Mode Auto")]
        [InlineData(@"C:\Outils\lanceur", @"C:\Outils\lanceur", "", "")]
        public void ObtenirArgumentsProgrammeAssocie_SepareProgrammeEtArguments(string chemin, string programme, string extension, string arguments)
        {
            object gestion = FormatterServices.GetUninitializedObject(typeof(GestionTransfPS));
            object[] parametres = { chemin, null, null };

            object resultat = typeof(GestionTransfPS)
                .GetMethod("ObtenirArgumentsProgrammeAssocie", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(gestion, parametres);

            Assert.Equal(arguments, resultat);
            Assert.Equal(programme, parametres[1]);
            Assert.Equal(extension, parametres[2]);
        }
    }
}
