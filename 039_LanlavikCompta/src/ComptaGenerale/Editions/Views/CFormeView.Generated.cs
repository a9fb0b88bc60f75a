using System;
using System.CodeDom.Compiler;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
	public partial class CFormeView : EntityViewBase<CForme>
	{
		private const string GeneratorName = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
		private const string GeneratorVersion = "12.33.0.0";

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityInstanceProperty<CForme, CFormeView> CFormeViewInstance = new EntityInstanceProperty<CForme, CFormeView>();
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, bool?> AccepteStructureBDProperty = new EntityValueProperty<CForme, CFormeView, bool?>("AccepteStructureBD");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, bool?> AccepteStructureBPProperty = new EntityValueProperty<CForme, CFormeView, bool?>("AccepteStructureBP");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, bool?> AccepteStructureHDProperty = new EntityValueProperty<CForme, CFormeView, bool?>("AccepteStructureHD");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, bool?> AccepteStructureHPProperty = new EntityValueProperty<CForme, CFormeView, bool?>("AccepteStructureHP");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, string> CodeProperty = new EntityValueProperty<CForme, CFormeView, string>("Code");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, DateTime?> DateModificationProperty = new EntityValueProperty<CForme, CFormeView, DateTime?>("DateModification");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, string> DroitModuleProperty = new EntityValueProperty<CForme, CFormeView, string>("DroitModule");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, short?> FormatProperty = new EntityValueProperty<CForme, CFormeView, short?>("Format");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, string> LangueProperty = new EntityValueProperty<CForme, CFormeView, string>("Langue");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, string> LibelleProperty = new EntityValueProperty<CForme, CFormeView, string>("Libelle");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, TypePropriete> ProprieteProperty = new EntityValueProperty<CForme, CFormeView, TypePropriete>("Propriete");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, int?> StructureProperty = new EntityValueProperty<CForme, CFormeView, int?>("Structure");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, TypeForme> TypeFormeProperty = new EntityValueProperty<CForme, CFormeView, TypeForme>("TypeForme");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, string> Image1Property = new EntityValueProperty<CForme, CFormeView, string>("Image1");
		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<CForme, CFormeView, string> Image2Property = new EntityValueProperty<CForme, CFormeView, string>("Image2");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? AccepteStructureBD
		{
			get { return GetValue<bool?>(AccepteStructureBDProperty); }
			set { SetValue<bool?>(AccepteStructureBDProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? AccepteStructureBP
		{
			get { return GetValue<bool?>(AccepteStructureBPProperty); }
			set { SetValue<bool?>(AccepteStructureBPProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? AccepteStructureHD
		{
			get { return GetValue<bool?>(AccepteStructureHDProperty); }
			set { SetValue<bool?>(AccepteStructureHDProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? AccepteStructureHP
		{
			get { return GetValue<bool?>(AccepteStructureHPProperty); }
			set { SetValue<bool?>(AccepteStructureHPProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string Code
		{
			get { return GetValue<string>(CodeProperty); }
			set { SetValue<string>(CodeProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public DateTime? DateModification
		{
			get { return GetValue<DateTime?>(DateModificationProperty); }
			set { SetValue<DateTime?>(DateModificationProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string DroitModule
		{
			get { return GetValue<string>(DroitModuleProperty); }
			set { SetValue<string>(DroitModuleProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public short? Format
		{
			get { return GetValue<short?>(FormatProperty); }
			set { SetValue<short?>(FormatProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string Langue
		{
			get { return GetValue<string>(LangueProperty); }
			set { SetValue<string>(LangueProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public TypePropriete Propriete
		{
			get { return GetValue<TypePropriete>(ProprieteProperty); }
			set { SetValue<TypePropriete>(ProprieteProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public int? Structure
		{
			get { return GetValue<int?>(StructureProperty); }
			set { SetValue<int?>(StructureProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public TypeForme TypeForme
		{
			get { return GetValue<TypeForme>(TypeFormeProperty); }
			set { SetValue<TypeForme>(TypeFormeProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string Image1
		{
			get { return GetValue<string>(Image1Property); }
			set { SetValue<string>(Image1Property, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string Image2
		{
			get { return GetValue<string>(Image2Property); }
			set { SetValue<string>(Image2Property, value); }
		}
	}
}
