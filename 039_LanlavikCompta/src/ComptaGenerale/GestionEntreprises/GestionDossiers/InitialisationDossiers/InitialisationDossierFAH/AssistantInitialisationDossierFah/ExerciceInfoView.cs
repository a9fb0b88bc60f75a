using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
    /// <summary>
    /// Vue pour l'entité <b>ExerciceInfo</b>
    /// </summary>
    public class ExerciceInfoView : Windows.Data.EntityViewBase<ExerciceInfo>
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExerciceInfoView"/>.
        /// </summary>
        public ExerciceInfoView()
        {
            DateDebutExerciceProperty.Changed += this.DateDebutExerciceProperty_Changed;
            DateDebutExerciceProperty.Changing += this.DateDebutExerciceProperty_Changing;
            DateFinExerciceProperty.Changing += this.DateFinExerciceProperty_Changing;
        }

        #endregion

        #region Events

        #region DateDebutExerciceProperty

        private void DateDebutExerciceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ExerciceInfo, ExerciceInfoView, DateTime?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView)
            {
                if (e.CurrentValue != null)
                {
                    e.EntityView.DateFinExercice = e.CurrentValue.Value.AddYears(1).AddDays(-1);
                }
            }
        }

        private void DateDebutExerciceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ExerciceInfo, ExerciceInfoView, DateTime?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView)
            {
                // Si la date de début de l'exercice n'est pas renseignée
                e.EntityView.CheckBusinessResult(ExerciceRules.ControlerDateExerciceObligatoire(e.ProposedValue));
            }
        }
        #endregion

        #region DateFinExerciceProperty

        private void DateFinExerciceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ExerciceInfo, ExerciceInfoView, DateTime?> e)
        {
            var dateDebutExercice = e.EntityView.DateDebutExercice;
            var dateFinExercice = e.ProposedValue;
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView)
            {
                // Si la date de fin  de l'exercice n'est pas renseignée
                e.EntityView.CheckBusinessResult(ExerciceRules.ControlerDateExerciceObligatoire(dateFinExercice));

                if (dateDebutExercice.HasValue && dateFinExercice.HasValue)
                {
                    // Vérification que l'intervale entre la date de début et de fin est valide
                    var exercice = new Exercice
                    {
                        DtDeb = dateDebutExercice.Value,
                        DtFin = dateFinExercice.Value
                    };

                    e.EntityView.CheckBusinessResult(InitialisationDossierRules.ControlerDatesExerciceValide(exercice));
                    
                    // Vérification de la date de fin par rapport à la date de début
                    if (!InitialisationDossierUIRules.ValiderDateFinExercice(dateDebutExercice, dateFinExercice))
                    {
                        e.CancelValue = true;
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Propriétés générées

        #region ExerciceInfoViewInstance
        /// <summary>
        /// Propriété pour l'instance de la vue <b>ExerciceInfoView</b>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ExerciceInfo, ExerciceInfoView> ExerciceInfoViewInstance = new EntityInstanceProperty<ExerciceInfo, ExerciceInfoView>();
        #endregion

        #region DateDebutExerciceProperty
        /// <summary>
        /// Propriété pour la propriété <see cref="ExerciceInfoView.DateDebutExercice"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ExerciceInfo, ExerciceInfoView, DateTime?> DateDebutExerciceProperty = new EntityValueProperty<ExerciceInfo, ExerciceInfoView, System.DateTime?>(nameof(ExerciceInfoView.DateDebutExercice));
        /// <summary>
        /// Obtient ou définit la valeur de DateDebutExercice.
        /// <br/>
        /// <b>Localisée</b> : Du
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateDebutExercice
        {
            get
            {
                return this.GetValue(DateDebutExerciceProperty);
            }
            set
            {
                this.SetValue(DateDebutExerciceProperty, value);
            }
        }
        #endregion

        #region DateFinExerciceProperty
        /// <summary>
        /// Propriété pour la propriété <see cref="ExerciceInfoView.DateFinExercice"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ExerciceInfo, ExerciceInfoView, DateTime?> DateFinExerciceProperty = new EntityValueProperty<ExerciceInfo, ExerciceInfoView, System.DateTime?>(nameof(ExerciceInfoView.DateFinExercice));
        /// <summary>
        /// Obtient ou définit la valeur de DateFinExercice.
        /// <br/>
        /// <b>Localisée</b> : Au
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateFinExercice
        {
            get
            {
                return this.GetValue(DateFinExerciceProperty);
            }
            set
            {
                this.SetValue(DateFinExerciceProperty, value);
            }
        }
        #endregion
        #endregion
    }
}
