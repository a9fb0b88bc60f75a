using System;
using System.Linq;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvg;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Module de saisie modèle lié à l'onglet Modèles.
    /// </summary>
    public class SauvegardeModeleGEModule : UIItemModule<ModeleSvgGE, ModeleSvgGEView>
    {
        private Visibility _visibiliteEtat;
        private Visibility _visibiliteForme;

        /// <summary>
        /// Constructeur.
        /// </summary>
        public SauvegardeModeleGEModule()
        {
        }

        /// <summary>
        /// Initialisation du module de saisie.
        /// </summary>
        /// <param name="modeleCourant">Information du modèle à afficher.</param>
        public void InitialiserModule(ModeleSvgGE modeleCourant)
        {
            // The model must become the current item before editing begins, because every
            // following step reads and writes CurrentItem rather than the parameter.
            Manager.MoveCurrentTo(modeleCourant);
            CurrentItem.BeginEdit();

            // Each flag records whether that version state appears in the saved list; a state
            // absent from the list leaves its flag false.
            CurrentItem.EstVersionEnTestSauvegardee = modeleCourant.ListeStatutVersion.Contains(StatutVersion.EnTest);
            CurrentItem.EstVersionEnProductionSauvegardee = modeleCourant.ListeStatutVersion.Contains(StatutVersion.EnProduction);
            CurrentItem.EstVersionEnCoursSauvegardee = modeleCourant.ListeStatutVersion.Contains(StatutVersion.EnCours);
            CurrentItem.EstVersionArchiveeSauvegardee = modeleCourant.ListeStatutVersion.Contains(StatutVersion.Archivee);

            // Visibility is computed once here and never refreshed, so later changes to the state
            // or layout lists do not show or hide these sections.
            _visibiliteEtat = CurrentItem.ListeEtatForme.ListeEtat.HasElement() ? Visibility.Visible : Visibility.Collapsed;
            _visibiliteForme = CurrentItem.ListeEtatForme.ListeForme.HasElement() ? Visibility.Visible : Visibility.Collapsed;
        }


        #region Les propriétés

        /// <summary>
        /// Propriété Visibilité de l'élément Etat de l'affichage des propriétés d'un Modèle
        /// </summary>
        public Visibility VisibiliteEtat
        {
            get { return _visibiliteEtat; }
        }

        /// <summary>
        /// Propriété Visibilité de l'élément Forme de l'affichage des propriétés d'un Modèle
        /// </summary>
        public Visibility VisibiliteForme
        {
            get { return _visibiliteForme; }
        }

        #endregion .Les propriétés
    }
}
