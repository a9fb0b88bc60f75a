using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows;
using Action = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Progiciel.Windows.Host
{
    /// <summary>
    /// Fenêtre de gestion d'une barre de tâches : l'arbre des actions données (catégories et rubriques)
    /// est affiché ; choisir une rubrique exécute sa commande avec son paramètre. Le paramètre d'ouverture,
    /// s'il porte le nom d'une action de l'arbre, choisit cette action.
    /// </summary>
    public class TaskBarManagerForm : UIForm
    {
        #region Attributs

        /// <summary>
        /// Racine de l'arbre des actions (ses éléments sont les catégories).
        /// </summary>
        private readonly Action _arbre;

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="arbre">Racine de l'arbre des actions (peut être nulle : l'arbre est alors vide)</param>
        public TaskBarManagerForm(Action arbre)
        {
            _arbre = arbre;

            HierarchicalDataTemplate modele = new HierarchicalDataTemplate();
            modele.ItemsSource = new Binding("Items");
            FrameworkElementFactory libelle = new FrameworkElementFactory(typeof(TextBlock));
            libelle.SetBinding(TextBlock.TextProperty, new Binding("Header"));
            modele.VisualTree = libelle;

            TreeView arborescence = new TreeView();
            arborescence.ItemTemplate = modele;
            if (arbre != null)
            {
                arborescence.ItemsSource = arbre.Items;
            }
            arborescence.SelectedItemChanged += (sender, e) => ExecuterAction(e.NewValue as Action);
            base.Content = arborescence;

            this.PrepareParamChanged += (sender, e) => ExecuterAction(RechercherAction(_arbre, e.Param as string));
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Exécute la commande d'une action, si elle en a une et qu'elle peut s'exécuter.
        /// </summary>
        private static void ExecuterAction(Action action)
        {
            if (action != null && action.Command != null && action.Command.CanExecute(action.CommandParameter))
            {
                action.Command.Execute(action.CommandParameter);
            }
        }

        /// <summary>
        /// Recherche (en profondeur) l'action de nom donné sous une action.
        /// </summary>
        private static Action RechercherAction(Action parent, string nom)
        {
            if (parent == null || string.IsNullOrEmpty(nom))
            {
                return null;
            }

            Stack<Action> aParcourir = new Stack<Action>(parent.Items);
            while (aParcourir.Count > 0)
            {
                Action action = aParcourir.Pop();
                if (string.Equals(action.Name, nom))
                {
                    return action;
                }
                foreach (Action enfant in action.Items)
                {
                    aParcourir.Push(enfant);
                }
            }

            return null;
        }

        #endregion
    }
}
