using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.Transaction;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.CFGIP.Common.Interop
{
	/// <summary>
	/// classe contenant les paramètres nécessaires à l'intéropérabilité pour la création de base
	/// </summary>
	[DataContract(Namespace = "")]
	public class ParamCreationBaseInterop
	{
		/// <summary>
		/// Nom de la base
		/// </summary>
		[DataMember(Order = 0)]
		public string DataBaseName { get; set; }

		/// <summary>
		/// Nom de l'application
		/// </summary>
		[DataMember(Order = 1)]
		public string Application { get; set; }

		/// <summary>
		/// Script servant à la création de la base
		/// </summary>
		[DataMember(Order = 2)]
		public string ScriptSQL { get; set; }

		/// <summary>
		/// Flag indiquant si l'on utilise le script de référence
		/// </summary>
		[DataMember(Order = 3)]
		public bool UseReferenceScript { get; set; }
	}
}
