using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Classe regroupant les règles métier pour l'écran des commentaires de période des supervisions
	/// </summary> 
	public static class CommentaireRules
	{
		/// <summary>
		/// Méthode permettant de savoir si les commentaires sont saisissables
		/// </summary>
		/// <param name="periode">Période des commentaires en cours de saisie</param>
		/// <param name="periodeExercice">Période de l'exercice</param>
		/// <param name="etatVisaSuperviseur">état du visa superviseur</param>
		/// <returns>true si la saisie est possible, false sinon</returns>
		public static bool EstCommentaireSaisissable(Lanlavik.Compta.ComptaGenerale.Periodes.Periode periode, 
			Lanlavik.Compta.ComptaGenerale.Periodes.Periode periodeExercice, EtatVisa? etatVisaSuperviseur)
		{
			if (periode != null)
			{
				// A closed period, or a period whose own visa is validated, blocks editing.
				if (periode.EtatPeriodeId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode.Close || 
					(periode.PerioVisa != null && periode.PerioVisa.EtatVisaId == EtatVisa.Vise))
				{
					return false;
				}
			}

			if (periodeExercice != null)
			{
				// A closed fiscal-year period blocks editing even when the current period is open.
				if (periodeExercice.EtatPeriodeId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode.Close)
				{
					return false;
				}
			}

			// A validated supervisor visa also blocks; a null visa state does not.
			if (etatVisaSuperviseur != null && etatVisaSuperviseur.Value == EtatVisa.Vise)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Constructeur du commentaire
		/// </summary>
		/// <param name="dossierId">ID dossier</param>
		/// <param name="codeCollaborateur">code de l'intervenant connecté</param>
		/// <param name="estPrestataire">indique si l'intervenant est un prestataire</param>
		public static CommentaireRevision CreationCommentaire(Guid dossierId, string codeCollaborateur, bool estPrestataire)
		{
			// The same timestamp is used for creation and last modification, so a new comment
			// shows as never changed.
			DateTime date = DateTime.Now;
			CommentaireRevision commentaireRevision = new CommentaireRevision()
			{
				CodeColaborateur = codeCollaborateur,
				DateCreation = date,
				DerniereModifPar = codeCollaborateur,
				DateDerniereModif = date,
				EstModifiable = true,
				EstCommentaireClient = !estPrestataire,
				Id = Guid.NewGuid(),
				IdFonctionnel = Guid.NewGuid(),
				DossierId = dossierId,
				NoOrdre = 1
			};
			return commentaireRevision;
		}
	}
}
