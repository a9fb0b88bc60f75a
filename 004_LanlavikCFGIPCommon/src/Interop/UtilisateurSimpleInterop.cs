using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common.Interop
{
	/// <summary>
	/// Classe représentant la définition simplifiée d'un utilisateur pour l'utilisation de ses services via les Interop
	/// </summary>
	[DataContract(Namespace = "")]
	public class UtilisateurSimpleInterop
	{
		/// <summary>
		/// Variable correspond au Login de l'utilisateur
		/// </summary>
		[DataMember(Order = 0)]
		public string Login { get; set; }

		/// <summary>
		/// Variable correspondant au Mot de passe de l'utilisateur
		/// </summary>
		[DataMember(Order = 1)]
		public string MotdePasse { get; set; }
	}
}
