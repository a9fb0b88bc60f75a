// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Data;
using Lanlavik.Reporting.Data.NativeReport;

namespace Lanlavik.Reporting.Designing
{
    /// <summary>
    /// Demande du concepteur sur une itération (choix ou recherche) ; l'application y répond en
    /// complétant l'itération et en disant ce que le concepteur doit en faire.
    /// </summary>
    public class NeedIterationInfoEventArgs : EventArgs
    {
        public NeedIterationInfoEventArgs(IterationInfo iterationInfos)
        {
            IterationInfos = iterationInfos;
            BusinessResult = new BusinessResult();
        }

        public IterationInfo IterationInfos { get; private set; }

        public DesignCommandResult DesignCommandResult { get; set; }

        public bool Handled { get; set; }

        public BusinessResult BusinessResult { get; private set; }
    }
}
