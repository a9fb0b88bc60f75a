using System.Collections.ObjectModel;
using System.Windows.Markup;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Définition de la barre d'outils d'un formulaire : ses groupes d'actions, confiés au formulaire
    /// par <see cref="UIFormToolBarManager"/>.
    /// </summary>
    [ContentProperty("Actions")]
    public class ToolBarDefinition
    {
        private readonly ObservableCollection<ToolBarActionBase> _actions = new ObservableCollection<ToolBarActionBase>();

        /// <summary>
        /// Actions de ruban (groupes) de la barre d'outils.
        /// </summary>
        public ObservableCollection<ToolBarActionBase> Actions
        {
            get { return _actions; }
        }
    }
}
