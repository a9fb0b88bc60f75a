// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Reporting.Data.Behaviors.Provide;
using Lanlavik.Reporting.Data.Behaviors.Request;

namespace Lanlavik.Reporting.Data.Behaviors
{
    /// <summary>
    /// Comportement par lequel le moteur demande les données et les styles d'un état.
    /// </summary>
    public class DataSourceRequestBehavior
    {
        public event EventHandler<ReportLoadedEventArgs> ReportLoaded;

        public event EventHandler<NeedUniqueFieldsDataEventArgs> NeedUniqueFieldsData;

        public event EventHandler<NeedIterationDataEventArgs> NeedIterationData;

        public event EventHandler<NeedDisplayFormatStyleEventArgs> NeedDisplayFormatStyle;

        public event EventHandler<NeedGraphicStyleEventArgs> NeedGraphicStyle;

        public event EventHandler<NeedBackgroundEventArgs> NeedBackground;
    }
}
