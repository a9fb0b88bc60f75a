using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.ComptaGenerale.Contrat.Imports;
using Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat
{
    /// <summary>Entity view of entity ImportContratVisuel.</summary>
	public class ImportContratVisuelView : EntityViewBase<ImportContratVisuel>
	{
		/// <summary>Initialize the static data for the view class ImportContratVisuelView.</summary>
		static ImportContratVisuelView()
		{ 
            ((UpdatablePropertyDescriptor<ImportContratVisuel, ImportContratVisuelView, string>)PathFileNameProperty).Changing += PathFileNameProperty_Changing;
		}

        static void VerifierPathFileName(string value, ImportContratVisuelView importView, BusinessResult br)
        {
            var result = new BusinessResult();
            ImportRules.VerifierFichierImport(value, result);
            ViewHelper.MergeViolations(br, result, importView, PathFileNameProperty);
        }

		#region properties
		/// <summary>Path and file name of the file to be imported 
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string PathFileName
		{
            get { return GetValue<string>(PathFileNameProperty); } 
            set { SetValue<string>(PathFileNameProperty, value); }
		}

		/// <summary>Indique si il faut supprimer les enregistrements du dossier avant d&apos;ins&#233;rer les nouveaux Ecritures
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? IsSuppressionAvantIntegration
		{
            get { return GetValue<bool?>(IsSuppressionAvantIntegrationProperty); } 
            set { SetValue<bool?>(IsSuppressionAvantIntegrationProperty, value); }
		}
		#endregion

		#region Properties description
		/// <summary>Display property descriptor of property ImportContratVisuelViewInstance.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel.ImportContratVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.ImportContratVisuelView> ImportContratVisuelViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel.ImportContratVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.ImportContratVisuelView>();

		/// <summary>Display property descriptor of property PathFileName of the entity ImportContratVisuel.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel.ImportContratVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.ImportContratVisuelView, string> PathFileNameProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel.ImportContratVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.ImportContratVisuelView, string>("PathFileName");

		/// <summary>Display property descriptor of property IsSuppressionAvantIntegration of the entity ImportContratVisuel.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel.ImportContratVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.ImportContratVisuelView, bool?> IsSuppressionAvantIntegrationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel.ImportContratVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.ImportContratVisuelView, bool?>("IsSuppressionAvantIntegration");
		#endregion
	
        public void Execute(BusinessResult br)
		{
            ImportUI.Execute(new ImportModuleContrat(PathFileName, this.Entity.IsSuppressionAvantIntegration), br);
		}
		#region Property events
		/// <summary>For internal use only. Handle the event raised when Value has changed.</summary>
		private static void PathFileNameProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel.ImportContratVisuel, Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.ImportContratVisuelView, string> e)
		{
            VerifierPathFileName(e.ProposedValue, e.EntityView, e.BusinessResult);
		}
		#endregion
	}
}
