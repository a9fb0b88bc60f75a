using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Windows.Forms;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYooz
{
	partial class InterfaceYoozUIView
	{
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<InterfaceYoozUI>.ViewCommandProperty<InterfaceYoozUIView> SelectionnerRepertoireCommandProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<InterfaceYoozUI, InterfaceYoozUIView> InterfaceYoozUIViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<InterfaceYoozUI, InterfaceYoozUIView, System.String> RepertoireProperty;

		static InterfaceYoozUIView()
		{
			SelectionnerRepertoireCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<InterfaceYoozUI>.ViewCommandProperty<InterfaceYoozUIView>("SelectionnerRepertoireCommand", SelectionnerRepertoireCommandProperty_Execute);
			InterfaceYoozUIViewInstance = new EntityInstanceProperty<InterfaceYoozUI, InterfaceYoozUIView>();
			RepertoireProperty = new EntityValueProperty<InterfaceYoozUI, InterfaceYoozUIView, System.String>("Repertoire");
			InterfaceYoozUIViewInstance.Validating += InterfaceYoozUIViewInstance_Validating;
			InterfaceYoozUIViewInstance.SetDefaultValues += InterfaceYoozUIViewInstance_SetDefaultValues;
		}

		/// <summary>
		/// Gets the value indicating whether the ViewCommand SelectionnerRepertoireCommand can be executed.
		/// </summary>
		public Lanlavik.Windows.Input.ViewCommand SelectionnerRepertoireCommand
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return GetValue<ViewCommand>(SelectionnerRepertoireCommandProperty); }
		}

		// default implementation of ViewCommand SelectionnerRepertoireCommand
		private static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<InterfaceYoozUIView> e)
		{
			FolderBrowserDialog folderBrowseDialog = new FolderBrowserDialog();
			folderBrowseDialog.SelectedPath = e.EntityView.Repertoire;
			folderBrowseDialog.ShowNewFolderButton = true;
			if (folderBrowseDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (e.EntityView.EditState == Lanlavik.Data.EditState.None)
				{
					e.EntityView.BeginEdit();
				}
				e.EntityView.Repertoire = folderBrowseDialog.SelectedPath;
			}
		}
		
		private static void InterfaceYoozUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<InterfaceYoozUI, InterfaceYoozUIView> e)
		{
			InterfaceYoozUIView interfaceYooz = e.EntityView;

			if (interfaceYooz.Repertoire.IsNullOrEmpty())
			{
				e.BusinessResult.AddError<string>(() => interfaceYooz.Repertoire, Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm.RepertoireObligatoire");
			}
			else if (!System.IO.Directory.Exists(e.EntityView.Repertoire))
			{
				e.BusinessResult.AddError<string>(() => interfaceYooz.Repertoire, Lanlavik.Compta.Common.ApplicationParametree.Commun.BusinessErrorKindsApplicationParametree.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.IntegrationInterfaceYoozForm.RepertoireInexistant");
			}

			if (!e.BusinessResult.IsSuccess)
			{
				e.Handled = true;
			}
		}

		private static void InterfaceYoozUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<InterfaceYoozUI, InterfaceYoozUIView> e)
		{
			using (Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange.EchangeInteropService echangeInterop = new Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange.EchangeInteropService())
			{
				e.NewEntity.Repertoire = echangeInterop.DonnerRepertoireTravailYooz();
				e.IsRecordable = true;
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Repertoire
		{
			[DebuggerStepThrough]
			get { return GetValue<System.String>(RepertoireProperty); }
			[DebuggerStepThrough]
			set { SetValue<System.String>(RepertoireProperty, value); }
		}
	}
}
