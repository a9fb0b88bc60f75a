// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;

namespace Lanlavik.Reporting.Data.Behaviors.Provide
{
    /// <summary>
    /// Arguments de l'appel « FormNotGenerated » fait par le moteur aux comportements de rendu.
    /// </summary>
    public class FormNotGeneratedEventArgs : EventArgs
    {
    }
}
