using System;
using System.Collections.Generic;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Controls.Converters
{
    /// <summary>
    /// État d'affichage d'un assistant : les états des contrôles de chaque étape, rangés par
    /// identifiant d'étape.
    /// </summary>
    [Serializable]
    public class WizardFormatState : FormatStateElementBase
    {
        public WizardFormatState()
        {
            ChildrenFormatStates = new Dictionary<string, List<FormatStateElementBase>>();
        }

        /// <summary>
        /// États des contrôles de chaque étape.
        /// </summary>
        public Dictionary<string, List<FormatStateElementBase>> ChildrenFormatStates { get; set; }
    }
}
