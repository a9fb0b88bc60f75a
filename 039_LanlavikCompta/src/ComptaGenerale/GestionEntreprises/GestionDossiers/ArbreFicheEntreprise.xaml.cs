using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using System.Collections.Generic;
using System.Windows.Media;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Arbre des onglets d'une entreprise.
    /// </summary>
    public partial class ArbreFicheEntreprise : Arbre
    {
        #region Propriétés

        /// <summary>
        /// Liste des noeuds de l'arbre des onglets d'une entreprise.
        /// </summary>
        public IEnumerable<NoeudArbreFicheEntreprise> Elements
        {
            get
            {
                return base.Elements.Select(element =>
                {
                    // An element that is not a NoeudArbreFicheEntreprise becomes null here. The
                    // search and rename methods read TypeNoeudArbre on each element, so every
                    // top-level element must be of this type.
                    return element as NoeudArbreFicheEntreprise;
                });
            }
        }

        #endregion

        /// <summary>
        /// Constructeur de l'arbre des onglets d'une entreprise.
        /// </summary>
        public ArbreFicheEntreprise()
        {
            InitializeComponent();
        }


        #region Méthodes

        /// <summary>
        /// Change le libellé d'un noeud.
        /// </summary>
        /// <param name="typeNoeud">Type du noeud.</param>
        /// <param name="nouveauLibelle">Nouveau libellé du noeud.</param>
        public void ChangerLibelleNoeud(TypeNoeudArbreFicheEntreprise typeNoeud, string nouveauLibelle)
        {
            ChangerLibelleNoeudInterne(typeNoeud, nouveauLibelle, Elements);
        }

        /// <summary>
        /// Recherche un noeud dans l'arbre.
        /// </summary>
        /// <param name="typeNoeud">Type du noeud.</param>
        /// <returns>Noeud.</returns>
        public NoeudArbreFicheEntreprise RechercherNoeud(TypeNoeudArbreFicheEntreprise typeNoeud)
        {
            // The Select behind Elements is evaluated again on each access, so this check and the
            // loop below each enumerate the base elements.
            if(Elements == null || !Elements.Any())
            {
                return null;
            }

            NoeudArbreFicheEntreprise noeud = null;
            // Top-level nodes are tried in order, and the search stops at the first subtree that
            // yields a match. Null is returned when no node of this type exists.
            foreach(NoeudArbreFicheEntreprise element in Elements)
            {
                noeud = RechercherNoeud(typeNoeud, element);
                if(noeud != null)
                    break;
            }

            return noeud;
        }

        /// <summary>
        /// Recherche d'un noeud dans l'arbre à partir d'un noeud donné.
        /// </summary>
        /// <param name="typeNoeud">Type du noeud.</param>
        /// <param name="noeudRacine">Noeud à partir duquel effectué la recherche.</param>
        /// <returns>Noeud.</returns>
        private NoeudArbreFicheEntreprise RechercherNoeud(TypeNoeudArbreFicheEntreprise typeNoeud, NoeudArbreFicheEntreprise noeudRacine)
        {
            // The search is depth-first in pre-order and the first match wins. A node matching the
            // type is returned before its descendants are looked at, so a descendant of the same
            // type is never reached.
            if (noeudRacine.TypeNoeudArbre == typeNoeud)
            {
                return noeudRacine;
            }

            NoeudArbreFicheEntreprise noeud = null;
            foreach (NoeudArbreFicheEntreprise element in noeudRacine.Enfants)
            {
                noeud = RechercherNoeud(typeNoeud, element);
                if (noeud != null)
                    break;
            }

            return noeud;
        }

        /// <summary>
        /// Change le libellé d'un noeud.
        /// </summary>
        /// <param name="typeNoeud">Type du noeud.</param>
        /// <param name="nouveauLibelle">Nouveau libellé du noeud.</param>
        /// <param name="listeNoeud">Liste des endfants du noeud.</param>
        private void ChangerLibelleNoeudInterne(TypeNoeudArbreFicheEntreprise typeNoeud, string nouveauLibelle, IEnumerable<NoeudArbreFicheEntreprise> listeNoeud)
        {
            foreach (NoeudArbreFicheEntreprise element in listeNoeud)
            {
                if (element.TypeNoeudArbre == typeNoeud)
                {
                    element.Libelle = nouveauLibelle;
                    return;
                }
                // The return below only leaves the current level, so after a match inside this
                // child's subtree the loop goes on with the remaining siblings. Each list stops at
                // its first direct match, but nodes of the same type in other branches can still
                // be renamed too.
                ChangerLibelleNoeudInterne(typeNoeud, nouveauLibelle, element.Enfants);
            }
        }

        /// <summary>
        /// Change l'icône d'un noeud.
        /// </summary>
        /// <param name="typeNoeud">Type du noeud.</param>
        /// <param name="nouvelleIcone">Nouvelle icône du noeud.</param>
        public void ChangerIconeNoeud(TypeNoeudArbreFicheEntreprise typeNoeud, ImageSource nouvelleIcone)
        {
            ChangerIconeNoeudInterne(typeNoeud, nouvelleIcone, Elements);
        }

        /// <summary>
        /// Change l'icône d'un noeud.
        /// </summary>
        /// <param name="typeNoeud">Type du noeud.</param>
        /// <param name="nouvelleIcone">Nouvelle icône du noeud.</param>
        /// <param name="listeNoeud">Noeuds parmi lesquels chercher.</param>
        private void ChangerIconeNoeudInterne(TypeNoeudArbreFicheEntreprise typeNoeud, ImageSource nouvelleIcone, IEnumerable<NoeudArbreFicheEntreprise> listeNoeud)
        {
            // Only the top-level nodes are checked, with no descent into Enfants. A node of this
            // type deeper in the tree keeps its icon, and nothing happens if no top-level node
            // matches.
            foreach (NoeudArbreFicheEntreprise element in listeNoeud)
            {
                if (element.TypeNoeudArbre == typeNoeud)
                {
                    element.Icone = nouvelleIcone;
                    return;
                }
            }
        }
        #endregion
    }
}
