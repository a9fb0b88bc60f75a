/*
 * Upgrades an exchange container of chart-of-accounts data into account entities and then strips
 * the raw exchange tables. The account-per-exercise rows, filtered by exercise date, are read one
 * at a time. Each row is joined to its account row and its child rows, and the provider is queried
 * for existing exercises, accounts, bank accounts, axes and activities. The result is a Compte,
 * which is checked and added back as an entity row. Three dictionaries, reset at the start of each
 * run, track account ids and the (number, exercise) pairs already added. Period visas and period
 * comments are converted only afterwards, because their account lookup falls back on ids assigned
 * during the account pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
	/// <summary>
	/// Classe permettant de mettre à niveau un conteneur FormatV13 Comptes
	/// </summary>
	public class MiseANiveauFormatV13Compte : MiseANiveauFormatV13EchangePrestBase
	{
		#region Champs

		/// <summary>
		/// Each Echange* object only supplies the table name, entity names and column names of one
		/// exchange table. They are created once in the constructor and are used solely to address
		/// container tables and columns.
		/// </summary>
		private readonly EchangeCompte _echangeCompte;
		private readonly EchangeCptExo _echangeCptExo;
		private readonly EchangeCptDonneeExtraCompta _echangeCptDonneeExtraCompta;
		private readonly EchangeCptLibTraduit _echangeCptLibTraduit;
		private readonly EchangeCptCommentaire _echangeCptCommentaire;
		private readonly EchangeCptPerioVisa _echangeCptPerioVisa;
		private readonly EchangeCptPerioCommentaire _echangeCptPerioCommentaire;
		private readonly EchangeCptZoneLibre _echangeCptZoneLibre;
		private readonly EchangeCptParamAna _echangeCptParamAna;
		private readonly EchangeAnaLigneAffCpte _echangeAnaLigneAffCpte;


		/// <summary>
		/// Maps an account number, exactly as read from the exercise row, to the Id given to its
		/// entity in this run. Only the first Id seen for a number is kept. Visa and period comment
		/// conversion read it when the provider returns no Id for an account created during this
		/// run.
		/// </summary>
		private Dictionary<string, Guid> _listeCompte;
		/// <summary>
		/// Holds the Guids generated for account numbers the provider does not know. The same
		/// number met again in another exercise then reuses that Guid instead of getting a new one.
		/// </summary>
		private Dictionary<string, Guid> dicoCompteIdACreer;
		/// <summary>
		/// Keyed by the composite (number, exercise) key built from EntiteCleCompte, it records
		/// every pair already queued for addition in this run. The stored value is the exercise id,
		/// and only the presence of the key is ever tested.
		/// </summary>
		Dictionary<EntityKey, Guid> _dicoCompteEnCoursAjout;
		#endregion


		/// <summary>
		/// The provider and format definition go to the base class. The general-parameters provider
		/// is kept because the control of non-auxiliary accounts needs it.
		/// </summary>
		public MiseANiveauFormatV13Compte(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, IFournisseurDonneesParametresGeneraux fournisseurParamGen)
			: base(fournisseur, definition)
		{
			_echangeCompte = new EchangeCompte();
			_echangeCptExo = new EchangeCptExo();
			_echangeCptDonneeExtraCompta = new EchangeCptDonneeExtraCompta();
			_echangeCptCommentaire = new EchangeCptCommentaire();
			_echangeCptZoneLibre = new EchangeCptZoneLibre();
			_echangeCptPerioVisa = new EchangeCptPerioVisa();
			_echangeCptPerioCommentaire = new EchangeCptPerioCommentaire();
			_echangeCptLibTraduit = new EchangeCptLibTraduit();
			_echangeCptParamAna = new EchangeCptParamAna();
			_echangeAnaLigneAffCpte = new EchangeAnaLigneAffCpte();
			// Only ControleurCompteRules.ControlerCompte, called for non-auxiliary accounts, reads
			// this provider.
			FournisseurParamGen = fournisseurParamGen;
		}

		#region Propriétés
		/// <summary>
		/// Accesseurs aux paramètres généraux
		/// </summary>
		protected IFournisseurDonneesParametresGeneraux FournisseurParamGen
		{
			get;
			private set;
		}

		#endregion

		/// <summary>
		/// Conversion has to run before the clearing, because it reads every one of these tables.
		/// The ten raw tables are emptied whatever the conversion result, so rows that failed are
		/// not kept. The conversion's merged result is what gets returned.
		/// </summary>
		protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
		{
			BusinessResult maj = ConteneurCompteVersEntiteCompte(conteneur);

			// Dependent tables (affectation lines, analytic parameters, period comments and visas,
			// comments, free zones, translations, extra data, exercise rows) are cleared before
			// the account table itself.
			conteneur.ClearTable(_echangeAnaLigneAffCpte.NomTable);
			conteneur.ClearTable(_echangeCptParamAna.NomTable);
			conteneur.ClearTable(_echangeCptPerioCommentaire.NomTable);
			conteneur.ClearTable(_echangeCptPerioVisa.NomTable);
			conteneur.ClearTable(_echangeCptCommentaire.NomTable);
			conteneur.ClearTable(_echangeCptZoneLibre.NomTable);
			conteneur.ClearTable(_echangeCptLibTraduit.NomTable);
			conteneur.ClearTable(_echangeCptDonneeExtraCompta.NomTable);
			conteneur.ClearTable(_echangeCptExo.NomTable);
			conteneur.ClearTable(_echangeCompte.NomTable);
			return maj;
		}

		#region Méthodes privées

		/// <summary>
		/// Drives the whole account conversion. Each exercise-account row is turned into a Compte,
		/// and each successful non-null one is added to the container. Visas and comments follow
		/// when the definition is a provider version. All messages are merged into one result.
		/// </summary>
		private BusinessResult ConteneurCompteVersEntiteCompte(IDataTransferContainer conteneur)
		{
			BusinessResult result = new BusinessResult();
			// All three tracking dictionaries are rebuilt here, so an instance reused for another
			// container starts with no ids or pairs from a previous run.
			_dicoCompteEnCoursAjout = new Dictionary<EntityKey, Guid>();
			// Reinitialisation de la liste des comptes
			_listeCompte = new Dictionary<string, Guid>();
			dicoCompteIdACreer = new Dictionary<string, Guid>();
			// With a null container nothing is read or added, and the freshly created result is
			// returned as is.
			if (conteneur != null)
			{
				// Parcours des lignes concernant les comptes
				foreach (IDataTransferContainerRow ligneCptExo in conteneur.Select(_echangeCptExo.NomTable, DonnerFiltreSurDateExercice()))
				{
					TypeModification typeModif;
					// typeModif comes back as Creation or Modification depending on whether the
					// provider already knows the account in that exercise.
					BusinessResult<Compte> resultLigneVersEntite = LigneCompteVersEntiteCompte(conteneur, ligneCptExo, out typeModif);
					result.Merge(resultLigneVersEntite);

					// A successful result with a null value means the row was deliberately
					// skipped, because its retailored number and exercise were already queued.
					// Nothing is added in that case.
					if (resultLigneVersEntite.IsSuccess && resultLigneVersEntite.Value != null)
					{
						result.Merge(AjouterConteneurCompte(conteneur, resultLigneVersEntite.Value, typeModif));
					}
				}

				//Gestion des visas et commentaires
				if (Definition.EstVersionPrestataire)
				{
					result.Merge(GererCptPerioVisaEtVptPerioCommentaire(conteneur));
				}
			}
			return result;
		}

		/// <summary>
		/// Converts visa rows first, then period comment rows, merging every conversion message
		/// into one result.
		/// </summary>
		private BusinessResult GererCptPerioVisaEtVptPerioCommentaire(IDataTransferContainer conteneur)
		{
			BusinessResult result = new BusinessResult();

			result.Merge(MetANiveauCptPerioVisa(conteneur));
			//Parcours des lignes concernant les commentaires
			foreach (IDataTransferContainerRow ligneCptPerioCom in conteneur[_echangeCptPerioCommentaire.NomTable])
			{
				// The out flag is true or false when the comment's period was found and tells
				// whether that period is visa-signed. It stays null when the period lookup fails.
				BusinessResult<CompteCommentairePeriode> resultLigneVersEntite = LigneCptPerioCommentaireVersEntite(ligneCptPerioCom, out bool? estPeriodeCompteEnCoursVisee);
				result.Merge(resultLigneVersEntite);
				if (resultLigneVersEntite.IsSuccess && resultLigneVersEntite.Value != null)
				{
					MetANiveauCptPeriodeCommentaire(conteneur, resultLigneVersEntite.Value, estPeriodeCompteEnCoursVisee);
				}
			}
			return result;
		}

		/// <summary>
		/// Decides whether a converted period comment is added. In synchro mode it is added only on
		/// a non-collaborative base, for a client comment, and when the period is known not to be
		/// visa-signed. Outside synchro it is added on a collaborative base, or whenever the period
		/// is known not to be visa-signed.
		/// </summary>
		private void MetANiveauCptPeriodeCommentaire(IDataTransferContainer conteneur, CompteCommentairePeriode cptPerioCom, bool? estPeriodeCompteEnCoursVisee)
		{
			if (Definition.EstSynchro.GetValueOrDefault())
			{
				// Example: synchro, non-collaborative base, client comment, flag null. Since null
				// != false is true, the method returns and the comment is skipped. The same case
				// with the flag false reaches AddRow.
				if (Definition.EstBaseCollaborative
					|| !cptPerioCom.Commentaire.EstCommentaireClient
					|| estPeriodeCompteEnCoursVisee != false
					)
				{
					return;
				}
				conteneur.AddRow(_echangeCptPerioCommentaire.NomEntite, cptPerioCom, false);
				return;
			}

			// Outside synchro with a non-collaborative base, a null or true flag skips the row. A
			// collaborative base always adds it.
			if (!Definition.EstBaseCollaborative && estPeriodeCompteEnCoursVisee != false)
			{
				return;
			}
			conteneur.AddRow(_echangeCptPerioCommentaire.NomEntite, cptPerioCom, false);
		}

		/// <summary>
		/// Every visa row that converts to a non-null CptPerioVisa is added under the visa entity
		/// name. Rows whose visa is not modifiable or whose account cannot be resolved yield null
		/// and are left out.
		/// </summary>
		private BusinessResult MetANiveauCptPerioVisa(IDataTransferContainer conteneur)
		{
			BusinessResult result = new BusinessResult();
			//Parcours des lignes concernant les visas
			foreach (IDataTransferContainerRow ligneCptPerioVisa in conteneur[_echangeCptPerioVisa.NomTable])
			{
				BusinessResult<CptPerioVisa> resultLigneVersEntite = LigneCptPerioVisaVersEntite(ligneCptPerioVisa);
				result.Merge(resultLigneVersEntite);
				if (resultLigneVersEntite.IsSuccess && resultLigneVersEntite.Value != null)
				{
					conteneur.AddRow(_echangeCptPerioVisa.NomEntite, resultLigneVersEntite.Value, false);
				}
			}
			return result;
		}

		/// <summary>
		/// Auxiliary accounts are added directly, together with their centralising account number.
		/// All other accounts must first pass ControleurCompteRules.ControlerCompte and are added
		/// only when it succeeds with true. In both branches the (number, exercise) pair is
		/// registered in _dicoCompteEnCoursAjout before the row is added.
		/// </summary>
		private BusinessResult AjouterConteneurCompte(IDataTransferContainer conteneur, Compte compte, TypeModification typeModif)
		{
			BusinessResult result = new BusinessResult();
			Guid compteId;
			// Ajout au conteneur
			if (compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
			{
				// For auxiliary accounts the number is kept unchanged by
				// LigneCompteVersCompteInfosBase. It therefore still matches the key of the
				// account row looked up here.
				IDataTransferContainerRow ligneCpt = conteneur.Find(_echangeCompte.NomTable, compte.CompteInfosBase.Compte);
				EntiteCleCompte cleCompte = new EntiteCleCompte
				{
					NoCompte = compte.CompteInfosBase.Compte,
					ExerciceId = compte.ExerciceId
				};

				// The pair is registered only if absent, so re-adding an account already
				// registered does not throw on a duplicate key.
				if (!_dicoCompteEnCoursAjout.TryGetValue(EntityKey.Create(cleCompte), out compteId))
				{
					cleCompte = new EntiteCleCompte
					{
						NoCompte = compte.CompteInfosBase.Compte,
						ExerciceId = compte.ExerciceId
					};
					_dicoCompteEnCoursAjout.Add(EntityKey.Create(cleCompte), compte.ExerciceId);
				}
				// The auxiliary entity row carries the centralising account number read from the
				// raw account row, alongside the entity and the modification type.
				conteneur.AddRow(_echangeCompte.NomEntiteCptAux, compte, ligneCpt.Field<string>(_echangeCompte.CptCentralisateurNumero.ColumnName), typeModif);
			}
			else
			{
				// The control receives the container, the account, the configured account and
				// third-party radical sizes, the non-modifiable entity name and both providers.
				// Its boolean value says whether the account may be added.
				BusinessResult<bool> resultLigneAjoutable = ControleurCompteRules.ControlerCompte(conteneur
					, compte
					, Definition.TailleNumeroCompte
					, Definition.TailleRadicalTiers
					, _echangeCompte.NomEntiteNonModifiable
					, this.Fournisseur
					, FournisseurParamGen);
				result.Merge(resultLigneAjoutable);

				// A failed control, or a successful control returning false, leaves the account
				// out. The control's messages are still merged into the result.
				if (resultLigneAjoutable.IsSuccess && resultLigneAjoutable.Value)
				{
					EntiteCleCompte cleCompte = new EntiteCleCompte
					{
						NoCompte = compte.CompteInfosBase.Compte,
						ExerciceId = compte.ExerciceId
					};
					if (!_dicoCompteEnCoursAjout.TryGetValue(EntityKey.Create(cleCompte), out compteId))
					{
						cleCompte = new EntiteCleCompte
						{
							NoCompte = compte.CompteInfosBase.Compte,
							ExerciceId = compte.ExerciceId
						};
						_dicoCompteEnCoursAjout.Add(EntityKey.Create(cleCompte), compte.ExerciceId);
					}
					conteneur.AddRow(_echangeCompte.NomEntite, compte, typeModif);
				}
			}
			return result;
		}

		/// <summary>
		/// Builds one Compte from an exercise-account row. It finds the matching account row and
		/// resolves the exercise from the row's start and end dates. It then either reuses the Id
		/// of an existing account (Modification) or computes a new Id (Creation). Next it fills
		/// base, complementary, exercise, comment, free-zone, extra-data, translation,
		/// linked-account and optional analytic data. Finally it drops an unknown bank account id.
		/// The value is set only if every merged step succeeded.
		/// </summary>
		private BusinessResult<Compte> LigneCompteVersEntiteCompte(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCptExo, out TypeModification typeModif)
		{
			BusinessResult<Compte> result = new BusinessResult<Compte>();
			Compte compte = new Compte();
			// The default is Creation. It switches to Modification only when the provider returns
			// an existing account for this dossier, exercise and number.
			typeModif = TypeModification.Creation;
			compte.DossierId = Definition.DossierId;

			string noCompteExoLigne = ligneCptExo.Field<string>(_echangeCptExo.CompteNumero.ColumnName);
			// The account row is found by the raw number of the exercise row. Its type (auxiliary
			// or not) controls both the provider lookup and the retailoring that follows.
			IDataTransferContainerRow ligneCptCpte = conteneur.Find(_echangeCompte.NomTable, noCompteExoLigne);
			TypeCompte typeCompte = EnumHelper.GetValueOfEnum<TypeCompte>(ligneCptCpte.Field<int>(_echangeCompte.TypeCptId.ColumnName));

			//Récup de l'exercice en recherchant par date
			BusinessResult<Exercice> resultDonnerExercice = Fournisseur.DonnerExercice(compte.DossierId, ligneCptExo.Field<DateTime>(_echangeCptExo.DtDebutExo.ColumnName), ligneCptExo.Field<DateTime>(_echangeCptExo.DtFinExo.ColumnName));
			result.Merge(resultDonnerExercice);
			// Without a resolved exercise none of the account data is filled. A successful result
			// then returns a Compte carrying only its DossierId.
			if (resultDonnerExercice.IsSuccess && resultDonnerExercice.Value != null)
			{
				compte.ExerciceId = resultDonnerExercice.Value.Id;

				// Only the Id and key level of content is asked for. The existing account serves
				// here just to supply its Id, and later its code alpha and last lettering code.
				BusinessResult<Compte> resultDonnerCompte = Fournisseur.DonnerCompte(compte.DossierId, compte.ExerciceId, noCompteExoLigne, Definition.TailleNumeroCompte, NiveauContenuCompte.IdEtCle, typeCompte);
				result.Merge(resultDonnerCompte);
				//Mettre à jour le compte d'entrée
				if (resultDonnerCompte.IsSuccess && resultDonnerCompte.Value != null)
				{
					typeModif = TypeModification.Modification;
					compte.Id = resultDonnerCompte.Value.Id;
				}
				else
				{
					//Récupération du numéro de compte avant d'en calculer l'id et la clé
					BusinessResult<string> numCompteRetailleResult;
					//un compte auxiliaire est déjà retaillé
					if (typeCompte == TypeCompte.Auxiliaire)
					{
						// Auxiliary numbers are taken as they are. A result holding the raw number
						// is built by hand so that both branches are merged the same way.
						numCompteRetailleResult = new BusinessResult<string>
						{
							Value = noCompteExoLigne
						};
					}
					else
					{
						// Non-auxiliary numbers go through the provider, which adapts them to the
						// configured account number size when it deems it necessary.
						numCompteRetailleResult = Fournisseur.RetaillerNumeroCompteSiNecessaire(noCompteExoLigne, compte.DossierId, Definition.TailleNumeroCompte);
					}

					result.Merge(numCompteRetailleResult);
					// The duplicate check uses the retailored number, whereas the raw number goes
					// to _listeCompte and DeterminerCompteId.
					EntiteCleCompte cleCompte = new EntiteCleCompte
					{
						NoCompte = numCompteRetailleResult.Value,
						ExerciceId = compte.ExerciceId
					};
					Guid compteId;
					// If two exercise rows give the same retailored number for the same exercise
					// and the first was already queued, a null value is returned. The caller then
					// skips the second one instead of creating the account twice.
					if (result.IsSuccess && numCompteRetailleResult.Value != null && _dicoCompteEnCoursAjout.TryGetValue(EntityKey.Create(cleCompte), out compteId))
					{
						result.Value = null;
						return result;
					}
					else
					{
						result.Merge(DeterminerCompteId(compte, noCompteExoLigne, typeCompte));
					}
				}
				// Only the first Id recorded for a raw number is kept. The same number in a later
				// exercise leaves the entry unchanged.
				if (!_listeCompte.TryGetValue(noCompteExoLigne, out _))
				{
					_listeCompte.Add(noCompteExoLigne, compte.Id);
				}
				// resultDonnerCompte.Value is null on creation. ValoriserInformationsCompte reads
				// it only when typeModif is Modification.
				result.Merge(ValoriserInformationsCompte(conteneur, ligneCptExo, typeModif, resultDonnerCompte.Value, noCompteExoLigne, ligneCptCpte, compte));

				result.Merge(ValoriserCptLie(conteneur, compte.Id, compte.CompteInfosCompl, ligneCptCpte));

				// Analytic entry parameters are built only when the definition selects analytic
				// settings. Otherwise ListeParamSaisieAffectation is left as the Compte
				// constructor leaves it.
				if (Definition.EstParametrageAnalytiqueSelectionne)
				{
					compte.ListeParamSaisieAffectation = new List<ParamSaisieAffectation>();
					result.Merge(RenseignerListeParamSaisieAffectation(conteneur, ligneCptExo, compte));
				}

				// A bank account id that does not exist in the dossier is cleared, so the account
				// never points at a missing bank account.
				BusinessResult<bool> existeCompteBancaireResult = Fournisseur.EstCompteBancaireExiste(Definition.DossierId, compte.CompteInfosCompl.CompteBancaireId);
				result.Merge(existeCompteBancaireResult);
				if (!existeCompteBancaireResult.Value)
				{
					compte.CompteInfosCompl.CompteBancaireId = null;
				}
			}

			if (result.IsSuccess)
			{
				result.Value = compte;
			}

			return result;
		}

		/// <summary>
		/// Fills the account's sections from the raw rows. Base and complementary data come from
		/// the account row, and exercise data from the exercise row. Comment and free zones come
		/// from rows found by account number. Extra accounting data are child rows of the exercise
		/// row, and translated labels are child rows of the account row.
		/// </summary>
		private BusinessResult ValoriserInformationsCompte(IDataTransferContainer conteneur,
																IDataTransferContainerRow ligneCptExo,
																TypeModification typeModif,
																Compte compteBdd,
																string noCompte,
																IDataTransferContainerRow ligneCompteAssocie,
																Compte compte)
		{
			BusinessResult result = new BusinessResult();
			// When modifying, the code alpha and last lettering code stored in the database act as
			// fallbacks. On creation the fallback is an empty string.
			compte.CompteInfosBase = LigneCompteVersCompteInfosBase(ligneCompteAssocie, typeModif == TypeModification.Modification ? compteBdd.CompteInfosBase.CodeAlpha : string.Empty);
			BusinessResult<CompteInfosCompl> resultLigneCompte = LigneCompteVersCompteInfosCompl(ligneCompteAssocie, compte.CompteInfosBase.Compte);
			result.Merge(resultLigneCompte);
			if (resultLigneCompte.IsSuccess && resultLigneCompte.Value != null)
			{
				compte.CompteInfosCompl = resultLigneCompte.Value;
			}
			compte.CompteInfosExercice = LigneCptExoVersCptInfosExo(ligneCptExo);
			compte.CompteInfosExerciceCompl = LigneCptExoVersCptInfosExoCompl(ligneCptExo, typeModif == TypeModification.Modification ? compteBdd.CompteInfosExerciceCompl.DernierCodeLettrage : string.Empty);
			// The comment and free-zone tables are searched by the raw account number. A missing
			// row leaves the matching property untouched.
			IDataTransferContainerRow ligneCptCom = conteneur.Find(_echangeCptCommentaire.NomTable, noCompte);
			if (ligneCptCom != null)
			{
				compte.CompteCommentaire = LigneCptComVersCompteCommentaire(ligneCptCom);
			}
			IDataTransferContainerRow ligneCptZoneLibre = conteneur.Find(_echangeCptZoneLibre.NomTable, noCompte);
			if (ligneCptZoneLibre != null)
			{
				// The existing CompteZonesLibres is passed in, so values missing from the row keep
				// whatever the entity already held.
				compte.CompteZonesLibres = LigneCptZoneLibreVersEntite(ligneCptZoneLibre, compte.CompteZonesLibres);
			}

			// The list is recreated on every call, so extra data rows are never appended twice to
			// the same account.
			compte.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
			foreach (IDataTransferContainerRow ligneCptDonneeExtraCompta in conteneur.GetChildRows(ligneCptExo, _echangeCptDonneeExtraCompta.NomTable))
			{
				compte.ListeDonneeExtraCompta.Add(LigneCptDonneeExtraComptaVersEntite(ligneCptDonneeExtraCompta));
			}

			compte.ListeLibelleTraduit = new List<LibelleTraduit>();
			// Translations hang off the account row rather than the exercise row, so the same
			// labels are applied in every exercise of that account.
			foreach (IDataTransferContainerRow ligneCptLibTraduit in conteneur.GetChildRows(ligneCompteAssocie, _echangeCptLibTraduit.NomTable))
			{
				compte.ListeLibelleTraduit.Add(LigneCptLibTraduitVersEntite(ligneCptLibTraduit));
			}
			return result;
		}


		/// <summary>
		/// For each analytic parameter child row of the exercise row, builds a
		/// ParamSaisieAffectation tied to the account and exercise, then attaches its affectation
		/// lines read from the parameter row's own children.
		/// </summary>
		private BusinessResult RenseignerListeParamSaisieAffectation(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCptExo, Compte compte)
		{
			BusinessResult result = new BusinessResult();

			foreach (IDataTransferContainerRow ligneCptParamAna in conteneur.GetChildRows(ligneCptExo, _echangeCptParamAna.NomTable))
			{
				BusinessResult<ParamSaisieAffectation> resultLigneVersEntite = LigneCptParamAnaVersEntite(ligneCptParamAna, compte.ExerciceId, compte.Id);
				result.Merge(resultLigneVersEntite);
				if (resultLigneVersEntite.IsSuccess && resultLigneVersEntite.Value != null)
				{
					ParamSaisieAffectation paramSaisieAffectation = resultLigneVersEntite.Value;
					paramSaisieAffectation.ListeLigneAffectationAnalytique = new List<LigneAffectationAnalytique>();
					foreach (IDataTransferContainerRow ligneAnaLigneAffCpte in conteneur.GetChildRows(ligneCptParamAna, _echangeAnaLigneAffCpte.NomTable))
					{
						BusinessResult<LigneAffectationAnalytique> resultLigneAffAnalytique = LigneAnaLigneAffCpteVersEntite(ligneAnaLigneAffCpte, paramSaisieAffectation.ExerciceId, paramSaisieAffectation.AxeId);
						result.Merge(resultLigneAffAnalytique);
						// The first affectation line that fails or comes back null stops reading
						// that parameter's lines. The parameter is still added with the lines read
						// before it.
						if (!resultLigneAffAnalytique.IsSuccess || resultLigneAffAnalytique.Value == null)
						{
							break;
						}
						paramSaisieAffectation.ListeLigneAffectationAnalytique.Add(resultLigneAffAnalytique.Value);
					}

					compte.ListeParamSaisieAffectation.Add(paramSaisieAffectation);
				}
			}

			return result;
		}
		
		/// <summary>
		/// Picks the Id of an account being created. The provider's Id for the number is used
		/// first. Failing that, a Guid already generated for this number in the run is used. As a
		/// last resort a new Guid is generated and remembered. Example: number 401 unknown to the
		/// provider gets a new Guid in exercise N, and the same Guid is reused when 401 appears for
		/// exercise N+1.
		/// </summary>
		private BusinessResult DeterminerCompteId(Compte compte, string noCompte, TypeCompte typeCompte)
		{
			BusinessResult result = new BusinessResult();
			#region Récup des comptes

			BusinessResult<Guid?> resultDonnerCompteId = Fournisseur.DonnerCompteId(compte.DossierId, noCompte, Definition.TailleNumeroCompte, typeCompte);
			result.Merge(resultDonnerCompteId);

			// A failed lookup, a null Id or an empty Guid all fall through to the in-run
			// dictionary.
			if (resultDonnerCompteId.IsSuccess && !GuidHelper.IsNullOrEmpty(resultDonnerCompteId.Value))
			{
				compte.Id = resultDonnerCompteId.Value.Value;
			}
			else if (dicoCompteIdACreer.TryGetValue(noCompte, out var compteId))
			{
				compte.Id = compteId;
			}
			else
			{
				compte.Id = Guid.NewGuid();
				dicoCompteIdACreer.Add(noCompte, compte.Id);
			}
			#endregion

			return result;
		}

		/// <summary>
		/// Builds the base section from the raw account row. The number set in the initialiser is
		/// replaced further down according to the account type.
		/// </summary>
		private CompteInfosBase LigneCompteVersCompteInfosBase(IDataTransferContainerRow ligneCompte, string codeAlphaExistant)
		{
			CompteInfosBase compteInfosBase = new CompteInfosBase
			{
				Compte = ligneCompte.Field<string>(_echangeCompte.Compte.ColumnName)
			};
			// Lors de la mise a niveau d'un conteneur structure lors de la creation d'une mise a jour de dossier deja créé,
			// on ne doit pas vider le code alpha précédemment saisi.
			if (!string.IsNullOrWhiteSpace(ligneCompte.Field<string>(_echangeCompte.CodeAlpha.ColumnName)))
			{
				compteInfosBase.CodeAlpha = ligneCompte.Field<string>(_echangeCompte.CodeAlpha.ColumnName);
			}
			else
			{
				// A blank or whitespace code alpha in the row gives the existing code, which is
				// empty on creation. A code typed earlier is therefore not wiped.
				compteInfosBase.CodeAlpha = codeAlphaExistant;
			}
			compteInfosBase.EstCompteGC = ligneCompte.Field<bool>(_echangeCompte.EstCptGC.ColumnName);
			// The type has to be known before the number is finalised, because only non-auxiliary
			// numbers are resized.
			compteInfosBase.TypeCompte = EnumHelper.GetValueOfEnum<TypeCompte>(ligneCompte.Field<int>(_echangeCompte.TypeCptId.ColumnName));
			//Mise à jour de la longueur du compte général
			if (compteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
			{
				compteInfosBase.Compte = ligneCompte.Field<string>(_echangeCompte.Compte.ColumnName);
			}
			else
			{
				// Non-auxiliary numbers are brought to the configured size with zero as the
				// completion character, so they match the retailored form used elsewhere.
				compteInfosBase.Compte = CompteRules.MettreAJourLongueurCompte(ligneCompte.Field<string>(_echangeCompte.Compte.ColumnName), CaractereCompletionCompte.Zero, Definition.TailleNumeroCompte);
			}
			return compteInfosBase;
		}

		/// <summary>
		/// Builds the complementary section. Flags, processing reference and currency are copied
		/// straight from the row. A bank account is resolved only when an IBAN or a bank code is
		/// present. The category is copied only for file versions at or above the reference
		/// version.
		/// </summary>
		private BusinessResult<CompteInfosCompl> LigneCompteVersCompteInfosCompl(IDataTransferContainerRow ligneCompte, string numeroCompte)
		{
			BusinessResult<CompteInfosCompl> result = new BusinessResult<CompteInfosCompl>();
			CompteInfosCompl compteInfosCompl = new CompteInfosCompl
			{
				EstStructure = ligneCompte.Field<bool>(_echangeCompte.EstStructure.ColumnName),
				CptRefTraitement = ligneCompte.Field<string>(_echangeCompte.CptRefTraitement.ColumnName),
				EstCentralisationGL = ligneCompte.Field<bool>(_echangeCompte.EstCentralisationGL.ColumnName),
				EstPrisEnDas2 = ligneCompte.Field<bool>(_echangeCompte.EstPrisEnDas2.ColumnName),
				DeviseId = ligneCompte.Field<string>(_echangeCompte.DeviseId.ColumnName)
			};
			String ibanMailler = ligneCompte.Field<String>(_echangeCompte.Iban.ColumnName);
			String codeBanqueMailler = ligneCompte.Field<String>(_echangeCompte.CodeBanque.ColumnName);
			String codeGuichetMailler = ligneCompte.Field<String>(_echangeCompte.CodeGuichet.ColumnName);
			// The counter code alone never triggers the lookup; it is only passed along with the
			// IBAN or bank code.
			if (!String.IsNullOrEmpty(ibanMailler) || !String.IsNullOrEmpty(codeBanqueMailler))
			{
				BusinessResult<CompteBancaire> resultCompteBancaireMailler =
					Fournisseur.DonnerCompteBancaireParIdFonctionnel(Definition.DossierId,
					ibanMailler, codeBanqueMailler, codeGuichetMailler,
					numeroCompte);
				result.Merge(resultCompteBancaireMailler);
				// When no bank account matches, CompteBancaireId keeps its default.
				// LigneCompteVersEntiteCompte later clears it if the provider reports that it does
				// not exist.
				if (resultCompteBancaireMailler.IsSuccess && resultCompteBancaireMailler.Value != null)
				{
					compteInfosCompl.CompteBancaireId = resultCompteBancaireMailler.Value.Id;
				}
			}

			// Les données catégorie des comptes sont copiées si la version du fichier le permet.
			if (Definition.VersionFichier.CompareTo(new Version(CstEchangePrest.VersionFichier)) >= 0)
			{
				compteInfosCompl.CategorieId = ligneCompte.Field<Guid?>(_echangeCompte.CategorieIdFonctionnel.ColumnName);
			}

			// The value is withheld when the bank lookup failed, so the caller keeps the Compte's
			// previous complementary section.
			if (result.IsSuccess)
			{
				result.Value = compteInfosCompl;
			}

			return result;
		}

		/// <summary>
		/// Only the label of the exercise section comes from the exercise row.
		/// </summary>
		private CompteInfosExercice LigneCptExoVersCptInfosExo(IDataTransferContainerRow ligneCptExo)
		{
			return new CompteInfosExercice
			{
				Libelle = ligneCptExo.Field<string>(_echangeCptExo.Libelle.ColumnName)
			};
		}

		/// <summary>
		/// The last lettering code comes from the caller, the database value on modification and
		/// empty on creation. The lettering, pointing, VAT, cycle and reconciliation settings come
		/// from the exercise row.
		/// </summary>
		private CompteInfosExerciceCompl LigneCptExoVersCptInfosExoCompl(IDataTransferContainerRow ligneCptExo, string dernierCodeLettrageExistant)
		{
			return new CompteInfosExerciceCompl
			{
				DernierCodeLettrage = dernierCodeLettrageExistant,
				EstDetailANNonLettres = ligneCptExo.Field<bool>(_echangeCptExo.EstDetailANNonLettres.ColumnName),
				EstLettrable = ligneCptExo.Field<bool>(_echangeCptExo.EstLettrable.ColumnName),
				EstLettrableAuto = ligneCptExo.Field<bool>(_echangeCptExo.EstLettrEnAuto.ColumnName),
				EstPointable = ligneCptExo.Field<bool>(_echangeCptExo.EstPointable.ColumnName),
				EstTVADebit = ligneCptExo.Field<bool>(_echangeCptExo.EstTVADebit.ColumnName),
				IdFonctionnelCycle = ligneCptExo.Field<Guid?>(_echangeCptExo.IdFonctionnelCycle.ColumnName),
				AccesAssistantRapprochement = ligneCptExo.Field<bool>(_echangeCptExo.AccesAssistantRapprochement.ColumnName)
			};
		}

		private CompteCommentaire LigneCptComVersCompteCommentaire(IDataTransferContainerRow ligneCptCom)
		{
			return new CompteCommentaire
			{
				Commentaire = ligneCptCom.Field<string>(_echangeCptCommentaire.Commentaire.ColumnName)
			};
		}

		/// <summary>
		/// Only non-empty values overwrite the zones. A null text, amount or date in the row leaves
		/// the current zone value as it was, and a null CompteZonesLibres is replaced by a new one
		/// first.
		/// </summary>
		private CompteZonesLibres LigneCptZoneLibreVersEntite(IDataTransferContainerRow ligneCptZoneLibre, CompteZonesLibres compteZonesLibres)
		{
			compteZonesLibres = compteZonesLibres ?? new CompteZonesLibres();
			if (!String.IsNullOrEmpty(ligneCptZoneLibre.Field<string>(_echangeCptZoneLibre.ValeurZoneLibre1.ColumnName)))
				compteZonesLibres.ZoneLibre1 = ligneCptZoneLibre.Field<string>(_echangeCptZoneLibre.ValeurZoneLibre1.ColumnName);
			if (ligneCptZoneLibre.Field<decimal?>(_echangeCptZoneLibre.ValeurZoneLibre2.ColumnName).HasValue)
				compteZonesLibres.ZoneLibre2 = ligneCptZoneLibre.Field<decimal?>(_echangeCptZoneLibre.ValeurZoneLibre2.ColumnName);
			if (ligneCptZoneLibre.Field<DateTime?>(_echangeCptZoneLibre.ValeurZoneLibre3.ColumnName).HasValue)
				compteZonesLibres.ZoneLibre3 = ligneCptZoneLibre.Field<DateTime?>(_echangeCptZoneLibre.ValeurZoneLibre3.ColumnName);
			return compteZonesLibres;
		}

		/// <summary>
		/// Each extra data entry gets a new Guid, so converting the same row twice yields two
		/// distinct entities.
		/// </summary>
		private CompteDonneeExtraCompta LigneCptDonneeExtraComptaVersEntite(IDataTransferContainerRow ligneCptDonneeExtraCompta)
		{
			CompteDonneeExtraCompta cptDonneeExtraCompta = new CompteDonneeExtraCompta();
			cptDonneeExtraCompta.Id = Guid.NewGuid();
			cptDonneeExtraCompta.EstCumulable = ligneCptDonneeExtraCompta.Field<bool>(_echangeCptDonneeExtraCompta.EstCumulable.ColumnName);
			cptDonneeExtraCompta.EstSaisie = ligneCptDonneeExtraCompta.Field<bool>(_echangeCptDonneeExtraCompta.EstSaisie.ColumnName);
			cptDonneeExtraCompta.Format = ligneCptDonneeExtraCompta.Field<string>(_echangeCptDonneeExtraCompta.Format.ColumnName);
			cptDonneeExtraCompta.Libelle = ligneCptDonneeExtraCompta.Field<string>(_echangeCptDonneeExtraCompta.Libelle.ColumnName);
			cptDonneeExtraCompta.TypeAutreDonneeCpt = EnumHelper.GetValueOfEnum<TypeAutreDonneeCpt>(ligneCptDonneeExtraCompta.Field<int>(_echangeCptDonneeExtraCompta.TypeAutreDonneeCptId.ColumnName));
			cptDonneeExtraCompta.Unite = ligneCptDonneeExtraCompta.Field<string>(_echangeCptDonneeExtraCompta.Unite.ColumnName);
			return cptDonneeExtraCompta;
		}

		/// <summary>
		/// Resolves the linked account number from the account row. If the provider knows it and it
		/// is not the account itself, its Id is stored in CompteLieId. If it is unknown, a row
		/// giving dossier, account Id and linked number is added to the link table. An empty number
		/// does nothing.
		/// </summary>
		private BusinessResult ValoriserCptLie(IDataTransferContainer conteneur, Guid compteId, CompteInfosCompl cptInfosCompl, IDataTransferContainerRow ligneCompte)
		{
			BusinessResult result = new BusinessResult();

			string noCptLie = ligneCompte.Field<string>(_echangeCompte.CptLieNumero.ColumnName);
			if (!String.IsNullOrEmpty(noCptLie))
			{
				BusinessResult<Guid?> resultCompteLie = Fournisseur.DonnerCompteId(Definition.DossierId, noCptLie, Definition.TailleNumeroCompte);
				result.Merge(resultCompteLie);
				// When the lookup fails, neither the Id nor a link row is set.
				if (result.IsSuccess)
				{
					if (resultCompteLie.Value != null)
					{
						// A link pointing back to the account itself is ignored and CompteLieId
						// stays unset.
						if (!GuidHelper.IsEqual(compteId, resultCompteLie.Value))
						{
							cptInfosCompl.CompteLieId = resultCompteLie.Value.Value;
						}
					}
					else
					{
						conteneur.AddRow(_echangeCompte.NomTableLien, Definition.DossierId, compteId, noCptLie);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Each translated label gets a new Guid. The language is set only when a code is present,
		/// and the label text is copied in every case.
		/// </summary>
		private LibelleTraduit LigneCptLibTraduitVersEntite(IDataTransferContainerRow ligneCptLibTraduit)
		{
			LibelleTraduit libelleTraduit = new LibelleTraduit
			{
				Id = Guid.NewGuid()
			};

			String codeLangue = ligneCptLibTraduit.Field<String>(_echangeCptLibTraduit.LanguageId.ColumnName);
			if (!String.IsNullOrEmpty(codeLangue))
			{
				libelleTraduit.LangueId = EnumHelper.GetValueOfEnum<Langue>(codeLangue);
			}
			libelleTraduit.LibTraduit = ligneCptLibTraduit.Field<String>(_echangeCptLibTraduit.Libelle.ColumnName);
			return libelleTraduit;
		}

		/// <summary>
		/// Builds an analytic entry parameter for the account and exercise. The axis is found by
		/// code through the provider's cached lookup, and the mandatory, stop-column and visibility
		/// flags are copied from the row.
		/// </summary>
		private BusinessResult<ParamSaisieAffectation> LigneCptParamAnaVersEntite(IDataTransferContainerRow ligneCptParamAna, Guid exerciceId, Guid compteId)
		{
			BusinessResult<ParamSaisieAffectation> result = new BusinessResult<ParamSaisieAffectation>();

			ParamSaisieAffectation paramSaisieAffectation = new ParamSaisieAffectation
			{
				DossierId = Definition.DossierId,
				ExerciceId = exerciceId,
				EntiteId = compteId
			};

			String codeAxe = ligneCptParamAna.Field<String>(_echangeCptParamAna.CodeAxe.ColumnName);
			BusinessResult<Axe> resultDonnerAxe = Fournisseur.DonnerAxeAvecCache(Definition.DossierId, exerciceId, codeAxe);
			result.Merge(resultDonnerAxe);
			// An unknown axis leaves AxeId at its default, yet the parameter is still returned if
			// the lookup itself succeeded.
			if (resultDonnerAxe.IsSuccess && resultDonnerAxe.Value != null)
			{
				paramSaisieAffectation.AxeId = resultDonnerAxe.Value.Id;
			}
			paramSaisieAffectation.EstAffectObligEnSaisie = ligneCptParamAna.Field<bool>(_echangeCptParamAna.EstAnaObligatoire.ColumnName);
			paramSaisieAffectation.EstArretZoneSaisie = ligneCptParamAna.Field<bool>(_echangeCptParamAna.EstArretColonneAna.ColumnName);
			paramSaisieAffectation.EstZoneVisible = ligneCptParamAna.Field<bool>(_echangeCptParamAna.EstAxeAccessible.ColumnName);

			if (result.IsSuccess)
			{
				result.Value = paramSaisieAffectation;
			}
			return result;
		}

		/// <summary>
		/// Builds one analytic affectation line: order, percentage, prorata flag, axis and activity
		/// code with its cut. The activity and quantity Ids are resolved through the provider when
		/// applicable.
		/// </summary>
		private BusinessResult<LigneAffectationAnalytique> LigneAnaLigneAffCpteVersEntite(IDataTransferContainerRow ligneAnaLigneAffCpte, Guid exerciceId, Guid axeId)
		{
			BusinessResult<LigneAffectationAnalytique> result = new BusinessResult<LigneAffectationAnalytique>();
			LigneAffectationAnalytique ligneAffectationAnalytique = new LigneAffectationAnalytique
			{
				Ordre = ligneAnaLigneAffCpte.Field<Int32>(_echangeAnaLigneAffCpte.Ordre.ColumnName),
				Pourcentage = ligneAnaLigneAffCpte.Field<Decimal?>(_echangeAnaLigneAffCpte.Prc.ColumnName),
				EstRepartitionProrata = ligneAnaLigneAffCpte.Field<bool>(_echangeAnaLigneAffCpte.EstRepartitionProrata.ColumnName),
				AxeAnalytiqueId = axeId,
				RadicalCodeActivite = new CodeActivite
				{
					Code = ligneAnaLigneAffCpte.Field<String>(_echangeAnaLigneAffCpte.CodeActivite.ColumnName),
					Decoupe = ligneAnaLigneAffCpte.Field<String>(_echangeAnaLigneAffCpte.CodeDecoupe.ColumnName)
				}
			};

			// A masked activity code is kept only as a code, with no lookup and no ActiviteId.
			if (!CodeActiviteRules.EstCodeMasque(ligneAffectationAnalytique.RadicalCodeActivite))
			{
				BusinessResult<Activite> resultDonnerActivite = Fournisseur.DonnerActiviteAnalytique(Definition.DossierId, exerciceId, ligneAffectationAnalytique.AxeAnalytiqueId, ligneAffectationAnalytique.RadicalCodeActivite);
				result.Merge(resultDonnerActivite);
				if (resultDonnerActivite.IsSuccess && resultDonnerActivite.Value != null)
				{
					ligneAffectationAnalytique.ActiviteId = resultDonnerActivite.Value.Id;
				}
			}

			String codeQte = ligneAnaLigneAffCpte.Field<String>(_echangeAnaLigneAffCpte.CodeQte.ColumnName);
			// The quantity lookup runs only when a quantity code is given, and an empty Guid
			// answer is ignored.
			if (!StringHelper.IsNullOrEmpty(codeQte))
			{
				BusinessResult<Guid> resultDonnerQte = Fournisseur.DonnerQuantiteAnalytiqueId(Definition.DossierId, exerciceId, codeQte);
				result.Merge(resultDonnerQte);
				if (resultDonnerQte.IsSuccess && !GuidHelper.IsNullOrEmpty(resultDonnerQte.Value))
				{
					ligneAffectationAnalytique.QteAnalytiqueId = resultDonnerQte.Value;
				}
			}

			if (result.IsSuccess)
			{
				result.Value = ligneAffectationAnalytique;
			}
			return result;
		}

		/// <summary>
		/// Converts a visa row. It resolves the period by functional id and the account by number,
		/// falling back on ids created in this run. It then reuses or creates the visa Id and
		/// checks that the visa may be changed. Only then are dates, users, state and origin copied
		/// and the value set, so every other path returns a null value.
		/// </summary>
		private BusinessResult<CptPerioVisa> LigneCptPerioVisaVersEntite(IDataTransferContainerRow ligneCptPerioVisa)
		{
			BusinessResult<CptPerioVisa> result = new BusinessResult<CptPerioVisa>();

			CptPerioVisa cptPerioVisa = new CptPerioVisa
			{
				DossierId = Definition.DossierId
			};

			BusinessResult<Periode> resultDonnerPeriode = Fournisseur.DonnerPeriode(cptPerioVisa.DossierId, ligneCptPerioVisa.Field<Guid>(_echangeCptPerioVisa.IdFonctionnelPeriode.ColumnName));
			result.Merge(resultDonnerPeriode);
			if (resultDonnerPeriode.IsSuccess && resultDonnerPeriode.Value != null)
			{
				cptPerioVisa.PeriodeId = resultDonnerPeriode.Value.Id;

				BusinessResult<Guid?> resultDonnerCompteId = Fournisseur.DonnerCompteId(cptPerioVisa.DossierId, ligneCptPerioVisa.Field<String>(_echangeCptPerioVisa.CompteNumero.ColumnName), Definition.TailleNumeroCompte);
				result.Merge(resultDonnerCompteId);
				if (resultDonnerCompteId.IsSuccess && resultDonnerCompteId.Value != null)
				{
					cptPerioVisa.CompteId = resultDonnerCompteId.Value.Value;
				}
				else
				{
					String compteNumero = ligneCptPerioVisa.Field<String>(_echangeCptPerioVisa.CompteNumero.ColumnName);
					// Accounts created earlier in this run are not yet known to the provider, so
					// their Id is taken from _listeCompte using the raw number.
					if (_listeCompte.ContainsKey(compteNumero))
					{
						cptPerioVisa.CompteId = _listeCompte[compteNumero];
					}
				}

				// Without an account Id the visa is dropped: the value stays null and the caller
				// adds nothing.
				if (!GuidHelper.IsNullOrEmpty(cptPerioVisa.CompteId))
				{
					cptPerioVisa.TypeVisa = EnumHelper.GetValueOfEnum<TypeVisa>(ligneCptPerioVisa.Field<Int32>(_echangeCptPerioVisa.TypeVisaId.ColumnName));

					BusinessResult<bool> resultValoriseIdEtDetermineEstCptPerioVisaModifiable = ValoriseIdEtDetermineEstCptPerioVisaModifiable(cptPerioVisa, resultDonnerPeriode.Value);
					result.Merge(resultValoriseIdEtDetermineEstCptPerioVisaModifiable);
					// result.IsSuccess covers every earlier merge as well, so any failed lookup
					// also prevents the visa from being filled.
					if (result.IsSuccess && resultValoriseIdEtDetermineEstCptPerioVisaModifiable.Value)
					{
						cptPerioVisa.DtPoseVisa = ligneCptPerioVisa.Field<DateTime?>(_echangeCptPerioVisa.DtPoseVisa.ColumnName);
						cptPerioVisa.DtRetraitVisa = ligneCptPerioVisa.Field<DateTime?>(_echangeCptPerioVisa.DtRetraitVisa.ColumnName);
						cptPerioVisa.UtilisateurPoseVisa = ligneCptPerioVisa.Field<String>(_echangeCptPerioVisa.UtilisateurPoseVisa.ColumnName);
						cptPerioVisa.UtilisateurRetraitVisa = ligneCptPerioVisa.Field<String>(_echangeCptPerioVisa.UtilisateurRetraitVisa.ColumnName);
						cptPerioVisa.EtatVisa = EnumHelper.GetValueOfEnum<EtatVisa>(ligneCptPerioVisa.Field<Int32>(_echangeCptPerioVisa.EtatVisaId.ColumnName));
						cptPerioVisa.OrigineVisa = EnumHelper.GetValueOfEnum<OrigineVisa>(ligneCptPerioVisa.Field<Int32>(_echangeCptPerioVisa.OrigineVisaId.ColumnName));
						result.Value = cptPerioVisa;
					}
				}
			}
			return result;
		}

		private BusinessResult<Boolean> ValoriseIdEtDetermineEstCptPerioVisaModifiable(CptPerioVisa cptPerioVisa, Periode periode)
		{
			// Starts at true, so a visa not yet in the database is always modifiable and just
			// receives a new Guid.
			BusinessResult<Boolean> result = new BusinessResult<Boolean> { Value = true };

			BusinessResult<CptPerioVisa> resultCptPerioVisa = Fournisseur.DonnerCptPerioVisa(cptPerioVisa.DossierId, cptPerioVisa.CompteId, cptPerioVisa.PeriodeId, cptPerioVisa.TypeVisa);
			result.Merge(resultCptPerioVisa);
			if (resultCptPerioVisa.IsSuccess && resultCptPerioVisa.Value != null)
			{
				// An existing visa keeps its database Id, and its modifiability is decided by
				// EstVisaModifiable. On failure the value stays true.
				cptPerioVisa.Id = resultCptPerioVisa.Value.Id;

				BusinessResult<Boolean> resultEstVisaModifiable = EstVisaModifiable(resultCptPerioVisa.Value, periode);
				result.Merge(resultEstVisaModifiable);
				if (resultEstVisaModifiable.IsSuccess)
				{
					result.Value = resultEstVisaModifiable.Value;
				}
			}
			else
			{
				cptPerioVisa.Id = Guid.NewGuid();
			}

			return result;
		}

		/// <summary>
		/// Méthode permettant de savoir si un visa doit être modifiable ou non
		/// En fonction de la licence et des caractéristiques de la période et de l'exercice de du visa
		/// </summary>
		/// <param name="comptePerioVisa"></param>
		/// <param name="periode"></param>
		/// <returns></returns>
		private BusinessResult<Boolean> EstVisaModifiable(CptPerioVisa comptePerioVisa, Periode periode)
		{
			// Visa1 is never modifiable. Other visa types gather six inputs and let
			// RevisionsRules.EstVisaCollaNonModifiable decide: the revision right, an existing
			// revision visa, a situation period, a closed period, whether the exercise dates match
			// the definition, and a closed exercise.
			BusinessResult<Boolean> resultat = new BusinessResult<Boolean> { Value = true };
			if (comptePerioVisa.TypeVisa == TypeVisa.Visa1)
			{
				resultat.Value = false;
			}
			else
			{

				Boolean hasDroitRevisionAccessIsarevise = Definition.PossedeDroitRevisionAccessIsarevise;

				Boolean estVisaPossedeDejaVisaIsarevise = false;

				// The provider is queried for an existing revision visa only when the definition
				// grants the revision right. Otherwise the flag stays false.
				if (hasDroitRevisionAccessIsarevise)
				{
					BusinessResult<Boolean> resultVisaIsarevise = Fournisseur.ExisteVisaIsareviseDepuisId(comptePerioVisa.DossierId, comptePerioVisa.PeriodeId);

					resultat.Merge(resultVisaIsarevise);

					if (resultVisaIsarevise.IsSuccess)
					{
						estVisaPossedeDejaVisaIsarevise = resultVisaIsarevise.Value;
					}
				}

				bool estPeriodeSituation = periode.EstSituation;
				bool estPeriodeOuverte = periode.EtatPeriodeId == EtatPeriode.Ouverte;
				// Starts as modifiable and not open. If the exercise cannot be found, both
				// defaults are passed on as they are.
				bool estExercicePeriodeModifiable = true;
				bool estExerciceOuvert = false;

				BusinessResult<Exercice> resultDonnerExercice = Fournisseur.DonnerExerciceParId(comptePerioVisa.DossierId, periode.ExerciceId);
				resultat.Merge(resultDonnerExercice);
				if (resultDonnerExercice.IsSuccess && resultDonnerExercice.Value != null)
				{
					// If the period's exercise is the definition's first (or second) exercise but
					// its start or end date differs on the date part, the exercise counts as not
					// modifiable. Example: same Id with an end date moved by one day gives false.
					if (GuidHelper.IsEqual(resultDonnerExercice.Value.Id, Definition.Exercice1Id)
						&& (!DateHelper.IsEqualTo(resultDonnerExercice.Value.DtDeb, Definition.DateDebutExercice1, DateComparisonType.DateOnly) || !DateHelper.IsEqualTo(resultDonnerExercice.Value.DtFin, Definition.DateFinExercice1, DateComparisonType.DateOnly)))
					{
						estExercicePeriodeModifiable = false;
					}
					if (GuidHelper.IsEqual(resultDonnerExercice.Value.Id, Definition.Exercice2Id)
						&& (!DateHelper.IsEqualTo(resultDonnerExercice.Value.DtDeb, Definition.DateDebutExercice2, DateComparisonType.DateOnly) || !DateHelper.IsEqualTo(resultDonnerExercice.Value.DtFin, Definition.DateFinExercice2, DateComparisonType.DateOnly)))
					{
						estExercicePeriodeModifiable = false;
					}
					estExerciceOuvert = resultDonnerExercice.Value.EtatExerciceId == EtatExercice.Ouvert;
				}


				#region Condition BUSINESS

				// The rule receives negated flags: closed period is !estPeriodeOuverte and closed
				// exercise is !estExerciceOuvert. When it says not modifiable, the value becomes
				// false.
				if (RevisionsRules.EstVisaCollaNonModifiable(hasDroitRevisionAccessIsarevise
														, estVisaPossedeDejaVisaIsarevise
														, estPeriodeSituation
														, !estPeriodeOuverte
														, estExercicePeriodeModifiable
														, !estExerciceOuvert))
					resultat.Value = false;
				#endregion

			}

			return resultat;
		}

		/// <summary>
		/// Converts a period comment row. It reuses the comment Id found by functional id, or
		/// creates a new Guid. It then resolves the period, reports through the out flag whether
		/// that period is visa-signed, and fills the rest through
		/// ValoriserCompteCommentairePeriode.
		/// </summary>
		private BusinessResult<CompteCommentairePeriode> LigneCptPerioCommentaireVersEntite(IDataTransferContainerRow ligneCptPerioCom, out System.Boolean? estPeriodeCompteEnCoursVisee)
		{
			BusinessResult<CompteCommentairePeriode> result = new BusinessResult<CompteCommentairePeriode>();

			CompteCommentairePeriode cptPerioCom = new CompteCommentairePeriode
			{
				Commentaire = new CommentaireRevision
				{
					DossierId = Definition.DossierId
				}
			};

			BusinessResult<CompteCommentairePeriode> resultDonnerPeriode = Fournisseur.DonnerCompteCommentairePeriode(cptPerioCom.Commentaire.DossierId, ligneCptPerioCom.Field<Guid>(_echangeCptPerioCommentaire.IdFonctionnel.ColumnName));
			result.Merge(resultDonnerPeriode);
			if (resultDonnerPeriode.IsSuccess && resultDonnerPeriode.Value != null)
			{
				cptPerioCom.Commentaire.Id = resultDonnerPeriode.Value.Commentaire.Id;
			}
			else
			{
				cptPerioCom.Commentaire.Id = Guid.NewGuid();
			}

			BusinessResult<Periode> resultDonnerCompteId = Fournisseur.DonnerPeriode(cptPerioCom.Commentaire.DossierId, ligneCptPerioCom.Field<Guid>(_echangeCptPerioCommentaire.IdFonctionnelPeriode.ColumnName));
			result.Merge(resultDonnerCompteId);
			// Set to null before the lookup, so an unknown period reports "unknown" instead of
			// false, and MetANiveauCptPeriodeCommentaire then skips the comment outside the
			// collaborative case.
			estPeriodeCompteEnCoursVisee = null;
			if (resultDonnerCompteId.IsSuccess && resultDonnerCompteId.Value != null)
			{
				estPeriodeCompteEnCoursVisee = PeriodeRules.EstPeriodeVise(resultDonnerCompteId.Value);
				BusinessResult<CompteCommentairePeriode> resultRenseignerCompteCommentairePeriode = ValoriserCompteCommentairePeriode(ligneCptPerioCom, cptPerioCom, resultDonnerCompteId.Value.Id);
				result.Merge(resultRenseignerCompteCommentairePeriode);
				// The value is taken as returned and can be null when the account cannot be
				// resolved. The caller then adds nothing.
				result.Value = resultRenseignerCompteCommentairePeriode.Value;
			}
			return result;
		}

		/// <summary>
		/// Sets the period, then resolves the account by number through the provider, falling back
		/// on _listeCompte for accounts created in this run. Comment fields are copied and the
		/// value set only when an account Id was found and every merge succeeded.
		/// </summary>
		private BusinessResult<CompteCommentairePeriode> ValoriserCompteCommentairePeriode(IDataTransferContainerRow ligneCptPerioCom, CompteCommentairePeriode cptPerioCom, Guid periodeId)
		{
			BusinessResult<CompteCommentairePeriode> result = new BusinessResult<CompteCommentairePeriode>();

			cptPerioCom.PeriodeId = periodeId;

			BusinessResult<Guid?> resultDonnerCompteId = Fournisseur.DonnerCompteId(cptPerioCom.Commentaire.DossierId, ligneCptPerioCom.Field<String>(_echangeCptPerioCommentaire.CompteNumero.ColumnName), Definition.TailleNumeroCompte);
			result.Merge(resultDonnerCompteId);
			if (resultDonnerCompteId.IsSuccess && resultDonnerCompteId.Value != null)
			{
				cptPerioCom.CompteId = resultDonnerCompteId.Value.Value;
			}
			else
			{
				String compteNumero = ligneCptPerioCom.Field<String>(_echangeCptPerioCommentaire.CompteNumero.ColumnName);
				if (_listeCompte.ContainsKey(compteNumero))
				{
					cptPerioCom.CompteId = _listeCompte[compteNumero];
				}
			}

			// With no account Id the value stays null, so a comment on an unknown account is
			// dropped.
			if (!GuidHelper.IsNullOrEmpty(cptPerioCom.CompteId))
			{
				cptPerioCom.Commentaire.CodeColaborateur = ligneCptPerioCom.Field<String>(_echangeCptPerioCommentaire.UtilisateurCreationCommentaire.ColumnName);
				cptPerioCom.Commentaire.DateCreation = ligneCptPerioCom.Field<DateTime>(_echangeCptPerioCommentaire.DtCreation.ColumnName);
				cptPerioCom.Commentaire.DateDerniereModif = ligneCptPerioCom.Field<DateTime?>(_echangeCptPerioCommentaire.DtModif.ColumnName);
				cptPerioCom.Commentaire.DerniereModifPar = ligneCptPerioCom.Field<String>(_echangeCptPerioCommentaire.UtilisateurModifCommentaire.ColumnName);
				cptPerioCom.Commentaire.EstCommentaireClient = ligneCptPerioCom.Field<Boolean>(_echangeCptPerioCommentaire.EstCommentaireClient.ColumnName);
				cptPerioCom.Commentaire.EstModifiable = ligneCptPerioCom.Field<Boolean>(_echangeCptPerioCommentaire.EstModifiable.ColumnName);
				cptPerioCom.Commentaire.EstNoteDeSynthese = ligneCptPerioCom.Field<Boolean>(_echangeCptPerioCommentaire.EstNoteSynthese.ColumnName);
				cptPerioCom.Commentaire.EstPointImportant = ligneCptPerioCom.Field<Boolean>(_echangeCptPerioCommentaire.EstImportant.ColumnName);
				cptPerioCom.Commentaire.EstReportN1 = ligneCptPerioCom.Field<Boolean>(_echangeCptPerioCommentaire.EstReportN1.ColumnName);
				cptPerioCom.Commentaire.EstExcluDossierAnnuel = ligneCptPerioCom.Field<Boolean>(_echangeCptPerioCommentaire.EstExcluEditionDossierAnnuel.ColumnName);
				cptPerioCom.Commentaire.EstResolu = ligneCptPerioCom.Field<Boolean>(_echangeCptPerioCommentaire.EstResolu.ColumnName);
				cptPerioCom.Commentaire.Libelle = ligneCptPerioCom.Field<String>(_echangeCptPerioCommentaire.Commentaire.ColumnName);
				cptPerioCom.Commentaire.Montant = ligneCptPerioCom.Field<Decimal?>(_echangeCptPerioCommentaire.Montant.ColumnName);
				cptPerioCom.Commentaire.NoOrdre = ligneCptPerioCom.Field<Int32>(_echangeCptPerioCommentaire.NoOrdre.ColumnName);
				cptPerioCom.Commentaire.IdFonctionnel = ligneCptPerioCom.Field<Guid>(_echangeCptPerioCommentaire.IdFonctionnel.ColumnName);
				
				// The pending-point type is optional and is set only when the column holds a
				// value.
				Nullable<Int32> typePointSuspensId = ligneCptPerioCom.Field<Int32?>(_echangeCptPerioCommentaire.TypePointSuspensId.ColumnName);
				if (typePointSuspensId.HasValue)
				{
					cptPerioCom.Commentaire.TypePointEnSuspens = EnumHelper.GetValueOfEnum<TypePointEnSuspens?>(typePointSuspensId.Value);
				}
				
				if (result.IsSuccess)
				{
					result.Value = cptPerioCom;
				}
			}

			return result;
		}
		#endregion
		#region Class

		/// <summary>
		/// Entité permettant de garder les infos sur un compte (Exercice + compte)
		/// </summary>
		public class EntiteCleCompte
		{
			/// <summary>
			/// The two key properties form the composite (number, exercise) identity, from which
			/// EntityKey.Create builds the dictionary keys used to detect accounts already queued.
			/// </summary>
			[Key]
			public String NoCompte { get; set; }
			[Key]
			public Guid ExerciceId { get; set; }
		}
		#endregion
	}
}
