/*
 * Views a ClotureExericeUI entity as a reference to a closing context plus a list of exercise
 * consultations. The static constructor assigns the three descriptors, each keyed by the member
 * name it binds to. Both public properties are getter-only and resolve their view through
 * GetValue.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Data = Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExercice
{
	public class ClotureExericeUIView : EntityViewBase<ClotureExericeUI>
	{
        #region Static properties

        public static readonly EntityInstanceProperty<ClotureExericeUI, ClotureExericeUIView> ClotureExericeUIViewInstance;

        public static readonly EntityReferenceProperty<ClotureExericeUI, ClotureExericeUIView, ParamContexteCloture, ParamContexteClotureView> ParamContexteClotureProperty;

        public static readonly EntityListProperty<ClotureExericeUI, ClotureExericeUIView, ConsultationExercice, ConsultationExerciceView> ListeConsultationExerciceProperty;

        #endregion

        #region Static .ctor

        /// <summary>
        /// The static constructor runs once, before the type is first used, so the descriptors are
        /// set before any instance calls GetValue with them.
        /// </summary>
        static ClotureExericeUIView()
		{
            ClotureExericeUIViewInstance = new EntityInstanceProperty<ClotureExericeUI, ClotureExericeUIView>();
            ParamContexteClotureProperty = new EntityReferenceProperty<ClotureExericeUI, ClotureExericeUIView, ParamContexteCloture, ParamContexteClotureView>("ParamContexteCloture");
            ListeConsultationExerciceProperty = new EntityListProperty<ClotureExericeUI, ClotureExericeUIView, ConsultationExercice, ConsultationExerciceView>("ListeConsultationExercice");
		}

		#endregion

		#region Constructors

		public ClotureExericeUIView()
		{
		}

		#endregion

        #region Properties

        /// <summary>
        /// The reference descriptor pairs the entity type with its view type, so the getter returns
        /// a ParamContexteClotureView instead of the raw entity.
        /// </summary>
        public ParamContexteClotureView ParamContexteCloture
        {
            get { return GetValue<ParamContexteClotureView>(ParamContexteClotureProperty); }
        }

        /// <summary>
        /// Each ConsultationExercice in the list comes back wrapped as a ConsultationExerciceView.
        /// </summary>
        public Lanlavik.Windows.Data.ListView<ConsultationExerciceView> ListeConsultationExercice
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<ConsultationExerciceView>>(ListeConsultationExerciceProperty); }
        }

        #endregion
    }
}
