// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Data;

namespace Lanlavik.Reporting.Data.Behaviors.Provide
{
    /// <summary>
    /// Arguments de l'appel fait par le moteur à chaque étape de la génération.
    /// </summary>
    public class GenerationStepEventArgs : EventArgs
    {
        public GenerationStepEventArgs(GenerationStep step)
        {
            Step = step;
            BusinessResult = new BusinessResult();
        }

        public GenerationStep Step { get; private set; }

        /// <summary>
        /// Résultat auquel les comportements ajoutent leurs erreurs.
        /// </summary>
        public BusinessResult BusinessResult { get; private set; }
    }
}
