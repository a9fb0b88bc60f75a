/*
 * Backs the date-interval dialog: it holds one new interval entity, keeps the caller's parameters,
 * and validates the interval whenever the view instance is validated. InitialiserModule must store
 * the parameters before validation runs, because validation reads their DossierId to look up
 * fiscal years. Validation first rejects a start after the end, then requires both dates to fall
 * inside one and the same fiscal year of the dossier.
 */
using System;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.SaisieIntervalleDateExercice;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    public class SaisieIntervalleDateExerciceModule : UIItemModule<IntervalleDateExerciceUI, IntervalleDateExerciceUIView>
    {
        #region ViewValueProperty

        public static readonly ViewValueProperty<SaisieIntervalleDateExerciceModule, ParametresSaisieIntervalleDateExoUI> ParametresSaisieProperty = new ViewValueProperty<SaisieIntervalleDateExerciceModule, ParametresSaisieIntervalleDateExoUI>("ParametresSaisie", ViewPropertyOptions.None);

        #endregion

        #region Constructors

        public SaisieIntervalleDateExerciceModule()
        {
            // Validating is a static event of the generated view, so each module instance adds its
            // own handler to it.
            IntervalleDateExerciceUIView.IntervalleDateExerciceUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<IntervalleDateExerciceUI, IntervalleDateExerciceUIView>>(this.IntervalleDateExerciceUIViewInstanceValidate);
        }

        #endregion

        #region Properties
        #region Public

        #region ParametresSaisie

        /// <summary>
        /// Obtient ou définit les paramètres de saisie de l'intervalle de date d'exercice.
        /// </summary>
        public ParametresSaisieIntervalleDateExoUI ParametresSaisie
        {
            get { return this.GetValue(ParametresSaisieProperty); }
            set { this.SetValue(ParametresSaisieProperty, value); }
        }

        #endregion
        #endregion
        #endregion

        #region Methods
        #region Public
        #region Override

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Adds the entity that the dialog edits as soon as the module is initialised.
            this.Manager.Add();
        }

        #endregion

        #region Validations

        public void IntervalleDateExerciceUIViewInstanceValidate(object sender, EntityInstancePropertyValidatingEventArgs<IntervalleDateExerciceUI, IntervalleDateExerciceUIView> e)
        {
            // Nothing is checked while either date is empty.
            if (e.EntityView.DateDebut.HasValue && e.EntityView.DateFin.HasValue)
            {
                // The comparison includes the time part, and an equal start and end pass.
                if (DateHelper.IsGreaterThan(e.EntityView.DateDebut, e.EntityView.DateFin, DateComparisonType.DateAndTime))
                    e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin,
                        "ComptaGenerale.Periodes.SaisieIntervalleDateExerciceForm.ErreurDateDebutSuperieureDateFin");


                // IsSuccess covers every error already on the result. The fiscal-year lookups
                // therefore run only when no earlier check failed; for example, they are skipped
                // when the start is after the end.
                if (e.BusinessResult.IsSuccess)
                {
                    var exerciceDateDebutResult = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(new FiltreExercice() { DossierId = this.ParametresSaisie.DossierId }, e.EntityView.DateDebut.Value);
                    var exerciceDateFinResult = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(new FiltreExercice() { DossierId = this.ParametresSaisie.DossierId }, e.EntityView.DateFin.Value);

                    // Merging carries any loading error from either lookup into the validation
                    // result, and the comparison below is then skipped.
                    e.BusinessResult.Merge(exerciceDateDebutResult);
                    e.BusinessResult.Merge(exerciceDateFinResult);

                    if (e.BusinessResult.IsSuccess)
                    {
                        // A date outside every fiscal year gives a null Value, and a start in one
                        // year with an end in another gives two different Ids. Both cases add the
                        // same DateHorsExercices error.
                        if (exerciceDateDebutResult.Value == null || exerciceDateFinResult.Value == null || !GuidHelper.IsEqual(exerciceDateDebutResult.Value.Id, exerciceDateFinResult.Value.Id))
                            e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices,
                                "ComptaGenerale.Periodes.SaisieIntervalleDateExerciceForm.ErreurDatesSurExercicesDifferents");
                    }
                }
            }
        }

        #endregion
        #endregion

        #region Internal

        internal void InitialiserModule(ParametresSaisieIntervalleDateExoUI parametres)
        {
            if (parametres == null)
            {
                // Null parameters mark the module as critical and report an unexpected error
                // instead of throwing.
                this.IsCriticalState = true;
                this.CheckBusinessError(BusinessErrorKindsCompta.Common.ErreurInattendue,
                    "ComptaGenerale.Periodes.SaisieIntervalleDateExerciceForm.ErreurParametresIndisponibles");
            }
            else
            {
                this.ParametresSaisie = parametres;
            }
        }

        #endregion
        #endregion
    }
}
