/*
 * Groups duplicate accounting entries into numbered pairs for display. The entries are sorted by
 * NoOrdre and walked in order. A group counter goes up each time the key changes; the key is
 * provenance, creation site, creation date and order number. Each entry becomes one
 * EcritureDoublonUI, built by RenseignerProprieteEcritureDoublon with the current group number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
	public static class DoublonEcritureUIRules
	{
		/// <summary>
		/// Copies the identity, provenance and creation fields of one entry into the UI row and
		/// stores i as its pair number. It resolves the journal code and the exercise alphabetic
		/// code (invariant culture) by loading each one through providers taken from module, on
		/// every call.
		/// </summary>
		public static void RenseignerProprieteEcritureDoublon
		    (EcritureDoublonUI ecritureDoublon,
		     Ecriture item,
		     IObjectProvider module,
		     int i)
		{
			ecritureDoublon.NoPaire = i;
			ecritureDoublon.DossierId = item.DossierId;
			ecritureDoublon.Libelle = item.EcritureInfosBase.Libelle;
			ecritureDoublon.Id = item.Id;
			ecritureDoublon.ProvenanceEcriture = item.EcritureInfosBase.ProvenanceEcriture;
			ecritureDoublon.CollaCreation = item.EcritureInfosComplementaire.CollaCreation;
			ecritureDoublon.DateCreation = item.EcritureInfosComplementaire.DateCreation;
			ecritureDoublon.SiteCreation = item.EcritureInfosComplementaire.SiteCreation;
			ecritureDoublon.NoOrdre = item.EcritureInfosComplementaire.NoOrdre;
			ecritureDoublon.JournalCode = module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(item.DossierId, item.EcritureInfosBase.ExerciceId, item.EcritureInfosBase.JournalId).Value.Code;
			ecritureDoublon.ExerciceCode = module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(item.DossierId, item.EcritureInfosBase.ExerciceId).Value.CodeAlpha.ToString(CultureInfo.InvariantCulture);
			ecritureDoublon.DateDerniereModif = item.EcritureInfosComplementaire.DateDerniereModif;
			ecritureDoublon.NoPiece = item.EcritureInfosBase.NoPiece;
		}

		/// <summary>
		/// Remplit tous les dossier d'écriture en doublon et toutes les écritures associées
		/// </summary>
		public static BusinessResult<DossierEcritureDoublonUI> RenseignerProprieteDossierEcritureDoublon
		    (DossierEcritureDoublonUI dossierEcritureDoublon,
		     List<Ecriture> listEcriture,
		     IObjectProvider module)
		{
			var result = new BusinessResult<DossierEcritureDoublonUI>();

			dossierEcritureDoublon.ListeEcritureDoublonUI = new List<EcritureDoublonUI>();
			List<EcritureDoublonUI> listEcritureDoublonWithNoPaire = new List<EcritureDoublonUI>();
			EcritureDoublonUI unEcritureDoublonUI;
			// These hold the key of the current group; an entry that differs from them under the
			// rule below opens a new group and becomes the new key.
			ProvenanceEcriture currentEcritProvenance = 0;
			string currentSiteCrea = "";
			DateTime? currentDateCrea = null;
			int currentNoOrdre = 0;
			// on initialise à 0 pour que la premiere ecriture ait 1 comme NoPaire
			int numDoublon = 0;
			// Sorting by NoOrdre keeps entries with equal order numbers next to each other, so a
			// group is always a run of consecutive entries.
			foreach(var ecriture in listEcriture.OrderBy(ec => ec.EcritureInfosComplementaire.NoOrdre).ToList())
			{
				// nouveau doublon trouvé
				if (currentEcritProvenance != ecriture.EcritureInfosBase.ProvenanceEcriture
				    && currentEcritProvenance != ProvenanceEcriture.Saisie
				    && ecriture.EcritureInfosBase.ProvenanceEcriture != ProvenanceEcriture.Saisie
				    || !Equals(currentSiteCrea, ecriture.EcritureInfosComplementaire.SiteCreation)
				    || !currentDateCrea.Equals(ecriture.EcritureInfosComplementaire.DateCreation)
				    || currentNoOrdre != ecriture.EcritureInfosComplementaire.NoOrdre)
				{
					// Because && binds tighter than ||, a provenance change alone opens a group
					// only when neither the old nor the new provenance is Saisie. Any change of
					// site, creation date or NoOrdre always opens one. Example: NoOrdre 4, 4, 9
					// with the same site and date gives NoPaire n, n, n+1.
					numDoublon = numDoublon+1;
					currentEcritProvenance = ecriture.EcritureInfosBase.ProvenanceEcriture;
					currentSiteCrea = ecriture.EcritureInfosComplementaire.SiteCreation;
					currentDateCrea = ecriture.EcritureInfosComplementaire.DateCreation;
					currentNoOrdre = ecriture.EcritureInfosComplementaire.NoOrdre;
					
				}
				// Every entry gets a row, so the output has as many rows as listEcriture; an empty
				// list gives an empty row list and a result with no errors.
				unEcritureDoublonUI = new EcritureDoublonUI();
				RenseignerProprieteEcritureDoublon(unEcritureDoublonUI, ecriture, module, numDoublon);
				listEcritureDoublonWithNoPaire.Add(unEcritureDoublonUI);
				
			}

			dossierEcritureDoublon.ListeEcritureDoublonUI = listEcritureDoublonWithNoPaire;
			// No errors are added here; the dossier object passed in is the one returned, now
			// filled.
			result.Value = dossierEcritureDoublon;
			
			return result;
		}
	}
}
