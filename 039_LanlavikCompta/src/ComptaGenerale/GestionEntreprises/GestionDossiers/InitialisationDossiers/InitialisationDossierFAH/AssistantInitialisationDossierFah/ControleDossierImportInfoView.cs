using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
	public class ControleDossierImportInfoView : EntityViewBase<ControleDossierImportInfo>
	{
		public static readonly ViewCommandProperty<ControleDossierImportInfoView> ExplorateurWindowsCommand_Property;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ControleDossierImportInfo, ControleDossierImportInfoView> ControleDossierImportInfoViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ControleDossierImportInfo, ControleDossierImportInfoView, Visibility> VisibiliteMessageFichierIntrouvableProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ControleDossierImportInfo, ControleDossierImportInfoView, bool?> EstVolumetrieDepasseeProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ControleDossierImportInfo, ControleDossierImportInfoView, Visibility> VisibiliteEstVolumetrieDepasseeProperty;

		static ControleDossierImportInfoView()
		{
			ExplorateurWindowsCommand_Property = new ViewCommandProperty<ControleDossierImportInfoView>(nameof(ExplorateurWindowsCommand_), ExplorateurWindowsCommand_Execute);
			ControleDossierImportInfoViewInstance = new EntityInstanceProperty<ControleDossierImportInfo, ControleDossierImportInfoView>();
			VisibiliteMessageFichierIntrouvableProperty = new EntityValueProperty<ControleDossierImportInfo, ControleDossierImportInfoView, Visibility>(nameof(VisibiliteMessageFichierIntrouvable));
			EstVolumetrieDepasseeProperty = new EntityValueProperty<ControleDossierImportInfo, ControleDossierImportInfoView, bool?>(nameof(EstVolumetrieDepassee));
			VisibiliteEstVolumetrieDepasseeProperty = new EntityValueProperty<ControleDossierImportInfo, ControleDossierImportInfoView, Visibility>(nameof(VisibiliteEstVolumetrieDepassee));
		}

		public ViewCommand ExplorateurWindowsCommand_ { get { return GetValue<ViewCommand>(ExplorateurWindowsCommand_Property); } }

		private static void ExplorateurWindowsCommand_Execute(object sender, ViewCommandExecutedEventArgs<ControleDossierImportInfoView> e)
		{
			using(var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.DefaultExt=".txt";
				if(openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					e.EntityView.VisibiliteMessageFichierIntrouvable = Visibility.Hidden;
					e.EntityView.EstVolumetrieDepassee = false;
					e.EntityView.VisibiliteEstVolumetrieDepassee = e.EntityView.EstVolumetrieDepassee.GetValueOrDefault() ? Visibility.Visible : Visibility.Hidden;
				}
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Visibility VisibiliteMessageFichierIntrouvable
		{
			get { return GetValue<Visibility>(VisibiliteMessageFichierIntrouvableProperty); }
			set { SetValue<Visibility>(VisibiliteMessageFichierIntrouvableProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstVolumetrieDepassee
		{
			get { return GetValue<bool?>(EstVolumetrieDepasseeProperty); }
			set { SetValue<bool?>(EstVolumetrieDepasseeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Visibility VisibiliteEstVolumetrieDepassee
		{
			get { return GetValue<Visibility>(VisibiliteEstVolumetrieDepasseeProperty); }
			set { SetValue<Visibility>(VisibiliteEstVolumetrieDepasseeProperty, value); }
		}
	}
}
