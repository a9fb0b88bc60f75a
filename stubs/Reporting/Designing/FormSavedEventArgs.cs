// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Data;

namespace Lanlavik.Reporting.Designing
{
    /// <summary>
    /// Enregistrement du modèle d'état demandé depuis le concepteur.
    /// </summary>
    public class FormSavedEventArgs : EventArgs
    {
        public FormSavedEventArgs(string fileName)
        {
            FileName = fileName;
            BusinessResult = new BusinessResult();
        }

        public string FileName { get; private set; }

        public BusinessResult BusinessResult { get; private set; }
    }
}
