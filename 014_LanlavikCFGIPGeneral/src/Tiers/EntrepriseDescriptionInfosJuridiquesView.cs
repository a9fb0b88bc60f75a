using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class EntrepriseDescriptionInfosJuridiquesView:EntityViewBase<EntrepriseDescriptionInfosJuridiques>
	{
		#region Property descriptions 

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosJuridiques, EntrepriseDescriptionInfosJuridiquesView> EntrepriseDescriptionInfosJuridiquesViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosJuridiques, EntrepriseDescriptionInfosJuridiquesView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,int?> DureeVieProperty = new EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,int?>("DureeVie");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?> DateDebutActiviteProperty = new EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?>("DateDebutActivite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?> DateOuvertureProcedureProperty = new EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?>("DateOuvertureProcedure");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,NatureProcedure?> NatureProcedureProperty = new EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,NatureProcedure?>("NatureProcedure");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,bool?> EstPartsSocialesDemembreesProperty = new EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,bool?>("EstPartsSocialesDemembrees");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?> DateFinActiviteProperty = new EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?>("DateFinActivite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?> DateCessionProperty = new EntityValueProperty<EntrepriseDescriptionInfosJuridiques,EntrepriseDescriptionInfosJuridiquesView,DateTime?>("DateCession");
		#endregion
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public int? DureeVie
		{
			get { return GetValue<int?>((IInputPropertyDescriptor<int?>)DureeVieProperty); } 
			set { SetValue<int?>((IInputPropertyDescriptor<int?>)DureeVieProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public DateTime? DateDebutActivite
		{
			get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateDebutActiviteProperty); } 
			set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateDebutActiviteProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public DateTime? DateOuvertureProcedure
		{
			get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateOuvertureProcedureProperty); } 
			set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateOuvertureProcedureProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public NatureProcedure? NatureProcedure
		{
			get { return GetValue<NatureProcedure?>((IInputPropertyDescriptor<NatureProcedure?>)NatureProcedureProperty); } 
			set { SetValue<NatureProcedure?>((IInputPropertyDescriptor<NatureProcedure?>)NatureProcedureProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EstPartsSocialesDemembrees
		{
			get { return GetValue<bool?>((IInputPropertyDescriptor<bool?>)EstPartsSocialesDemembreesProperty); } 
			set { SetValue<bool?>((IInputPropertyDescriptor<bool?>)EstPartsSocialesDemembreesProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public DateTime? DateFinActivite
		{
			get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateFinActiviteProperty); } 
			set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateFinActiviteProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public DateTime? DateCession
		{
			get { return GetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateCessionProperty); } 
			set { SetValue<DateTime?>((IInputPropertyDescriptor<DateTime?>)DateCessionProperty, value); }
		}
		
		public EntrepriseDescriptionInfosJuridiquesView()
		{
		}
	}
}
