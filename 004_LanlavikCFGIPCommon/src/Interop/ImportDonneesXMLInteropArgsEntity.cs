using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common.Interop
{
	/// <summary>
	/// Classe représentant les paramètres en entrée de ImportDonneesXMLInterop
	/// </summary>
	[DataContract(Namespace = "")]
	public class ImportDonneesXMLInteropArgsEntity
	{
		/// <summary>
		/// Emplacement où se trouvent les fichiers à intégrer.
		/// </summary>
		[DataMember(Order = 0)]
		public string CheminFichiers { get; set; }
	}
}
