/*
 * A composite executable with nothing of its own but a parameterless constructor that calls
 * CompositeExecutable's, so all of its behaviour comes from that base class.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Executable;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Exécutable principal pour le traitement d'harmonisation.
    /// </summary>
    internal class RootExecutableHarmonisation : CompositeExecutable
    {
        public RootExecutableHarmonisation()
            : base()
        {

        }
    }
}
