/*
 * A modal dialog for editing an accounting year. The constructor creates a
 * ModificationExerciceModule through the factory, and the Module property casts InternalModule
 * back to that type. AfficherModale converts the year and its number of entries into a UI object
 * with ExerciceUITransformation and wraps it in a ContexteModificationExercice. It then shows the
 * dialog with that context and returns the module's edited year when the dialog ends with OK, or
 * null otherwise.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ModificationExercice;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    // ReSharper disable once ClassWithVirtualMembersNeverInherited.Global
    public partial class ModificationExerciceForm : ContexteFormBase
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe ModificationExerciceForm.
        /// </summary>
        public ModificationExerciceForm()
        {
            InitializeComponent();
            this.InitializeModule();
        }
        #endregion // Constructeurs

        #region Propriétés

        /// <summary>
        /// Module d'exercice
        /// </summary>
        public ModificationExerciceModule Module
        {
            get
            {
                // The explicit cast throws if InternalModule has been set to a module of another
                // type through the setter.
                return (ModificationExerciceModule)(InternalModule);
            }
            set
            {
                InternalModule = value;
            }
        }
        #endregion // Propriétés

        #region Méthodes privées

        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ModificationExerciceModule>();
        }
        #endregion // Méthodes privées

        #region Méthodes Publiques

        /// <summary>
        /// Affichage du formulaire modale
        /// </summary>
        /// <param name="exerciceCourant">ExerciceEntity a 'éditer</param>     
        /// <param name="nbEcritureExerciceCourant">nombre d'écritures de l'exercice courant </param>
        /// <returns>Exercice si ok</returns>
        public Exercice AfficherModale(Exercice exerciceCourant, int nbEcritureExerciceCourant)
        {
            // The entry count is passed only to the transformation, which builds the UI object the
            // dialog edits. This method keeps no other use of it.
            var contexteModificationExercice = new ContexteModificationExercice(ExerciceUITransformation.ExercicesVersModificationExerciceUI(exerciceCourant, nbEcritureExerciceCourant));
            var dialogResult = ShowDialog(contexteModificationExercice);
            // Any result other than OK, such as a cancelled or closed dialog, falls through to
            // null, so callers must test for null before using the return value.
            if (dialogResult.Equals(DialogResult.OK))
            {
                // The value is read from the module's current item after the dialog has closed, so
                // it holds whatever the dialog left in ExerciceN.
                return Module.CurrentItem.ExerciceN.UpdatingEntity;
            }
            return null;
        }

        #endregion
    }
}
