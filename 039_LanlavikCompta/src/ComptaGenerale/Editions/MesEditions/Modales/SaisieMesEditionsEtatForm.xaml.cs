/*
 * Modal form for creating or editing a state of the user's editions inside a chapter. The
 * constructor creates the module and subscribes two handlers, and both only act on a
 * ParamSaisieMesEditionsEtat parameter. The first handler picks the window title, and the second
 * points the module at the existing state and fills in the chapter data.
 * AfficheModaleAjoutModification passes the parameter to ShowDialog and hands back the edited
 * entity and its chapter id only when the result is OK.
 */
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using CTRLHELPER=Lanlavik.Windows.Controls.ControlHelper;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using MODEL=Lanlavik.Compta.ComptaGenerale.Editions.MesEditions;
using Lanlavik.Compta.Common;
using IDF=Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using LINQ=System.Linq;
using RES=Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views.MesEditionsEtatView;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales {
    /// <summary>
    /// Interaction logic for SaisieMesEditionsEtatForm.xaml
    /// </summary>
    public partial class SaisieMesEditionsEtatForm : UIForm {
        #region Constructeurs
        /// <summary>
        /// Constructeur de SaisieMesEditionsEtatForm
        /// </summary>
        public SaisieMesEditionsEtatForm() {
            InitializeComponent();
            // Module casts InternalModule, which is set here, so this must run before any handler
            // reads Module.
            this.InitializeModule();

            // Both handlers ignore any parameter that is not a ParamSaisieMesEditionsEtat.
            this.PrepareParamChanged += SaisieMesEditionsEtat_PrepareParamChanged;
            this.ParamChanged += SaisieMesEditionsEtatForm_ParamChanged;

        }
        #endregion Constructeurs

        #region InitializeModule

        /// <summary>
        /// Initialisation du module courant
        /// </summary>
        private void InitializeModule() {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieMesEditionsEtatModule>();
        }

        /// <summary>
        /// Module courant
        /// </summary>
        public SaisieMesEditionsEtatModule Module {
            get {
                // Direct cast: it throws if InternalModule holds another module type.
                return (SaisieMesEditionsEtatModule)this.InternalModule;
            }
        }

        #endregion InitializeModule

        #region Handlers

        /// <summary>
        /// Handler de l'évènement PrepareParamChanged
        /// </summary>
        /// <param name="sender">SaisieMesEditionsEtatForm</param>
        /// <param name="e"></param>
        private void SaisieMesEditionsEtat_PrepareParamChanged(object sender, ParamChangeEventArgs e) {
            if (e.Param is ParamSaisieMesEditionsEtat) {
                // A non-null state means modification of an existing state; null means creation.
                if ((e.Param as ParamSaisieMesEditionsEtat).MesEditionsEtat != null) {
                    Title = ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.TitreModification");
                } else {
                    Title = ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.TitreCreation");
                }
            }
        }

        /// <summary>
        /// Handler de l'évènement SaisieMesEditionsEtatForm_ParamChanged
        /// </summary>
        /// <param name="sender">SaisieMesEditionsEtatForm</param>
        /// <param name="e"></param>
        private void SaisieMesEditionsEtatForm_ParamChanged(object sender, ParamChangeEventArgs e) {
            if (e.Param is ParamSaisieMesEditionsEtat) {
                ParamSaisieMesEditionsEtat modeleParam = e.Param as ParamSaisieMesEditionsEtat;

                if (modeleParam.MesEditionsEtat != null) {
                    // Moving the manager first makes CurrentItem refer to the existing state, so
                    // BeginEdit and the later assignments apply to it. In creation, CurrentItem is
                    // whatever item the module already holds.
                    Module.Manager.MoveCurrentTo(modeleParam.MesEditionsEtat);
                    Module.CurrentItem.BeginEdit();
                }

                // Liste des chapitres pour la balise Chapitre
                Module.ListeChapitresLookup = modeleParam.ListeMesEditionsChapitre;
                // This runs in both creation and modification, so the chapter given in the
                // parameter replaces the state's current chapter.
                Module.CurrentItem.ChapitreId = modeleParam.MesEditionsChapitreId;
            }
        }

        #endregion Handlers

        #region Fonctionnalités

        /// <summary>
        /// Affiche la modale pour la création ou la modification d'un état qui contiendra un modèle d'éditions
        /// </summary>
        /// <param name="parametres"></param>
        /// <param name="edition"></param>
        /// <param name="chapitreId"></param>
        /// <returns></returns>
        public DialogResult AfficheModaleAjoutModification(ParamSaisieMesEditionsEtat parametres, out MODEL.MesEditionsEtat edition, out Guid chapitreId) {
            // Out parameters must be assigned on every path, so on a cancelled dialog the caller
            // receives null and Guid.Empty.
            edition = null;
            chapitreId = Guid.Empty;

            // Appel à la fonction ShowDialog de l'objet générique UIForm
            DialogResult result = this.ShowDialog(parametres);
            if (result == DialogResult.OK) {
                // Read only after OK, so a cancelled edit never leaks a partially edited entity to
                // the caller.
                edition = this.Module.CurrentEntity;
                chapitreId = this.Module.CurrentItem.ChapitreId;
            }
            return result;
        }

        #endregion Fonctionnalités
    }
}
