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
    /// <summary>
    /// Caractéristiques additionnelles par rapport au genre <see cref="DynamicLookupKind"/>.
    /// L'opérateur de recherche sur la liste d'éléments est connecté au composant d'interaction.
    /// </summary>
    public class DynamicLookupKindWithSearchPlugin : DynamicLookupKind
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="DynamicLookupKindWithSearchPlugin"/>.
        /// </summary>
        public DynamicLookupKindWithSearchPlugin()
            : base()
        {
            // The search plugin is added at construction, so every instance starts with it.
            this.Plugins.Add(new SearchPlugin());
        }
        #endregion
    }
}
