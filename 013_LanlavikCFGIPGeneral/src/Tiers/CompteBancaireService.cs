using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Compte bancaire
	/// </summary>
	public class CompteBancaireService : Lanlavik.ServiceModel.ServiceBase, ICompteBancaireService
	{
		/// <summary>
		/// Lire les comptes bancaires
		/// </summary>
		/// <param name="idTiers">Identifiant du tiers</param>
		/// <param name="businessResult">Résultat</param>
		/// <returns>Renvoi la liste des comptes bancaires</returns>
		public List<CompteBancaire> LireComptesBancairesTiers(Guid idTiers, BusinessResult businessResult)
		{
			Lanlavik.Requires.NotNull(businessResult, "businessResult");
			List<CompteBancaire> listeCompteBancaire = new List<CompteBancaire>();
			// The single identifier goes through the batch reader with no connection, and that
			// result is merged into the caller's businessResult so that its messages and failure
			// state reach the caller.
			BusinessResult<Dictionary<Guid, List<CompteBancaire>>> result = LireListeComptesBancairesTiers(new HashSet<Guid> { idTiers }, null);
			businessResult.Merge(result);
			if (!result.IsSuccess)
			{
				return listeCompteBancaire;
			}
			// A tiers with no bank account has no key in the dictionary, so the lookup is guarded
			// and the empty list is returned instead.
			if (result.Value.ContainsKey(idTiers))
			{
				// The list is copied, so changing the returned list leaves the dictionary held by
				// the batch result untouched.
				listeCompteBancaire = result.Value[idTiers].ToList();
			}

			return listeCompteBancaire;
		}

		/// <summary>
		/// Lire les comptes bancaires
		/// </summary>
		/// <param name="idTiers">Identifiant du tiers</param>
		/// <param name="connexion">Connexion</param>
		/// <param name="businessResult">Résultat</param>
		/// <returns>Renvoi la liste des comptes bancaires</returns>
		public List<CompteBancaire> LireComptesBancairesTiers(Guid idTiers, ConnectBase connexion, BusinessResult businessResult)
		{
			Lanlavik.Requires.NotNull(businessResult, "businessResult");
			List<CompteBancaire> listeCompteBancaire = new List<CompteBancaire>();

			Dictionary<Guid, List<CompteBancaire>> result = this.LireComptesBancairesTiers(new CriteresComptesBancaires { IdTiers = new HashSet<Guid> { idTiers } }, connexion, businessResult);
			if (!businessResult.IsSuccess)
			{
				return listeCompteBancaire;
			}
			// As with the other overloads, a single identifier gives at most one entry, so First()
			// is that tiers' list.
			if (result.Any())
			{
				listeCompteBancaire = result.First().Value;
			}

			return listeCompteBancaire;
		}

		/// <summary>
		/// Lire la liste des comptes bancaires du tiers par critères
		/// </summary>
		/// <param name="criteres">Critères de sélection</param>
		/// <param name="connexion">Connexion</param>
		/// <param name="businessResult">Résultat</param>
		/// <returns></returns>
		public Dictionary<Guid, List<CompteBancaire>> LireComptesBancairesTiers(CriteresComptesBancaires criteres, ConnectBase connexion, BusinessResult businessResult)
		{
			return CompteBancaireDalSQL.LireComptesBancairesTiers(criteres, connexion, businessResult, false, false);
		}

		/// <summary>
		/// Lire la liste des comptes bancaires du tiers
		/// </summary>
		/// <param name="idTiers"></param>
		/// <param name="businessResult"></param>
		/// <param name="clauseGroupBy"></param>
		/// <param name="clauseOrderBy"></param>
		/// <returns></returns>
		public List<CompteBancaire> LireComptesBancairesTiers(Guid idTiers, BusinessResult businessResult, bool clauseGroupBy, bool clauseOrderBy)
		{
			List<CompteBancaire> listeCompteBancaire = new List<CompteBancaire>();

			// Unlike the other single-tiers readers, this overload passes the caller's grouping
			// and ordering flags through to the data layer, and it always reads without a caller
			// connection.
			Dictionary<Guid, List<CompteBancaire>> result = CompteBancaireDalSQL.LireComptesBancairesTiers(new CriteresComptesBancaires { IdTiers = new HashSet<Guid> { idTiers } }, null, businessResult, clauseGroupBy, clauseOrderBy);
			// On failure the caller gets an empty list, not null, and must read businessResult to
			// tell "no accounts" from "read failed".
			if (!businessResult.IsSuccess)
			{
				return listeCompteBancaire;
			}
			// Only one tiers identifier is sent, so the dictionary holds at most one entry and its
			// first value is that tiers' list. When the tiers has no account the dictionary is
			// empty and an empty list is returned.
			if (result.Any())
			{
				listeCompteBancaire = result.First().Value;
			}

			return listeCompteBancaire;
		}

		/// <summary>
		/// Lire les compte bancaires de la liste de tiers
		/// </summary>
		/// <param name="listeTiersId">Liste du tieres</param>
		/// <param name="connexion">Connexion</param>
		/// <returns>Renvoi un dictionnaire avec clef Identifiant et la valeur la liste des comptes bancaires</returns>
		public BusinessResult<Dictionary<Guid, List<CompteBancaire>>> LireListeComptesBancairesTiers(IEnumerable<Guid> listeTiersId, ConnectBase connexion)
		{
			// Value starts as an empty dictionary, so a failed read returns a non-null Value that
			// callers can enumerate without a null check.
			BusinessResult<Dictionary<Guid, List<CompteBancaire>>> businessResult = new BusinessResult<Dictionary<Guid, List<CompteBancaire>>> { Value = new Dictionary<Guid, List<CompteBancaire>>() };

			// The same businessResult instance is passed to the data layer, which records any
			// failure on it directly. Its IsSuccess is checked right after.
			Dictionary<Guid, List<CompteBancaire>> listeCompteBancaire = LireComptesBancairesTiers(new CriteresComptesBancaires { IdTiers = listeTiersId }, connexion, businessResult);
			if (!businessResult.IsSuccess)
			{
				return businessResult;
			}

			businessResult.Value = listeCompteBancaire;

			return businessResult;
		}

		/// <summary>
		/// Enregistre la liste de comptes bancaires d'un tiers
		/// </summary>
		/// <param name="tiersId">Identifiant du tiers</param>
		/// <param name="listeCompteBancaire">Liste des comptes bancaires</param>
		public BusinessResult EnregistrerListeCompteBancairesTiers(Guid tiersId, List<CompteBancaire> listeCompteBancaire)
		{
			// The public overloads without the flag pass true, so saving also deletes. Only the
			// "SansSuppression" variant passes false and keeps existing rows.
			return EnregistrerListeCompteBancairesTiers(tiersId, listeCompteBancaire, null, true);
		}

		/// <summary>
		/// Enregistre la liste de comptes bancaires d'un tiers
		/// </summary>
		/// <param name="tiersId">Identifiant du tiers</param>
		/// <param name="listeCompteBancaire">Liste des comptes bancaires</param>
		/// <param name="connexion">Connexion</param>
		public BusinessResult EnregistrerListeCompteBancairesTiers(Guid tiersId, List<CompteBancaire> listeCompteBancaire, ConnectBase connexion)
		{
			return EnregistrerListeCompteBancairesTiers(tiersId, listeCompteBancaire, connexion, true);
		}


		/// <summary>
		/// Enregistre la liste de comptes bancaires d'un tiers (sans suppression des données existantes)
		/// </summary>
		/// <param name="tiersId">Identifiant du tiers</param>
		/// <param name="listeCompteBancaire">Liste des comptes bancaires</param>
		public BusinessResult EnregistrerListeCompteBancairesTiersSansSuppression(Guid tiersId, List<CompteBancaire> listeCompteBancaire)
		{
			return EnregistrerListeCompteBancairesTiers(tiersId, listeCompteBancaire, null, false);
		}

		/// <summary>
		/// Enregistre la liste de comptes bancaires d'un tiers
		/// </summary>
		/// <param name="tiersId">Identifiant du tiers</param>
		/// <param name="listeCompteBancaire">Liste des comptes bancaires</param>
		/// <param name="connexion">Connexion</param>
		/// <param name="estSuppression">Faut-il faire une suppression</param>
		private BusinessResult EnregistrerListeCompteBancairesTiers(Guid tiersId, List<CompteBancaire> listeCompteBancaire, ConnectBase connexion, Boolean estSuppression)
		{
			// A fresh result is created for each save, so failures from earlier calls never carry
			// over into this one.
			var businessResult = new BusinessResult();
			CompteBancaireDalSQL.EnregistreComptesBancairesTiers(tiersId, listeCompteBancaire, connexion, businessResult, estSuppression);
			return businessResult;
		}

		/// <summary>
		/// Supprime les compte bancaires du tiers
		/// </summary>
		/// <param name="idTiers">Identifiant du tiers</param>
		/// <param name="businessResult">Résultat</param>
		public void SupprimerComptesBancaires(Guid idTiers, BusinessResult businessResult)
		{
			// Null means no caller connection, and the data layer call is made without one.
			this.SupprimerComptesBancaires(idTiers, null, businessResult);
		}

		/// <summary>
		/// Supprime les compte bancaires du tiers
		/// </summary>
		/// <param name="idTiers">Identifiant du tiers</param>
		/// <param name="connexion">Connexion DB</param>
		/// <param name="businessResult">Résultat</param>
		public void SupprimerComptesBancaires(Guid idTiers, ConnectBase connexion, BusinessResult businessResult)
		{
			CompteBancaireDalSQL.SupprimerComptesBancaires(idTiers, connexion, businessResult);
		}

		/// <summary>
		/// Lit les références unique mandats du compte bancaire
		/// </summary>
		/// <param name="connexion">Connexion DB</param>
		/// <param name="idCompteBancaire">Identifiant du compte bancaire</param>
		/// <returns></returns>
		public BusinessResult<List<ReferenceUniqueMandat>> LireReferencesUniquesMandat(ConnectBase connexion, Guid idCompteBancaire)
		{
			return CompteBancaireDalSQL.LireReferencesUniquesMandat(connexion, idCompteBancaire);
		}

		/// <summary>
		/// Lit les références uniques de mandat d'une entreprise
		/// </summary>
		/// <param name="idEntreprise">Identifiant de l'entreprise</param>
		/// <returns></returns>
		public BusinessResult<List<ReferenceUniqueMandat>> LireReferencesUniquesMandatEntreprise(Guid idEntreprise)
		{
			return CompteBancaireDalSQL.LireReferencesUniquesMandatEntreprise(idEntreprise);
		}

		/// <summary>
		/// Supprime des références uniques de mandat
		/// </summary>
		/// <param name="listeIdReferenceUniqueMandat">Identifiants des références à supprimer</param>
		/// <returns></returns>
		public BusinessResult SupprimeReferenceUniqueMandat(List<Guid> listeIdReferenceUniqueMandat)
		{
			return CompteBancaireDalSQL.SupprimeReferenceUniqueMandat(listeIdReferenceUniqueMandat);
		}

		/// <summary>
		/// Donner le code bic
		/// </summary>
		/// <param name="codeBanque"></param>
		/// <param name="codeGuichet"></param>
		/// <returns></returns>
		public BusinessResult<string> DonnerCodeBic(string codeBanque, string codeGuichet)
		{
			return CompteBancaireDalSQL.DonnerCodeBic(codeBanque, codeGuichet);
		}


		/// <summary>
		///  Donner la liste des libellés banques
		/// </summary>
		/// <param name="listeCodeBanqueCodeGuichet">Liste des codes banques codes guichets</param>
		/// <returns></returns>
		public BusinessResult<List<CodeBanqueCodeGuichet>> DonnerListeLibelleBanque(List<CodeBanqueCodeGuichet> listeCodeBanqueCodeGuichet)
		{
			// Each pair is looked up separately. Failures are merged into one result while the
			// loop goes on, so a single failed lookup does not stop the rest.
			BusinessResult<List<CodeBanqueCodeGuichet>> resultat = new BusinessResult<List<CodeBanqueCodeGuichet>>();

			BusinessResult<string> businessResultLibelleBanque;
			foreach (CodeBanqueCodeGuichet codeBanqueCodeGuichet in listeCodeBanqueCodeGuichet)
			{
				businessResultLibelleBanque = CompteBancaireDalSQL.DonnerLibelleBanque(codeBanqueCodeGuichet.CodeBanque, codeBanqueCodeGuichet.CodeGuichet);
				resultat.Merge(businessResultLibelleBanque);
				// When a lookup fails, that item's LibelleBanque is left as it was, and the
				// overall result carries the failure.
				if (businessResultLibelleBanque.IsSuccess)
				{
					codeBanqueCodeGuichet.LibelleBanque = businessResultLibelleBanque.Value;
				}
			}

			// The same list instance is returned, with its items changed in place, so the caller's
			// objects get the bank names.
			resultat.Value = listeCodeBanqueCodeGuichet;

			return resultat;

		}

		/// <summary>
		/// Donner le libellé banque
		/// </summary>
		/// <param name="codeBanque"></param>
		/// <param name="codeGuichet"></param>
		/// <returns></returns>
		public BusinessResult<string> DonnerLibelleBanque(string codeBanque, string codeGuichet)
		{
			return CompteBancaireDalSQL.DonnerLibelleBanque(codeBanque, codeGuichet);
		}

		/// <summary>
		/// Lit la dernière valeur de domiciliation bancaire
		/// </summary>
		/// <param name="codeBanque"></param>
		/// <param name="codeGuichet"></param>
		/// <returns></returns>
		public BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet)
		{
			// Null connection: this overload reads without a caller connection.
			return LireDerniereDomiciliationBancaire(codeBanque, codeGuichet, null);
		}

		/// <summary>
		/// Lit la dernière valeur de domiciliation bancaire
		/// </summary>
		/// <param name="codeBanque"></param>
		/// <param name="codeGuichet"></param>
		/// <param name="connexion"></param>
		/// <returns></returns>
		public BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet, ConnectBase connexion)
		{
			return CompteBancaireDalSQL.LireDerniereDomiciliationBancaire(codeBanque, codeGuichet, connexion);
		}

	}

}
