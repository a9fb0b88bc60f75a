using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat
{
	public class ParamCaracteristiqueEtatView : EntityViewBase<ParamCaracteristiqueEtat>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> ParamCaracteristiqueEtatViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, bool?> EstModifiablePourDomaineProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ProprieteCaracteristiqueProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string> TitreRegroupementProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string> TypeEnumProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ValeurDomaineProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ValeurStandardProperty;

		static ParamCaracteristiqueEtatView()
	    {
	        ParamCaracteristiqueEtatViewInstance = new EntityInstanceProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>();
	        
	        EstModifiablePourDomaineProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, bool?>("EstModifiablePourDomaine");
	        
	        ProprieteCaracteristiqueProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ProprieteCaracteristique");
	        
	        TitreRegroupementProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string>("TitreRegroupement");
	        
	        TypeEnumProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string>("TypeEnum");
	        
	        ValeurDomaineProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ValeurDomaine");
	        
	        ValeurStandardProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ValeurStandard");
	    }

		#region Accessors
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstModifiablePourDomaine { get { return GetValue(EstModifiablePourDomaineProperty); } set { SetValue(EstModifiablePourDomaineProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object ProprieteCaracteristique { get { return GetValue(ProprieteCaracteristiqueProperty); } set { SetValue(ProprieteCaracteristiqueProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TitreRegroupement { get { return GetValue(TitreRegroupementProperty); } set { SetValue(TitreRegroupementProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TypeEnum { get { return GetValue(TypeEnumProperty); } set { SetValue(TypeEnumProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object ValeurDomaine { get { return GetValue(ValeurDomaineProperty); } set { SetValue(ValeurDomaineProperty, value); } }
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object ValeurStandard { get { return GetValue(ValeurStandardProperty); } set { SetValue(ValeurStandardProperty, value); } }
		
		#endregion
	}
}
