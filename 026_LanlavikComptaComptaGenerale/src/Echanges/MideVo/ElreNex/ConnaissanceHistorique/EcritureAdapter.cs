/*
 * Maps accounting entries and their movements to EcritureDto and MouvementDto. The collection
 * overload finds each entry's journal and optional counterpart account in Guid-keyed dictionaries.
 * It then calls the single-entry overload, which maps header fields and converts every movement
 * through the movement overload. Lookups use dictionary indexers, so an id missing from a
 * dictionary throws KeyNotFoundException. The collection result is a deferred query: lookups run
 * during enumeration, and each enumeration builds new DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique;

public static class EcritureAdapter
{
	public static IEnumerable<EcritureDto> VenantDe(
		IEnumerable<Ecriture> listeEcriture,
		Dictionary<Guid, Journal> listeJournal,
		Dictionary<Guid, Compte> listeCompte,
		Dictionary<Guid, TVA> listeTva)
	{
		// Each step wraps the previous anonymous value in temp, which is why the final call
		// reaches the entry through temp.temp.temp.e. An entry without a counterpart id gets a
		// null counterpart account.
		return from e in listeEcriture
			select new
			{
				e = e,
				compteContrepartieId = e.EcritureInfosBase.CompteContrepartieId
			} into temp
			select new
			{
				temp = temp,
				compteContrepartie = (temp.compteContrepartieId.HasValue ? listeCompte[temp.compteContrepartieId.Value] : null)
			} into temp
			select new
			{
				temp = temp,
				journal = listeJournal[temp.temp.e.EcritureInfosBase.JournalId]
			} into temp
			select new
			{
				temp,
				eDto = VenantDe(temp.temp.temp.e, temp.journal, temp.temp.compteContrepartie, listeCompte, listeTva)
			} into temp
			select temp.eDto;
	}

	/// <summary>
	/// The piece date is written as yyyy-MM-dd, and a missing date or label becomes an empty
	/// string. A null counterpart leaves CompteContrepartie null, and movements are materialised
	/// into an array at once.
	/// </summary>
	public static EcritureDto VenantDe(Ecriture ecriture, Journal journal, Compte compteContrepartie, Dictionary<Guid, Compte> listeCompte, Dictionary<Guid, TVA> listeTva)
	{
		EcritureDto ecritureDto = new EcritureDto
		{
			DatePiece = ecriture.EcritureInfosBase.DatePiece?.ToString("yyyy-MM-dd") ?? "",
			CodeJournal = journal.Code,
			LibelleContrepartie = (ecriture.EcritureInfosBase.Libelle ?? string.Empty),
			CompteContrepartie = compteContrepartie?.CompteInfosBase.Compte,
			ListeMouvement = ecriture.ListeMouvement.Select(delegate(Mouvement mouvement)
			{
				// A movement without a TVA id is passed on with a null TVA.
				TVA tVA = ((!mouvement.MvtInfosTVA.TVAId.HasValue) ? null : listeTva[mouvement.MvtInfosTVA.TVAId.Value]);
				return VenantDe(mouvement, listeCompte[mouvement.MvtInfosBase.CompteId], tVA);
			}).ToArray()
		};
		return ecritureDto;
	}

	/// <summary>
	/// The TVA code comes from both the TVA and the account, so tva may be null here. Credit, debit
	/// and rate each pass through ConnaissanceHistoriqueRules.Convertir.
	/// </summary>
	public static MouvementDto VenantDe(Mouvement mouvement, Compte compteExercice, TVA tva)
	{
		return new MouvementDto
		{
			CodeTVA = ConnaissanceHistoriqueRules.GetCodeTVA(tva, compteExercice),
			Compte = compteExercice.CompteInfosBase.Compte,
			LibelleOperation = (mouvement.MvtInfosSaisie.Libelle ?? string.Empty),
			MntCredit = ConnaissanceHistoriqueRules.Convertir(mouvement.MvtInfosBase.MontantCredit),
			MntDebit = ConnaissanceHistoriqueRules.Convertir(mouvement.MvtInfosBase.MontantDebit),
			TauxTVA = ConnaissanceHistoriqueRules.Convertir(mouvement.MvtInfosTVA.TauxTVA)
		};
	}
}
