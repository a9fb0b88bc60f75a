using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using System.Collections;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Contrôle permettant d'utiliser des plugins personnalisés.
    /// </summary>
    public class ControlWithPlugins : Control, Lanlavik.Windows.Lookups.Internal.IControlWithPlugins
    {
        #region Constructeurs ...
        /// <summary>
        /// Constructeur de la classe <see cref="ControlWithPlugins"/>.
        /// </summary>
        public ControlWithPlugins()
            : base()
        {
        }

        #endregion

        #region IControlWithPlugins Members

        System.Collections.Generic.IEnumerable<Lanlavik.Windows.Controls.Internal.IQueryPlugin> Lanlavik.Windows.Lookups.Internal.IControlWithPlugins.Plugins
        {
            get { return Plugins; }
        }

        private List<Windows.Controls.Internal.IQueryPlugin> _plugins;

        /// <summary>
        /// Collection de plugins.
        /// </summary>
        public List<Windows.Controls.Internal.IQueryPlugin> Plugins
        {
            get
            {
                if (_plugins == null)
                {
                    _plugins = new List<Controls.Internal.IQueryPlugin>();
                }
                return _plugins;
            }
        }

        /// <summary>
        /// Associe les plugins donnés au contrôle courant.
        /// </summary>
        /// <param name="plugins">Enumérateur de plugins</param>
        /// <example>
        /// lookup.AttachPlugins(new[] { new FilterPlugin(), new SearchPlugin() });
        /// </example>
        public void AttachPlugins(IEnumerable<Windows.Controls.Internal.IQueryPlugin> plugins)
        {
            if (plugins == null)
            {
                return;
            }
            foreach (var plugin in plugins)
            {
                AttachPlugin(plugin);
            }
        }

        /// <summary>
        /// Associe le plugin donné au contrôle courant.
        /// </summary>
        /// <param name="plugin">Plugin à associer</param>
        /// <example>
        /// lookup.AttachPlugin(new FilterPlugin());
        /// </example>
        public virtual void AttachPlugin(Windows.Controls.Internal.IQueryPlugin plugin)
        {
            // Attaching does not add the plugin to the list here. The plugin is expected to call
            // RegisterPlugin back from AttachControl, and duplicates are ignored.
            if (plugin == null || Plugins.Contains(plugin))
            {
                return;
            }
            plugin.AttachControl(this);
        }

        /// <summary>
        /// Désassocie tous les plugins du contrôle courant
        /// </summary>
        public virtual void DetachAllPlugins()
        {
            // Iterates over a copy, because detaching removes the plugin through UnregisterPlugin
            // while the loop runs.
            foreach (var plugin in Plugins.ToArray())
            {
                DetachPlugin(plugin);
            }
        }

        /// <summary>
        /// Désassocie les plugins donnés au contrôle courant.
        /// </summary>
        /// <param name="plugins">Enumérateur de plugins</param>
        /// <example>
        /// lookup.DetachPlugins(new[] { new FilterPlugin(), new SearchPlugin() });
        /// </example>
        public void DetachPlugins(IEnumerable<Windows.Controls.Internal.IQueryPlugin> plugins)
        {
            if (plugins == null)
            {
                return;
            }
            foreach (var plugin in plugins)
            {
                DetachPlugin(plugin);
            }
        }

        /// <summary>
        /// Désassocie le plugin donné du contrôle courant
        /// </summary>
        /// <param name="plugin">Plugin à désassocier</param>
        /// <example>
        /// lookup.DetachPlugin(new FilterPlugin());
        /// </example>
        public virtual void DetachPlugin(Windows.Controls.Internal.IQueryPlugin plugin)
        {
            // Only plugins already registered are detached. Removal from the list depends on
            // DetachControl calling UnregisterPlugin.
            if (plugin == null || !Plugins.Contains(plugin))
            {
                return;
            }
            plugin.DetachControl(this);
        }

        /// <summary>
        /// Registration does no checks of its own. Only AttachPlugin stops duplicates, so calling
        /// this directly can add a plugin twice.
        /// </summary>
        void Lanlavik.Windows.Lookups.Internal.IControlWithPlugins.RegisterPlugin(Windows.Controls.Internal.IQueryPlugin plugin)
        {
            Plugins.Add(plugin);
        }

        void Lanlavik.Windows.Lookups.Internal.IControlWithPlugins.UnregisterPlugin(Windows.Controls.Internal.IQueryPlugin plugin)
        {
            Plugins.Remove(plugin);
        }

        #endregion
    }
}
