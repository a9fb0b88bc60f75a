using System.Security;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Data;
using Lanlavik.Security;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Configuration;
using Lanlavik.Windows.ComponentModel.Messaging;
using Lanlavik.Windows.ComponentModel.Messaging.Messages;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Controls.Layout;
using Lanlavik.Windows.Controls.Layout.Wizard;
using Lanlavik.Windows.Controls.Layout.Wizard.Menu;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Recherche;
using Lanlavik.Windows.Properties;
using Microsoft.Win32;
using Lanlavik.Windows.Lookups.LookupRenderModes;

namespace Lanlavik.Windows.Lookups
{
    #region DynamicLookupKindWithFilterPlugin
    /// <summary>
    /// Caractéristiques additionnelles par rapport au genre <see cref="DynamicLookupKind"/>.
    /// L'opérateur de filtrage de la liste d'éléments résultat est connecté au composant d'interaction.
    /// </summary>
    public class DynamicLookupKindWithFilterPlugin : DynamicLookupKind
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="DynamicLookupKindWithFilterPlugin"/>.
        /// </summary>
        public DynamicLookupKindWithFilterPlugin()
            : base()
        {
            // The filter plugin is added straight into the kind's list at construction, so every
            // instance gets it.
            this.Plugins.Add(new FilterPlugin());
        }

        #endregion
    }
    #endregion
}
