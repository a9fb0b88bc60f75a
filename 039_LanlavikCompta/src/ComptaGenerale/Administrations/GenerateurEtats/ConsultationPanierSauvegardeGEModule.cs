/*
 * Drives the form that saves a basket of reports and layouts, editing a PanierSvgGE item through
 * its view. InitialiserModule must run first: it makes the given basket current, opens an edit,
 * fills the saved-version flags, works out which sections are shown and sets the default save
 * folder. Two checkboxes, one for passing on ownership and one for lifting authorised domains,
 * exclude each other. ActualiseDroitsCochePartage enforces this after initialisation and again
 * whenever either box changes. Validation adds the save-settings rules from DiffusionUIRules, and
 * the folder command lets the user pick the save directory.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Module de sauvegarde des états et des formes associés à un panier depuis l'onglet "Modèle".
    /// </summary>
    public class ConsultationPanierSauvegardeGEModule : UIItemModule<PanierSvgGE, PanierSvgGEView>
    {
        private Visibility _visibiliteEtat;
        private Visibility _visibiliteForme;

        /// <summary>
        /// Set only by InitialiserModule and read on every ActualiseDroitsCochePartage call, so it
        /// must be set before that first call.
        /// </summary>
        private bool _existeDomaineAutorise;
        private Visibility _visibiliteRemonterDomainesAutorises;

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ConsultationPanierSauvegardeGEModule()
        {
            // Both checkbox handlers rerun the same reconciliation, so ticking one box can clear
            // and lock the other.
            PanierSvgGEView.EstTransfertProprieteProperty.Changed += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<PanierSvgGE, PanierSvgGEView, bool>>(EstTransfertProprieteProperty_Changed);
            PanierSvgGEView.EstRemonterDomainesAutorisesProperty.Changed += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<PanierSvgGE, PanierSvgGEView, bool>>(EstRemonterDomainesAutorisesProperty_Changed);

            PanierSvgGEView.PanierSvgGEViewInstance.SetDefaultValues += PanierSvgGEViewInstance_SetDefaultValues;
            PanierSvgGEView.PanierSvgGEViewInstance.Validating += PanierSvgGEViewInstance_Validating;
        }

        private void PanierSvgGEViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<PanierSvgGE, PanierSvgGEView> e)
        {
            // New instances created through the view start as recordable.
            e.IsRecordable = true;
        }
        private void PanierSvgGEViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<PanierSvgGE, PanierSvgGEView> e)
        {
            // Merges the outcome of the save-settings rules for the current basket into the
            // validation result, so their messages join the view's own.
            e.BusinessResult.Merge(DiffusionUIRules.EstParametrageSauvegardeValide(CurrentItem));
        }

        private void EstRemonterDomainesAutorisesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PanierSvgGE, PanierSvgGEView, bool> e)
        {
            ActualiseDroitsCochePartage();
        }

        private void EstTransfertProprieteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PanierSvgGE, PanierSvgGEView, bool> e)
        {
            ActualiseDroitsCochePartage();
        }


        /// <summary>
        /// Initialisation du module de sauvegarde des paniers depuis l'onglet "Modèle"
        /// </summary>
        /// <param name="panierCourant">Information concernant le panier en cours.</param>
        /// <param name="existeDomaineAutorise">Indique s'il existe un domaine autorisé.</param>
        public void InitialiserModule(PanierSvgGE panierCourant, bool existeDomaineAutorise)
        {
            _existeDomaineAutorise = existeDomaineAutorise;
            // Makes the given basket the current item, so every later CurrentItem access in this
            // method refers to it.
            Manager.MoveCurrentTo(panierCourant);
            // Opens the edit before any property is written, so the assignments below belong to
            // that edit session.
            CurrentItem.BeginEdit();

            // Each flag reflects whether its status appears in the basket's list; a list holding
            // EnTest and Archivee sets only the first and last flags.
            CurrentItem.EstVersionEnTestSauvegardee = panierCourant.ListeStatutVersion.Contains(StatutVersion.EnTest);
            CurrentItem.EstVersionEnProductionSauvegardee = panierCourant.ListeStatutVersion.Contains(StatutVersion.EnProduction);
            CurrentItem.EstVersionEnCoursSauvegardee = panierCourant.ListeStatutVersion.Contains(StatutVersion.EnCours);
            CurrentItem.EstVersionArchiveeSauvegardee = panierCourant.ListeStatutVersion.Contains(StatutVersion.Archivee);

            // A section is collapsed when its list has no element, so an empty layout list hides
            // only the layout section.
            _visibiliteEtat = CurrentItem.ListeEtatForme.ListeEtat.HasElement() ? Visibility.Visible : Visibility.Collapsed;
            _visibiliteForme = CurrentItem.ListeEtatForme.ListeForme.HasElement() ? Visibility.Visible : Visibility.Collapsed;

            // Without an authorised domain, the lift-domains option is hidden, and
            // ActualiseDroitsCochePartage below also locks it and leaves it unchecked.
            _visibiliteRemonterDomainesAutorises = _existeDomaineAutorise ? Visibility.Visible : Visibility.Collapsed;

            // Replaces any folder the basket held with the default save folder on each
            // initialisation.
            CurrentItem.Repertoire = DiffusionUIRules.ObtenirCheminRepertoireDeSauvegardeParDefaut();

            // Runs last, so the rights reflect the stored domain flag and the checkbox states just
            // loaded.
            ActualiseDroitsCochePartage();
        }

        private void ActualiseDroitsCochePartage()
        {
            // Example: lift-domains checked gives transfer right None and forces the transfer box
            // off. The next step then grants Update back to lift-domains if a domain exists.
            CurrentItem.TransfertProprieteRightType = CurrentItem.EstRemonterDomainesAutorises ? RightType.None : RightType.Update;
            if (CurrentItem.TransfertProprieteRightType == RightType.None)
            {
                CurrentItem.EstTransfertPropriete = false;
            }

            // Example: transfer checked with a domain present gives lift-domains right None and
            // forces that box off, so at most one box stays checked. With no domain, lift-domains
            // is always locked and cleared.
            CurrentItem.RemonteDomaineRightType = _existeDomaineAutorise && !CurrentItem.EstTransfertPropriete ? RightType.Update : RightType.None;
            if (CurrentItem.RemonteDomaineRightType == RightType.None)
            {
                CurrentItem.EstRemonterDomainesAutorises = false;
            }
        }


        #region Les propriétés

        /// <summary>
        /// Propriété Visibilité de l'élément Etat de l'affichage des propriétés d'un Modèle
        /// </summary>
        public Visibility VisibiliteEtat
        {
            // Holds its default value, Visible, until InitialiserModule sets it.
            get { return _visibiliteEtat; }
        }

        /// <summary>
        /// Propriété Visibilité de l'élément Forme de l'affichage des propriétés d'un Modèle
        /// </summary>
        public Visibility VisibiliteForme
        {
            get { return _visibiliteForme; }
        }

        /// <summary>
        /// Propriété Visibilité de l'élément "RemonterDomainesAutorises".
        /// </summary>
        public Visibility VisibiliteRemonterDomainesAutorises
        {
            get { return _visibiliteRemonterDomainesAutorises; }
        }


        #region SelectionnerRepertoireCommand

        /// <summary>
        /// Commande de sélection d'un répertoire de sauvegarde.
        /// </summary>
        public ViewCommand SelectionnerRepertoireCommand
        {
            get { return GetValue<ViewCommand>(SelectionnerRepertoireCommandProperty); }
        }

        /// <summary>
        /// Fonction de sélection d'un répertoire.
        /// </summary>
        private static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationPanierSauvegardeGEModule> e)
        {
            string chemin;
            // Opens the folder dialog on the current directory. The directory changes only when
            // Show returns true, so cancelling keeps the previous value.
            if (Lanlavik.Compta.Common.ApplicationParametree.Commun.OpenFolderDialogBox.Show(string.Empty, e.EntityView.CurrentItem.Repertoire, out chemin))
            {
                e.EntityView.CurrentItem.Repertoire = chemin;
            } 
        }

        /// <summary>
        /// Définition de la commande <see cref="SelectionnerRepertoireCommand">SelectionnerRepertoire</see>.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationPanierSauvegardeGEModule> SelectionnerRepertoireCommandProperty = new ViewCommandProperty<ConsultationPanierSauvegardeGEModule>("SelectionnerRepertoireCommand", SelectionnerRepertoireCommandProperty_Execute);

        #endregion

        #endregion .Les propriétés
    }
}
