using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public partial class EntiteTypePartenaireView
	{
        /// <summary>
        /// permet de récupérer le libellé d'un TypePartenaire
        /// </summary>
        [DependOn("TypePartenaire")]
        public string TypePartenaireLibelle
        {
            get
            {
                if (TypePartenaire != null)
                {
                    return EnumHelper.GetResourceString<TypePartenaire>(TypePartenaire.Value);
                }
                return null;
            }
        }
        [DependOn("TypePartenaire")]
        public string TypePartenairePourTri
        {
            get
            {
                if (TypePartenaire != null)
                {
                    return TypePartenaire.ToString();
                }
                return null;
            }
        }
	}
}

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public partial class EntiteTypePartenaireView
		: EntityViewBase<EntiteTypePartenaire>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<EntiteTypePartenaire, EntiteTypePartenaireView> EntiteTypePartenaireViewInstance
				= new EntityInstanceProperty<EntiteTypePartenaire, EntiteTypePartenaireView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntiteTypePartenaire, EntiteTypePartenaireView, TypePartenaire?> TypePartenaireProperty
				= new EntityValueProperty<EntiteTypePartenaire, EntiteTypePartenaireView, TypePartenaire?>(nameof(TypePartenaire));

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public TypePartenaire? TypePartenaire
		{
			get { return GetValue(TypePartenaireProperty); }
			set { SetValue(TypePartenaireProperty, value); }
		}
	}
}
