using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
	/// <summary>
	/// Paramètres pour la generation d'un fichier EDI.
	/// </summary>
    [Serializable]
    [DataContract]
    public class GenererFichierEdiParam
	{
		#region PROPRIETES

		/// <summary>
		/// Id du domaine.
		/// </summary>
		[DataMember]
		public int IdDomaine { get; set; }

		/// <summary>
		/// Guid du dossier.
		/// </summary>
		[DataMember]
		public Guid DossierId { get; set; }

		/// <summary>
		/// Identifiant client.
		/// </summary>
		[DataMember]
		public string ClientId { get; set; }

		/// <summary>
		/// Code Edi du dossier
		/// </summary>
		[DataMember]
		public string CodeDossier { get; set; }

		/// <summary>
		/// Guid de confiance, permet la generation TDFC
		/// </summary>
		[DataMember]
		public Guid CleConfiance { get; set; }

		/// <summary>
		/// Millesime.
		/// </summary>
		[DataMember]
		public string Millesime { get; set; }

		/// <summary>
		/// Liasse.
		/// </summary>
		[DataMember]
		public string CodeLiasse { get; set; }

		/// <summary>
		/// Date de fin de periode
		/// </summary>
		[DataMember]
		public DateTime DateFinPeriode { get; set; }

		/// <summary>
		/// Scenario de declaration EDI.
		/// </summary>
		[DataMember]
		public ScenarioEdi Scenario { get; set; }

		/// <summary>
		/// Indique si c'est un fichier de test EDI TDFC
		/// </summary>
		[DataMember]
		public bool EstTest { get; set; }

		/// <summary>
		/// Indique le type de procédure de le déclaration (TDFC, ...)
		/// </summary>
		[DataMember]
		public ProcedureEdi Procedure { get; set; }

		#endregion
	}
}
