#region Utilisations

using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
	public class CodeTVAUIView : EntityViewBase<CodeTVAUI>
	{
		#region Membres statiques

		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
		public static readonly EntityInstanceProperty<CodeTVAUI, CodeTVAUIView> CodeTVAUIViewInstance								= new EntityInstanceProperty<CodeTVAUI, CodeTVAUIView>();

		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
		public static readonly EntityListProperty<CodeTVAUI, CodeTVAUIView, TVA, TVAView> ListeCodeTVAProperty						= new EntityListProperty<CodeTVAUI, CodeTVAUIView, TVA, TVAView>("ListeCodeTVA");

		#endregion Membres statiques

		#region Constructeurs publics

		public CodeTVAUIView() : base()
		{
			CodeTVAUIViewInstance.Initialized += this.CodeTVAUIViewInstance_Initialized;
		}

		#endregion Constructeurs publics

		#region Propriétés publiques

		public bool EstUpdateFaitGenerateurEnMasse { get; set; }

		public Nullable<bool> EstReponseSupprCalculOui { get; set; }

		[GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
		public ListView<TVAView> ListeCodeTVA
		{
			get
			{
				return this.GetValue( ListeCodeTVAProperty );
			}
		}

		#endregion Propriétés publiques

		#region Méthodes privées

		private void CodeTVAUIViewInstance_Initialized( object sender, EntityInstancePropertyInitializedEventArgs<CodeTVAUI, CodeTVAUIView> e )
		{
			if ( e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues )
			{
				return;
			}

			this.ListeCodeTVA.MoveCurrentToFirst();
		}

		#endregion Méthodes privées
	}
}
