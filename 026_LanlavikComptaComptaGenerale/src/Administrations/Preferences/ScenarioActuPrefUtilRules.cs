using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Exceptions;

using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.Technique;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
	/// <summary>
	/// Classe de fonctions publiques de manipulation des scénarios d'actualisation des paramètres utilisateur.
	/// </summary>
	public static class ScenarioActuPrefUtilRules
	{
		#region Attributs statiques privés
		private static Dictionary<string, ScenarioMapping> _mapping;
		#endregion

		#region Fonctions privées
		/// <summary>
		/// Liste tous les éléments de mapping dont le code commence par une chaîne donnée.
		/// </summary>
		/// <param name="prefixe">Préfixe su code.</param>
		/// <returns>Retourne un dictionnaire de tous les mapping dont le code commence par le préfixe donné.</returns>
		private static Dictionary<string, ScenarioMapping> ListeMappingFiltre(string prefixe)
		{
			// Tronquer cuts each key to the prefix length before comparing with an ordinal string
			// equality, so only keys that begin with the prefix match. Callers pass the trailing
			// dot, as in "PrefUtiEcri.", so one category is never matched as a mere substring of a
			// longer category name.
			return ListeMappingComplete.Where(item => string.Equals((item.Key.Tronquer(prefixe.Length)), prefixe)).ToDictionary(p => p.Key, p => p.Value);
		}

		/// <summary>
		/// Initialise les mapping entre le code permettant d'identifier les actualisations et les noms des méthodes de get et set.
		/// </summary>
		private static void InitialisationMapping()
		{
			// Mapping pour PrefUtiEcri
			_mapping.Add("PrefUtiEcri.SaisieActive", new ScenarioMapping { NomPreference = "SaisieActive", ValeurDefautSQL = "NULL" });
			// The key is the stable code stored in scenario files, and NomPreference is the member
			// name on the preference type. The two are kept apart on purpose: a key may be spelled
			// differently from the name it points to. Renaming a key breaks scenario files that
			// were already saved.
			_mapping.Add("PrefUtiEcri.SaisieAssistee", new ScenarioMapping { NomPreference = "SaisieAssitee", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.ModeAffichageJournal", new ScenarioMapping { NomPreference = "ModeAffichageJournal", ValeurDefautSQL = "NULL" });
			// Several codes abbreviate their preference name, for example "NombreEcriBrouillard"
			// maps to "NombreEcrituresBrouillard". Always look up NomPreference through this table
			// rather than deriving it from the code.
			_mapping.Add("PrefUtiEcri.NombreEcriBrouillard", new ScenarioMapping { NomPreference = "NombreEcrituresBrouillard", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.EcriProvenantSaisie", new ScenarioMapping { NomPreference = "EcrituresUniquementProvenantSaisie", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.AffichageLibelleJournal", new ScenarioMapping { NomPreference = "AffichageLibelleJournal", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.AffCptContrepartie", new ScenarioMapping { NomPreference = "AffichageCompteContrepartie", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.SaisieCptContrepartie", new ScenarioMapping { NomPreference = "SaisieCompteContrepartie", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.AffMontantContrepartie", new ScenarioMapping { NomPreference = "AffichageMontantContrepartie", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.SaisieMontantContrpartie", new ScenarioMapping { NomPreference = "SaisieMontantContrepartie", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.AffLibCompte", new ScenarioMapping { NomPreference = "AffichageLibelleCompte", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.SaisieLibMouvement", new ScenarioMapping { NomPreference = "SaisieLibelleMouvement", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.SaisieMontantTVA", new ScenarioMapping { NomPreference = "SaisieMontantsTVA", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.CalculAutoTVA", new ScenarioMapping { NomPreference = "CalculAutomatiqueTVA", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.IncrementAutoNoPiece", new ScenarioMapping { NomPreference = "IncrementAutoNumeroPiece", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.UtilisationCptAssocie", new ScenarioMapping { NomPreference = "UtilisationComptesAssocies", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.ActivationCptLibPiece", new ScenarioMapping { NomPreference = "ActivationCompteLibellePiece", ValeurDefautSQL = "NULL" });
			// The key text is spelled as it is here on purpose, and saved scenarios refer to it by
			// that exact spelling. Correcting it would make older files stop matching.
			_mapping.Add("PrefUtiEcri.RepriseLibEcirturePrecedente", new ScenarioMapping { NomPreference = "RepriseLibelleEcriturePrecedente", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.RepriseLibPlanComptable", new ScenarioMapping { NomPreference = "RepriseLibellePlanComptable", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.CptRepriseLib", new ScenarioMapping { NomPreference = "ComptesAuLibelleRepris", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.AffConfirmationValidation", new ScenarioMapping { NomPreference = "AffichageConfirmationValidation", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.ValidationAutoSiEquilibre", new ScenarioMapping { NomPreference = "ValidationAutoSiEquilibreContrepartie", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.ValidationAutoSiCoherenceTVA", new ScenarioMapping { NomPreference = "ValidationAutoSiCoherenceTVA", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.LibContrepartieAutoGenere", new ScenarioMapping { NomPreference = "LibelleContrepartieAutogeneree", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.NoLigneContrepartieAutoGenere", new ScenarioMapping { NomPreference = "NumeroContrepartieAutogeneree", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.LibLigneTVAAutoGenere", new ScenarioMapping { NomPreference = "LibelleTVAAutogeneree", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.ControleContrepartie", new ScenarioMapping { NomPreference = "ControleContrepartie", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.TypeJournauxAutorises", new ScenarioMapping { NomPreference = "TypesJournauxAutorises", ValeurDefautSQL = "NULL" });
			// This key is also the stored identifier, so it must stay as written even though it
			// reads differently from its preference name.
			_mapping.Add("PrefUtiEcri.AppleImmo", new ScenarioMapping { NomPreference = "AppelAutoSaisieImmo", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.AppelEmprunt", new ScenarioMapping { NomPreference = "AppelAutoSaisieEmprunt", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiEcri.AppelContrat", new ScenarioMapping { NomPreference = "AppelAutoSaisieContrat", ValeurDefautSQL = "NULL" });

			// Mapping pour PrefUtiReleve
			_mapping.Add("PrefUtiReleve.SaisieAssistee", new ScenarioMapping { NomPreference = "SaisieAssistee", ValeurDefautSQL = "NULL" });
			// The bank statement codes reuse some preference names that also appear under
			// PrefUtiEcri, such as "AffichageLibelleCompte". The prefix in the key is what tells
			// the two categories apart.
			_mapping.Add("PrefUtiReleve.AffichageMontants", new ScenarioMapping { NomPreference = "AffichageMontants", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.SaisieNoPiece", new ScenarioMapping { NomPreference = "SaisieNumeroPiece", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.AffDateValeur", new ScenarioMapping { NomPreference = "AffichageDateValeur", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.AffCodeOperation", new ScenarioMapping { NomPreference = "AffichageCodeOperation", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.SaisieDateFacture", new ScenarioMapping { NomPreference = "SaisieDateFacture", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.AffLibCompte", new ScenarioMapping { NomPreference = "AffichageLibelleCompte", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.SaisieMontantsTVA", new ScenarioMapping { NomPreference = "SaisieMontantsTVA", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.CalculAutoTVA", new ScenarioMapping { NomPreference = "CalculAutomatiqueTVA", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.IncrementAutoNoPiece", new ScenarioMapping { NomPreference = "IncrementAutoNumeroPiece", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.UtilisationCptAssocie", new ScenarioMapping { NomPreference = "UtilisationComptesAssocies", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.RepriseLibPlanComptable", new ScenarioMapping { NomPreference = "RepriseLibellePlanComptable", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.ComptesRepriseLib", new ScenarioMapping { NomPreference = "ComptesAuLibelleRepris", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.LibContrepartieAutoGenere", new ScenarioMapping { NomPreference = "LibelleContrepartieAutogeneree", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.NoLigneContrepartieAutoGenere", new ScenarioMapping { NomPreference = "NumeroContrepartieAutogeneree", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.LibLigneTVAAutoGenere", new ScenarioMapping { NomPreference = "LibelleTVAAutogeneree", ValeurDefautSQL = "NULL" });
			_mapping.Add("PrefUtiReleve.TypeLibelleRecoAutoId", new ScenarioMapping { NomPreference = "TypeLibelleRecoAutoId", ValeurDefautSQL = "NULL" });
		}
		#endregion
		#region Propriétés publiques
		/// <summary>
		/// [Custo] Liste complète de tous les éléments de mapping.
		/// </summary>
		public static Dictionary<string, ScenarioMapping> ListeMappingComplete
		{
			// Lazy initialisation with no lock. If two threads reach it at the same time, both can
			// create and fill the dictionary, and an Add can throw because of a duplicate key. The
			// key order inside the dictionary is not part of any contract.
			get
			{
				if (_mapping == null)
				{
					_mapping = new Dictionary<string, ScenarioMapping>();
					// The field is assigned before it is filled, because InitialisationMapping
					// adds entries to _mapping directly. Any duplicate key in that method throws
					// an ArgumentException at the first access.
					InitialisationMapping();
				}
				// The shared instance itself is returned, so a caller that changes it changes the
				// table for every later caller.
				return _mapping;
			}
		}

		/// <summary>
		/// [Custo] Liste tous les éléments de mapping dont le code appartient une liste donnée.
		/// </summary>
		/// <param name="listeCode">Liste de code de mapping à filtrer.</param>
		/// <returns>Retourne un dictionnaire de tous les mapping dont le code appartient à la liste donnée.</returns>
		public static Dictionary<string, ScenarioMapping> ListeMappingFiltre(List<string> listeCode)
		{
			// A null or empty list gives null rather than an empty dictionary, so callers must
			// check for null. Codes in the list that have no entry in the table are silently
			// dropped.
			if (!EnumerableHelper.IsNullOrEmpty(listeCode))
				return ListeMappingComplete.Where(m => listeCode.Contains(m.Key)).ToDictionary(p => p.Key, p => p.Value);
			return null;
		}

		/// <summary>
		/// [Custo] Liste tous les éléments de mapping dont le code appartient à la catégorie "PrefUtiEcri"
		/// </summary>
		public static Dictionary<string, ScenarioMapping> ListeMappingParametrageSaisie
		{
			// Builds a new filtered copy on every read, so changes to the copy do not reach the
			// master table.
			get { return ListeMappingFiltre("PrefUtiEcri."); }
		}

		/// <summary>
		/// [Custo] Liste tous les éléments de mapping dont le code appartient à la catégorie "PrefUtiReleve"
		/// </summary>
		public static Dictionary<string, ScenarioMapping> ListeMappingReleveBancaire
		{
			get { return ListeMappingFiltre("PrefUtiReleve."); }
		}
		#endregion

		#region Fonctions publiques
		/// <summary>
		/// [Custo] Retourne le type de préférence utilisateur en fonction du paramétrage de l'actualisation.
		/// </summary>
		/// <param name="parametreActualisationConcept">Enumération du paramétrage d'actualisation.</param>
		/// <returns>Retourne le type de la préférence associée.</returns>
		public static Type GetTypePreference(ParametreActualisationConcept parametreActualisationConcept)
		{
			switch (parametreActualisationConcept)
			{
				case ParametreActualisationConcept.Ecriture:
					return typeof(ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureUtilisateur);
				case ParametreActualisationConcept.ReleveBancaire:
					return typeof(ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire);
				default:
					// Any other value of the enumeration is rejected by throwing, not by returning
					// null.
					throw new EnumException(parametreActualisationConcept);
			}
		}

		/// <summary>
		/// [Custo] Retourne la liste des masques de saisie en fonction du paramétrage de l'actualisation.
		/// </summary>
		/// <param name="scenario">Scenario. </param>
		/// <param name="parametreActualisationConcept">Enumération du paramétrage d'actualisation.</param>
		/// <returns>Retourne la liste des masques associées . </returns>
		public static IEnumerable<MasqueSaisieEcriture> ListerMasqueSaisieEcriture(ScenarioActuPrefUtil scenario, ParametreActualisationConcept parametreActualisationConcept)
		{
			switch (parametreActualisationConcept)
			{
				case ParametreActualisationConcept.Ecriture:
					return scenario.ListeMasqueSaisieEcriture;
				case ParametreActualisationConcept.ReleveBancaire:
					// Bank statements have no input masks. Null here means "not applicable", which
					// is different from an empty list.
					return null;
				default:
					throw new EnumException(parametreActualisationConcept);
			}
		}

		/// <summary>
		/// [Custo] Retourne la liste des mapping à actualiser en fonction du paramétrage de l'actualisation.
		/// </summary>
		/// <param name="scenario">Scenario. </param>
		/// <param name="parametreActualisationConcept">Enumération du paramétrage d'actualisation.</param>
		/// <returns>Retourne un dictionnaire de tous les mapping pour l'actualisation du concept.</returns>
		public static Dictionary<string, ScenarioMapping> ListerMappingPourActualisation(ScenarioActuPrefUtil scenario, ParametreActualisationConcept parametreActualisationConcept)
		{
			Dictionary<string, ScenarioMapping> t = null;
			switch (parametreActualisationConcept)
			{
				case ParametreActualisationConcept.Ecriture:
					// Can return null when the scenario holds no code for this category, as
					// ListeMappingFiltre(List<string>) shows.
					t = ListeMappingFiltre(scenario.ListeCodeParametrageSaisie);
					break;
				case ParametreActualisationConcept.ReleveBancaire:
					t = ListeMappingFiltre(scenario.ListeCodeReleveBancaire);
					break;
				default:
					throw new EnumException(parametreActualisationConcept);
			}
			return t; 
		}

		/// <summary>
		/// Lecture d'un fichier de sauvegarde.
		/// </summary>
		/// <param name="cheminCompletFichier">Nom du fichier + chemin.</param>
		/// <returns>Retourne un objet métier représentant un scenario, contenant les informations devant être actualisées.</returns>
		public static BusinessResult<ScenarioActuPrefUtil> ChargerScenario(string cheminCompletFichier)
		{
			BusinessResult<ScenarioActuPrefUtil> brRetour = new BusinessResult<ScenarioActuPrefUtil>();

			try
			{
				// FileMode.Open throws FileNotFoundException, which derives from IOException, when
				// the file is missing. That case ends up in the catch below. Other failures, such
				// as access denied, are not caught here.
				using (FileStream scenarioXml = new FileStream(cheminCompletFichier, FileMode.Open, FileAccess.Read))
				{
					BusinessResult<ScenarioActuPrefUtil> scenario = ParserScenario(scenarioXml);

					// Merge carries any parse errors into the returned result, and the value is
					// only set when there is no error.
					brRetour.Merge(scenario);

					if (brRetour.IsSuccess)
					{
						brRetour.Value = scenario.Value;
					}
				}
			}
			catch (IOException ioException)
			{
				// Reports the file error as a business error instead of letting the exception
				// propagate.
				brRetour.AddError(BusinessErrorKinds.IORef.ThrownError, ioException.Message);
			}

			return brRetour;
		}

		/// <summary>
		/// Methode permettant de générer un xml à écrire dans le flux de sortie [forme xml des scenarios d'actualisation]
		/// </summary>
		/// <param name="scenario">Le scenario à sauvegarder</param>
		/// <returns>Retourne le flux de sortie du scenario sérialisé sous forme xml</returns>
		[SuppressMessage("Microsoft.Security", "CA2000:Dispose objects before losing scope", Justification = "Le flux de sortie est utilisé en dehors de cette méthode")]
		public static BusinessResult<Stream> ParserScenario(ScenarioActuPrefUtil scenario)
		{
			BusinessResult<Stream> t = new BusinessResult<Stream>();
			// Defaults to an empty string because XAttribute does not accept a null value.
			string libelle = string.Empty;

			// Génération du flux de sortie
			if (!string.IsNullOrWhiteSpace(scenario.Libelle))
			{
				libelle = scenario.Libelle;
			}
			XElement elementListeMasque = new XElement("ListeMasqueSaisieEcriture");
			if (!EnumerableHelper.IsNullOrEmpty(scenario.ListeMasqueSaisieEcriture))
			{
				// Masks are written by their enum name. The loader reads them back with
				// Enum.Parse, so renaming a member makes older files unreadable.
				elementListeMasque.Add(scenario.ListeMasqueSaisieEcriture.Select(enumMasque => new XElement("Code", enumMasque)));
			}
			XElement elementListeParam = new XElement("ListeCodeParametrageSaisie");
			if (!EnumerableHelper.IsNullOrEmpty(scenario.ListeCodeParametrageSaisie))
			{
				elementListeParam.Add(from code in scenario.ListeCodeParametrageSaisie select new XElement("Code", code));
			}
			XElement elementListeReleve = new XElement("ListeCodeReleveBancaire");
			if (!EnumerableHelper.IsNullOrEmpty(scenario.ListeCodeReleveBancaire))
			{
				elementListeReleve.Add(from code in scenario.ListeCodeReleveBancaire select new XElement("Code", code));
			}
			XElement elementListeVue = new XElement("ListeCodeVue");
			if (!EnumerableHelper.IsNullOrEmpty(scenario.ListeCodeVue))
			{
				elementListeVue.Add(from code in scenario.ListeCodeVue select new XElement("Code", code));
			}

			// The four list elements are always written, even when empty, because the loader
			// requires every one of them to be present. Date is formatted in the current culture
			// and is never read back.
			XDocument textOut = new XDocument(new XElement("ScenarioActuPrefUtil", new XAttribute("Version", "1.0"), new XAttribute("Date", DateTime.Today.ToShortDateString()), new XAttribute("DomaineId", scenario.DomaineId),
				    new XAttribute("Libelle", libelle), elementListeMasque, elementListeParam, elementListeReleve, elementListeVue));

			// le flux de sortie représentant le scenario
			Stream result = new MemoryStream();

			// on charge l'élement généré dans le flux de sortie
			using (XmlWriter writer = XmlWriter.Create(result))
				textOut.Save(writer);

			// on oublie pas de se repositionner au début du flus pour pouvoir le lire
			result.Seek(0, SeekOrigin.Begin);

			// Nothing above adds an error to t, so this condition always holds and the stream is
			// always returned. The caller owns the stream and must dispose it.
			if (t.IsSuccess)
			{
				t.Value = result;
			}

			return t;
		}

		/// <summary>
		/// Méthode permettant de re-sérialiser un scenario sérialisé sous forme xml
		/// </summary>
		/// <param name="fluxScenarioXml">Le flux correspondant au scenario sérialisé</param>
		/// <returns>Retourne le scenario représenté sous forme d'un objet ScenarioActuPrefUtil</returns>
		public static BusinessResult<ScenarioActuPrefUtil> ParserScenario(Stream fluxScenarioXml)
		{
			BusinessResult<ScenarioActuPrefUtil> t = new BusinessResult<ScenarioActuPrefUtil>();
			ScenarioActuPrefUtil scenario = new ScenarioActuPrefUtil();

			try
			{
				// Rewinds first so that a stream that was just written, like the one
				// ParserScenario(scenario) returns, can be read again. The stream must therefore
				// be seekable.
				fluxScenarioXml.Seek(0, SeekOrigin.Begin);
				// A missing root, a missing attribute or a missing list element causes a
				// NullReferenceException that the catch below turns into a single error about the
				// file structure.
				XElement doc = XDocument.Load(fluxScenarioXml).Element("ScenarioActuPrefUtil");
				// Uses the invariant culture so the identifier reads the same on every machine. A
				// value that is not an integer causes a FormatException, which is caught below.
				scenario.DomaineId = int.Parse(doc.Attribute("DomaineId").Value, System.Globalization.CultureInfo.InvariantCulture);
				scenario.Libelle = doc.Attribute("Libelle").Value;

				var lstMasque = doc.Element("ListeMasqueSaisieEcriture").Elements().Select(e => e.Value);
				// An unknown mask name causes Enum.Parse to throw. In that case the whole file is
				// rejected, not just the one entry.
				scenario.ListeMasqueSaisieEcriture = lstMasque.Select(e => (MasqueSaisieEcriture)Enum.Parse(typeof(MasqueSaisieEcriture), e)).ToList();

				var lstCodeParam = doc.Element("ListeCodeParametrageSaisie").Elements();
				// Codes are loaded as they are, without checking them against the mapping table.
				// Unknown codes are only dropped later, by ListeMappingFiltre.
				scenario.ListeCodeParametrageSaisie = lstCodeParam.Select(e => e.Value).ToList();

				var lstCodeReleve = doc.Element("ListeCodeReleveBancaire").Elements();
				scenario.ListeCodeReleveBancaire = lstCodeReleve.Select(e => e.Value).ToList();

				var lstCodeVue = doc.Element("ListeCodeVue").Elements();
				scenario.ListeCodeVue = lstCodeVue.Select(e => e.Value).ToList();
			}
			catch (Exception)
			{
				// Every parsing failure is reduced to this one resource key, and the original
				// exception is not kept.
				t.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.StructureFichierScenarioIncoherente");
			}
			if (t.IsSuccess)
			{
				// When there is an error, Value stays unset, so callers must check IsSuccess
				// before using the scenario.
				t.Value = scenario;
			}

			return t;
		}

		/// <summary>
		/// [Custo] Création d'un rapport de traitement.
		/// </summary>
		/// <param name="domaineId">Id domaine sur lequel se fait la création.</param>
		/// <param name="logOn">Utilisateur courant.</param>
		/// <returns>Le rapport de traitement.</returns>
		public static TreatmentReport CreerRapport(int domaineId, string logOn)
		{
			return RapportTraitementHelper.Creer(domaineId, null, logOn, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.RapportTitre", System.Globalization.CultureInfo.CurrentUICulture), Environment.MachineName, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.ActualisationUtilisateur);
		}

		/// <summary>
		/// [Custo] Complete un rapport de traitement.
		/// </summary>
		/// <param name="brTreatmentReport">Résultat d'un import à partir de la classe Business Result.</param>
		/// <param name="scenario">Scenario.</param>
		public static void CompleterRapport(BusinessResult<TreatmentReport> brTreatmentReport, ScenarioActuPrefUtil scenario)
		{
			TreatmentReport treatmentReport = brTreatmentReport.Value;
			BusinessResult brPourRapport = new BusinessResult();
			// The violations are copied into a result without a value, so the overload below
			// handles a report that has already been created and one coming from an import in the
			// same way.
			brPourRapport.Merge(brTreatmentReport);
			CompleterRapport(treatmentReport, scenario, brPourRapport);
		}

		/// <summary>
		/// [Custo] Complète un rapport de traitement.
		/// </summary>
		/// <param name="treatmentReport">Rapport de traitement.</param>
		/// <param name="scenario">Scenario.</param>
		/// <param name="brPourRapport">Résultat d'un import à partir de la classe Business Result.</param>
		public static void CompleterRapport(TreatmentReport treatmentReport, ScenarioActuPrefUtil scenario, BusinessResult brPourRapport)
		{
			// A null scenario still produces a title. The label passed in is then null.
			string libelleScenario = null;
			if (scenario != null)
			{
				libelleScenario = scenario.Libelle;
			}
			string titreRapport = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.RapportTitreScenario", System.Globalization.CultureInfo.CurrentUICulture, libelleScenario);
			if (!string.IsNullOrWhiteSpace(titreRapport))
			{
				// A line break is added only when the comment already has text, so the report
				// never starts with an empty line.
				if (!treatmentReport.Comment.IsNullOrEmpty())
					RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, Environment.NewLine);
				RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, titreRapport);
			}
			if (!brPourRapport.IsSuccess)
			{
				foreach (var value in brPourRapport.AllViolations())
				{
					if (!treatmentReport.Comment.IsNullOrEmpty())
						RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, Environment.NewLine);
					// Each violation is indented with a tab, character 9, to set it apart under
					// the title.
					RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, (char)9 + value.Message);
				}
			}
			// Closes the report: success only when the result has no violation.
			RapportTraitementHelper.TerminerRapport(treatmentReport, brPourRapport.IsSuccess ? Progiciel.Data.Treatment.TreatmentState.Success : Progiciel.Data.Treatment.TreatmentState.Error);
		}

		/// <summary>
		/// [Custo] Vérifie que le domaine courant est le même que celui du scenario.
		/// </summary>
		/// <param name="domaineIssuSCU">SCU domaine issu du scenario.</param>
		/// <param name="domaineEnCours">SCU domaine en cours.</param>
		/// <returns>Le résultat informatif.</returns>
		public static BusinessResult VerifierCoherenceDomaine(int domaineIssuSCU, int domaineEnCours)
		{
			BusinessResult brDiagnostic = new BusinessResult();
			// An error is added only when the two identifiers differ. When they are equal, an
			// empty result is returned.
			if (domaineEnCours != domaineIssuSCU)
				brDiagnostic.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.DomaineIncorrect", domaineEnCours);
			return brDiagnostic;
		}

		/// <summary>
		/// [Custo] Permet de retrouver le code des fenêtre de l'extraction à partir du code de la vue.
		/// </summary>
		///<param name="listeCodeVue">La liste de code de la vue.</param>
		/// <returns>La liste de code des fenêtre associée.</returns>
		public static IEnumerable<string> ListeCodeFenetre(IEnumerable<string> listeCodeVue)
		{
			// Strips every occurrence of "PrefUtiVue.", not just the prefix at the start, so
			// "PrefUtiVue.Ecriture" becomes "Ecriture". A null list throws as soon as the result
			// is enumerated.
			return listeCodeVue.Select(code => code.Replace("PrefUtiVue.", ""));
		}

		#endregion
	}
}
