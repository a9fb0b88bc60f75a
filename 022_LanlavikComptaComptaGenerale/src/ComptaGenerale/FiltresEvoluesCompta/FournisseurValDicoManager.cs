/*
 * Serves fiscal year, dictionary, sub-division and value-reference lookups by resolving the
 * matching data provider from the injected IObjectProvider on every call and passing the arguments
 * through. User lookups are delegated to the injected IFournisseurUtilisateur. It keeps no state
 * besides these two collaborators. The authorisation and multi-value members return fixed answers
 * without any lookup.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta {
	public class FournisseurValDicoManager : IFournisseurValDico, IFournisseurSousDivision, IFournisseurDictionnaire, IFournisseurValeurVariableGenerique {
		private IObjectProvider Provider {
			get;
			set;
		}
		private IFournisseurUtilisateur FournisseurUtilisateur {
			get;
			set;
		}
		public FournisseurValDicoManager(IObjectProvider provider, IFournisseurUtilisateur fournisseurUtilisateur) {
			Provider = provider;
			FournisseurUtilisateur = fournisseurUtilisateur;
		}
		public BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExerciceParDate(Guid dossierId, DateTime dateRecherchee) {
			// Only DossierId is set on the filter, and the date is passed separately to
			// ChargerExerciceParDate.
			Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice filtreExercice = new Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice();
			filtreExercice.DossierId = dossierId;
			Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice filtre = filtreExercice;
			return Provider.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, dateRecherchee);
		}
		public BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> DonnerExerciceParCode(Guid dossierId, int codeExercice) {
			return Provider.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerExerciceParCode(dossierId, codeExercice);
		}
		public BusinessResult<Dictionnaire> DonnerDictionnaireParCode(string code) {
			// The code serves as the dictionary's key, so the provider's KeyToEntity result,
			// success or failure, is returned unchanged.
			return Provider.InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity(code);
		}
		public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur) {
			return FournisseurUtilisateur.DonnerIdUtilisateur(codeUtilisateur);
		}
		public BusinessResult<List<object>> LireListeValeursParReferenceValeur(List<string> referencesValeurs, List<Dictionnaire> dictionnaires, CriteresValeurs criteres) {
			return Provider.InstanceFor<ValeursDicoBusinessDataProvider>(ValeursDicoBusinessDataProvider.Description).LireListeValeursParRefValeurs(referencesValeurs, criteres);
		}
		public BusinessResult<IEnumerable<SousDivisionDico>> DonnerListeSousDivision(string codeDictionnaire) {
			// The filter narrows sub-divisions to those of the given dictionary code.
			SousDivisionDicoFiltre filtreSousDivision = new SousDivisionDicoFiltre {
				CodeDictionnaire = codeDictionnaire
			};
			return Provider.InstanceFor<SousDivisionDicoDataProvider>(SousDivisionDicoDataProvider.Description).DonnerSousDivisionFiltree(filtreSousDivision);
		}
		/// <summary>
		/// Returns a result whose Value is never assigned, so callers get whatever a new
		/// BusinessResult holds by default rather than a filled list.
		/// </summary>
		public BusinessResult<List<String>> DonnerActivitesAutorisees() {
			return new BusinessResult<List<String>>();
		}
		public BusinessResult<List<Guid>> DonnerAssociesAutorisees() {
			return new BusinessResult<List<Guid>>();
		}
		/// <summary>
		/// Always false, whatever the state of the manager.
		/// </summary>
		public bool EstRetourMultiValeurNecessaire() {
			return false;
		}
	}
}
