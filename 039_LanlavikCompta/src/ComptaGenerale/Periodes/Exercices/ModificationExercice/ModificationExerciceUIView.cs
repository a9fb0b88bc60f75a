/*
 * Holds an exercice being edited together with its number of entries, and validates the edit
 * before it is accepted. The static constructor attaches a single handler to the instance
 * descriptor's Validating event. When validation runs, that handler loads every exercice of the
 * dossier named by the default UI context and merges the load result. Only if everything so far
 * succeeded does it find the stored version of the edited exercice and merge the result of
 * ExerciceUIRules.EstExerciceModifieValide. That check compares the stored and edited versions,
 * using the entry count and the full list.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ModificationExercice
{
    public class ModificationExerciceUIView : EntityViewBase<ModificationExerciceUI>
    {
        #region Propriétés de description

        /// <summary>
        /// Description de l'instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<ModificationExerciceUI, ModificationExerciceUIView> ModificationExerciceUIViewInstance =
            new EntityInstanceProperty<ModificationExerciceUI, ModificationExerciceUIView>();

        /// <summary>
        /// Description de l'exercice N
        /// </summary>
        public static readonly EntityReferenceProperty<ModificationExerciceUI, ModificationExerciceUIView, Exercice, ExerciceView> ExerciceNProperty =
            new EntityReferenceProperty<ModificationExerciceUI, ModificationExerciceUIView, Exercice, ExerciceView>("ExerciceN");

        /// <summary>
        /// Description du nombre d'écritures de l'exercice N
        /// </summary>
        public static readonly EntityValueProperty<ModificationExerciceUI, ModificationExerciceUIView, int?> NbEcritureExerciceNProperty =
            new EntityValueProperty<ModificationExerciceUI, ModificationExerciceUIView, int?>("NbEcritureExerciceN");

        #endregion Propriétés de description

        #region Constructeurs

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static ModificationExerciceUIView()
        {
            // The handler is attached once to the static description object and works on the view
            // passed in the event arguments.
            ModificationExerciceUIViewInstance.Validating += ModificationExerciceUIViewInstance_Validating;
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ModificationExerciceUIView()
        {
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Exercice N
        /// </summary>
        public ExerciceView ExerciceN
        {
            get { return GetValue<ExerciceView>(ExerciceNProperty); }
        }

        /// <summary>
        /// Nombre d'écritures de l'exercice N
        /// </summary>
        public int? NbEcritureExerciceN
        {
            // Read from the value held under NbEcritureExerciceNProperty. It must be set before
            // validation, because the validation handler reads its Value.
            get { return GetValue<int?>(NbEcritureExerciceNProperty); }
            // Stores the count through the descriptor, so a later validation sees the new value.
            set { SetValue<int?>(NbEcritureExerciceNProperty, value); }
        }

        #endregion Propriétés

        #region Méthodes

        #region events

        /// <summary>
        /// Static handler. The view being validated arrives as e.EntityView. Any failure is
        /// recorded by merging it into e.BusinessResult.
        /// </summary>
        private static void ModificationExerciceUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ModificationExerciceUI, ModificationExerciceUIView> e)
        {
            // The dossier id comes from EntreeComptaUIContext.DefaultContext rather than from the
            // view, so the list is always that of the current default dossier.
            BusinessResult<System.Collections.Generic.List<Exercice>> resModif = e.EntityView.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(EntreeComptaUIContext.DefaultContext.DossierId);

            // The load result is merged first so that a failed load turns IsSuccess false and the
            // rule check below is skipped. IsSuccess also reflects any failure already present in
            // e.BusinessResult.
            e.BusinessResult.Merge(resModif);

            if (e.BusinessResult.IsSuccess && resModif.Value != null)
            {
                // List.Find returns null when no loaded exercice has the edited Id. In that case
                // null is passed on as the stored version.
                Exercice exerciceModifier = resModif.Value.Find(exo => GuidHelper.IsEqual(exo.Id, e.EntityView.UpdatingEntity.ExerciceN.Id));

                // The stored version, the edited copy from UpdatingEntity and the whole list are
                // passed together, so the rule can check the edit against the other exercices.
                // Calling NbEcritureExerciceN.Value throws if the count was never set.
                e.BusinessResult.Merge(
                    ExerciceUIRules.EstExerciceModifieValide(
                        exerciceModifier,
                        e.EntityView.UpdatingEntity.ExerciceN,
                        e.EntityView.NbEcritureExerciceN.Value,
                        resModif.Value));
            }
        }

        #endregion events

        #endregion Méthodes
    }
}
