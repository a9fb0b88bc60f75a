// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Reporting.Data.Behaviors.Request
{
    /// <summary>
    /// Demande des valeurs des champs uniques (hors itération) faite par le moteur.
    /// </summary>
    public class NeedUniqueFieldsDataEventArgs : EventArgs
    {
        public NeedUniqueFieldsDataEventArgs(IList<FieldData> fieldsData)
        {
            FieldsData = fieldsData;
            BusinessResult = new BusinessResult();
        }

        /// <summary>
        /// Champs dont la valeur est à renseigner.
        /// </summary>
        public IList<FieldData> FieldsData { get; private set; }

        /// <summary>
        /// Erreurs rencontrées en répondant à la demande.
        /// </summary>
        public BusinessResult BusinessResult { get; private set; }
    }
}
