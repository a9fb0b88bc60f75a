using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules
{
	/// <summary>
	/// Classe statique contenant les méthodes de passage d'une entité à une autre.
	/// </summary>
	public static class ParamAssoPrTrvTransformation
	{
		#region publiques
		/// <summary>
		/// Méthode permettant de convertir une entité VersionPrgTrvAsso en ProgTrvPerio.
		/// </summary>
		/// <param name="version">La version duprogramme de travail asso</param>
		/// <param name="domaineId">L'identifiant du domaine du progamme</param>
		/// <param name="dossierId">L'identifiant du dossier</param>
		/// <param name="periodeId">L'identifiant de la période</param>
		/// <returns>Un objet ProgTrvPerio</returns>
		public static ProgTrvPerio VerPrTrvPrLkpVersProgTrvPerio(VersionPrgTrvAsso version, int domaineId, Guid dossierId, Guid periodeId)
		{
			// The update date is cleared; the modification date, label, code, scope and number
			// come from the version, and the domain, dossier and period come from the caller.
			ProgTrvPerio progTrvPerio = new ProgTrvPerio()
			                            	{
			                            		DateActualisation = null,
												DomaineId = domaineId,
												DossierId = dossierId,
												DtModification = version.VersionDate,
												Libelle = version.ProgTrvLibelle,
												PeriodeId = periodeId,
												ProgTrvCode = version.ProgTrvCode,
												ProgTrvPerimetreId = version.VersionPerimetreId,
												ProgTrvVersionNo = version.VersionNo
			                            	};
			return progTrvPerio;
		}
		#endregion

	}
}
