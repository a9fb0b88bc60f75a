using System;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Journaux
{
	/// <summary>
	/// Rules pour CompteBancaireCompteJournal
	/// </summary>
	public static class CompteBancaireCompteJournalRule
	{
		/// <summary>
		/// Chargement compte journal pour un compte bancaire par défaut
		/// </summary>
		/// <param name="compteBancaireId">ID du compte bancaire pour lequel récupérer le compte journal</param>
		/// <param name="dossierId">ID du dossier dans lequel récupérer les informations</param>
		/// <param name="exerciceId">ID de l'exercice dans lequel récupérer les informations</param>
		/// <param name="fournisseur">Objet fournisseur de donnée permettant de charger les informations requises</param>
		/// <returns>Objet CompteBancaireCompteJournal renseigné avec les informations de compte comptable et journal</returns>
    public static BusinessResult<CompteBancaireCompteJournal> RecupererCompteJournal(Guid? compteBancaireId, Guid dossierId, Guid exerciceId, IFournisseurCompteBancaireCompteJournal fournisseur)
		{
			BusinessResult<CompteBancaireCompteJournal> result = new BusinessResult<CompteBancaireCompteJournal>();
			if (GuidHelper.IsNullOrEmpty(compteBancaireId))
            {
                // A null or empty bank account id returns a successful result with a null Value,
                // not an empty mapping object.
                return result;
            }

			CompteBancaireCompteJournal compteBancaireComptejournal = new CompteBancaireCompteJournal();
			compteBancaireComptejournal.CompteBancaireId = compteBancaireId.Value;


			// Filtre pour charger les comptes
			ParametresGeneraux.Comptes.FiltreCompte filtre = new ParametresGeneraux.Comptes.FiltreCompte()
			{
				DossierId = dossierId,
				ExerciceId = exerciceId
			};

			// All accounts of the file and fiscal year are loaded, then filtered in memory on the
			// bank account.
			BusinessResult<System.Collections.Generic.IEnumerable<ParametresGeneraux.Comptes.Compte>> comptes = fournisseur.ChargerListeCompte(filtre);

			result.Merge(comptes);

			// If loading fails, the method still returns an object holding only the bank account
			// id, with the errors merged in.
			if (result.IsSuccess && comptes.Value != null)
			{
				// Récupération du dernier compte lié au compte bancaire
				ParametresGeneraux.Comptes.Compte comptePrincipal = null;
				foreach (ParametresGeneraux.Comptes.Compte compte in comptes.Value)
				{
					// On vérifie que le compte est associé
					if (compte.CompteInfosCompl != null && compte.CompteInfosExerciceCompl != null)
					{
						// Quelque soit le cas, on privilégie toujours un compte non lettrable
						if (GuidHelper.IsEqual(compte.CompteInfosCompl.CompteBancaireId, compteBancaireId) && !compte.CompteInfosExerciceCompl.EstLettrable)
						{
							// A non-lettrable linked account wins immediately; otherwise the first
							// linked account found is kept as a fallback.
							comptePrincipal = compte;
							break;
						}
						else if (GuidHelper.IsEqual(compte.CompteInfosCompl.CompteBancaireId, compteBancaireId) && comptePrincipal == null)
						{
							// The comptePrincipal == null check keeps the first lettrable match
							// instead of the last one.
							comptePrincipal = compte;
						}
					}
				}

				if (comptePrincipal != null && !GuidHelper.IsNullOrEmpty(comptePrincipal.Id))
				{
					compteBancaireComptejournal.CompteComptableId = comptePrincipal.Id;

					// Filtre pour charger les journaux
					ParametresGeneraux.Journaux.JournalQueryFilter filtreJournal = new ParametresGeneraux.Journaux.JournalQueryFilter();
					filtreJournal.DossierId = dossierId;
					filtreJournal.ExerciceId = exerciceId;
					
					// Journals are only loaded once an account has been found, so a bank account
					// with no linked account never triggers this query.
					BusinessResult<System.Collections.Generic.IEnumerable<ParametresGeneraux.Journaux.Journal>> journaux = fournisseur.ObtenirListeJournauxFiltree(filtreJournal);

					result.Merge(journaux);

					if (result.IsSuccess && journaux.Value != null)
					{
						// On prend le premier journal lié au compte ayant pour contrepartie le compte comptable bancaire
						// On considère qu'il ne peut y avoir qu'un seul journal par compte bancaire
						ParametresGeneraux.Journaux.Journal journal = journaux.Value.FirstOrDefault(jnl =>
						{
							// A journal is matched through its counterpart account; if several
							// journals share it, the first one returned wins.
							return GuidHelper.IsEqual(jnl.CptContrepartieId, compteBancaireComptejournal.CompteComptableId);
						});

						if (journal != null && !GuidHelper.IsNullOrEmpty(journal.Id))
						{
							compteBancaireComptejournal.JournalId = journal.Id;
						}
					}
				}
			}

			// Value is always set past the guard, so a missing account or journal shows up only as
			// empty ids on the object.
			result.Value = compteBancaireComptejournal;
			return result;
		}

		/// <summary>
		/// Récupération du journal lié à un Compte comptable
		/// </summary>
		/// <param name="compteId">ID Compte comptable</param>
		/// <param name="dossierId">ID du dossier dans lequel récupérer les informations</param>
		/// <param name="exerciceId">ID de l'exercice dans lequel récupérer les informations</param>
		/// <param name="fournisseurCompteBancaire">Objet fournisseur de donnée permettant de charger les informations requises</param>
		/// <returns>BusinessResult avec propriété Value = ID du journal lié au compte (null si pas de journal lié)</returns>
		public static BusinessResult<Guid?> RecupererJournalLieAuCompte(Guid compteId, Guid dossierId, Guid exerciceId, IFournisseurCompteBancaireCompteJournal fournisseurCompteBancaire)
		{
			// Value stays null when loading fails or no journal has this account as its
			// counterpart.
			BusinessResult<Guid?> result = new BusinessResult<Guid?>();
			
			// Filtre pour charger les journaux
			ParametresGeneraux.Journaux.JournalQueryFilter filtreJournal = new ParametresGeneraux.Journaux.JournalQueryFilter();
			filtreJournal.DossierId = dossierId;
			filtreJournal.ExerciceId = exerciceId;

			BusinessResult<System.Collections.Generic.IEnumerable<ParametresGeneraux.Journaux.Journal>> journaux = fournisseurCompteBancaire.ObtenirListeJournauxFiltree(filtreJournal);

			result.Merge(journaux);

			if (result.IsSuccess && journaux.Value != null)
			{
				// On recherche le premier journal lié au compte
				ParametresGeneraux.Journaux.Journal journal = journaux.Value.FirstOrDefault(jnl =>
				{
					return GuidHelper.IsEqual(jnl.CptContrepartieId, compteId);
				});

				if (journal != null && !GuidHelper.IsNullOrEmpty(journal.Id))
				{
					result.Value = journal.Id;
				}
			}

			return result;
		}
	}
}
