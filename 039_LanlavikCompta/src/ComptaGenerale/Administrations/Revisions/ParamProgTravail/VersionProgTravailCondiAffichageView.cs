#region Usings
using System;
using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using IW = Lanlavik.Windows;
using IWC = Lanlavik.Windows.Controls;
using IWData = Lanlavik.Windows.Data;
using IP = Lanlavik.Progiciel;
using CO = Lanlavik.Compta.ComptaGenerale;
using CFGIP = Lanlavik.CFGIP;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	/// <summary>
	/// VersionProgTravailCondiAffichageView.
	/// </summary>
	
	public class VersionProgTravailCondiAffichageView : EntityViewBase<VersionProgTravailCondiAffichage>
	{
        //Statiques
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView> VersionProgTravailCondiAffichageViewInstance = new EntityInstanceProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string> AssistantConditionProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string>("AssistantCondition");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string> FormuleConditionProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string>("FormuleCondition");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>> OperateurAssistantFormuleProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>>("OperateurAssistantFormule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>> PossedeAssistantProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>>("PossedeAssistant");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>> PossedeCritereNonIndivProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>>("PossedeCritereNonIndiv");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>> PossedeFormuleProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>>("PossedeFormule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>> PossedeVariableDicoProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, Nullable<bool>>("PossedeVariableDico");

		//Proprietes Valeurs
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string AssistantCondition
        {
            get { return GetValue<string>(AssistantConditionProperty); }
            set { SetValue<string>(AssistantConditionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormuleCondition
        {
            get { return GetValue<string>(FormuleConditionProperty); }
            set { SetValue<string>(FormuleConditionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> OperateurAssistantFormule
        {
            get { return GetValue<Nullable<bool>>(OperateurAssistantFormuleProperty); }
            set { SetValue<Nullable<bool>>(OperateurAssistantFormuleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeAssistant
        {
            get { return GetValue<Nullable<bool>>(PossedeAssistantProperty); }
            set { SetValue<Nullable<bool>>(PossedeAssistantProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeCritereNonIndiv
        {
            get { return GetValue<Nullable<bool>>(PossedeCritereNonIndivProperty); }
            set { SetValue<Nullable<bool>>(PossedeCritereNonIndivProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeFormule
        {
            get { return GetValue<Nullable<bool>>(PossedeFormuleProperty); }
            set { SetValue<Nullable<bool>>(PossedeFormuleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeVariableDico
        {
            get { return GetValue<Nullable<bool>>(PossedeVariableDicoProperty); }
            set { SetValue<Nullable<bool>>(PossedeVariableDicoProperty, value); }
        }

		#region Constructeur-destructeur
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public VersionProgTravailCondiAffichageView() : base()
		{
		}
		#endregion
	} // VersionProgTravailCondiAffichageView
}
