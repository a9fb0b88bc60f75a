using System.CodeDom.Compiler;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
	public partial class CFormeFiltreView : EntityViewBase<CFormeFiltre>
	{
		private const string GeneratorName = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
		private const string GeneratorVersion = "12.33.0.0";

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityInstanceProperty<CFormeFiltre, CFormeFiltreView> CFormeFiltreViewInstance = new EntityInstanceProperty<CFormeFiltre, CFormeFiltreView>();
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CFormeFiltre, CFormeFiltreView, bool?> AfficherFormeBELLATROProperty = new EntityValueProperty<CFormeFiltre, CFormeFiltreView, bool?>("AfficherFormeBELLATRO");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CFormeFiltre, CFormeFiltreView, bool?> AfficherFormeUTIProperty = new EntityValueProperty<CFormeFiltre, CFormeFiltreView, bool?>("AfficherFormeUTI");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CFormeFiltre, CFormeFiltreView, bool?> FiltrageDroitModuleProperty = new EntityValueProperty<CFormeFiltre, CFormeFiltreView, bool?>("FiltrageDroitModule");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CFormeFiltre, CFormeFiltreView, string> LibelleContientProperty = new EntityValueProperty<CFormeFiltre, CFormeFiltreView, string>("LibelleContient");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityListPrimitiveProperty<CFormeFiltre, CFormeFiltreView, TypeForme> ListeTypeFormeProperty = new EntityListPrimitiveProperty<CFormeFiltre, CFormeFiltreView, TypeForme>("ListeTypeForme");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CFormeFiltre, CFormeFiltreView, int?> TypeStructureProperty = new EntityValueProperty<CFormeFiltre, CFormeFiltreView, int?>("TypeStructure");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CFormeFiltre, CFormeFiltreView, int?> TypeUtilisateurProperty = new EntityValueProperty<CFormeFiltre, CFormeFiltreView, int?>("TypeUtilisateur");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? AfficherFormeBELLATRO
		{
			get { return GetValue<bool?>(AfficherFormeBELLATROProperty); }
			set { SetValue<bool?>(AfficherFormeBELLATROProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? AfficherFormeUTI
		{
			get { return GetValue<bool?>(AfficherFormeUTIProperty); }
			set { SetValue<bool?>(AfficherFormeUTIProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? FiltrageDroitModule
		{
			get { return GetValue<bool?>(FiltrageDroitModuleProperty); }
			set { SetValue<bool?>(FiltrageDroitModuleProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string LibelleContient
		{
			get { return GetValue<string>(LibelleContientProperty); }
			set { SetValue<string>(LibelleContientProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public IList<TypeForme> ListeTypeForme
		{
			get { return GetValue<IList<TypeForme>>(ListeTypeFormeProperty); }
			set { SetValue<IList<TypeForme>>(ListeTypeFormeProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public int? TypeStructure
		{
			get { return GetValue<int?>(TypeStructureProperty); }
			set { SetValue<int?>(TypeStructureProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public int? TypeUtilisateur
		{
			get { return GetValue<int?>(TypeUtilisateurProperty); }
			set { SetValue<int?>(TypeUtilisateurProperty, value); }
		}
	}
}
