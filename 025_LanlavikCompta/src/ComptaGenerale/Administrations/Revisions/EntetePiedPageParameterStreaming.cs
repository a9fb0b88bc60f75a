using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe contenant les paramètres d'échange en flux des en-têtes et pieds de page.
	/// </summary>
	[MessageContract()]
	public class EntetePiedPageParameterStreaming
	{
		/// <summary>
		/// Obtient ou définit l'identifiant du domaine.
		/// </summary>
		[MessageHeader()]
		public int DomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du dossier.
		/// </summary>
		[MessageHeader()]
		public Guid DossierId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la période.
		/// </summary>
		[MessageHeader()]
		public Guid PeriodeId { get; set; }

		/// <summary>
		/// Obtient ou définit si le dossier est un dossier de test.
		/// </summary>
		[MessageHeader()]
		public bool EstDossierTest { get; set; }
	}
}
