#region namespaces
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.Task;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures;
    #endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee
{
    #region class TachePlanifieeView
    public class TachePlanifieeView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee>
    {
        #region fields
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView> TachePlanifieeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, string> CommandeLancementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, string>("CommandeLancement");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, System.DateTime?> DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, System.DateTime?>("DateDebut");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, System.DateTime?> DateProchaineExecutionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, System.DateTime?>("DateProchaineExecution");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, bool?> EstActiveProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, bool?>("EstActive");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, short?> FrequenceMinutesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, short?>("FrequenceMinutes");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, short?> FrequenceHeuresProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, short?>("FrequenceHeures");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, short?> FrequenceMoisProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, short?>("FrequenceMois");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, System.Guid>("Id");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, DaysOfWeek?> JoursSemaineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, DaysOfWeek?>("JoursSemaine");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, string> ParametresLancementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, string>("ParametresLancement");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RecurrenceTachePlanifiee> RecurrenceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RecurrenceTachePlanifiee>("Recurrence");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TaskType?> TypeTacheProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TaskType?>("TypeTache");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, string> TokenProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, string>("Token");

        [DependOn("DateDebut")]
        public double? HeureDebut
        {
            get
            {
                if (this.DateDebut.HasValue)
                {
                    return this.DateDebut.Value.Hour * 60 + this.DateDebut.Value.Minute;
                }
                return null;
            }
            set
            {
                if (this.DateDebut.HasValue)
                {
                    this.SetValue(DateDebutProperty, this.DateDebut.Value.Date.AddMinutes(value ?? 0));
                }
            }
        }

        public override string DeleteRequestMessage
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ConfirmationSuppressionTachePlanifiee");
            }
        }

                #endregion

        #region event handlers
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		private static void TachePlanifieeViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView> e)
		{
			e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.EstActive = true;
			e.NewEntity.DateDebut = DateTime.Now;
			e.NewEntity.CommandeLancement = TaskRules.LigneCommandeTacheConsole;
			e.NewEntity.FrequenceMois = 1;
			e.NewEntity.FrequenceHeures = 23;
			e.NewEntity.FrequenceMinutes = 59;
			e.NewEntity.TypeTache = null;
			e.IsRecordable = true;
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		private static void TachePlanifieeViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView> e)
		{
			TachePlanifiee tache = e.EntityView.Entity;
			if(!TachePlanifieeRules.ControlerTypeTache(e.EntityView.TypeTache))
			{
				e.EntityView.CheckBusinessError(() => tache.TypeTache, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurTacheObligatoire");
			}
			
			if(!TachePlanifieeRules.ControlerDateDebut(e.EntityView.DateDebut))
			{
				e.EntityView.CheckBusinessError(() => tache.DateDebut, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurDateDebutObligatoire");
			}
			
			if(!TachePlanifieeRules.ControlerRecurrenceChaqueSemaine(e.EntityView.Recurrence, e.EntityView.JoursSemaine))
			{
				e.EntityView.CheckBusinessError(() => tache.JoursSemaine, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurInfosComplementairesObligatoires");
			}
			
			if(!TachePlanifieeRules.ControlerRecurrenceChaqueMois(e.EntityView.Recurrence, e.EntityView.FrequenceMois))
			{
				e.EntityView.CheckBusinessError(() => tache.FrequenceMois, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurInfosComplementairesObligatoires");
			}

			if (!TachePlanifieeRules.ControlerRecurrenceChaqueMinuteObligatoire(e.EntityView.Recurrence, e.EntityView.FrequenceHeures, e.EntityView.FrequenceMinutes))
			{
				e.EntityView.CheckBusinessError(() => tache.FrequenceHeures, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurInfosComplementairesObligatoires");
			}

			if (!TachePlanifieeRules.ControlerRecurrenceChaqueMinuteMinimum(e.EntityView.Recurrence, e.EntityView.FrequenceHeures, e.EntityView.FrequenceMinutes))
			{
				e.EntityView.CheckBusinessError(() => tache.FrequenceMinutes, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurFrequenceMinuteMinimale");
			}
			
			if(!TachePlanifieeRules.ControlerConceptSynchroCollab(e.EntityView.TypeTache, e.EntityView.ParametresLancement))
			{
				e.EntityView.CheckBusinessError(() => tache.ParametresLancement, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurConceptSynchroCollabObligatoires");
			}
			if (!ControlerTransfertFacturesVersElreNex(e.EntityView.TypeTache, e.EntityView.ParametresLancement))
			{
				e.EntityView.CheckBusinessError(() => tache.ParametresLancement, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurDonneesTransfertFactureVersAmiObligatoires");
			}


			if (!TachePlanifieeRules.ControlerTypeTacheSuppressionExercicesClos(e.EntityView.TypeTache,e.EntityView.ParametresLancement))
			{
				e.EntityView.CheckBusinessError(() => tache.ParametresLancement, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Taches.SaisieTachePlanifieeForm.ErreurInfosComplementairesObligatoires");
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		private static void RecurrenceProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RecurrenceTachePlanifiee> e)
		{
			if(RecurrenceTachePlanifiee.ChaqueMois == e.CurrentValue)
			{
				if(!e.EntityView.FrequenceMois.HasValue)
				{
					e.EntityView.FrequenceMois = 1;
				}
			}
			
			if(RecurrenceTachePlanifiee.ChaqueSemaine == e.CurrentValue)
			{
				if(!e.EntityView.JoursSemaine.HasValue)
				{
					e.EntityView.JoursSemaine = DaysOfWeek.None;
				}
			}

			if (RecurrenceTachePlanifiee.ChaqueMinute == e.CurrentValue)
			{
				if ((e.EntityView.FrequenceHeures.GetValueOrDefault() == 0) && (e.EntityView.FrequenceMinutes.GetValueOrDefault() == 0))
				{
					e.EntityView.FrequenceHeures = 23;
					e.EntityView.FrequenceMinutes = 59;
				}
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		private static void DateDebutProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Taches.TachePlanifiee, Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee.TachePlanifieeView, DateTime?> e)
		{
			if(e.CurrentValue.HasValue)
			{
				if(e.OldValue.HasValue)
				{
					if(e.CurrentValue.Value.TimeOfDay != e.OldValue.Value.TimeOfDay && e.PropertyChangeTrigger==PropertyChangeTrigger.ByUI)
					{
						e.EntityView.SetValue(e.Property, e.CurrentValue.Value.Date.Add(e.OldValue.Value.TimeOfDay));
					}
				}
			}
		}

        #endregion

        #region methods

        private static bool ControlerTransfertFacturesVersElreNex(TaskType? typeTache, string parametresLancement)
        {
            if (typeTache == TaskType.TransferFactureElreNex)
            {
                var result =  ServiceProviderHelper<ITransfertFactureService>.Instance.ControleCheminAccessibleEnEcriture(parametresLancement);
                return result.IsSuccess;
            }
            return true;
        }

		#endregion

		#region properties
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CommandeLancement
		{
			get
			{
				return this.GetValue(CommandeLancementProperty);
			}
			set
			{
				this.SetValue(CommandeLancementProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateDebut
		{
			get
			{
				return this.GetValue(DateDebutProperty);
			}
			set
			{
				this.SetValue(DateDebutProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateProchaineExecution
		{
			get
			{
				return this.GetValue(DateProchaineExecutionProperty);
			}
			set
			{
				this.SetValue(DateProchaineExecutionProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActive
		{
			get
			{
				return this.GetValue(EstActiveProperty);
			}
			set
			{
				this.SetValue(EstActiveProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public short? FrequenceMinutes
		{
			get
			{
				return this.GetValue(FrequenceMinutesProperty);
			}
			set
			{
				this.SetValue(FrequenceMinutesProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public short? FrequenceHeures
		{
			get
			{
				return this.GetValue(FrequenceHeuresProperty);
			}
			set
			{
				this.SetValue(FrequenceHeuresProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public short? FrequenceMois
		{
			get
			{
				return this.GetValue(FrequenceMoisProperty);
			}
			set
			{
				this.SetValue(FrequenceMoisProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DaysOfWeek? JoursSemaine
		{
			get
			{
				return this.GetValue(JoursSemaineProperty);
			}
			set
			{
				this.SetValue(JoursSemaineProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ParametresLancement
		{
			get
			{
				return this.GetValue(ParametresLancementProperty);
			}
			set
			{
				this.SetValue(ParametresLancementProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RecurrenceTachePlanifiee Recurrence
		{
			get
			{
				return this.GetValue(RecurrenceProperty);
			}
			set
			{
				this.SetValue(RecurrenceProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TaskType? TypeTache
		{
			get
			{
				return this.GetValue(TypeTacheProperty);
			}
			set
			{
				this.SetValue(TypeTacheProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Token
		{
			get
			{
				return this.GetValue(TokenProperty);
			}
			set
			{
				this.SetValue(TokenProperty, value);
			}
		}

        #endregion

        #region constructors

        static TachePlanifieeView()
        {
            DateDebutProperty.IsNullable = true;
			DateDebutProperty.Changed += DateDebutProperty_Changed;
			RecurrenceProperty.Changed += RecurrenceProperty_Changed;
			TachePlanifieeViewInstance.SetDefaultValues += TachePlanifieeViewInstance_SetDefaultValues;
			TachePlanifieeViewInstance.Validating += TachePlanifieeViewInstance_Validating;

			FrequenceMoisProperty.MinValue = 1;
			FrequenceMoisProperty.MaxValue = 99;
			FrequenceHeuresProperty.MinValue = 0;
			FrequenceHeuresProperty.MaxValue = 23;
			FrequenceMinutesProperty.MinValue = 0;
			FrequenceMinutesProperty.MaxValue = 59;
		}

        public TachePlanifieeView()
        {
        }

        #endregion
    }
    #endregion
}
