using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
	/// <summary>
	/// La vue <see cref="Lanlavik.Windows.Data.EntityViewBase{TEntity}"/> sur les filtres de la consultation de l'avancement de saisie journal.
	/// </summary>
	public class FiltresConsultationAvancementJnxView : EntityViewBase<FiltresConsultationAvancementJnx>
	{
		/// <summary>
		/// Accesseur : <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationAvancementJnx.ExerciceId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ExerciceId
		{
			get { return GetValue<System.Guid>(ExerciceIdProperty); }
			set { SetValue<System.Guid>(ExerciceIdProperty, value); }
		}
		
		/// <summary>
		/// Accès à l'instance de la vue.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<FiltresConsultationAvancementJnx, FiltresConsultationAvancementJnxView> FiltresConsultationAvancementJnxViewInstance;
		
		/// <summary>
		/// Descripteur d'accès à l'accesseur <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationAvancementJnxView.ExerciceId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltresConsultationAvancementJnx, FiltresConsultationAvancementJnxView, System.Guid> ExerciceIdProperty;

		/// <summary>
		/// Initialisation statique de la classe de vue typée <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationAvancementJnxView"/>.
		/// </summary>
		static FiltresConsultationAvancementJnxView()
		{
			FiltresConsultationAvancementJnxViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<FiltresConsultationAvancementJnx, FiltresConsultationAvancementJnxView>();
			ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltresConsultationAvancementJnx, FiltresConsultationAvancementJnxView, System.Guid>("ExerciceId");
		}
		
		/// <summary>
		/// Retourne la période de filtre pour afficher le titre du groupe d'expander des filtres.
		/// </summary>
		[Lanlavik.Data.DependOnAttribute("ExerciceId")]
		public string PeriodeDuFiltre
		{
			get
			{
				BusinessResult<Exercice> leBusinessResultExercice = ((IObjectProvider)Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, ExerciceId);
				
				object[] lesParametres = new object[] {null, null};

				if (CheckBusinessResult(leBusinessResultExercice) && leBusinessResultExercice.Value != null)
				{
					lesParametres[0] = leBusinessResultExercice.Value.DtDeb.ToShortDateString();
					lesParametres[1] = leBusinessResultExercice.Value.DtFin.ToShortDateString();
				}
				
				return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalForm.TitreExpanderFiltre", lesParametres);
			}
		}
	}
}
