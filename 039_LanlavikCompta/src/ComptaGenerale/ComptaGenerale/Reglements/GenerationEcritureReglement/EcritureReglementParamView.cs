namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglement
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
	
	/// <summary>
	/// View for entity 'Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglement.EcritureReglementParam'.
	/// </summary>
	public class EcritureReglementParamView : EntityViewBase<EcritureReglementParam>
	{
		#region Initialisation

		/// <summary>
		/// View for entity 'EcritureReglementParam'
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EcritureReglementParam, EcritureReglementParamView> EcritureReglementParamViewInstance = new EntityInstanceProperty<EcritureReglementParam, EcritureReglementParamView>();
		/// <summary>
		/// Property 'CompteContrepartieId'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid> CompteContrepartieIdProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid>("CompteContrepartieId");
		/// <summary>
		/// Property 'JournalId'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid> JournalIdProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid>("JournalId");
		/// <summary>
		/// Property 'DernierNumeroPieceUtilise'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.String> DernierNumeroPieceUtiliseProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.String>("DernierNumeroPieceUtilise");
		/// <summary>
		/// Property 'DateEcriture'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Nullable<System.DateTime>> DateEcritureProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Nullable<System.DateTime>>("DateEcriture");
		/// <summary>
		/// Property 'LibelleEcriture'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.String> LibelleEcritureProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.String>("LibelleEcriture");
		/// <summary>
		/// Property 'ReglementTypeTiers'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, ReglementTypeTiers> ReglementTypeTiersProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, ReglementTypeTiers>("ReglementTypeTiers");
		/// <summary>
		/// Property 'CodeCollaborateur'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.String> CodeCollaborateurProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.String>("CodeCollaborateur");
		/// <summary>
		/// Property 'DossierId'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid> DossierIdProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid>("DossierId");
		/// <summary>
		/// Property 'TypeReglement'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, Lanlavik.CFGIP.General.Reglements.TypeReglement> TypeReglementProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, Lanlavik.CFGIP.General.Reglements.TypeReglement>("TypeReglement");
		/// <summary>
		/// Property 'LotReglementId'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid> LotReglementIdProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Guid>("LotReglementId");
		/// <summary>
		/// Property 'TailleCompte'.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Nullable<System.Int16>> TailleCompteProperty = new EntityValueProperty<EcritureReglementParam, EcritureReglementParamView, System.Nullable<System.Int16>>("TailleCompte");
		
		#endregion Initialisation
		
		#region Properties
		
		/// <summary>
		/// Gets the Libelle of Journal
		/// </summary>
		[Lanlavik.Data.DependOn("JournalId")]
		public String LibelleJournal
		{
			get
			{
				String libelle = string.Empty;
				
				var resultat =((GenerationEcritureReglementModule)Module).InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description).ChargerJournal(this.DossierId, ((GenerationEcritureReglementModule)Module).ExerciceLotCourantId, this.JournalId);
				if(this.CheckBusinessResult(resultat))
				{
					if(resultat.Value != null)
						libelle = resultat.Value.Libelle; 
				}
				
				return libelle;
			}
		}

		#region CompteContrepartieId

		/// <summary>
		/// Gets or sets the CompteContreParie identifier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CompteContrepartieId
		{
			get { return GetValue(CompteContrepartieIdProperty); }
			set { SetValue(CompteContrepartieIdProperty, value); }
		}
		
		#endregion CompteContrepartieId

		#region JournalId

		/// <summary>
		/// Gets or sets the Journal identifier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid JournalId
		{
			get { return GetValue(JournalIdProperty); }
			set { SetValue(JournalIdProperty, value); }
		}
		
		#endregion JournalId

		#region DernierNumeroPieceUtilise

		/// <summary>
		/// Gets or sets the DernierNumeroPieceUtilise.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String DernierNumeroPieceUtilise
		{
			get { return GetValue(DernierNumeroPieceUtiliseProperty); }
			set { SetValue(DernierNumeroPieceUtiliseProperty, value); }
		}
		
		#endregion DernierNumeroPieceUtilise

		#region DateEcriture

		/// <summary>
		/// Gets or sets the DateEcriture.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateEcriture
		{
			get { return GetValue(DateEcritureProperty); }
			set { SetValue(DateEcritureProperty, value); }
		}
		
		#endregion DateEcriture

		#region LibelleEcriture

		/// <summary>
		/// Gets or sets the LibelleEcriture.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String LibelleEcriture
		{
			get { return GetValue(LibelleEcritureProperty); }
			set { SetValue(LibelleEcritureProperty, value); }
		}
		
		#endregion LibelleEcriture

		#region ReglementTypeTiers

		/// <summary>
		/// Gets or sets the ReglementTypeTiers.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ReglementTypeTiers ReglementTypeTiers
		{
			get { return GetValue(ReglementTypeTiersProperty); }
			set { SetValue(ReglementTypeTiersProperty, value); }
		}
		
		#endregion ReglementTypeTiers

		#region CodeCollaborateur

		/// <summary>
		/// Gets or sets the CodeCollaborateur.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeCollaborateur
		{
			get { return GetValue(CodeCollaborateurProperty); }
			set { SetValue(CodeCollaborateurProperty, value); }
		}
		
		#endregion CodeCollaborateur

		#region DossierId

		/// <summary>
		/// Gets or sets the Dossier identifier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}
		
		#endregion DossierId

		#region TypeReglement

		/// <summary>
		/// Gets or sets the TypeReglement.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Reglements.TypeReglement TypeReglement
		{
			get { return GetValue(TypeReglementProperty); }
			set { SetValue(TypeReglementProperty, value); }
		}
		
		#endregion TypeReglement

		#region LotReglementId

		/// <summary>
		/// Gets or sets the LotReglement identifier.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid LotReglementId
		{
			get { return GetValue(LotReglementIdProperty); }
			set { SetValue(LotReglementIdProperty, value); }
		}
		
		#endregion LotReglementId

		#region TailleCompte

		/// <summary>
		/// Gets or sets the TailleCompte.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int16> TailleCompte
		{
			get { return GetValue(TailleCompteProperty); }
			set { SetValue(TailleCompteProperty, value); }
		}
		
		#endregion TailleCompte

		#endregion Properties
	}
	
}
