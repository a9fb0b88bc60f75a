using System;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaire
{
	public class ParamFournisseurReleveBancaireView : EntityViewBase<ParamFournisseurReleveBancaire>
	{
		#region Others

		public static readonly ViewCommandProperty<ParamFournisseurReleveBancaireView> SelectionnerRepertoireATraiterCommandProperty = new("SelectionnerRepertoireATraiterCommand", SelectionnerRepertoireATraiterCommandProperty_Execute);
		public static readonly ViewCommandProperty<ParamFournisseurReleveBancaireView> SelectionnerRepertoireArchivageCommandProperty = new("SelectionnerRepertoireArchivageCommand", SelectionnerRepertoireArchivageCommandProperty_Execute);
		public static readonly ViewCommandProperty<ParamFournisseurReleveBancaireView> SelectionnerRepertoireRepertoireEnErreurCommandProperty = new("SelectionnerRepertoireRepertoireEnErreurCommand", SelectionnerRepertoireRepertoireEnErreurCommandProperty_Execute);
		#endregion

		#region Public Static Fields

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView> ParamFournisseurReleveBancaireViewInstance = new();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView, System.Guid> IdProperty = new("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView, TypeFournisseurReleveBancaire> TypeFournisseurProperty = new("TypeFournisseur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView, ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView> ListeLoginProperty = new("ListeLogin");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView, string > RepertoireATraiterProperty = new("RepertoireATraiter");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView, string > RepertoireArchivageProperty = new("RepertoireArchivage");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView, string > RepertoireEnErreurProperty = new("RepertoireEnErreur");


		#endregion

		#region Constructors

		static ParamFournisseurReleveBancaireView()
		{
			ParamFournisseurReleveBancaireViewInstance.Validating += ParamFournisseurReleveBancaireViewInstance_Validating;
			(ListeLoginProperty).AddItem += ListeLoginProperty_AddItem;
		}

		#endregion

		#region Static Methods

		private static void ListeLoginProperty_AddItem(object sender, AddItemEventArgs<ParamReleveBancaireFrsLoginView> e)
		{
			e.NewItem.Id = Guid.NewGuid();
		}

		private static void ParamFournisseurReleveBancaireViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView> e)
		{
			if (e.EntityView.CheckBusinessResult(ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieParamFournisseurValide(e.EntityView.UpdatingEntity)))
			{
				e.EntityView.CheckBusinessResult(ParametrageAutomatiqueReleveBancaireRules.ControlerParamRepertoire(e.EntityView.UpdatingEntity));
			}
		}

		private static void SelectionnerRepertoireATraiterCommandProperty_Execute(object sender,ViewCommandExecutedEventArgs<ParamFournisseurReleveBancaireView> e)
		{
			var lFiles = new System.Windows.Forms.FolderBrowserDialog();
			lFiles.SelectedPath = e.EntityView.RepertoireATraiter;
			if (lFiles.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				e.EntityView.BeginEdit();
				e.EntityView.SetValue(RepertoireATraiterProperty, lFiles.SelectedPath);
			}
		}
		private static void SelectionnerRepertoireArchivageCommandProperty_Execute(object sender,ViewCommandExecutedEventArgs<ParamFournisseurReleveBancaireView> e)
		{
			var lFiles = new System.Windows.Forms.FolderBrowserDialog();
			lFiles.SelectedPath = e.EntityView.RepertoireArchivage;
			if (lFiles.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				e.EntityView.BeginEdit();
				e.EntityView.SetValue(RepertoireArchivageProperty, lFiles.SelectedPath);
			}
		}
		private static void SelectionnerRepertoireRepertoireEnErreurCommandProperty_Execute(object sender,ViewCommandExecutedEventArgs<ParamFournisseurReleveBancaireView> e)
		{
			var lFiles = new System.Windows.Forms.FolderBrowserDialog();
			lFiles.SelectedPath = e.EntityView.RepertoireEnErreur;
			if (lFiles.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				e.EntityView.BeginEdit();
				e.EntityView.SetValue(RepertoireEnErreurProperty, lFiles.SelectedPath);
			}
		}
		#endregion

		#region Public Properties

		public ViewCommand SelectionnerRepertoireATraiterCommand
		{
			get
			{
				return GetValue(SelectionnerRepertoireATraiterCommandProperty);
			}
		}
		public ViewCommand SelectionnerRepertoireArchivageCommand
		{
			get
			{
				return GetValue(SelectionnerRepertoireArchivageCommandProperty);
			}
		}
		public ViewCommand SelectionnerRepertoireRepertoireEnErreurCommand
		{
			get
			{
				return GetValue(SelectionnerRepertoireRepertoireEnErreurCommandProperty);
			}
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeFournisseurReleveBancaire TypeFournisseur
		{
			get
			{
				return GetValue(TypeFournisseurProperty);
			}
			set
			{
				SetValue(TypeFournisseurProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ParamReleveBancaireFrsLoginView> ListeLogin
		{
			get
			{
				return GetValue(ListeLoginProperty);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string  RepertoireATraiter
		{
			get
			{
				return GetValue(RepertoireATraiterProperty);
			}
			set
			{
				SetValue(RepertoireATraiterProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string  RepertoireArchivage
		{
			get
			{
				return GetValue(RepertoireArchivageProperty);
			}
			set
			{
				SetValue(RepertoireArchivageProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string  RepertoireEnErreur
		{
			get
			{
				return GetValue(RepertoireEnErreurProperty);
			}
			set
			{
				SetValue(RepertoireEnErreurProperty, value);
			}
		}

		#endregion

	}
}
