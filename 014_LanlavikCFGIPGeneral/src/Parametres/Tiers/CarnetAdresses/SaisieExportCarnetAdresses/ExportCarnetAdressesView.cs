#region Imports

using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;

#endregion

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdresses
{
	public class ExportCarnetAdressesView : EntityViewBase<ExportCarnetAdresses>
	{
	
		/// <summary> The property that represents the ExportCarnetAdressesViewInstance instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<ExportCarnetAdresses, ExportCarnetAdressesView> ExportCarnetAdressesViewInstance = new EntityInstanceProperty<ExportCarnetAdresses, ExportCarnetAdressesView>();
		#region Properties Declaration

		/// <summary> The property that represents the Associes entity information in the Associes instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>> AssociesProperty = new EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>>("Associes");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<System.Boolean> Associes
		{
			get { return GetValue(AssociesProperty); }
			set { SetValue(AssociesProperty, value); }
		}
		
		/// <summary> The property that represents the Clients entity information in the Clients instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>> ClientsProperty = new EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>>("Clients");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<System.Boolean> Clients
		{
			get { return GetValue(ClientsProperty); }
			set { SetValue(ClientsProperty, value); }
		}
		
		/// <summary> The property that represents the Contacts entity information in the Contacts instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>> ContactsProperty = new EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>>("Contacts");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<System.Boolean> Contacts
		{
			get { return GetValue(ContactsProperty); }
			set { SetValue(ContactsProperty, value); }
		}
		
		/// <summary> The property that represents the FichierExport entity information in the FichierExport instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, System.String> FichierExportProperty = new EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, System.String>("FichierExport");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String FichierExport
		{
			get { return GetValue(FichierExportProperty); }
			set { SetValue(FichierExportProperty, value); }
		}
		
		/// <summary> The property that represents the OuvertureFichierExport entity information in the OuvertureFichierExport instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>> OuvertureFichierExportProperty = new EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>>("OuvertureFichierExport");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<System.Boolean> OuvertureFichierExport
		{
			get { return GetValue(OuvertureFichierExportProperty); }
			set { SetValue(OuvertureFichierExportProperty, value); }
		}
		
		/// <summary> The property that represents the Partenaires entity information in the Partenaires instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>> PartenairesProperty = new EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Nullable<System.Boolean>>("Partenaires");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<System.Boolean> Partenaires
		{
			get { return GetValue(PartenairesProperty); }
			set { SetValue(PartenairesProperty, value); }
		}
		
		/// <summary> The property that represents the TypeExport entity information in the TypeExport instance </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.TypeExportCarnetAdresses> TypeExportProperty = new EntityValueProperty<ExportCarnetAdresses, ExportCarnetAdressesView, Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.TypeExportCarnetAdresses>("TypeExport");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.TypeExportCarnetAdresses TypeExport
		{
			get { return GetValue(TypeExportProperty); }
			set { SetValue(TypeExportProperty, value); }
		}
		#endregion
	}
}
