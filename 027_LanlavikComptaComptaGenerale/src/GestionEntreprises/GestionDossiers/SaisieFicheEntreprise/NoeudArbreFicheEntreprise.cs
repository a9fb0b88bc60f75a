using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Cette classe represente un element d'arbre de dossier dans le panel GestionEntreprises.
    /// </summary>
    public class NoeudArbreFicheEntreprise : DependencyObject, INoeudArbre, INotifyPropertyChanged
    {
        #region Implémentation de INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string property)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }


        #endregion

        /// <summary>
        /// Getter/Setter du type du noeud de l'arbre
        /// </summary>
        public Nullable<TypeNoeudArbreFicheEntreprise> TypeNoeudArbre { get; set; }


        private string _libelle = null;
        /// <summary>
        /// Libellé 
        /// </summary>
        public string Libelle
        {
            get { return _libelle; }
            set
            {
                _libelle = value;
                // Raised on every assignment, even when the value is unchanged. The string must
                // match the property name for bindings to refresh.
                RaisePropertyChanged("Libelle");
            }
        }

        /// <summary>
        /// Created once and never replaced, so the Enfants getter always returns this same list.
        /// Adding or removing children raises no notification.
        /// </summary>
        private List<NoeudArbreFicheEntreprise> _enfants = new List<NoeudArbreFicheEntreprise>();
        /// <summary>
        /// Nouds Enfants
        /// </summary>
        public List<NoeudArbreFicheEntreprise> Enfants { get { return _enfants; } }



        /// <summary>
        /// The projection is lazy, so every enumeration through INoeudArbre reads the list's
        /// current contents.
        /// </summary>
        IEnumerable<INoeudArbre> INoeudArbre.Enfants { get { return Enfants.Select<NoeudArbreFicheEntreprise, INoeudArbre>(enfant => enfant); } }


        /// <summary>
        /// Equivaut au TreeViewItem.IsExpanded
        /// </summary>
        public bool EstEtendu { get; set; }


        /// <summary>
        /// Icone du noeud
        /// </summary>
        public ImageSource Icone { get; set; }

        /// <summary>
        /// Like EstEtendu and Icone, changes here do not notify the view.
        /// </summary>
        public string InfoBulle { get; set; }

    }
}
