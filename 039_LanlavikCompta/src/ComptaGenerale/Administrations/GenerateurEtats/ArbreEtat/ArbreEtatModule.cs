namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
    using IW = Lanlavik.Windows;

    /// <summary>
    /// Classe Module de l'arbre des états
    /// <para>Objet: Classe Module de l'arbre des états</para>
    /// </summary>
    public class ArbreEtatModule : ArbreModuleBase<ArbreEtatModule, NoeudArbreEtatUI, NoeudArbreEtatUIView>
    {
        #region constructeur
        /// <summary>
        /// constructeur
        /// </summary>
        public ArbreEtatModule()
        {
            // retire les abonnements de l'instance précédente sur les événements statiques
            if (instanceAbonnee != null)
            {
                NoeudArbreEtatUIView.ListeNoeudEnfantProperty.PreviewFilter -= instanceAbonnee.ListeNoeudEnfantProperty_PreviewFilter;
                UIListModule<NoeudArbreEtatUI, NoeudArbreEtatUIView, UIListModuleManager>.CurrentItemsProperty.PreviewFilter -= instanceAbonnee.CurrentItemsProperty_PreviewFilter;
            }
            instanceAbonnee = this;

            // appelle le filtre à l'expansion d'un noeud dans l'arbre
            NoeudArbreEtatUIView.ListeNoeudEnfantProperty.PreviewFilter += ListeNoeudEnfantProperty_PreviewFilter;

            // appelle le filtre lors du remplissage de l'arbre
            UIListModule<NoeudArbreEtatUI, NoeudArbreEtatUIView, UIListModuleManager>.CurrentItemsProperty.PreviewFilter += CurrentItemsProperty_PreviewFilter;
        }

        /// <summary>
        /// appelle le filtre à la mise à jour de l'arbre
        /// </summary>
        /// <param name="sender">emetteur</param>
        /// <param name="e">parametre</param>
        void CurrentItemsProperty_PreviewFilter(object sender, PreviewFilterEventArgs<NoeudArbreEtatUIView> e)
        {
            // With an empty search, every top-level node is accepted. Otherwise a node is kept
            // only if at least one direct child matches the search on its code or label, so a node
            // with no matching child is hidden.
            e.Accept = Lanlavik.StringHelper.IsNullOrEmpty(this.ChaineRechercheEtat) || e.EntityView.ListeNoeudEnfant.FirstOrDefault(x => ArbreEtatUIRules.EstLibelleRechercheDansFeuille(x.CodeEtat, x.Libelle, this.ChaineRechercheEtat)) != null;
            if (e.Accept)
            {
                if (Lanlavik.StringHelper.IsNullOrEmpty(this.ChaineRechercheEtat))
                {
                    // When the search is empty, the child list is left unfiltered, so a node keeps
                    // all of its children.
                    e.EntityView.ListeNoeudEnfant.Filtered = false;
                    return;
                }
                // Turning the child filter off and then on again forces the filter to run again
                // against the current search string, so the children are re-evaluated even when
                // Filtered was already true.
                e.EntityView.ListeNoeudEnfant.Filtered = false;
                e.EntityView.ListeNoeudEnfant.Filtered = true;
            }
        }
        #endregion constructeur

        #region événements sur arbre des états

        /// <summary>
        /// appelle le filtre à l'expansion d'un noeud dans l'arbre
        /// </summary>
        /// <param name="sender">emetteur</param>
        /// <param name="e">parametre</param>
        void ListeNoeudEnfantProperty_PreviewFilter(object sender, PreviewFilterEventArgs<NoeudArbreEtatUIView> e)
        {
            // This rule is applied per child node when a node is expanded, and it matches the test
            // used by the top-level filter, so the visible children stay consistent with why their
            // parent was kept.
            e.Accept = Lanlavik.StringHelper.IsNullOrEmpty(this.ChaineRechercheEtat) || ArbreEtatUIRules.EstLibelleRechercheDansFeuille(e.EntityView.CodeEtat, e.EntityView.Libelle, this.ChaineRechercheEtat);
        }
        #endregion événements sur arbre des états

        #region méthodes de l'arbre des états
        /// <summary>
        /// Construit l'arbre des états à partir des états généré pour le périmètre sélectionné
        /// </summary>
        /// <param name="listeParamEtat">liste des ParamEtat disponibles pour le périmetre</param>
        /// <param name="perimetreId">identifiant du périmètre</param>
        public void RafraichirArbre(IEnumerable<ParamEtat> listeParamEtat, Guid perimetreId)
        {
            // The root is built for one scope, and only its children are loaded as the visible
            // roots.
            ArbreEtatUI arbreEtat = ArbreEtatUIRules.ConstruireArbreEtatUI(listeParamEtat, perimetreId);

            // Le noeud root n'est pas affiché, on affiche ses enfants qui sont les nouvelles ' racines ' de l'arbre
            this.ChargerArbre(arbreEtat.Root.ListeNoeudEnfant);
        }

        /// <summary>
        /// Rafraichit l'arbre avec le résultat du filtre
        /// </summary>
        /// <param name="rechercheEtat">code ou libelle de l'état</param>
        public void RafraichirArbreRecherche(string rechercheEtat)
        {
            // The search string must be stored before the filter is reset, because both filter
            // handlers read it.
            this.ChaineRechercheEtat = rechercheEtat;
            // Switching Filtered off and then on re-applies the top-level filter even if it was
            // already on.
            this.CurrentItems.Filtered = false;
            this.CurrentItems.Filtered = true;
        }

        /// <summary>
        /// met à jour le noeudSelectionné
        /// </summary>
        /// <param name="codeEtat">code de l'etat</param>
        /// <param name="perimetreId">perimetre</param>
        public void GetNoeudSelectionne(string codeEtat, Guid perimetreId)
        {
            // The node is looked up only among the currently displayed items, so it may not be
            // found while a search filter hides it.
            NoeudArbreEtatUIView noeudToSelect = ArbreEtatUIRules.RechercherNoeudSelonEtat(codeEtat, perimetreId, this.CurrentItems);
            this.NoeudSelectionne = noeudToSelect;
        }
        #endregion methodes de l'arbre des états

        #region attributs
        /// <summary>
        /// chaine de caractères de rechercher dans l'arbre
        /// </summary>
        private string ChaineRechercheEtat { get; set; }

        /// <summary>
        /// instance abonnée aux événements statiques de filtre
        /// </summary>
        private static ArbreEtatModule instanceAbonnee;
        #endregion
    }
}
