using System.CodeDom.Compiler;
using System.Data.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Sms
{
	/// <summary>
	/// Fournisseur de SMS
	/// </summary>
	[EnumDescription("CFGIP.General.Sms.FournisseurSms")]
	public enum FournisseurSms
	{
		/// <summary>
		/// Aucun
		/// </summary>
		[EnumValueDescription("Aucun", "Aucun")]
		Aucun = 0,

		/// <summary>
		/// AllMySms
		/// </summary>
		[EnumValueDescription("AllMySms", "AllMySms")]
		AllMySms = 1,
	}


}
