using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales
{
    /// <summary>
    /// Formulaire de saisie de chapitre des mes éditions
    /// </summary>
    public partial class SaisieMesEditionsChapitreForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieMesEditionsChapitreForm()
        {
            // The named controls must exist before the handlers below touch them, so the XAML is
            // loaded first.
            InitializeComponent();

            InitializeModule();

            // PrepareParamChanged runs before ParamChanged, so the title and position controls are
            // set before the current chapter is selected.
            PrepareParamChanged += SaisieMesEditionsChapitreForm_PrepareParamChanged;
            ParamChanged += SaisieMesEditionsChapitreForm_ParamChanged;
        }

        /// <summary>
        /// Initialiser le module
        /// </summary>
        private void InitializeModule()
        {
            // The Module property casts InternalModule to this type, so the module must be created
            // here before any parameter is applied.
            InternalModule = UIModuleFactory.CreateModule<SaisieMesEditionsChapitreModule>();
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Module
        /// </summary>
        public new SaisieMesEditionsChapitreModule Module
        {
            get
            {
                return (SaisieMesEditionsChapitreModule)base.InternalModule;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode appelée avant le paramChanged
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Evènement de l'évènement</param>
        private void SaisieMesEditionsChapitreForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Visibility visibilityPosition = Visibility.Visible;

            // The cast gives null for a parameter of another type, which the type test below
            // guards before ChapitreCourant is read.
            ParamSaisieMesEditionsChapitre param = e.Param as ParamSaisieMesEditionsChapitre;

            // A current chapter means renaming: the before/after choice has no meaning then and is
            // hidden. With no chapter or another parameter type, the form is in creation mode.
            if ((e.Param is ParamSaisieMesEditionsChapitre) && param.ChapitreCourant != null)
            {
                Title = ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsChapitreForm.TitreModification");
                visibilityPosition = Visibility.Collapsed;
            }
            else
            {
                Title = ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsChapitreForm.TitreCreation");
            }

            // The label and both radio buttons share one visibility, so the position choice is
            // shown or hidden as a whole.
            FunctionManager.SetOverrideVisibility(x_iExtendedTextBlockInsererChapitre, visibilityPosition);
            FunctionManager.SetOverrideVisibility(x_iExtendedRadioButtonPosition1, visibilityPosition);
            FunctionManager.SetOverrideVisibility(x_iExtendedRadioButtonPosition2, visibilityPosition);
        }

        /// <summary>
        /// Méthode appelée après le paramChanged
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Evènement de l'évènement</param>
        private void SaisieMesEditionsChapitreForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            if (e.Param is ParamSaisieMesEditionsChapitre)
            {
                ParamSaisieMesEditionsChapitre param = e.Param as ParamSaisieMesEditionsChapitre;

                if (param.ChapitreCourant != null)
                {
                    // In renaming, the chapter being edited becomes the current entity in place of
                    // the one added when the module initialised.
                    Module.Manager.MoveCurrentTo(param.ChapitreCourant);
                }

                // The name checks compare against this list, so it must be set before the user
                // types a name.
                Module.ListeChapitresExistants = param.ListeMesEditionsChapitre;
            }
        }

        /// <summary>
        /// Méthode permettant d'afficher la modale pour l'ajout d'un chapitre
        /// </summary>
        /// <param name="parametresEntree">Paramètres d'entrée pour la saisie de chapitre des mes éditions</param>
        /// <param name="insererAvant">Paramètre indiquant s'il y a un chapitre à insérer avant ou après le chapitre sélectionné</param>
        /// <param name="chapitreAjoute">Chapitre à ajouter</param>
        /// <returns>Résultat de la boite de dialogue</returns>
        public DialogResult AfficheModalePourAjout(ParamSaisieMesEditionsChapitre parametresEntree, out bool insererAvant, out MesEditionsChapitre chapitreAjoute)
        {
            // Out parameters must be assigned on every path, so a cancelled dialog returns a null
            // chapter.
            chapitreAjoute = null;

            DialogResult result = this.ShowDialog(parametresEntree);

            if (result == DialogResult.OK)
            {
                chapitreAjoute = this.Module.CurrentEntity;
                insererAvant = Module.DoitPositionnerAvant;
                return result;
            }
            else
            {
                // On cancel the position takes the same default as DoitPositionnerAvantProperty,
                // true, but callers should ignore it unless the result is OK.
                insererAvant = true;
                return result;
            }
        }

        /// <summary>
        /// Méthode permettant d'afficher la modale pour la modification d'un chapitre
        /// </summary>
        /// <param name="parametresEntree">Paramètres d'entrée pour la saisie de chapitre des mes éditions</param>
        /// <param name="chapitreModifie">Chapitre à ajouter</param>
        /// <returns>Résultat de la boite de dialogue</returns>
        public DialogResult AfficheModalePourModification(ParamSaisieMesEditionsChapitre parametresEntree, out MesEditionsChapitre chapitreModifie)
        {
            // Stays null unless the dialog returns OK.
            chapitreModifie = null;

            DialogResult result = this.ShowDialog(parametresEntree);

            if (result == DialogResult.OK)
            {
                chapitreModifie = this.Module.CurrentEntity;
            }

            return result;
        }
        #endregion
    }
}
