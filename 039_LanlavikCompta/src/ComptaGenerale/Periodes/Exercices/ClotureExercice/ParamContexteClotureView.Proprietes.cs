namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExercice
{
	#region Using Directives

	using System;

	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Data;
	using Lanlavik.Compta.ComptaGenerale.Periodes;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

	#endregion // Using Directives

	public partial class ParamContexteClotureView
	{
		#region Propriétés


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamContexteCloture, ParamContexteClotureView> ParamContexteClotureViewInstance = new EntityInstanceProperty<ParamContexteCloture, ParamContexteClotureView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Guid> DossierIdProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Guid>("DossierId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Guid> ExerciceIdProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Guid>("ExerciceId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> ExisteExerciceSuivantProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("ExisteExerciceSuivant");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstClotureExerciceProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstClotureExercice");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstClotureProvisoireProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstClotureProvisoire");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstCreationNouvelExcerciceProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstCreationNouvelExcercice");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstClotureImmosProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstClotureImmos");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstClotureEmpruntContratsProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstClotureEmpruntContrats");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstClotureStocksProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstClotureStocks");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstArreteMensuelProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstArreteMensuel");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstValidationDefinitiveEcritureProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstValidationDefinitiveEcriture");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<TypeClotureGC>> ContexteGCProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<TypeClotureGC>>("ContexteGC");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstGenerationANDernierExerciceClosProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstGenerationANDernierExerciceClos");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>> EstGenerationFichierFECProperty = new EntityValueProperty<ParamContexteCloture, ParamContexteClotureView, Nullable<bool>>("EstGenerationFichierFEC");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get
			{
				return this.GetValue(ExerciceIdProperty);
			}
			set
			{
				this.SetValue(ExerciceIdProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> ExisteExerciceSuivant
		{
			get
			{
				return this.GetValue(ExisteExerciceSuivantProperty);
			}
			set
			{
				this.SetValue(ExisteExerciceSuivantProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstClotureExercice
		{
			get
			{
				return this.GetValue(EstClotureExerciceProperty);
			}
			set
			{
				this.SetValue(EstClotureExerciceProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstClotureProvisoire
		{
			get
			{
				return this.GetValue(EstClotureProvisoireProperty);
			}
			set
			{
				this.SetValue(EstClotureProvisoireProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstCreationNouvelExcercice
		{
			get
			{
				return this.GetValue(EstCreationNouvelExcerciceProperty);
			}
			set
			{
				this.SetValue(EstCreationNouvelExcerciceProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstClotureImmos
		{
			get
			{
				return this.GetValue(EstClotureImmosProperty);
			}
			set
			{
				this.SetValue(EstClotureImmosProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstClotureEmpruntContrats
		{
			get
			{
				return this.GetValue(EstClotureEmpruntContratsProperty);
			}
			set
			{
				this.SetValue(EstClotureEmpruntContratsProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstClotureStocks
		{
			get
			{
				return this.GetValue(EstClotureStocksProperty);
			}
			set
			{
				this.SetValue(EstClotureStocksProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstArreteMensuel
		{
			get
			{
				return this.GetValue(EstArreteMensuelProperty);
			}
			set
			{
				this.SetValue(EstArreteMensuelProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstValidationDefinitiveEcriture
		{
			get
			{
				return this.GetValue(EstValidationDefinitiveEcritureProperty);
			}
			set
			{
				this.SetValue(EstValidationDefinitiveEcritureProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<TypeClotureGC> ContexteGC
		{
			get
			{
				return this.GetValue(ContexteGCProperty);
			}
			set
			{
				this.SetValue(ContexteGCProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstGenerationANDernierExerciceClos
		{
			get
			{
				return this.GetValue(EstGenerationANDernierExerciceClosProperty);
			}
			set
			{
				this.SetValue(EstGenerationANDernierExerciceClosProperty, value);
			}
		}


		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstGenerationFichierFEC
		{
			get
			{
				return this.GetValue(EstGenerationFichierFECProperty);
			}
			set
			{
				this.SetValue(EstGenerationFichierFECProperty, value);
			}
		}


		#endregion
	}
}
