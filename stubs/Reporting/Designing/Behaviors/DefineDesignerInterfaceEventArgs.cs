// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using System;

namespace Lanlavik.Reporting.Designing.Behaviors
{
    /// <summary>
    /// Définition de l'interface de conception à l'ouverture d'un modèle.
    /// </summary>
    public class DefineDesignerInterfaceEventArgs : EventArgs
    {
        public DefineDesignerInterfaceEventArgs()
        {
            DesignerInterfaceSettings = new DesignerInterfaceSettings();
        }

        public DesignerInterfaceSettings DesignerInterfaceSettings { get; private set; }
    }
}
