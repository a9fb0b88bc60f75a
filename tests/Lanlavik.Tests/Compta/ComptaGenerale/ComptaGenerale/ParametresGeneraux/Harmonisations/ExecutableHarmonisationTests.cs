/*
 * Runs the private GererRemonteeSauvegarde step of the harmonisation executable by reflection,
 * with its private _estPoserPanne flag set beforehand, and checks that the flag survives.
 */
using System;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class ExecutableHarmonisationTests
    {
        // Après une erreur technique sur un dossier sans sauvegarde, rien n'est restauré : la panne posée
        // reste à lever en fin de traitement.
        [Fact]
        public void GererRemonteeSauvegarde_SansSauvegarde_GardeLaPanneALever()
        {
            // The type is looked up by its full name in the assembly that holds
            // ParametresExecutionHarmo, and is built with Activator because the test names it only
            // as a string.
            Type type = typeof(ParametresExecutionHarmo).Assembly.GetType("Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ExecutableHarmonisation");
            var parametres = new ParametresExecutionHarmo(new Dossier { Id = Guid.NewGuid(), Code = "D1" }, null, false, false);
            object executable = Activator.CreateInstance(type, parametres, null);
            FieldInfo panne = type.GetField("_estPoserPanne", BindingFlags.Instance | BindingFlags.NonPublic);
            // Setting the flag puts the executable in the state left by a technical error.
            panne.SetValue(executable, true);

            type.GetMethod("GererRemonteeSauvegarde", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(executable, null);

            Assert.True((bool)panne.GetValue(executable));
        }
    }
}
