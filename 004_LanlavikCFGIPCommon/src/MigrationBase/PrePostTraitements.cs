using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Représente les différents types de pre/post-traitements
	/// </summary>
	[EnumDescription("CFGIP.Common.MigrationBase.PrePostTraitements")]
	public enum PrePostTraitements
	{
		/// <summary>
		/// Pré-traitements
		/// </summary>
		[EnumValueDescription("PreTraitement", 1)]
		PreTraitement = 1,

		/// <summary>
		/// Post-traitements
		/// </summary>
		[EnumValueDescription("PostTraitement", 2)]
		PostTraitement = 2
	}
}
