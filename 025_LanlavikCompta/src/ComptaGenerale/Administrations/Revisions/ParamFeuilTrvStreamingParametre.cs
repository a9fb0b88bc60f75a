using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe contenant les paramètres d'échange en flux d'une feuille de travail.
	/// </summary>
	[MessageContract()]
	public class ParamFeuilTrvStreamingParametre
	{
		/// <summary>
		/// Obtient ou définit l'identifiant du périmètre du programme de travail.
		/// </summary>
		[MessageHeader()]
		public Guid PerimetreProgTrvId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant fonctionnel de la feuille de travail.
		/// </summary>
		[MessageHeader()]
		public Guid FeuilTrvIdFonctionnel { get; set; }

		/// <summary>
		/// Obtient ou définit si le dossier est un dossier de test.
		/// </summary>
		[MessageHeader()]
		public bool EstDossierTest { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant.
		/// </summary>
		[MessageHeader()]
		public Guid Id { get; set; }

		/// <summary>
		/// Obtient ou définit le domaine de la feuille de travail source.
		/// </summary>
		[MessageHeader()]
		public int DomaineFeuilTrvSourceId { get; set; }

		/// <summary>
		/// Obtient ou définit le domaine d'activation.
		/// </summary>
		[MessageHeader()]
		public int DomaineActivationId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version source.
		/// </summary>
		[MessageHeader()]
		public Guid VersionSourceId { get; set; }

		/// <summary>
		/// Obtient ou définit la feuille de travail.
		/// </summary>
		[MessageHeader()]
		public FeuilleTravail FeuilleTravail { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version de destination.
		/// </summary>
		[MessageHeader()]
		public Guid VersionDestinationId { get; set; }

		/// <summary>
		/// Obtient ou définit le classeur.
		/// </summary>
		[MessageHeader()]
		public byte[] Classeur { get; set; }

		/// <summary>
		/// Obtient ou définit la liste des noms des dictionnaires.
		/// </summary>
		[MessageHeader()]
		public List<string> ListeDico { get; set; }
	}
}
