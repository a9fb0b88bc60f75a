/*
 * Presents the declôture (reopening) of an exercice as a view over a DeclotureExerciceUI entity.
 * Static descriptors declare two members: a list of consultation views and a reference to the
 * declôture context parameters. The instance properties read their values through those
 * descriptors. Neither property has a setter, so callers can read these members through this view
 * but cannot replace them.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExercice;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.DeclotureExercice
{
    /// <summary>
    /// View bound to a DeclotureExerciceUI. Everything it exposes is resolved through the static
    /// descriptors declared below.
    /// </summary>
    public class DeclotureExerciceUIView : EntityViewBase<DeclotureExerciceUI>
    {
        #region Propriétés de description

        /// <summary>
        /// Description de l'instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<DeclotureExerciceUI, DeclotureExerciceUIView> DeclotureExerciceUIViewInstance =
            new EntityInstanceProperty<DeclotureExerciceUI, DeclotureExerciceUIView>();

        /// <summary>
        /// Description de la liste des exercices consultés
        /// </summary>
        public static readonly EntityListProperty<DeclotureExerciceUI, DeclotureExerciceUIView, ConsultationExercice, ConsultationExerciceView> ListeConsultationExerciceProperty =
            new EntityListProperty<DeclotureExerciceUI, DeclotureExerciceUIView, ConsultationExercice, ConsultationExerciceView>("ListeConsultationExercice");

        /// <summary>
        /// Description des paramètres de contexte de la déclôture
        /// </summary>
        public static readonly EntityReferenceProperty<DeclotureExerciceUI, DeclotureExerciceUIView, ParamContexteDecloture, ParamContexteDeclotureView> ParamContexteDeclotureProperty =
            new EntityReferenceProperty<DeclotureExerciceUI, DeclotureExerciceUIView, ParamContexteDecloture, ParamContexteDeclotureView>("ParamContexteDecloture");

        #endregion Propriétés de description

        #region Constructeurs

        /// <summary>
        /// Construteur par défaut
        /// </summary>
        public DeclotureExerciceUIView()
        {
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Liste des exercices consultés
        /// </summary>
        public ListView<ConsultationExerciceView> ListeConsultationExercice
        {
            // The value is looked up through ListeConsultationExerciceProperty, so the list is
            // always the one held under that descriptor. With no setter, callers can change its
            // items but not swap the list itself.
            get { return GetValue<ListView<ConsultationExerciceView>>(ListeConsultationExerciceProperty); }
        }

        /// <summary>
        /// Paramètres de contexte de la déclôture
        /// </summary>
        public ParamContexteDeclotureView ParamContexteDecloture
        {
            // The value is read through ParamContexteDeclotureProperty. It is read-only from this
            // view.
            get { return GetValue<ParamContexteDeclotureView>(ParamContexteDeclotureProperty); }
        }

        #endregion Propriétés
    }
}
