using Lanlavik.Compta.Common;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Methodes metier pour DossierFiltreConsuMvt.
	/// </summary>
	public static class FiltreConsultationMvtRules
	{
		#region VerifierFiltre

		/// <summary>
		/// Vérifier que les filtres suivants la fonctionnalité sont ok
		/// </summary>
		/// <param name="filtre"></param>
		public static BusinessResult VerifierFiltre(FiltreConsultationMvt filtre)
		{
			BusinessResult result = new BusinessResult();
			// Functionalities that are not listed pass with no check.
			switch (filtre.Fonctionnalite)
			{
				case ConsultationMvtFonctionnalite.GrandLivre:
				case ConsultationMvtFonctionnalite.FuseauxDynamiqueV2:
					// A missing ledger filter and a missing account are exclusive errors; the
					// analytic check below runs only when both are present, so FiltresGrandLivre
					// cannot be null there.
					if (filtre.FiltresGrandLivre == null)
					{
						result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,
						BusinessErrorResCompta.FiltreConsultationMvt.FiltreGrandLivreObligatoire);
					}
					else if (filtre.FiltresGrandLivre.CompteId.IsNullOrEmpty())
					{
						result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,
						BusinessErrorResCompta.FiltreConsultationMvt.CompteIdObligatoire);
					}
					if (result.IsSuccess && filtre.Fonctionnalite == ConsultationMvtFonctionnalite.FuseauxDynamiqueV2 && filtre.FiltresGrandLivre.FiltresGLAnalytique == null)
					{
						result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,
						BusinessErrorResCompta.FiltreConsultationMvt.FiltreGrandLivreAnalytiqueObligatoire);
					}
					break;
				case ConsultationMvtFonctionnalite.Journal:
					// The journal checks pair their error kinds and messages differently from the
					// ledger checks.
					if (filtre.FiltresJournal == null)
					{
						result.AddError(BusinessErrorKindsCompta.ConsultationMvt.FiltreJournalObligatoire,
						BusinessErrorResCompta.FiltreConsultationMvt.CompteIdObligatoire);
					}
					else if (filtre.FiltresJournal.JournalId.IsNullOrEmpty())
					{
						result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,
						BusinessErrorResCompta.FiltreConsultationMvt.FiltreJournalObligatoire);
					}
					break;
				case ConsultationMvtFonctionnalite.RechercheEcriture:
					if (filtre.FiltresRechercheEcriture == null)
					{
						result.AddError(BusinessErrorKindsCompta.ConsultationMvt.FiltreRechercheEcritureObligatoire,
						BusinessErrorResCompta.FiltreConsultationMvt.FiltreRechercheEcritureObligatoire);
					}
					break;
			}

			return result;
		}

		#endregion

		#region JointuresEcriture

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des lettrages dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre de l'écritures.</param>
		/// <returns>True s'il faut faire une jointure avec la table des lettrages, sinon False.</returns>
		public static bool PossedeJointureLettrage(FiltresConsultationMvtRechEcri filtre)
		{
			// An empty lettering criterion also needs the lettering table, so it can match entries
			// with no lettering.
			return filtre != null && ( // Filtre de recherche sur le lettrage non vide ou filtre de recherche sur lettrage vide
						   (!string.IsNullOrEmpty(filtre.LettrageDebut))
							|| (!string.IsNullOrEmpty(filtre.LettrageFin))
							|| (filtre.EstLettrageVide)
						   );
		}

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des lettrages dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre de l'écritures.</param>
		/// <returns>True s'il faut faire une jointure avec la table des lettrages, sinon False.</returns>
		public static bool PossedeJointureLettrage(FiltreConsultationComplementaire filtre)
		{
			return filtre != null &&
					(filtre.MvtNonLettreComplet);
		}

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des lettrages dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre de l'écritures.</param>
		/// <returns>True s'il faut faire une jointure avec la table des lettrages, sinon False.</returns>
		public static bool PossedeJointureLettrage(FiltreConsultationMvt filtre)
		{
			// Both sub-filters are evaluated, and each one accepts null; the consultation filter
			// itself must not be null.
			var filtreComplementaire = PossedeJointureLettrage(filtre.FiltresComplementaire);
			var filtreRecEcriture = PossedeJointureLettrage(filtre.FiltresRechercheEcriture);
			return filtreRecEcriture || filtreComplementaire;
		}

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des journaux dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre des journaux.</param>
		/// <returns>True s'il faut faire une jointure avec la table des journaux, sinon False.</returns>
		public static bool PossedeJointureJournal(FiltresConsultationMvtRechEcri filtre)
		{
			return filtre != null && (
										!string.IsNullOrEmpty(filtre.JournalDebut)
										 || !string.IsNullOrEmpty(filtre.JournalFin)
									  );
		}

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des journaux dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre des journaux.</param>
		/// <returns>True s'il faut faire une jointure avec la table des journaux, sinon False.</returns>
		public static bool PossedeJointureJournal(FiltreConsultationMvt filtre)
		{
			return PossedeJointureJournal(filtre.FiltresRechercheEcriture);
		}

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des comptes dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre des comptes.</param>
		/// <returns>True s'il faut faire une jointure avec la table des comptes, sinon False.</returns>
		public static bool PossedeJointureCompte(FiltresConsultationMvtRechEcri filtre)
		{
			return filtre != null && (
										!string.IsNullOrEmpty(filtre.CompteDebut)
										 || !string.IsNullOrEmpty(filtre.CompteFin)
									  );
		}

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des écrtire TVA dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre des écritures TVA.</param>
		/// <returns>True s'il faut faire une jointure avec la table des écritures TVA, sinon False.</returns>
		public static bool PossedeJointureTva(FiltresConsultationMvtRechEcri filtre)
		{
			// As with lettering, searching for a blank VAT code needs the join.
			return filtre != null && (
										!string.IsNullOrEmpty(filtre.CodeTVADebut)
										 || !string.IsNullOrEmpty(filtre.CodeTVAFin)
										 || filtre.EstCodeTVAVide
									  );
		}
		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des commentaires ecriture dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre .</param>
		/// <returns>True s'il faut faire une jointure avec la table des commentaires ecriture, sinon False.</returns>
		public static bool PossedeJointureEcriCommentaire(FiltresConsultationMvtRechEcri filtre)
		{
			return filtre != null && filtre.PossedeCommentaireEcri;
		}

		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des commentaires ecriture dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre .</param>
		/// <returns>True s'il faut faire une jointure avec la table des commentaires ecriture, sinon False.</returns>
		public static bool PossedeJointureEcriCommentaire(FiltresConsultationMvtJnl filtre)
		{
			return filtre != null && filtre.PossedeCommentaireEcri;
		}



		/// <summary>
		/// Détermine s'il faut faire une jointure avec la table des commentaires ecriture dans une recherche d'écritures.
		/// </summary>
		/// <param name="filtre">Le filtre de la consultation.</param>
		/// <returns>True s'il faut faire une jointure avec la table des commentaires ecriture, sinon False.</returns>
		public static bool PossedeJointureEcriCommentaire(FiltreConsultationMvt filtre)
		{
			// The join is needed when either the search filter or the journal filter asks for
			// entry comments.
			return PossedeJointureEcriCommentaire(filtre.FiltresRechercheEcriture)
				   || PossedeJointureEcriCommentaire(filtre.FiltresJournal);
		}
		#endregion

		#region EstConsultationSurPeriodeSituation

		/// <summary>
		/// Contrôle sur le filtre pour vérifier si la consultation est sur une période de situation.
		/// </summary>
		/// <param name="filtre">Le filtre de la conslutation.</param>
		/// <returns>True si la consultation se fait sur une perdiode de situation, sinon False.</returns>
		public static bool EstConsultationSurPeriodeSituation(FiltreConsultationMvt filtre)
		{
			return filtre != null && !filtre.PeriodeSituationId.IsNullOrEmpty();
		}

		#endregion

		#region Controle Numero Piece

		/// <summary>
		/// Cadre le numéro de pièce sur la taille autorisée avec des espaces si le numero de pièce n'est pas vide
		/// </summary>
		/// <param name="noPiece">Numero de pièce</param>
		/// <returns>Numero de pièce</returns>
		public static string CadrerNumeroDePiece(string noPiece)
		{
			// Right-aligns the voucher number with leading spaces to the allowed width so that it
			// compares with stored numbers; for example, "42" becomes spaces followed by "42".
			// PadLeft never truncates a longer value.
			if (!noPiece.IsEmpty())
				return noPiece.PadLeft(CstEcritures.NoPieceTailleAutorisee, ' ');
			return noPiece;
		}

		#endregion
	}
}
