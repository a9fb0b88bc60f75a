using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Rights;
using System.Windows;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;

using System.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.SaisieFiltreEvolueCompta
{   
	public class FiltreEvolueComptaUIView : EntityViewBase<FiltreEvolueComptaUI>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
		public static readonly EntityInstanceProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView> FiltreEvolueComptaUIViewInstance = new EntityInstanceProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, Guid> KeyProperty = new EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, Guid>("Key");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, bool?> PossedeAssistantProperty = new EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, bool?>("PossedeAssistant");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, bool?> PossedeFormuleProperty = new EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, bool?>("PossedeFormule");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, string> FormuleProperty = new EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, string>("Formule");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, Operator> OperateurProperty = new EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, Operator>("Operateur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, bool?> EstBlocFormuleVisibleProperty = new EntityValueProperty<FiltreEvolueComptaUI, FiltreEvolueComptaUIView, bool?>("EstBlocFormuleVisible");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
		public Guid Key
		{
			get { return  GetValue(KeyProperty); }
			set { SetValue(KeyProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
		public bool? PossedeAssistant
		{
			get { return  GetValue(PossedeAssistantProperty); }
			set { SetValue(PossedeAssistantProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
		public bool? PossedeFormule
		{
			get { return  GetValue(PossedeFormuleProperty); }
			set { SetValue(PossedeFormuleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
		public string Formule
		{
			get { return  GetValue(FormuleProperty); }
			set { SetValue(FormuleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
		public Operator Operateur
		{
			get { return  GetValue(OperateurProperty); }
			set { SetValue(OperateurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
		public bool? EstBlocFormuleVisible
		{
			get { return  GetValue(EstBlocFormuleVisibleProperty); }
			set { SetValue(EstBlocFormuleVisibleProperty, value); }
		}

		[DependOn("PossedeAssistant")] 
		public RightType FiltreEvolueDroit
        {
            get { return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(!PossedeAssistant.GetValueOrDefault()); }
        } 

		[DependOn("PossedeFormule")] 
		public RightType FormuleDroit
        {
            get { return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(!PossedeFormule.GetValueOrDefault()); }
        } 

		[DependOn("EstBlocFormuleVisible")] 
		public Visibility BlocFormuleVisibilite
        {
            get { return BoolToVisibility(EstBlocFormuleVisible.GetValueOrDefault()); }
        } 
	}
}
