/*
 * Answers named commands sent by a native application: reading analytic allocations, quantities
 * and balance lines, updating quantity values, and creating or carrying over activities.
 * CallFromNativeWorld compares the command name without regard to case and calls one private
 * handler. Most handlers deserialize the argument string and find the exercise by its code in the
 * current dossier. They then load data through providers that all come from one lazily created
 * ObjectContext, merging each BusinessResult and checking IsSuccess before every further step. The
 * dispatcher always copies the BusinessResult to the event arguments. It writes a serialized value
 * only on success, or "1"/"0" for the quantity updates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Analytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
	/// <summary>
	/// Receiver for commands coming from the native side; its only entry point is the
	/// CallFromNativeWorld override, and every other member is private except the static paginated
	/// movement loader.
	/// </summary>
	public class AnalytiqueServiceInteropReceiver : CONativeObjectBase
	{
		/// <summary>
		/// Backing field for ObjetContexte. It stays null until the first provider or
		/// dossier-context access, and the same instance is reused for the life of this receiver.
		/// </summary>
		private Lanlavik.ComponentModel.ObjectContext _objetContexte;

		// Constantes
		#region Constantes
		private const string commandDemandeRecuperationCEA = "RecupCEA";
		/// <summary>
		/// The native side sends these command names as plain text, and they are matched ignoring
		/// case. Changing a value here breaks that command for the caller, while the constant names
		/// themselves are only used inside the dispatcher.
		/// </summary>
		private const string commandDemandeRecuperationQuantiteAnalytiques = "RecupQuantitesAnalytiques";
		private const string commandDemandeModificationQuantiteAnalytique = "ModifierQuantiteAnalytique";
		private const string commandDemandeModificationListeQuantiteAnalytique = "ModifierListeQuantiteAnalytique";
		private const string commandDemandeAffectationAnalytiqueImmo = "RecupAffectationAnalytiqueImmo";
		private const string commandDemandeAffectationAnalytiqueStock = "RecupAffectationAnalytiqueStock";
		private const string commandDemandeAffectationAnalytiqueStockParActivite = "RecupAffectationAnalytiqueStockParActivite";
		private const string commandDemandeAffectationAnalytiqueCompte = "RecupAffectationAnalytiqueCompte";
		private const string commandDemandeAffectationAnalytiqueMvt = "RecupAffectationAnalytiqueMvt";
		private const string commandDemandeAnalytiqueEdition = "RecupAnalytiqueEdition";
		private const string commandDemandeCreationDepuisEtalonActivite = "CreationDepuisEtalonActivite";
		private const string commandDemandeSynchroSuiteMigrationAnalytique = "SynchroSuiteMigrationAnalytique";
		private const string commandDemandeCreationListeActivite = "CreationListeActivite";
		#endregion

		#region Contexte de dossier courant et objctes de données

		#region ObjetContexte
		/// <summary>
		/// Creates the ObjectContext on first use, passing null to its constructor. Every provider
		/// property and the dossier context resolve their instances through this one context, so
		/// they all share it.
		/// </summary>
		private Lanlavik.ComponentModel.ObjectContext ObjetContexte
		{
			get
			{
				if (this._objetContexte == null)
					this._objetContexte = new Lanlavik.ComponentModel.ObjectContext(null);
				return this._objetContexte;
			}
		}
		#endregion

		#region ContexteDossierCourant
		/// <summary>
		/// Current dossier context. Its DossierCourant.Id is the dossier key for most handlers,
		/// whereas the balance (CEA) path takes its dossier id from
		/// UIContextBase&lt;EntreeComptaUIContext&gt;.DefaultContext instead.
		/// </summary>
		private ContextDossierCourant ContexteDossierCourant
		{
			get
			{
				return this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
			}
		}
		#endregion

		#region Providers
		/// <summary>
		/// The provider properties hold no field of their own. Each access asks
		/// ObjetContexte.InstanceFor with the provider's Description, so they can be read freely
		/// inside loops.
		/// </summary>
		private IntervallesDataProvider IntervallesDataProvider
		{
			get
			{
				return this.ObjetContexte.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description);
			}
		}

		private ExerciceDataProvider ExercicesDataProvider
		{
			get
			{
				return this.ObjetContexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
			}
		}

		private AxeDataProvider AxeDataProvider
		{
			get
			{
				return this.ObjetContexte.InstanceFor<AxeDataProvider>(AxeDataProvider.Description);
			}
		}

		private CompteDataProvider ComptesDataProvider
		{
			get
			{
				return this.ObjetContexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
			}
		}

		private ActiviteDataProvider ActivitesDataProvider
		{
			get
			{
				return this.ObjetContexte.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description);
			}
		}

		private QuantiteDataProvider QuantitesDataProvider
		{
			get
			{
				return this.ObjetContexte.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description);
			}
		}
		#endregion

		#endregion

		// Methodes
		#region Méthodes
		/// <summary>
		/// Méthode permettant d'exécuter les commandes reçues de l'application native.
		/// </summary>
		/// <param name="sender">L'instance appelrante (l'application Delph).</param>
		/// <param name="e">Le conteneur de paramètre.</param>
		protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
		{
			// Dispatch is an if/else chain on the command text. An unknown command matches no
			// branch and leaves both e.BusinessResult and e.Result as they were.
			if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeRecuperationCEA, StringComparison.OrdinalIgnoreCase))
			{
				// The CEA/balance result and the quantity list are serialized with
				// SerializeHelper, while the allocation commands further down use SoapFormater.
				// The native side must parse each command's reply in the matching format.
				BusinessResult<ListeLigneBalanceAnalytiqueInterop> result = this.RecupererLignesCEA(e.Arguments);
				e.BusinessResult = result;

				// e.BusinessResult is set even on failure so the caller gets the errors. e.Result
				// is only filled when the handler succeeded.
				if (result.IsSuccess)
				{
					e.Result = SerializeHelper.Serialize(result.Value);
				}
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeRecuperationQuantiteAnalytiques, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult<QuantiteActiviteAnalytiqueInteropContainer> result = this.RecupererLignesQuantitesAnalytiques(e.Arguments);
				e.BusinessResult = result;

				if (result.IsSuccess)
					e.Result = SerializeHelper.Serialize(result.Value);
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeModificationQuantiteAnalytique, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult result = this.MetAJourQuantiteAnalytique(e.Arguments);
				e.BusinessResult = result;

				// Update commands return no payload, only a flag: "1" when the merged result is a
				// success, "0" otherwise.
				e.Result = result.IsSuccess ? "1" : "0";
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeModificationListeQuantiteAnalytique, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult result = this.MetAJourListeQuantiteAnalytique(e.Arguments);
				e.BusinessResult = result;

				e.Result = result.IsSuccess ? "1" : "0";
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeAffectationAnalytiqueStock, StringComparison.OrdinalIgnoreCase))
			{
				// The false flag asks for allocations as stored, cumulated by activity and
				// découpe. The next branch passes true to get them broken down per leaf activity.
				BusinessResult<ListeAffAnaStockInterop> result = this.RecupererAffectationAnalytiqueStock(e.Arguments, false);
				e.BusinessResult = result;

				if (result.IsSuccess)
				{
					// On success the ListeAffAnaStockInterop container, with its Items replaced by
					// the converted lines, is SOAP-serialized back to the caller.
					e.Result = SoapFormater.Serialize(result.Value);
				}
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeAffectationAnalytiqueStockParActivite, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult<ListeAffAnaStockInterop> result = this.RecupererAffectationAnalytiqueStock(e.Arguments, true);
				e.BusinessResult = result;

				if (result.IsSuccess)
				{
					e.Result = SoapFormater.Serialize(result.Value);
				}
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeAffectationAnalytiqueCompte, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult<ListeAffAnaCptInterop> result = this.RecupererAffectationAnalytiqueCompte(e.Arguments);
				e.BusinessResult = result;

				if (result.IsSuccess)
				{
					e.Result = SoapFormater.Serialize(result.Value);
				}
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeAffectationAnalytiqueMvt, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult<FiltreAffAnaMvtInterop> result = this.RecupererAffectationAnalytiqueMvt(e.Arguments);
				e.BusinessResult = result;

				if (result.IsSuccess)
				{
					e.Result = SoapFormater.Serialize(result.Value);
				}
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeAffectationAnalytiqueImmo, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult<ListeAffAnaImmoInterop> result = this.RecupererAffectationAnalytiqueImmo(e.Arguments);
				e.BusinessResult = result;

				if (result.IsSuccess)
				{
					e.Result = SoapFormater.Serialize(result.Value);
				}
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeAnalytiqueEdition, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult<AffectationAnalytiqueEditionInterop> result = this.RecupererAffectationAnalytiqueEdition(e.Arguments);
				e.BusinessResult = result;

				if (result.IsSuccess)
				{
					e.Result = SoapFormater.Serialize(result.Value);
				}
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeCreationDepuisEtalonActivite, StringComparison.OrdinalIgnoreCase))
			{
				// The three remaining commands produce no e.Result. The caller only learns success
				// or failure through e.BusinessResult.
				BusinessResult result = this.CreationDepuisEtalonActivite(e.Arguments);
				e.BusinessResult = result;
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeSynchroSuiteMigrationAnalytique, StringComparison.OrdinalIgnoreCase))
			{
				// This command reads no arguments and works only from the current dossier.
				BusinessResult result = this.SynchroniserSuiteMigrationAnalytique();
				e.BusinessResult = result;
			}
			else if (e.Command.Equals(AnalytiqueServiceInteropReceiver.commandDemandeCreationListeActivite, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult result = this.CreationListeActiviteDecoupe(e.Arguments);
				e.BusinessResult = result;
			}
		}

		/// <summary>
		/// Loads every exercise of the current dossier and hands their ids to
		/// SynchroniserCumulValeurQuantite. When loading fails or the dossier has no exercise,
		/// nothing is synchronized and the merged load result is returned.
		/// </summary>
		private BusinessResult SynchroniserSuiteMigrationAnalytique()
		{
			BusinessResult result = new BusinessResult();
			Guid dossierId = ContexteDossierCourant.DossierCourant.Id;
			BusinessResult<List<Exercice>> resultExercices = ExercicesDataProvider.ChargerListeExercice(dossierId);
			result.Merge(resultExercices);
			if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultExercices.Value))
			{
				// The ids are ordered by DtFin, newest first. For example, exercises ending on
				// consecutive years reach the service with the latest year first.
				List<Guid> listeExercicesDossier = resultExercices.Value.OrderByDescending(exo => exo.DtFin).Select(exo => exo.Id).ToList();
				result.Merge(ServiceProviderHelper<ISaisieValeurQuantiteService>.Instance.SynchroniserCumulValeurQuantite(dossierId, listeExercicesDossier));
			}
			return result;
		}



		/// <summary>
		/// Returns the activity and découpe codes of an allocation for an edition. The incoming
		/// container is deserialized with DeserializeSoap, unlike the other handlers. If the
		/// exercise lookup succeeds but finds nothing, the result carries no value.
		/// </summary>
		private BusinessResult<AffectationAnalytiqueEditionInterop> RecupererAffectationAnalytiqueEdition(string arguments)
		{
			BusinessResult<AffectationAnalytiqueEditionInterop> result = new BusinessResult<AffectationAnalytiqueEditionInterop>();
			AffectationAnalytiqueEditionInterop conteneurParametreInterop = SerializeHelper.DeserializeSoap<AffectationAnalytiqueEditionInterop>(arguments);
			// The exercise is looked up by the code sent in the container's Exercice field, within
			// the current dossier.
			BusinessResult<Exercice> exerciceEditionResult = this.ObjetContexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(ContexteDossierCourant.DossierCourant.Id, conteneurParametreInterop.Exercice);
			result.Merge(exerciceEditionResult);
			if (result.IsSuccess && exerciceEditionResult.Value != null)
			{
				// When the requested exercise is not open, the first open exercise is used
				// instead. Its load result is checked before .Value.Id is read below.
				if (exerciceEditionResult.Value.EtatExerciceId != EtatExercice.Ouvert)
				{
					exerciceEditionResult = this.ObjetContexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(ContexteDossierCourant.DossierCourant.Id);
					result.Merge(exerciceEditionResult);
					if (!result.IsSuccess || exerciceEditionResult.Value == null)
						return result;
				}

				string activiteCode;
				string decoupeCode;
				// The repartition service fills activiteCode and decoupeCode through out
				// parameters. The integer Provenance from the container is cast straight to
				// ProvenanceRepartitionAnalytique.
				result.Merge(ServiceProviderHelper<IRepartitionAnalytiqueEmpruntContratService>.Instance.RecupererAffAnaEmpruntContratEdition
				             (ContexteDossierCourant.DossierCourant.Id, conteneurParametreInterop.EntiteId, exerciceEditionResult.Value.Id, (ProvenanceRepartitionAnalytique)conteneurParametreInterop.Provenance, out activiteCode, out decoupeCode));

				if (result.IsSuccess)
				{
					// The codes are written into the same container that was received, so every
					// other field the caller sent is echoed back unchanged.
					conteneurParametreInterop.CodeActivite = activiteCode;
					conteneurParametreInterop.CodeDecoupe = decoupeCode;
					result.Value = conteneurParametreInterop;
				}
			}

			return result;
		}

		/// <summary>
		/// Fonction permettant d'obtenir le résultat à retourner pour la méthode RecupererAffectationAnalytiqueImmo
		/// </summary>
		/// <param name="arguments">Paramètres permettant d'obtenir les affectations analytiques demandées.</param>
		/// <returns>Résultat contenant listeAffAnaImmoInterop si opération OK</returns>
		private BusinessResult<ListeAffAnaImmoInterop> RecupererAffectationAnalytiqueImmo(string arguments)
		{
			// Builds the analytic allocation lines for a fixed asset. It finds the exercise by
			// CodeExo, loads the repartition from the immo/stock service and appends one interop
			// line per repartition line.
			BusinessResult<ListeAffAnaImmoInterop> result = new BusinessResult<ListeAffAnaImmoInterop>();
			// Deserialized with SerializeHelper, yet the reply is written by the dispatcher with
			// SoapFormater.
			ListeAffAnaImmoInterop conteneurParametreInterop = SerializeHelper.Deserialize<ListeAffAnaImmoInterop>(arguments);
			BusinessResult<Exercice> exerciceResult = this.ExercicesDataProvider.ChargerExerciceParCode(this.ContexteDossierCourant.DossierCourant.Id, conteneurParametreInterop.CodeExo);
			result.Merge(exerciceResult);
			if (result.IsSuccess && exerciceResult.Value != null)
			{
				ProvenanceRepartitionImmo provenance;
				// EstRefCompteImmo chooses which kind of source the service searches: true selects
				// CompteStock, false selects LigneStock.
				if (conteneurParametreInterop.EstRefCompteImmo)
				{
					provenance = ProvenanceRepartitionImmo.CompteStock;
				}
				else
				{
					provenance = ProvenanceRepartitionImmo.LigneStock;
				}

				// The account and both NrImmo values from the container are passed through as
				// received.
				BusinessResult<List<LigneAffectationAnaImmoStock>> listeAffectationResult = Lanlavik.ServiceModel.ServiceProviderHelper<IRepartitionAnalytiqueImmoStockService>.Instance
					.ChargerRepartitionAnalytiqueImmo(this.ContexteDossierCourant.DossierCourant.Id, exerciceResult.Value.Id, provenance, conteneurParametreInterop.Compte, conteneurParametreInterop.NrImmo, conteneurParametreInterop.NrImmo2);
				result.Merge(listeAffectationResult);
				if (result.IsSuccess)
				{
					// Lines are appended to the received container's Items, so that collection
					// must be non-null after deserialization, and any items the caller already
					// sent stay in front.
					foreach (LigneAffectationAnaImmoStock ligne in listeAffectationResult.Value)
					{
						AffectationAnalytiqueInterop affectationAnalytiqueInterop = new AffectationAnalytiqueInterop();
						affectationAnalytiqueInterop.Acti = ligne.CodeActivite;
						affectationAnalytiqueInterop.CodeQuantite = ligne.CodeQuantite;
						affectationAnalytiqueInterop.Deco = ligne.Decoupe;

						// A missing percentage is sent as 0 rather than left out.
						if (ligne.Pourcentage != null)
							affectationAnalytiqueInterop.Pourcentage = (decimal)ligne.Pourcentage;
						else
							affectationAnalytiqueInterop.Pourcentage = decimal.Zero;

						affectationAnalytiqueInterop.Prorata = ligne.EstRepartitionProrata;

						conteneurParametreInterop.Items.Add(affectationAnalytiqueInterop);
					}

					result.Value = conteneurParametreInterop;
				}
			}

			return result;
		}

		/// <summary>
		/// Récupère l'axe par défaut (le premier de la liste des axe d'un dossier)
		/// </summary>
		private BusinessResult<Guid> RecupererAxeAnalytiqueParDefaut(Guid dossierId, Guid exerciceId)
		{
			// Value starts as Guid.Empty, so a caller that ignores IsSuccess still gets an empty
			// id on any failure.
			BusinessResult<Guid> result = new BusinessResult<Guid>() { Value = Guid.Empty };

			// All axes of the dossier and exercise are loaded; the null first argument is passed
			// through as in the other ChargerListeAxe calls.
			BusinessResult<IEnumerable<Axe>> axeAnalytiqueResult = this.AxeDataProvider.ChargerListeAxe(null, dossierId, exerciceId);
			result.Merge(axeAnalytiqueResult);
			if (!axeAnalytiqueResult.IsSuccess)
			{
				return result;
			}

			// An exercise without an axis is an error here, as in the account and movement
			// commands.
			if (axeAnalytiqueResult.Value.IsNullOrEmpty())
			{
				result.AddError(COBusinessErrorKinds.DonneeObligatoire, ApplicationResources.Instance.GetString("//ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.AbsenceAxeAnalytiquePourExercice"));
				return result;
			}
			// The default axis is whichever axis the provider returns first.
			result.Value = axeAnalytiqueResult.Value.First().Id;
			return result;
		}

		/// <summary>
		/// Copies the stock lines into a list of their base type, which is needed because
		/// List&lt;T&gt; cannot be passed as a list of a base type. The line objects themselves are
		/// not copied.
		/// </summary>
		private static List<LigneAffectationAnalytique> ConvertirEnListeLigneAffectationGenerique(List<LigneAffectationAnaLigneStock> listeAConvertir)
		{
			List<LigneAffectationAnalytique> result = new List<LigneAffectationAnalytique>();
			foreach (LigneAffectationAnaLigneStock ligne in listeAConvertir)
			{
				result.Add(ligne);
			}
			return result;
		}

		/// <summary>
		/// Converti une liste en activités cumul en liste par activité feuille
		/// </summary>
		private BusinessResult<List<LigneAffectationAnalytique>> ConvertirEnListeParActivite
			(Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, List<LigneAffectationAnalytique> listeLigneAffectationAnalytique)
		{
			// Re-expresses allocation lines per activity as percentages for one axis. On failure,
			// Value stays null while the errors are merged.
			BusinessResult<List<LigneAffectationAnalytique>> result = new BusinessResult<List<LigneAffectationAnalytique>>();

			// The activity list of the axis is required by the percentage rule to expand cumulated
			// activities.
			BusinessResult<IEnumerable<Activite>> activiteResult = this.ActivitesDataProvider.ChargerListeActivite(null, dossierId, exerciceId, axeAnalytiqueId);
			result.Merge(activiteResult);
			if (activiteResult.IsSuccess)
			{
				// Loads the activities of the axis and passes them, with the lines and the
				// constant 5, to CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc,
				// which does all of the calculation.
				BusinessResult<List<LigneAffectationAnalytique>> affectationParActiviteResult = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axeAnalytiqueId, activiteResult.Value, listeLigneAffectationAnalytique, 5);
				result.Merge(affectationParActiviteResult);
				if (affectationParActiviteResult.IsSuccess)
				{
					result.Value = affectationParActiviteResult.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Value starts as an empty list, so a failed axis lookup or a stock line with no
		/// repartition both yield an empty list rather than null.
		/// </summary>
		private BusinessResult<List<LigneAffectationAnalytique>> ObtenirListeAffectationAnalytiqueLigneStock(Guid dossierId, Guid exerciceId, string classeStock, string categorieStock, int codeLigneStock, bool recuperationParActivite)
		{
			//Je récupère l'axe analytique par défaut
			BusinessResult<List<LigneAffectationAnalytique>> result = new BusinessResult<List<LigneAffectationAnalytique>>() { Value = new List<LigneAffectationAnalytique>() };
			// The axis must be resolved first because the stock repartition is loaded per axis.
			BusinessResult<Guid> axeAnalytiqueIdResult = this.RecupererAxeAnalytiqueParDefaut(dossierId, exerciceId);
			result.Merge(axeAnalytiqueIdResult);
			if (!result.IsSuccess)
			{
				return result;
			}

			Guid axeAnalytiqueId = axeAnalytiqueIdResult.Value;

			//On récupère la liste des répartition analytique des lignes de stock : cumulé par activité découpe
			BusinessResult<List<LigneAffectationAnaLigneStock>> ligneStockRepartitionAnaResult =
				ServiceProviderHelper<IRepartitionAnalytiqueImmoStockService>.Instance.ChargerRepartitionAnalytiqueStock(dossierId, exerciceId, axeAnalytiqueId, codeLigneStock, classeStock, categorieStock);
			result.Merge(ligneStockRepartitionAnaResult);
			// No repartition is not an error: the method returns success with the empty list.
			if (!ligneStockRepartitionAnaResult.IsSuccess || ligneStockRepartitionAnaResult.Value.IsNullOrEmpty())
			{
				return result;
			}

			// When the per-activity view is asked for, a failed conversion leaves Value as the
			// empty list and carries the errors.
			if (recuperationParActivite)
			{
				//on va retourner une liste de LigneAffectationAnalytique par activité face et non en cumul
				//schéma traditionnel activité cumul - descendant - activité -découpe
				BusinessResult<List<LigneAffectationAnalytique>> resultListeAffectationParActivite = this.ConvertirEnListeParActivite(dossierId, exerciceId, axeAnalytiqueId, ConvertirEnListeLigneAffectationGenerique(ligneStockRepartitionAnaResult.Value));
				result.Merge(resultListeAffectationParActivite);
				if (resultListeAffectationParActivite.IsSuccess)
				{
					result.Value = resultListeAffectationParActivite.Value;
				}
			}
			else
			{
				// Without the per-activity view, the stock lines are returned as stored, only
				// retyped.
				result.Value = ConvertirEnListeLigneAffectationGenerique(ligneStockRepartitionAnaResult.Value);
			}

			return result;
		}


		/// <summary>
		/// Fills Acti and Deco of the interop line from the activity's code. No id, or an id that
		/// loads nothing, leaves both fields untouched and still succeeds.
		/// </summary>
		private BusinessResult ValoriserActivite(AffectationAnalytiqueInterop affectationACompleter, Guid dossierId, Guid exerciceId, Guid? activiteId)
		{
			BusinessResult result = new BusinessResult();
			if (activiteId.HasValue)
			{
				BusinessResult<Activite> activiteResult = this.ActivitesDataProvider.ChargerActiviteParId(dossierId, exerciceId, activiteId.Value);
				result.Merge(activiteResult);
				if (result.IsSuccess && activiteResult.Value != null)
				{
					affectationACompleter.Acti = activiteResult.Value.CodeActivite.Code;
					affectationACompleter.Deco = activiteResult.Value.CodeActivite.Decoupe;
				}
			}
			return result;
		}

		/// <summary>
		/// Same pattern as ValoriserActivite for CodeQuantite: a null id or a quantity not found
		/// leaves the field empty without an error.
		/// </summary>
		private BusinessResult ValoriserQuantiteAnalytique(AffectationAnalytiqueInterop affectationACompleter, Guid dossierId, Guid exerciceId, Guid? quantiteAnalytiqueId)
		{
			BusinessResult result = new BusinessResult();
			if (quantiteAnalytiqueId.HasValue)
			{
				BusinessResult<Quantite> quantiteResult = this.QuantitesDataProvider.ChargerQuantiteParId(dossierId, exerciceId, quantiteAnalytiqueId.Value);
				result.Merge(quantiteResult);
				if (result.IsSuccess && quantiteResult.Value != null)
				{
					affectationACompleter.CodeQuantite = quantiteResult.Value.Code;
				}
			}
			return result;
		}

		/// <summary>
		/// A null percentage becomes 0.
		/// </summary>
		private static void ValoriserPourcentageRepartition(AffectationAnalytiqueInterop affectationACompleter, decimal? pourcentageRepartition)
		{
			if (pourcentageRepartition != null)
			{
				affectationACompleter.Pourcentage = (decimal)pourcentageRepartition;
			}
			else
			{
				affectationACompleter.Pourcentage = decimal.Zero;
			}
		}

		/// <summary>
		/// Converts one allocation line into its interop form. The activity and quantity lookups
		/// run in order, and the first failure returns at once with Value still null.
		/// </summary>
		private BusinessResult<AffectationAnalytiqueInterop> ConvertirEnLigneAffectationAnalytiqueInterop(Guid dossierId, Guid exerciceId, ILigneAffectationAnalytique ligneAConvertir)
		{
			BusinessResult<AffectationAnalytiqueInterop> result = new BusinessResult<AffectationAnalytiqueInterop>();
			AffectationAnalytiqueInterop ligneAffectationAnalytiqueInterop = new AffectationAnalytiqueInterop();
			result.Merge(ValoriserActivite(ligneAffectationAnalytiqueInterop, dossierId, exerciceId, ligneAConvertir.ActiviteId));
			if (!result.IsSuccess)
				return result;

			result.Merge(ValoriserQuantiteAnalytique(ligneAffectationAnalytiqueInterop, dossierId, exerciceId, ligneAConvertir.QteAnalytiqueId));
			if (!result.IsSuccess)
				return result;

			// The percentage is set last and never fails, so reaching this step means both lookups
			// succeeded.
			ValoriserPourcentageRepartition(ligneAffectationAnalytiqueInterop, ligneAConvertir.Pourcentage);

			result.Value = ligneAffectationAnalytiqueInterop;
			return result;
		}

		/// <summary>
		/// Converts lines in order and stops at the first failure. The returned Value then holds
		/// only the lines converted before it, and callers rely on IsSuccess to ignore that partial
		/// list.
		/// </summary>
		private BusinessResult<List<AffectationAnalytiqueInterop>> ConvertirEnListeAffectationAnalytiqueInterop(Guid dossierId, Guid exerciceId, List<LigneAffectationAnalytique> listeAConvertir)
		{
			BusinessResult<List<AffectationAnalytiqueInterop>> result = new BusinessResult<List<AffectationAnalytiqueInterop>>();
			result.Value = new List<AffectationAnalytiqueInterop>();

			BusinessResult<AffectationAnalytiqueInterop> ligneResult;
			foreach (LigneAffectationAnalytique ligne in listeAConvertir)
			{
				ligneResult = ConvertirEnLigneAffectationAnalytiqueInterop(dossierId, exerciceId, ligne);
				result.Merge(ligneResult);
				if (!ligneResult.IsSuccess)
					return result;
				result.Value.Add(ligneResult.Value);
			}
			return result;
		}

		/// <summary>
		/// Shared start of the stock commands. It deserializes the container, takes the current
		/// dossier id and finds the exercise by CodeExo. All three values are handed back through
		/// out parameters, and Value is set to the container straight away.
		/// </summary>
		private BusinessResult<ListeAffAnaStockInterop> InitialiserParametresPourRecuperationAffAnalytique(out Guid dossierId, out Guid exerciceId, out ListeAffAnaStockInterop conteneurParametreInterop, string argumentsEnvoyesParDelphi)
		{
			BusinessResult<ListeAffAnaStockInterop> result = new BusinessResult<ListeAffAnaStockInterop>();
			dossierId = ContexteDossierCourant.DossierCourant.Id;
			// exerciceId stays Guid.Empty when the lookup fails or finds nothing.
			// RecupererAffectationAnalytiqueStock tests for that to stop early.
			exerciceId = Guid.Empty;
			conteneurParametreInterop = Lanlavik.Runtime.InteropServices.Serialization.SerializeHelper.Deserialize<ListeAffAnaStockInterop>(argumentsEnvoyesParDelphi);
			result.Value = conteneurParametreInterop;

			BusinessResult<Exercice> exerciceResult = ExercicesDataProvider.ChargerExerciceParCode(dossierId, conteneurParametreInterop.CodeExo);
			result.Merge(exerciceResult);
			if (result.IsSuccess && exerciceResult.Value != null)
			{
				exerciceId = exerciceResult.Value.Id;
			}

			return result;
		}

		/// <summary>
		/// Returns the stock allocations of one stock line. The class, category and line code from
		/// the container select it, and the flag chooses cumulated or per-activity lines.
		/// </summary>
		private BusinessResult<ListeAffAnaStockInterop> RecupererAffectationAnalytiqueStock(string arguments, bool recuperationParActivite)
		{
			//Récupération des arguments envoyés par Delphi
			Guid dossierId, exerciceId;
			ListeAffAnaStockInterop conteneurParametreInterop;
			BusinessResult<ListeAffAnaStockInterop> result = this.InitialiserParametresPourRecuperationAffAnalytique(out dossierId, out exerciceId, out conteneurParametreInterop, arguments);
			// An unknown exercise code returns success with the container as received, so the
			// caller gets its own arguments back with no lines added.
			if (!result.IsSuccess || exerciceId.IsNullOrEmpty())
			{
				return result;
			}

			// This call resolves the default axis internally; its list is then converted to
			// interop lines with activity and quantity codes.
			BusinessResult<List<LigneAffectationAnalytique>> ligneStockRepartitionAnaResult = this.ObtenirListeAffectationAnalytiqueLigneStock(dossierId, exerciceId,
				conteneurParametreInterop.Classe, conteneurParametreInterop.Categorie, conteneurParametreInterop.CodeLigne, recuperationParActivite);

			result.Merge(ligneStockRepartitionAnaResult);
			if (!result.IsSuccess)
			{
				return result;
			}

			BusinessResult<List<AffectationAnalytiqueInterop>> converstionResult = ConvertirEnListeAffectationAnalytiqueInterop(dossierId, exerciceId, ligneStockRepartitionAnaResult.Value);
			result.Merge(converstionResult);
			if (result.IsSuccess)
			{
				// Items is replaced, not appended to, so items the caller sent are dropped; the
				// immo handler appends instead.
				conteneurParametreInterop.Items = converstionResult.Value;
				result.Value = conteneurParametreInterop;
			}

			return result;
		}

		/// <summary>
		/// Returns the percentage allocation of one account: exercise by code, first axis, its
		/// activities, the account by number, then the stored repartition for LigneEcriture. Each
		/// step runs only if the previous ones succeeded.
		/// </summary>
		private BusinessResult<ListeAffAnaCptInterop> RecupererAffectationAnalytiqueCompte(string arguments)
		{
			BusinessResult<ListeAffAnaCptInterop> result = new BusinessResult<ListeAffAnaCptInterop>();
			Guid dossierId = ContexteDossierCourant.DossierCourant.Id;
			Exercice exercice = null;
			Axe axeAnalytique = null;

			//Récupération des arguments envoyés par Delphi
			ListeAffAnaCptInterop conteneurParametreInterop = Lanlavik.Runtime.InteropServices.Serialization.SerializeHelper.Deserialize<ListeAffAnaCptInterop>(arguments);
			// Value is the received container from the start, so every early exit returns that
			// container, either unchanged or with the lines added so far.
			result.Value = conteneurParametreInterop;

			//Récupétation de l'exercice
			BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exerciceResult 
				= this.ExercicesDataProvider.ChargerExerciceParCode(dossierId, conteneurParametreInterop.CodeExo);
			exercice = exerciceResult.Value;
			result.Merge(exerciceResult);
			if (result.IsSuccess && exercice != null)
			{
				//Récupération de l'axe analytique
				BusinessResult<IEnumerable<Axe>> axeAnalytiqueResult = this.AxeDataProvider.ChargerListeAxe(null, dossierId, exercice.Id);
                // The axis result is checked before the first axis is taken, so an empty or failed
                // axis list returns an error.
				result.Merge(axeAnalytiqueResult);
				if (result.IsSuccess && axeAnalytiqueResult.Value.IsNullOrEmpty())
					result.AddError(COBusinessErrorKinds.DonneeObligatoire, ApplicationResources.Instance.GetString("//ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.AbsenceAxeAnalytiquePourExercice"));
				if (result.IsSuccess)
				{
					// Reached only when the list is non-empty, because the error added just above
					// makes IsSuccess false.
					axeAnalytique = axeAnalytiqueResult.Value.First();
					//Récupération des activités
					BusinessResult<IEnumerable<Activite>> activiteResult = this.ActivitesDataProvider.ChargerListeActivite(null, dossierId, exerciceResult.Value.Id, axeAnalytique.Id);
					result.Merge(activiteResult);
					if (result.IsSuccess)
					{
						//Récupération du compte
						BusinessResult<Compte> compteResult = this.ComptesDataProvider.ChargerCompteParNumero(dossierId, exercice.Id, conteneurParametreInterop.Compte);
						result.Merge(compteResult);
						if (result.IsSuccess && compteResult.Value != null)
						{
							//Récupération des répartitions analytiques
							BusinessResult<List<LigneAffectationAnalytique>> listeAffectationResult = Lanlavik.ServiceModel.ServiceProviderHelper<IRepartitionAnalytiqueService>.Instance
							                                                                                 .ChargerRepartitionAnalytique(ClientContext.Current.DomainId,dossierId, exercice.Id, compteResult.Value.Id, ProvenanceRepartitionAnalytique.LigneEcriture);
							// The repartition is loaded with the domain id of
							// ClientContext.Current, which the other loaders in this file do not
							// take.
							result.Merge(listeAffectationResult);
							// An account with no repartition ends here, and the container goes
							// back with no added lines.
							if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeAffectationResult.Value))
							{
								//Calcul des pourcentages par rapport aux activités des répartitions analytiques reçues
								BusinessResult<List<LigneAffectationAnalytique>> listePourcentageResult = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axeAnalytique.Id, activiteResult.Value, listeAffectationResult.Value, 5);
								// The activity and quantity ids of each resulting line are turned
								// into their codes by separate provider lookups below.
								result.Merge(listePourcentageResult);
								if (result.IsSuccess)
								{
									foreach (LigneAffectationAnalytique ligne in listePourcentageResult.Value)
									{
										AffectationAnalytiqueInterop affectationAnalytiqueInterop = new AffectationAnalytiqueInterop();

										//Activité
										if (ligne.ActiviteId != null)
										{
											BusinessResult<Activite> activiteREsult = this.ActivitesDataProvider.ChargerActiviteParId(dossierId, exercice.Id, (Guid)ligne.ActiviteId);
											result.Merge(activiteREsult);
											if (result.IsSuccess && activiteREsult.Value != null)
											{
												affectationAnalytiqueInterop.Acti = activiteREsult.Value.CodeActivite.Code;
												affectationAnalytiqueInterop.Deco = activiteREsult.Value.CodeActivite.Decoupe;
											}
										}

										//Quantité analytique
										if (ligne.QteAnalytiqueId != null)
										{
											BusinessResult<Quantite> quantitéResult = this.QuantitesDataProvider.ChargerQuantiteParId(dossierId, exercice.Id, (Guid)ligne.QteAnalytiqueId);
											result.Merge(quantitéResult);
											if (result.IsSuccess && quantitéResult.Value != null)
											{
												affectationAnalytiqueInterop.CodeQuantite = quantitéResult.Value.Code;
											}
										}

										//Pourcentage
										affectationAnalytiqueInterop.Pourcentage = decimal.Zero;
										// Percentage is reset to 0 first, so a null percentage on
										// the line still sends an explicit zero.
										if (ligne.Pourcentage != null)
										{
											affectationAnalytiqueInterop.Pourcentage = (decimal)ligne.Pourcentage;
										}
										// Each line is added whether or not its activity or
										// quantity was found, so a line may reach the caller with
										// empty codes.
										conteneurParametreInterop.Items.Add(affectationAnalytiqueInterop);
									}
									result.Value = conteneurParametreInterop;
								}

							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns, for each movement in an account and date range, its allocation lines as
		/// percentages. It uses the first axis of the exercise and the movements loaded page by
		/// page through ChargerListeMouvementParPage.
		/// </summary>
		private BusinessResult<FiltreAffAnaMvtInterop> RecupererAffectationAnalytiqueMvt(string arguments)
		{
			BusinessResult<FiltreAffAnaMvtInterop> result = new BusinessResult<FiltreAffAnaMvtInterop>();
			Guid dossierId = ContexteDossierCourant.DossierCourant.Id;
			Exercice exercice = null;
			Axe axeAnalytique = null;

			//Récupération des arguments envoyés par Delphi
			FiltreAffAnaMvtInterop filtre;
			// The filter is read with SoapFormater and also serves as the reply, and every result
			// is appended to its Items.
			SoapFormater.DeserializeString(arguments, out filtre);
			result.Value = filtre;

			//Récupétation de l'exercice
			BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exerciceResult 
				= this.ExercicesDataProvider.ChargerExerciceParCode(dossierId, filtre.CodeExo);
			exercice = exerciceResult.Value;
			result.Merge(exerciceResult);
			if (result.IsSuccess && exercice != null)
			{
				//Récupération de l'axe analytique
				BusinessResult<IEnumerable<Axe>> axeAnalytiqueResult = this.AxeDataProvider.ChargerListeAxe(null, dossierId, exercice.Id);
				// The axis result is checked before the first axis is taken, so an empty or failed
				// axis list returns an error.
				result.Merge(axeAnalytiqueResult);
				if (result.IsSuccess && axeAnalytiqueResult.Value.IsNullOrEmpty())
					result.AddError(COBusinessErrorKinds.DonneeObligatoire, ApplicationResources.Instance.GetString("//ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.AbsenceAxeAnalytiquePourExercice"));
				if (result.IsSuccess)
				{
					axeAnalytique = axeAnalytiqueResult.Value.First();
					//Récupération des activités
					BusinessResult<IEnumerable<Activite>> activiteResult = this.ActivitesDataProvider.ChargerListeActivite(null, dossierId, exerciceResult.Value.Id, axeAnalytique.Id);
					result.Merge(activiteResult);
					if (result.IsSuccess)
					{
						//Récupération de la liste de mouvement
						BusinessResult<List<Mouvement>> listeMouvementResult = ChargerListeMouvementParPage(dossierId, exercice.Id, filtre.CompteDebut, filtre.CompteFin, filtre.DateDebut, filtre.DateFin, this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
						result.Merge(listeMouvementResult);
						if (result.IsSuccess && !listeMouvementResult.Value.IsNullOrEmpty())
						{
							//Parcours des mouvements
							foreach (Mouvement mouvement in listeMouvementResult.Value)
							{
								//Calcul des pourcentages par rapport aux activités des répartitions analytiques reçuesp
								List<AffectationAnalytiqueInterop> listeAffAnaInterop = new List<AffectationAnalytiqueInterop>();
								// A movement with no allocation still gets an entry below, with an
								// empty Items list.
								if (!EnumerableHelper.IsNullOrEmpty(mouvement.ListeAffectationAnalytique))
								{
									// Percentages are computed per movement from that movement's
									// own lines, against the same axis and activity list.
									BusinessResult<List<LigneAffectationAnalytique>> listePourcentageResult = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axeAnalytique.Id, activiteResult.Value, mouvement.ListeAffectationAnalytique, 5);
									result.Merge(listePourcentageResult);
									if (!result.IsSuccess)
									{
										// A failed conversion leaves the movement loop, and
										// entries built for earlier movements stay in
										// filtre.Items.
										break;
									}

									foreach (LigneAffectationAnalytique ligne in listePourcentageResult.Value)
									{
										AffectationAnalytiqueInterop affectationAnalytiqueInterop = new AffectationAnalytiqueInterop();
										//Activité
										if (ligne.ActiviteId != null)
										{
											BusinessResult<Activite> activiteResult2 = this.ActivitesDataProvider.ChargerActiviteParId(dossierId, exercice.Id, (Guid)ligne.ActiviteId);
											result.Merge(activiteResult2);
											if (result.IsSuccess && activiteResult2.Value != null)
											{
												affectationAnalytiqueInterop.Acti = activiteResult2.Value.CodeActivite.Code;
												affectationAnalytiqueInterop.Deco = activiteResult2.Value.CodeActivite.Decoupe;
											}
										}

										//Quantité analytique
										if (ligne.QteAnalytiqueId != null)
										{
											BusinessResult<Quantite> quantité = this.QuantitesDataProvider.ChargerQuantiteParId(dossierId, exercice.Id, (Guid)ligne.QteAnalytiqueId);
											result.Merge(quantité);
											if (result.IsSuccess && quantité.Value != null)
											{
												affectationAnalytiqueInterop.CodeQuantite = quantité.Value.Code;
											}
										}

										//Pourcentage
										affectationAnalytiqueInterop.Pourcentage = decimal.Zero;
										if (ligne.Pourcentage != null)
										{
											affectationAnalytiqueInterop.Pourcentage = (decimal)ligne.Pourcentage;
										}
										listeAffAnaInterop.Add(affectationAnalytiqueInterop);
									}
								}

								// One entry per movement, keyed by the movement id, so the caller
								// can match allocations back to its movements.
								AffAnaParMvtInterop affAnaParMvtInterop = new AffAnaParMvtInterop() {MvtId = mouvement.Id, Items = listeAffAnaInterop};
								filtre.Items.Add(affAnaParMvtInterop);
								result.Value = filtre;
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Pages through the movement allocations 1000 rows at a time, feeding each page's NextKey
		/// back as the starting key of the next call. It stops when NextKey is null or a page
		/// fails, then groups all rows into movements.
		/// </summary>
		public static BusinessResult<List<Mouvement>> ChargerListeMouvementParPage(Guid dossierId, Guid exerciceId, string compteDebut, string compteFin, DateTime dateDebut, DateTime dateFin, int tailleNumeroCompte)
		{
			PaginatedBusinessResult<AffAnaMvtPourInterop, List<Mouvement>> result
				= new PaginatedBusinessResult<AffAnaMvtPourInterop, List<Mouvement>>();

			// A null key asks the service for the first page.
			AffAnaMvtPourInterop cleDerniereLigne = null;
			List<AffAnaMvtPourInterop> listeComplete = new List<AffAnaMvtPourInterop>();

			PaginatedBusinessResult<AffAnaMvtPourInterop, List<AffAnaMvtPourInterop>> resultPagine;
			do
			{
				// Each call repeats the same filter, and only the key changes between pages.
				resultPagine = ServiceProviderHelper<IEcritureService>.Instance.ChargerListeMvtAffAnaParPage(
					cleDerniereLigne, dossierId, exerciceId, compteDebut, compteFin, dateDebut, dateFin, 1000, tailleNumeroCompte);
				// Rows are kept only from successful, non-empty pages, and the key is advanced
				// only then.
				if (resultPagine.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultPagine.Value))
				{
					listeComplete.AddRange(resultPagine.Value);
					cleDerniereLigne = resultPagine.NextKey;
				}

			} while (resultPagine.IsSuccess && resultPagine.NextKey != null);

			// Only the last page's result is merged. Earlier pages were all successful, because
			// the loop ends on the first failure.
			result.Merge(resultPagine);

			// With no rows at all, Value stays null, and callers test it with IsNullOrEmpty.
			if (resultPagine.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeComplete))
			{
				result.Value = TransformerAffAnaMvtEnMvt(listeComplete);

			}

			return result;
		}

		/// <summary>
		/// Turns flat allocation rows into one Mouvement per distinct MvtId, carrying its lines.
		/// Groups keep the order in which each id first appears, for example rows for ids A, B, A
		/// become movement A with two lines, then B with one.
		/// </summary>
		private static List<Mouvement> TransformerAffAnaMvtEnMvt(List<AffAnaMvtPourInterop> listeAffAnaMvtPourInterop)
		{
			var listeMouvement = new List<Mouvement>();

			// Rows of one movement need not be contiguous, because GroupBy gathers them wherever
			// they sit in the list.
			foreach (var groupe in listeAffAnaMvtPourInterop.GroupBy(o => o.MvtId))
			{
				var listeAffaAna = new List<LigneAffectationAnalytique>();
				foreach (AffAnaMvtPourInterop affAna in groupe)
				{
					listeAffaAna.Add(new LigneAffectationAnalytique()
					{
						ActiviteId = affAna.ActiviteId,
						AxeAnalytiqueId = affAna.AxeAnalytiqueId,
						DonneeAffectation = affAna.DonneeAffectation,
						EstRepartitionProrata = affAna.EstRepartitionProrata,
						Ordre = affAna.Ordre,
						Pourcentage = affAna.Pourcentage,
						QteAnalytiqueId = affAna.QteAnalytiqueId,
						RadicalCodeActivite = affAna.RadicalCodeActivite
					});
				}
				// The Mouvement gets only its Id and allocation list, which is all the percentage
				// conversion reads.
				listeMouvement.Add(new Mouvement() { Id = groupe.Key, ListeAffectationAnalytique = listeAffaAna });
			}

			return listeMouvement;
		}

		/// <summary>
		/// Fonction permettant de mettre à jour la liste des quantités analytiques
		/// </summary>
		/// <param name="arguments">Liste des quantités à mettre à jour</param>
		private BusinessResult MetAJourListeQuantiteAnalytique(string arguments)
		{
			//Retourne le résultat de la mise à jour de la quantité.
			BusinessResult result = new BusinessResult();

			//Désérialisation de l'objet reçu
			ParametresModificationQuantiteActiviteInteropContainer conteneur;
			// The container of updates is read with SoapFormater, and each item is then handled
			// like a single update command.
			SoapFormater.DeserializeString(arguments, out conteneur);

			//Mise à jour de la quantité
			foreach (ParametresModificationQuantiteActiviteInterop item in conteneur.Items)
			{
				// Items are applied one at a time, each saved as it goes.
				BusinessResult boucleResult = this.MetAJourQuantiteAnalytique(item);
				result.Merge(boucleResult);
				// The loop stops at the first failed update. Updates already saved for earlier
				// items are not undone here.
				if (!result.IsSuccess)
				{
					break;
				}
			}

			return result;
		}


		/// <summary>
		/// Fonction permettant de mettre à jour une quantité analytique
		/// </summary>
		/// <param name="arguments">Quantité à mettre à jour</param>
		private BusinessResult MetAJourQuantiteAnalytique(string arguments)
		{
			//Désérialisation de l'objet reçu
			ParametresModificationQuantiteActiviteInterop paramsItem;
			// The single-update command deserializes one item and uses the same update path as the
			// list command.
			SoapFormater.DeserializeString(arguments, out paramsItem);

			return this.MetAJourQuantiteAnalytique(paramsItem);
		}


		/// <summary>
		/// Met à jour la quantité 1 ou 2 d'une activité pour un exercice
		/// </summary>
		/// <param name="parametres">Données permettant de mettre à jour la quantité</param>
		/// <returns>Résultat de l'opération</returns>
		private BusinessResult MetAJourQuantiteAnalytique(ParametresModificationQuantiteActiviteInterop parametres)
		{
			// Sets quantity 1 or 2 of one activity. It finds the exercise by code and the activity
			// by code and découpe, then picks the activity's quantities whose number matches. It
			// saves the new value and then refreshes the provider cache.
			BusinessResult result = new BusinessResult();

			BusinessResult<Exercice> exerciceResult = this.ExercicesDataProvider.ChargerExerciceParCode(this.ContexteDossierCourant.DossierCourant.Id, parametres.Exercice);
			result.Merge(exerciceResult);

			if (result.IsSuccess && exerciceResult.Value != null)
			{
				// The activity is identified by code plus découpe, both taken as sent.
				CodeActivite codeActivite = new CodeActivite();
				codeActivite.Code = parametres.Activite;
				codeActivite.Decoupe = parametres.Decoupe;

				BusinessResult<Activite> activiteResult = this.ActivitesDataProvider.ChargerActiviteParCode(this.ContexteDossierCourant.DossierCourant.Id, exerciceResult.Value.Id, codeActivite);
				result.Merge(activiteResult);

				if (result.IsSuccess && activiteResult.Value != null)
				{
					ActiviteQuantite actiQte = null;
					List<ActiviteQuantite> listQte = new List<ActiviteQuantite>();

					// Each quantity of the activity is loaded to read its NumeroQuantite.
					// Quantities without a number are never updated.
					foreach (ActiviteQuantite activiteQuantite in activiteResult.Value.ListeActiviteQuantite)
					{
						BusinessResult<Quantite> quantiteResult = this.QuantitesDataProvider.ChargerQuantite(this.ContexteDossierCourant.DossierCourant.Id, exerciceResult.Value.Id, activiteQuantite.QuantiteId);
						result.Merge(quantiteResult);
						if (result.IsSuccess)
						{
							if (quantiteResult.Value.NumeroQuantite != null)
							{
								// The requested number from the parameters is converted through
								// EnumHelper.GetValueOfEnum<NumeroQuantite> before the comparison.
								if (quantiteResult.Value.NumeroQuantite == EnumHelper.GetValueOfEnum<NumeroQuantite>(parametres.Numero))
								{
									actiQte = activiteQuantite;
									// The new value is written onto the ActiviteQuantite object
									// held by the loaded activity, and that same object is saved
									// and pushed to the cache.
									actiQte.Valeur = parametres.Valeur;
									listQte.Add(actiQte);
								}
							}
						}
					}

					// If no quantity matches the number, nothing is saved and the method returns
					// success.
					if (!listQte.IsNullOrEmpty())
					{
						// The list is saved with false as the last argument.
						BusinessResult<List<ActiviteQuantite>> mettreAJourResult = ServiceProviderHelper<ISaisieValeurQuantiteService>.Instance
							.EnregistrerListeValeurQuantite(this.ContexteDossierCourant.DossierCourant.Id, exerciceResult.Value.Id, listQte, false);
						result.Merge(mettreAJourResult);
						// The cache is refreshed only after a successful save, so a failed save
						// does not put unsaved values in the cache.
						if (result.IsSuccess)
						{
							//Mettre à jour le cache 
							this.ActivitesDataProvider.MettreAJourValeurDansCache(listQte);
						}
					}
				}
			}

			return result;
		}



		/// <summary>
		/// Retourne la liste des lignes de quantités analytiques d'un ou plusieurs exercices
		/// </summary>
		/// <param name="arguments">Exercices</param>
		/// <returns>Le conteneur des lignes des quantités analytiques</returns>
		private BusinessResult<QuantiteActiviteAnalytiqueInteropContainer> RecupererLignesQuantitesAnalytiques(string arguments)
		{
			// Lists every activity with its quantity units and values for one or more exercises.
			// The argument is a semicolon-separated string.
			BusinessResult<QuantiteActiviteAnalytiqueInteropContainer> result = new BusinessResult<QuantiteActiviteAnalytiqueInteropContainer>();

			// The first field is the cache flag and the rest are exercise codes. For example
			// "0;12;13" keeps the cache and reads exercises 12 and 13.
			string[] paramsItems = arguments.Split(new char[] { ';' });

			// Any first field other than exactly "0" clears the activity cache before reading, so
			// the values come from a fresh load.
			if (!string.Equals(paramsItems.First(), "0", StringComparison.Ordinal))
				this.ActivitesDataProvider.InvaliderCache();

			//Récupérer la liste des exercices à questionner
			string[] exerciceItems = paramsItems.Skip(1).ToArray();

			// With no exercise code, Value stays null and nothing is sent back.
			if (exerciceItems.HasElement())
			{
				result.Value = new QuantiteActiviteAnalytiqueInteropContainer();

				foreach (string exerciceItem in exerciceItems)
				{
					// Each code is parsed as an invariant integer, so a non-numeric field throws
					// instead of adding an error to the result.
					BusinessResult<Exercice> exerciceResult = this.ExercicesDataProvider.ChargerExerciceParCode(this.ContexteDossierCourant.DossierCourant.Id, int.Parse(exerciceItem, CultureInfo.InvariantCulture));
					result.Merge(exerciceResult);

					if (result.IsSuccess && exerciceResult.Value != null)
					{
						BusinessResult<IEnumerable<Activite>> listeActiviteResult = this.ActivitesDataProvider.ChargerListeActivite(null, this.ContexteDossierCourant.DossierCourant.Id, exerciceResult.Value.Id);
						result.Merge(listeActiviteResult);

						if (result.IsSuccess && listeActiviteResult.Value.HasElement())
						{
							// Items is created only when some exercise has activities, and it is
							// shared by all exercises.
							if (result.Value.Items == null)
								result.Value.Items = new List<QuantiteActiviteAnalytiqueInterop>();

							foreach (Activite ligneActivite in listeActiviteResult.Value)
							{

								QuantiteActiviteAnalytiqueInterop quantiteLigneInterop = new QuantiteActiviteAnalytiqueInterop();
								quantiteLigneInterop.Activite = ligneActivite.CodeActivite.Code;
								quantiteLigneInterop.Decoupe = ligneActivite.CodeActivite.Decoupe;
								quantiteLigneInterop.Exercice = int.Parse(exerciceItem, CultureInfo.InvariantCulture);
								quantiteLigneInterop.IdString = ligneActivite.Id.ToString();
								quantiteLigneInterop.Libelle = ligneActivite.Libelle;
								quantiteLigneInterop.Actiref = ligneActivite.ActiRefCode;
								quantiteLigneInterop.EstAffectable = ligneActivite.EstAffectable;
								quantiteLigneInterop.EstCreationSousActivitePossible = ligneActivite.EstCreationSousActivitePossible;
								// An activity counts as a group when its group-line list exists
								// and has at least one entry.
								quantiteLigneInterop.EstGroupe = ligneActivite.ListeLigneGroupeActivite != null ? ligneActivite.ListeLigneGroupeActivite.Count > 0 : false;
								quantiteLigneInterop.EstRepriseResultatSousActivite = ligneActivite.EstRepriseResultatGroupeSousActivite;

								// Units and quantity values are added to the line before it is
								// stored in Items.
								result.Merge(ValoriserQuantiteDetail(exerciceResult.Value, ligneActivite, quantiteLigneInterop));
								// A failure stops this exercise's activities. Later exercises then
								// add nothing either, because every step is gated on the result's
								// IsSuccess.
								if (!result.IsSuccess)
									break;
								result.Value.Items.Add(quantiteLigneInterop);

							}
						}

					}
				}
			}

			return result;
		}


		/// <summary>
		/// Fills Unite1/Unite2, their EstCalculUnite flags and one value item per quantity number
		/// from the activity's quantities. An activity with no quantity leaves Items untouched.
		/// </summary>
		private BusinessResult ValoriserQuantiteDetail(Exercice exercice, Activite activite, QuantiteActiviteAnalytiqueInterop QuantiteActiviteInterop)
		{
			BusinessResult result = new BusinessResult();

			// Items is replaced only here, so every call for an activity with quantities starts
			// from an empty list.
			if (activite.ListeActiviteQuantite.HasElement())
			{
				//Récupération des quantités qu'on doit ajouter à la queryInteropContainer
				QuantiteActiviteInterop.Items = new List<QuantiteValeurAnalytiqueInterop>();

				List<Quantite> listeQuantite = new List<Quantite>();
				// Quantities are loaded in Ordre order, and the first failed load stops the loop.
				foreach (ActiviteQuantite ligneActiviteQuantite in activite.ListeActiviteQuantite.OrderBy(q => q.Ordre))
				{
					BusinessResult<Quantite> quantiteResult = this.QuantitesDataProvider.ChargerQuantiteParId(this.ContexteDossierCourant.DossierCourant.Id, exercice.Id, ligneActiviteQuantite.QuantiteId);
					result.Merge(quantiteResult);

					if (!result.IsSuccess)
					{
						break;
					}

					listeQuantite.Add(quantiteResult.Value);
				}
				if (result.IsSuccess)
				{
					// Quantities without a number are dropped. Each remaining one is paired with
					// the first ActiviteQuantite for its id, then sorted by Ordre and grouped by
					// number.
					foreach (var activiteQuantiteGroup in listeQuantite.Where(qte => qte.NumeroQuantite != null).Select(qte => new { Quantite = qte, ActiviteQuantite = activite.ListeActiviteQuantite.First(qa => qa.QuantiteId.Equals(qte.Id)) })
						 .OrderBy(actQte => actQte.ActiviteQuantite.Ordre).GroupBy(actQte => actQte.Quantite.NumeroQuantite.Value))
					{
						NumeroQuantite numero = activiteQuantiteGroup.Key;
						// Only the first item of each group is used. For example, two quantities
						// numbered v1 with Ordre 3 and Ordre 1 give the unit and value of the one
						// with Ordre 1.
						Quantite quantiteInterop = activiteQuantiteGroup.First().Quantite;
						ActiviteQuantite activiteQuantite = activiteQuantiteGroup.First().ActiviteQuantite;

						//Récupération de l'unité. L'unité est requise pour toute QuantiteValeurAnalytique quelque soit la méthode de remplissage
						//de l'interop.
						switch (quantiteInterop.NumeroQuantite.Value)
						{
							// Only v1 and v2 set a unit; a quantity with any other number still
							// gets a value item below but no unit.
							case NumeroQuantite.v1:
								QuantiteActiviteInterop.Unite1 = quantiteInterop.UniteCode;
                                QuantiteActiviteInterop.EstCalculUnite1 = activiteQuantite.EstCumulAutoSousActivite;
								break;

							case NumeroQuantite.v2:
								QuantiteActiviteInterop.Unite2 = quantiteInterop.UniteCode;
                                QuantiteActiviteInterop.EstCalculUnite2 = activiteQuantite.EstCumulAutoSousActivite;
								break;
						}

						//Ajout des quantités analytique
						QuantiteValeurAnalytiqueInterop quantiteValeurAnalytiqueInterop = new QuantiteValeurAnalytiqueInterop();
						// The number is sent as its numeric value, so the caller sees an integer
						// rather than the enum name.
						quantiteValeurAnalytiqueInterop.Numero = numero.GetNumericValue();
						quantiteValeurAnalytiqueInterop.Valeur = activiteQuantite.Valeur;
						QuantiteActiviteInterop.Items.Add(quantiteValeurAnalytiqueInterop);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Retourne les résultats de la chaîne analytique
		/// </summary>
		/// <param name="arguments">Les arguments.</param>
		/// <returns>Liste des résultats analytiques</returns>
		private BusinessResult<ListeLigneBalanceAnalytiqueInterop> RecupererLignesCEA(string arguments)
		{
			// Returns analytic operating-account (CEA) or balance lines for a date range. It finds
			// the exercise containing the end date, loads the chosen calculation, then groups the
			// lines into interop lines.
			BusinessResult<ListeLigneBalanceAnalytiqueInterop> result = new BusinessResult<ListeLigneBalanceAnalytiqueInterop>();

			//DESERIALISATION

			ParametresDemandeBalanceAnalytiqueInterop parametres;
			// The parameters are read with SoapFormater, while the reply is written by the
			// dispatcher with SerializeHelper.
			SoapFormater.DeserializeString(arguments, out parametres);

			FiltreExercice filtreExercice = new FiltreExercice();
			// This path takes its dossier id from
			// UIContextBase<EntreeComptaUIContext>.DefaultContext, not from ContexteDossierCourant
			// as the other handlers do.
			filtreExercice.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

			// The exercise is chosen by the end date DtFin, not by a code.
			BusinessResult<Exercice> exerciceResult = this.ExercicesDataProvider.ChargerExerciceParDate(filtreExercice, parametres.DtFin);
			result.Merge(exerciceResult);
			if (result.IsSuccess)
			{
				// The two-letter entry class code becomes the list of ClasseEcriture values to
				// include.
				List<ClasseEcriture> classeEcritures = DeterminerListeClasseEcriture(parametres.ClasseEcriture);

				// Interval code 11 is converted into an account interval whose ListeIntervalle is
				// passed to both calculations.
				BusinessResult<IntervalleCompte> intervalleCompteResult = IntervallesDataProvider.CodeVersIntervalle(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, (short)11);
				result.Merge(intervalleCompteResult);
				if (result.IsSuccess)
				{
					Guid? idSituationHarmo = parametres.IdSituationHarmo;
					Guid? exerciceIdHarmo = null;
					// The exercise id is passed as the harmonization exercise only when an
					// IdSituationHarmo is given; otherwise both harmonization arguments stay null.
					if (!idSituationHarmo.IsNullOrEmpty())
					{
						exerciceIdHarmo = exerciceResult.Value.Id;
					}

					result.Value = new ListeLigneBalanceAnalytiqueInterop();
					result.Value.Items = new List<LigneBalanceAnalytiqueInterop>();
					List<LigneCalculAnalytique> listeLigneBalance = null;

					// BalanaOuCEA equal to 0 selects the CEA calculation, and any other value
					// selects the balance.
					if (parametres.BalanaOuCEA == 0)
					{
						BusinessResult<List<LigneCalculCEA>> ceaResult = ServiceProviderHelper<ICalculAnalytiqueStreamingService>.Instance.ChargerCompteExploitationAnalytique
							(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, parametres.DtDeb, parametres.DtFin, idSituationHarmo, exerciceIdHarmo,
							 classeEcritures, intervalleCompteResult.Value.ListeIntervalle, true, false, parametres.IdSituation);
						result.Merge(ceaResult);
						if (result.IsSuccess && !ceaResult.Value.IsNullOrEmpty())
						{
							// CEA lines are retyped to LigneCalculAnalytique so both branches feed
							// the same grouping code.
							listeLigneBalance = ceaResult.Value.ToList<LigneCalculAnalytique>();
						}
					}
					else
					{
						BusinessResult<List<LigneCalculAnalytique>> balanceResult = ServiceProviderHelper<ICalculAnalytiqueStreamingService>.Instance.ChargerBalanceAnalytique
							(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, parametres.DtDeb, parametres.DtFin, parametres.IdSituation, idSituationHarmo, exerciceIdHarmo,
							 classeEcritures, intervalleCompteResult.Value.ListeIntervalle, false);
						result.Merge(balanceResult);
						if (result.IsSuccess && !balanceResult.Value.IsNullOrEmpty())
						{
							listeLigneBalance = balanceResult.Value.ToList<LigneCalculAnalytique>();
						}
					}

					// Value already holds an empty Items list, so a range with no lines returns
					// success with no rows.
					if (result.IsSuccess && !listeLigneBalance.IsNullOrEmpty())
					{
						// TypCal is copied onto every generated line and is part of the grouping
						// key.
						BusinessResult<List<LigneBalanceAnalytiqueInterop>> listeResult = this.GenererBalanceAnalytiqueInterop(listeLigneBalance, parametres.TypCal, exerciceResult.Value);
						result.Merge(listeResult);
						if (result.IsSuccess && listeResult.Value != null)
						{
							result.Value.Items.AddRange(listeResult.Value);
						}
					}
				}

			}

			return result;
		}

		/// <summary>
		/// Maps the entry class code to ClasseEcriture values: "ly" gives ClotureSaisie only, any
		/// other code starts with OuvertureSaisie. For example "gy" yields OuvertureSaisie, Gestion
		/// and ClotureSaisie, and an unknown code or null yields only OuvertureSaisie.
		/// </summary>
		private static List<ClasseEcriture> DeterminerListeClasseEcriture(string classeEcritureInterop)
		{
			List<ClasseEcriture> classeEcritures = new List<ClasseEcriture>();
			// Comparisons are ordinal and case-sensitive, so "LY" falls into the default branch.
			if (string.Equals(classeEcritureInterop, "ly", StringComparison.Ordinal))
			{
				classeEcritures.Add(ClasseEcriture.ClotureSaisie);
			}
			else
			{
				classeEcritures.Add(ClasseEcriture.OuvertureSaisie);
				if (string.Equals(classeEcritureInterop, "fi", StringComparison.Ordinal) || string.Equals(classeEcritureInterop, "fy", StringComparison.Ordinal))
				{
					classeEcritures.Add(ClasseEcriture.Fictif);
				}
				else if (string.Equals(classeEcritureInterop, "ge", StringComparison.Ordinal) || string.Equals(classeEcritureInterop, "gy", StringComparison.Ordinal))
				{
					classeEcritures.Add(ClasseEcriture.Gestion);
				}

				// The codes ending in "y" (fy and gy) add ClotureSaisie on top of Fictif or
				// Gestion.
				if (string.Equals(classeEcritureInterop, "fy", StringComparison.Ordinal) || string.Equals(classeEcritureInterop, "gy", StringComparison.Ordinal))
				{
					classeEcritures.Add(ClasseEcriture.ClotureSaisie);
				}
			}

			return classeEcritures;
		}

		/// <summary>
		/// Expands each calculated line into interop lines and merges those with the same key by
		/// summing amounts and quantities. The merged list keeps lines in order of first
		/// appearance.
		/// </summary>
		private BusinessResult<List<LigneBalanceAnalytiqueInterop>> GenererBalanceAnalytiqueInterop(List<LigneCalculAnalytique> listeLigneBalance, int typCal, Exercice exercice)
		{
			BusinessResult<List<LigneBalanceAnalytiqueInterop>> result = new BusinessResult<List<LigneBalanceAnalytiqueInterop>>();
			// For a null or empty input the result is success with Value null.
			if (!EnumerableHelper.IsNullOrEmpty(listeLigneBalance))
			{
				result.Value = new List<LigneBalanceAnalytiqueInterop>();

				// The account and activity lists are loaded only to check the dossier and
				// exercise, and each line is resolved again further down.
				BusinessResult<IEnumerable<Compte>> comptesResult = ComptesDataProvider.ChargerListeCompte(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Id);
				result.Merge(comptesResult);
				if (result.IsSuccess)
				{
					BusinessResult<IEnumerable<Activite>> activitesResult = ActivitesDataProvider.ChargerListeActivite(null, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Id);
					result.Merge(activitesResult);
					if (result.IsSuccess)
					{
						foreach (LigneCalculAnalytique ligneCalculAna in listeLigneBalance)
						{
							//On boucle sur la liste pour rassembler toutes les affectations 

							BusinessResult<ListeLigneBalanceAnalytiqueInterop> ligneResult = GenererLigneBalanceAnalytiqueInterop(ligneCalculAna, typCal);
							result.Merge(ligneResult);
							// The key is TypCal, account, TypAff, activity, découpe and their
							// origin codes. For example, two lines with the same key and MtDeb 100
							// and 50 become one line with MtDeb 150.
							if (result.IsSuccess && ligneResult.Value != null && !ligneResult.Value.Items.IsNullOrEmpty())
							{
								foreach (LigneBalanceAnalytiqueInterop ligne in ligneResult.Value.Items)
								{
									//On cherche la ligne du même type dans la list finale
									LigneBalanceAnalytiqueInterop existingOne = result.Value.FirstOrDefault(lg => lg.TypCal == ligne.TypCal
										&& string.Equals(lg.Cpte, ligne.Cpte) && lg.TypAff == ligne.TypAff
										&& string.Equals(lg.Acti, ligne.Acti) && string.Equals(lg.Deco, ligne.Deco) 
										&& string.Equals(lg.ActiOrig, ligne.ActiOrig) && string.Equals(lg.DecoOrig, ligne.DecoOrig));
									// CptLie is not part of the key, so a merged line keeps the
									// CptLie of its first occurrence.
									if (existingOne != null)
									{
										// Matching is a linear scan of the output list for each
										// line.
										int index = result.Value.IndexOf(existingOne);
										result.Value[index].MtDeb += ligne.MtDeb;
										result.Value[index].MtCre += ligne.MtCre;
										result.Value[index].Qt1Deb += ligne.Qt1Deb;
										result.Value[index].Qt1Cre += ligne.Qt1Cre;
										result.Value[index].Qt2Deb += ligne.Qt2Deb;
										result.Value[index].Qt2Cre += ligne.Qt2Cre;
									}
									else
									{
										result.Value.Add(ligne);
									}
								}
							}
						}
					}
				} 
			}

			return result;
		}

		/// <summary>
		/// Builds one interop line per activity of a calculated line. The account is loaded from
		/// the line's exercise and CompteId.
		/// </summary>
		private BusinessResult<ListeLigneBalanceAnalytiqueInterop> GenererLigneBalanceAnalytiqueInterop(LigneCalculAnalytique ligneCalculAnalytique, int typcal)
		{
			BusinessResult<ListeLigneBalanceAnalytiqueInterop> result = new BusinessResult<ListeLigneBalanceAnalytiqueInterop>();
			if (ligneCalculAnalytique != null)
			{
				result.Value = new ListeLigneBalanceAnalytiqueInterop();
				result.Value.Items = new List<LigneBalanceAnalytiqueInterop>();
				BusinessResult<Compte> compteResult = this.ComptesDataProvider.ChargerCompteParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, ligneCalculAnalytique.ExerciceId, ligneCalculAnalytique.CompteId);
				result.Merge(compteResult);
				if (result.IsSuccess)
				{
					IList<ActiviteCalculAnalytique> activitesCalcul = ligneCalculAnalytique.ListeActivite;
					// With no activity the list gets one null entry, so the account still produces
					// a single line without activity codes.
					if (activitesCalcul.IsNullOrEmpty())
						activitesCalcul = new List<ActiviteCalculAnalytique>() { null };

					// A failing activity line is not added, and later activities are still
					// processed but not added because the result stays failed.
					foreach (ActiviteCalculAnalytique activiteCalcul in activitesCalcul)
					{
						BusinessResult<LigneBalanceAnalytiqueInterop> ligneInteropResult = GenererLigneBalanceAnalytiqueInteropPourUneActivite(ligneCalculAnalytique, typcal, compteResult.Value, activiteCalcul);
						result.Merge(ligneInteropResult);
						if (result.IsSuccess)
						{
							result.Value.Items.Add(ligneInteropResult.Value);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Fills one interop line from a calculated line, its account and one activity, which may
		/// be null.
		/// </summary>
		private BusinessResult<LigneBalanceAnalytiqueInterop> GenererLigneBalanceAnalytiqueInteropPourUneActivite(LigneCalculAnalytique ligneCalculAnalytique, int typcal, Compte compte, ActiviteCalculAnalytique activite)
		{
			BusinessResult<LigneBalanceAnalytiqueInterop> result = new BusinessResult<LigneBalanceAnalytiqueInterop>();
			result.Value = new LigneBalanceAnalytiqueInterop();
			BusinessResult<Activite> activiteResult = null;
			result.Value.TypCal = typcal;
			// TypAff is 2 only when EstAffectationIndirecte is true, and null or false gives 1.
			result.Value.TypAff = (ligneCalculAnalytique.EstAffectationIndirecte == true ? 2 : 1);
			result.Value.Cpte = compte.CompteInfosBase.Compte;
			// Acti and Deco are filled only when an activity with a non-empty id is given.
			if (activite != null && !activite.ActiviteId.IsNullOrEmpty())
			{
				activiteResult = ActivitesDataProvider.ChargerActiviteParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, activite.ExerciceId, activite.ActiviteId);
				result.Merge(activiteResult);
				if (result.IsSuccess)
				{
					result.Value.Acti = activiteResult.Value.CodeActivite.Code;
					result.Value.Deco = activiteResult.Value.CodeActivite.Decoupe;
				}
			}

			// For a direct allocation the origin codes copy the activity codes.
			if (result.Value.TypAff == 1) //Direct
			{
				result.Value.ActiOrig = result.Value.Acti;
				result.Value.DecoOrig = result.Value.Deco;
			}
			else //Indirect
			{
				// For an indirect allocation the origin activity is loaded when present; without
				// one the origin copies the activity codes, as for a direct line.
				if (ligneCalculAnalytique.ActiviteOrigine != null)
				{
					activiteResult = ActivitesDataProvider.ChargerActiviteParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, ligneCalculAnalytique.ActiviteOrigine.ExerciceId, ligneCalculAnalytique.ActiviteOrigine.ActiviteId);
					result.Merge(activiteResult);
					if (activiteResult != null && activiteResult.Value != null)
					{
						result.Value.ActiOrig = activiteResult.Value.CodeActivite.Code;
						result.Value.DecoOrig = activiteResult.Value.CodeActivite.Decoupe;
					}
				}
				else
				{
					result.Value.ActiOrig = result.Value.Acti;
					result.Value.DecoOrig = result.Value.Deco;
				}
			}


			// Missing amounts and quantities become 0 so the grouping sums never meet a null.
			result.Value.MtDeb = ligneCalculAnalytique.MontantDebit.GetValueOrDefault();
			result.Value.MtCre = ligneCalculAnalytique.MontantCredit.GetValueOrDefault();
			result.Value.Qt1Deb = ligneCalculAnalytique.Quantite1Debit.GetValueOrDefault();
			result.Value.Qt2Deb = ligneCalculAnalytique.Quantite2Debit.GetValueOrDefault();
			result.Value.Qt1Cre = ligneCalculAnalytique.Quantite1Credit.GetValueOrDefault();
			result.Value.Qt2Cre = ligneCalculAnalytique.Quantite2Credit.GetValueOrDefault();

			// CptLie is the linked account's number, or the line's own account number when no
			// linked account is set.
			if (compte.CompteInfosCompl.CompteLieId.IsNullOrEmpty())
			{
				result.Value.CptLie = result.Value.Cpte;
			}
			else
			{
				BusinessResult<Compte> compteLieResult = ComptesDataProvider.ChargerCompteParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, ligneCalculAnalytique.ExerciceId, compte.CompteInfosCompl.CompteLieId.Value);
				result.Merge(compteLieResult);
				if (result.IsSuccess && compteLieResult.Value != null && compteLieResult.Value.CompteInfosBase != null)
				{
					result.Value.CptLie = compteLieResult.Value.CompteInfosBase.Compte;
				}
			}
			return result;
		}

		/// <summary>
		/// Creates an activity from its template (étalon) by code and découpe in the exercise given
		/// by CodeExo. An unknown exercise returns the merged lookup result and creates nothing.
		/// </summary>
		private BusinessResult CreationDepuisEtalonActivite(string arguments)
		{
			BusinessResult result = new BusinessResult();
			Guid dossierId = ContexteDossierCourant.DossierCourant.Id;
			Exercice exercice = null;

			//Récupération des arguments envoyés par Delphi
			CreationDepuisEtalonActiviteInterop conteneurParametreInterop = SerializeHelper.Deserialize<CreationDepuisEtalonActiviteInterop>(arguments);

			//Récupétation de l'exercice
			BusinessResult<Exercice> exerciceResult = this.ExercicesDataProvider.ChargerExerciceParCode(dossierId, conteneurParametreInterop.CodeExo);
			// Value is read before the merge so the check below can test both the success and the
			// presence of an exercise.
			exercice = exerciceResult.Value;
			result.Merge(exerciceResult);
			if (result.IsSuccess && exercice != null)
			{
				// The activity is identified only by the code and découpe sent by the caller.
				CodeActivite codeActivite = new CodeActivite();
				codeActivite.Code = conteneurParametreInterop.Acti;
				codeActivite.Decoupe = conteneurParametreInterop.Deco;

				// Both null arguments are passed through as they stand to
				// CreerActiviteDepuisEtalonParCode.
				BusinessResult<ResultatCreation> resultatCreationResult
					 = ServiceProviderHelper<IActiviteService>.Instance.CreerActiviteDepuisEtalonParCode(dossierId, exerciceResult.Value.Id, codeActivite, null, null);
				result.Merge(resultatCreationResult);
			}

			return result;
		}

		/// <summary>
		/// Carries a list of activity codes between two consecutive exercises. Exo and Exo-1 are
		/// both loaded by code, for example Exo 8 loads exercises 8 and 7, and both must exist.
		/// </summary>
		private BusinessResult CreationListeActiviteDecoupe(string arguments)
		{
			BusinessResult result = new BusinessResult();

			//Récupération des arguments envoyés par Delphi
			CreationListeActiviteDecoupeInterop conteneurParametreInterop;
			// The container is read with SoapFormater, and its ListeCodeActiviteInterop must be
			// non-null for the loop below.
			SoapFormater.DeserializeString(arguments, out conteneurParametreInterop);

			Guid dossierId = ContexteDossierCourant.DossierCourant.Id;

			//Récupétation de l'exercice N-1
			BusinessResult<Exercice> exerciceResultN_1 = this.ExercicesDataProvider.ChargerExerciceParCode(dossierId, conteneurParametreInterop.Exo - 1);
			// Exercise Exo-1 is checked first, and when it is missing exercise Exo is never looked
			// up.
			result.Merge(exerciceResultN_1);
			if (result.IsSuccess && exerciceResultN_1.Value != null)
			{
				//Récupétation de l'exercice N
				BusinessResult<Exercice> exerciceResult = this.ExercicesDataProvider.ChargerExerciceParCode(dossierId, conteneurParametreInterop.Exo);
				result.Merge(exerciceResult);
				if (result.IsSuccess && exerciceResult.Value != null)
				{
					// Each interop code becomes a CodeActivite with its code and découpe.
					List<CodeActivite> listeCodeActiviteN = new List<CodeActivite>();
					foreach (CodeActiviteInterop codeActiviteInterop in conteneurParametreInterop.ListeCodeActiviteInterop)
					{
						listeCodeActiviteN.Add(new CodeActivite() { Code = codeActiviteInterop.Acti, Decoupe = codeActiviteInterop.Deco });
					}

					// An empty code list means the service is not called, and the result is
					// success.
					if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeCodeActiviteN))
					{
						// ReporterListeSurN1 receives the Exo-1 exercise id first, then the codes,
						// then the Exo exercise id.
						BusinessResult<ResultatCreation> resultatCreationResult
							 = ServiceProviderHelper<IActiviteService>.Instance.ReporterListeSurN1(dossierId, exerciceResultN_1.Value.Id, listeCodeActiviteN, exerciceResult.Value.Id);
						result.Merge(resultatCreationResult);
					}
				}
			}
			return result;
		}


		#endregion
	}
}
