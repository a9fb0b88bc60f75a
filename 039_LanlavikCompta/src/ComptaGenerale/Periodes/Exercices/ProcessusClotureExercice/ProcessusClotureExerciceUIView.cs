/*
 * Groups the views of the closing step entities for one DossierId and ExerciceId pair. It holds
 * eight entity references, from ArreteEtValidationEcrituresUI to ClotureStocksUI. The static
 * constructor builds every descriptor, each keyed by the member name it backs. The two Guid
 * identifiers can be read and written, while each step view is getter-only and is resolved through
 * GetValue from its reference descriptor.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using Data = Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcritures;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ProcessusClotureExercice
{
	public class ProcessusClotureExerciceUIView : EntityViewBase<ProcessusClotureExerciceUI>
	{
        #region Static properties

        /// <summary>
        /// This is the same kind of descriptor as NoeudProcessusClotureExerciceViewInstance, whose
        /// Initialized event a module subscribes to.
        /// </summary>
        public static readonly EntityInstanceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView> ProcessusClotureExerciceUIViewInstance;

        /// <summary>
        /// The two value descriptors carry plain Guid data and are the only ones here with public
        /// setters.
        /// </summary>
        public static readonly EntityValueProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, Guid> DossierIdProperty;

        public static readonly EntityValueProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, Guid> ExerciceIdProperty;

        /// <summary>
        /// Each reference descriptor pairs a step entity type with its view type, so reading the
        /// property yields the view that wraps the referenced step.
        /// </summary>
        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView> ArreteEtValidationEcrituresUIProperty;

        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, GenererExtournesUI, GenererExtournesUIView> GenererExtournesUIProperty;

        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ClotureImmosUI, ClotureImmosUIView> ClotureImmosUIProperty;

        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ReportValeursUI, ReportValeursUIView> ReportValeursUIProperty;

        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ReportANouveauxUI, ReportANouveauxUIView> ReportANouveauxUIProperty;

        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, AffectationResultatUI, AffectationResultatUIView> AffectationResultatUIProperty;

        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, CreationExerciceUI, CreationExerciceUIView> CreationExerciceUIProperty;

        public static readonly EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ClotureStocksUI, ClotureStocksUIView> ClotureStocksUIProperty;

        #endregion

        #region Static .ctor

        /// <summary>
        /// The name strings are not checked by the compiler, so renaming a property on either side
        /// means updating the matching string here. No descriptor depends on another, so the order
        /// of these assignments does not matter.
        /// </summary>
        static ProcessusClotureExerciceUIView()
		{
            ProcessusClotureExerciceUIViewInstance = new EntityInstanceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView>();
            DossierIdProperty = new EntityValueProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, Guid>("DossierId");
            ExerciceIdProperty = new EntityValueProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, Guid>("ExerciceId");
            ArreteEtValidationEcrituresUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ArreteEtValidationEcrituresUI, ArreteEtValidationEcrituresUIView>("ArreteEtValidationEcrituresUI");
            GenererExtournesUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, GenererExtournesUI, GenererExtournesUIView>("GenererExtournesUI");
            ClotureImmosUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ClotureImmosUI, ClotureImmosUIView>("ClotureImmosUI");
            ReportValeursUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ReportValeursUI, ReportValeursUIView>("ReportValeursUI");
            ReportANouveauxUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ReportANouveauxUI, ReportANouveauxUIView>("ReportANouveauxUI");
            AffectationResultatUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, AffectationResultatUI, AffectationResultatUIView>("AffectationResultatUI");
            CreationExerciceUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, CreationExerciceUI, CreationExerciceUIView>("CreationExerciceUI");
            ClotureStocksUIProperty = new EntityReferenceProperty<ProcessusClotureExerciceUI, ProcessusClotureExerciceUIView, ClotureStocksUI, ClotureStocksUIView>("ClotureStocksUI");
		}

		#endregion

		#region Constructors

		public ProcessusClotureExerciceUIView()
		{
		}

		#endregion

        #region Properties

        /// <summary>
        /// Reads and writes go through the descriptor rather than a backing field, so any change
        /// handling the base class attaches to SetValue applies here too.
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// This shares DossierId's pattern, and the pair identifies which exercise of which dossier
        /// the step views belong to.
        /// </summary>
        public Guid ExerciceId
        {
            get { return GetValue<Guid>(ExerciceIdProperty); }
            set { SetValue<Guid>(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// There is no setter: callers work on the returned step view itself instead of swapping
        /// the reference from this class.
        /// </summary>
        public ArreteEtValidationEcrituresUIView ArreteEtValidationEcrituresUI
        {
            get { return GetValue<ArreteEtValidationEcrituresUIView>(ArreteEtValidationEcrituresUIProperty); }
        }

        /// <summary>
        /// This follows the same getter-only reference pattern as ArreteEtValidationEcrituresUI,
        /// and the same holds for each step property below.
        /// </summary>
        public GenererExtournesUIView GenererExtournesUI
        {
            get { return GetValue<GenererExtournesUIView>(GenererExtournesUIProperty); }
        }

        public ClotureImmosUIView ClotureImmosUI
        {
            get { return GetValue<ClotureImmosUIView>(ClotureImmosUIProperty); }
        }

        public ReportValeursUIView ReportValeursUI
        {
            get { return GetValue<ReportValeursUIView>(ReportValeursUIProperty); }
        }

        public ReportANouveauxUIView ReportANouveauxUI
        {
            get { return GetValue<ReportANouveauxUIView>(ReportANouveauxUIProperty); }
        }

        public AffectationResultatUIView AffectationResultatUI
        {
            get { return GetValue<AffectationResultatUIView>(AffectationResultatUIProperty); }
        }

        public CreationExerciceUIView CreationExerciceUI
        {
            get { return GetValue<CreationExerciceUIView>(CreationExerciceUIProperty); }
        }

        /// <summary>
        /// Like the other step properties, the result is whatever view GetValue builds for the
        /// referenced ClotureStocksUI entity.
        /// </summary>
        public ClotureStocksUIView ClotureStocksUI
        {
            get { return GetValue<ClotureStocksUIView>(ClotureStocksUIProperty); }
        }

        #endregion
    }
}
