using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common.Interop
{
	/// <summary>
	/// Classe représentant les paramètres en sortie de ImportDonneesXMLInterop
	/// </summary>
	[DataContract(Namespace = "")]
	public class ImportDonneesXMLInteropEntity
	{
		/// <summary>
		/// Permet de savoir si l'intégration s'est bien passée ou pas.
		/// </summary>
		[DataMember(Order = 0)]
		public bool Retour { get; set; }
	}
}
