using System.Linq.Expressions;
using System.Resources;
using System.Windows;
using System.Xml.Schema;
using System.Windows.Controls;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <see cref="RoutedEventArgs"/> contenant les informations sur le noeud ou l'attribut à masquer.
    /// </summary>
    public class FilterElementOrAttributeEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Defaults to true so that nodes and attributes stay visible unless a handler explicitly
        /// hides them.
        /// </summary>
        private bool _showNodeOrAttribute = true;

        /// <summary>
        /// Obtient ou défini la valeur de l'élément à restreindre.
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// Obtient ou défini la valeur de l'attribut à restreindre.
        /// </summary>
        public string AttributeName { get; set; }

        /// <summary>
        /// Obtient ou défini si le noeud ou l'attribut doit être affiché.
        /// </summary>
        public bool ShowNodeOrAttribute 
        {
            get { return _showNodeOrAttribute; }
            set { _showNodeOrAttribute = value; }
        }
    }
}
