using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Arbre affichant des noeuds <see cref="INoeudArbre"/> (libellé et enfants).
    /// Les noeuds déclarés dans le XAML d'un arbre dérivé vont dans <see cref="Elements"/>.
    /// </summary>
    [ContentProperty("Elements")]
    public class Arbre : UserControl
    {
        #region Attributs

        /// <summary>
        /// Noeuds de premier niveau de l'arbre.
        /// </summary>
        private readonly ObservableCollection<INoeudArbre> _elements = new ObservableCollection<INoeudArbre>();

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur : l'arbre affiche le libellé de chaque noeud et ses enfants.
        /// </summary>
        public Arbre()
        {
            HierarchicalDataTemplate modele = new HierarchicalDataTemplate();
            modele.ItemsSource = new Binding("Enfants");
            FrameworkElementFactory libelle = new FrameworkElementFactory(typeof(TextBlock));
            libelle.SetBinding(TextBlock.TextProperty, new Binding("Libelle"));
            modele.VisualTree = libelle;

            TreeView arbre = new TreeView();
            arbre.ItemTemplate = modele;
            arbre.ItemsSource = _elements;
            base.Content = arbre;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Noeuds de premier niveau de l'arbre.
        /// </summary>
        public ObservableCollection<INoeudArbre> Elements
        {
            get { return _elements; }
        }

        #endregion
    }
}
