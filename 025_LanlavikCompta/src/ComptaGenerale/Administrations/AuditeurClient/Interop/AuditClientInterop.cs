using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Interop
{
	/// <summary>
	/// Entity regroupant les informations d'audit pour un client (site, dossier)
	/// </summary>
	[DataContract(Namespace = "")]
    public class AuditClientInterop
    {
		/// <summary>Nombre de prévisions budgétaires</summary>
		[DataMember(Order = 0)]
        public int NombrePrevisionsBudgetaires { get; set; }

		/// <summary>Nombre de prévisions de trésorerie</summary>
		[DataMember(Order = 1)]
        public int NombrePrevisionsTresorerie { get; set; }
    }
}
