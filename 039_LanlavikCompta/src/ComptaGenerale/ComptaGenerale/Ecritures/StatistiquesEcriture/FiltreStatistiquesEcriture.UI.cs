using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture
{
	public class FiltreStatistiquesEcritureView : EntityViewBase<FiltreStatistiquesEcriture>
	{
		private const string Ressource = "ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.";

		public FiltreStatistiquesEcritureView()
		{
			FiltreStatistiquesEcritureViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView>>(FiltreStatistiquesEcritureViewInstance_Validating);
		}

		private void FiltreStatistiquesEcritureViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView> e)
		{
			// L'évènement est partagé par toutes les vues : chacune ne valide que ses propres valeurs.
			if (e.EntityView != this)
				return;

			if (!DateFin.HasValue)
				e.EntityView.CheckBusinessError(() => e.EntityView.Entity.DateFin, COBusinessErrorKinds.DonneeObligatoire, Ressource + "DateFinObligatoire");
			if (!DateDebut.HasValue)
				e.EntityView.CheckBusinessError(() => e.EntityView.Entity.DateDebut, COBusinessErrorKinds.DonneeObligatoire, Ressource + "DateDebutObligatoire");

			if (DateDebut.HasValue && DateFin.HasValue && DateHelper.IsGreaterThan(DateDebut.Value, DateFin.Value, DateComparisonType.DateOnly))
				e.EntityView.CheckBusinessError(() => e.EntityView.Entity.DateDebut, COBusinessErrorKinds.DonneeIncorrecte, Ressource + "DateDebutIncorect");

			if (String.IsNullOrWhiteSpace(FichierSortie))
				e.EntityView.CheckBusinessError(() => e.EntityView.FichierSortie, COBusinessErrorKinds.DonneeObligatoire, Ressource + "FichierSortieObligatoire");
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebut
		{
			get { return GetValue(DateDebutProperty); }
			set { SetValue(DateDebutProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, System.Nullable<System.DateTime>> DateDebutProperty = new EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, System.Nullable<System.DateTime>>("DateDebut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFin
		{
			get { return GetValue(DateFinProperty); }
			set { SetValue(DateFinProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, System.Nullable<System.DateTime>> DateFinProperty = new EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, System.Nullable<System.DateTime>>("DateFin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FichierSortie
		{
			get { return GetValue(FichierSortieProperty); }
			set { SetValue(FichierSortieProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, string> FichierSortieProperty = new EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, string>("FichierSortie");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FiltreExerciceStatistiquesEcriture FiltreExerciceStatistiquesEcriture
		{
			get { return GetValue(FiltreExerciceStatistiquesEcritureProperty); }
			set { SetValue(FiltreExerciceStatistiquesEcritureProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, FiltreExerciceStatistiquesEcriture> FiltreExerciceStatistiquesEcritureProperty = new EntityValueProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, FiltreExerciceStatistiquesEcriture>("FiltreExerciceStatistiquesEcriture");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<System.String> ListeCodesDossiers
		{
			get { return GetValue(ListeCodesDossiersProperty); }
			set { SetValue(ListeCodesDossiersProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, System.String> ListeCodesDossiersProperty = new EntityListPrimitiveProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView, System.String>("ListeCodesDossiers");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView> FiltreStatistiquesEcritureViewInstance = new EntityInstanceProperty<FiltreStatistiquesEcriture, FiltreStatistiquesEcritureView>();
	}
}
