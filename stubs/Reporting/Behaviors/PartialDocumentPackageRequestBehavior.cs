// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Reporting.Data.Behaviors.Request;

namespace Lanlavik.Reporting.Data.Behaviors
{
    /// <summary>
    /// Comportement par lequel le moteur demande, partie par partie, un document généré ailleurs.
    /// </summary>
    public class PartialDocumentPackageRequestBehavior
    {
        public event EventHandler<NeedDocumentPackageEventArgs> NeedDocumentPackage;
    }
}
