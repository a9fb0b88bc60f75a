using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
	/// <summary>
	/// Class de description des attestations Edificas
	/// </summary>
	public class AttestationEdificas
	{
		#region PROPRIETES PUBLIQUES

		/// <summary>
		/// Obtient ou définit l'Id de l'attesataion
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Obtient ou définit le nom de la procédure
		/// </summary>
		public string Procedure { get; set; }

		/// <summary>
		/// Obtient ou définit le nom de l'éditeur
		/// </summary>
		public string Editeur { get; set; }

		/// <summary>
		/// Obtient ou définit le nom de l'application
		/// </summary>
		public string Application { get; set; }

		/// <summary>
		/// Obtient ou définit la version de l'application
		/// </summary>
		public Version Version { get; set; }

		/// <summary>
		/// Obtient ou définit le numéro de l'attestation Edificas
		/// </summary>
		public string Attestation { get; set; }

		/// <summary>
		/// Obtient ou définit la liste des scénarios de l'attestation
		/// </summary>
		public List<string> Scenarios { get; set; }

		#endregion

	}
}
