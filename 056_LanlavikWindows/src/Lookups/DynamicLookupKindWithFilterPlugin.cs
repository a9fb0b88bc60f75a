using System.Security;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Data;
using Lanlavik.Security;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using Microsoft.Win32;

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
