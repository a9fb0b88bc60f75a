using System;
using System.Collections.Generic;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Constructeur d'un arbre de préférences.
    /// </summary>
    public abstract class PrefConstructeurArbreBase
    {
        /// <summary>
        /// Permet d'obtenir la bonne commande dans le contexte
        /// </summary>
        public abstract ICommand ObtenirCommande(Guid rubriqueId);

        /// <summary>
        /// Type de constructeur (POSTE, UTILISATEUR, etc...)
        /// </summary>
        protected abstract TypePrefConstructeurArbre TypeConstructeur { get; }

        /// <summary>
        /// Identifiant le la catégorie
        /// </summary>
        public Guid IdCategorie{ get; private set; }

        /// <summary>
        /// Permet de gérer le comportement sur "AfterExecute" pour chaque rubrique
        /// </summary>
        private static void ArbreRubriqueAfterExecute(object sender, EventArgs e)
        {
            // Selecting the clicked item after execution keeps the tree highlight on the section
            // whose screen is open.
            Lanlavik.Windows.Input.Action actionRubrique = sender as Lanlavik.Windows.Input.Action;
            if (actionRubrique != null)
            {
                actionRubrique.IsSelected = true;
            }
        }

        /// <summary>
        /// Permet de construire l'arbre des rubriques depuis les catégories fournies.
        /// </summary>
        private void DeterminerArbreDesRubriquesInterne(Lanlavik.Windows.Input.Action arbreParent, List<PreferenceRubrique> listePreferenceRubrique)
        {
            // Null or empty lists stop the recursion, so leaf sections add no children.
            if (listePreferenceRubrique != null && listePreferenceRubrique.Count > 0)
            {
                // Filtering applies at every depth, since the recursion passes through here for
                // each level of sub-sections.
                listePreferenceRubrique = this.FiltrerRubriques(listePreferenceRubrique);
                foreach (PreferenceRubrique rubrique in listePreferenceRubrique)
                {
                    Lanlavik.Windows.Input.Action actionRubrique = new Lanlavik.Windows.Input.Action()
                    {
                        Header = ObtenirLibelle(rubrique),
                        Name = ObtenirNomAction(rubrique),
                        Command = this.ObtenirCommande(rubrique.Id),
                        CommandParameter = ObtenirParametreCommande(rubrique.Id, rubrique.IdRubriqueParente.GetValueOrDefault())
                    };
                    actionRubrique.AfterExecute += ArbreRubriqueAfterExecute;
                    // Children are attached before the node joins its parent, so the whole subtree
                    // is built when it appears.
                    this.DeterminerArbreDesRubriquesInterne(actionRubrique, rubrique.SousRubrique);
                    arbreParent.Items.Add(actionRubrique);
                }
            }
        }

        /// <summary>
        /// Permet de filtrer la liste des rubriques après sont chargement.
        /// </summary>
        /// <param name="listePreferenceRubrique">Liste des rubriques de la catégorie</param>
        /// <returns>Liste des rubriques déjà filtrées</returns>
        protected virtual List<PreferenceRubrique> FiltrerRubriques(List<PreferenceRubrique> listePreferenceRubrique)
        {
            return listePreferenceRubrique;
        }

        /// <summary>
        /// Permet de construire l'arbre des rubriques depuis la catégorie fournie.
        /// </summary>
        public virtual void DeterminerArbreDesRubriques(Lanlavik.Windows.Input.Action arbreParent, PreferenceCategorie categorie)
        {
            // The category identifier is stored first because command parameters built during the
            // walk read it.
            this.IdCategorie = categorie.Id;
            this.DeterminerArbreDesRubriquesInterne(arbreParent, categorie.PreferenceRubriques);
        }

        /// <summary>
        /// Permet d'obtenir le libelle de la préférence
        /// </summary>
        protected virtual string ObtenirLibelle(PreferenceRubrique rubrique)
        {
            return rubrique.Libelle;
        }

        /// <summary>
        /// Permet d'obtenir le paramètre de la commande
        /// </summary>
        protected virtual object ObtenirParametreCommande(Guid idRubrique, Guid idRubriqueParente)
        {
            // A new parameter object is created for each section, carrying the category recorded
            // by the last build.
            return new PreferenceParametreBase() {IdCategorie = IdCategorie, IdRubrique = idRubrique, IdRubriqueParente = idRubriqueParente};
        }

        /// <summary>
        /// Permet d'obtenir le nom de l'action
        /// </summary>
        protected virtual string ObtenirNomAction(PreferenceRubrique rubrique)
        {
            return rubrique.NomAction;
        }

        /// <summary>
        /// Permet de déterminer si l'action est visible
        /// </summary>
        public virtual bool EstVisible
        {
            get { return true; }
        }
    }
}
