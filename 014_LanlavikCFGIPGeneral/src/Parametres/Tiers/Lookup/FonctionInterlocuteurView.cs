using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	
	public partial class FonctionInterlocuteurView
		: EntityViewBase<FonctionInterlocuteur>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<FonctionInterlocuteur, FonctionInterlocuteurView> FonctionInterlocuteurViewInstance
				= new EntityInstanceProperty<FonctionInterlocuteur, FonctionInterlocuteurView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, System.Guid> IdProperty
				= new EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, System.Guid>(nameof(Id));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, string> CodeProperty
				= new EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, string>(nameof(Code));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, string> LibelleProperty
				= new EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, string>(nameof(Libelle));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, Nullable<Boolean>> VisibleDansLesListesProperty
				= new EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, Nullable<Boolean>>(nameof(VisibleDansLesListes));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, TypeFonctionInterlocuteur> TypeFonctionProperty
				= new EntityValueProperty<FonctionInterlocuteur, FonctionInterlocuteurView, TypeFonctionInterlocuteur>(nameof(TypeFonction));
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Code
		{
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<Boolean> VisibleDansLesListes
		{
			get { return GetValue(VisibleDansLesListesProperty); }
			set { SetValue(VisibleDansLesListesProperty, value); }
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public TypeFonctionInterlocuteur TypeFonction
		{
			get { return GetValue(TypeFonctionProperty); }
			set { SetValue(TypeFonctionProperty, value); }
		}
	}
}
