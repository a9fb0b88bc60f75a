using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using EchangeTVA = Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeTVA;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
	/// <summary>
	/// Classe héritant de classe Mise a niveau principale reponsable de la mise a niveau des donnes du flux COFTW.
	/// </summary>
	public class MiseANiveauFormatCOFTWTVA : MiseANiveauFormatCOFTWEchangePrestBase
	{
		#region Constructeurs

		/// <summary>
		/// Initialiser la mise à niveau COFTW de la TVA.
		/// </summary>
		/// <param name="fournisseur"></param>
		/// <param name="definition"></param>
		/// <param name="entrepotDonnees"></param>
		public MiseANiveauFormatCOFTWTVA(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
			: base(fournisseur, definition, entrepotDonnees)
		{
			_echangeCOFTWTVA = new EchangeCOFTWTVA();
			_echangeTVA = new EchangeTVA();
		}

		#endregion

		#region Fonctions public

		/// <summary>
		/// Faire la mise à niveau du conteneur.
		/// Méthode est appelée dans la méthode principale MettreANiveauDonnees()
		/// </summary>
		/// <param name="conteneur">Conteneur initial.</param>
		/// <returns>Résultat métier sur des erreurs éventuelles en provenance du conteneur.</returns>
		protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
		{
			return ConteneurTVAVersEntiteTVA(conteneur);
		}

		#endregion

		#region Fonctions privées

		/// <summary>
		/// La fonction permet à mettre à niveau la TVA dans le conteneur.
		/// </summary>
		/// <param name="conteneur">Le conteneur contient toutes les taxes qui sont reçues.</param>
		/// <returns>Le résultat métier.</returns>
		private BusinessResult ConteneurTVAVersEntiteTVA(IDataTransferContainer conteneur)
		{
			var resultatGlobal = new BusinessResult();

			if (conteneur != null)
			{
				List<string> lignesRejetees = new List<string>();
				TVA tvaCourante;
				bool estEnAjout = false;
				Guid exerciceSelectionne = Definition.Exercice1Id;

				BusinessResult<List<TypeOperationTVA>> resultatDonnerListeTypeOperations = Fournisseur.DonnerListeTypeOperationsTVA();
				resultatGlobal.Merge(resultatDonnerListeTypeOperations);

				BusinessResult<List<NatureOperationTVA>> resultatDonnerListeNatureOperations = Fournisseur.DonnerListeNatureOperationTVA();
				resultatGlobal.Merge(resultatDonnerListeNatureOperations);

				BusinessResult<List<TypeTauxTVA>> resultatDonnerListeTypeTaux = Fournisseur.DonnerListeTypeTauxTVA();
				resultatGlobal.Merge(resultatDonnerListeTypeTaux);

				BusinessResult<List<TerritoireTVA>> resultatDonnerListeTerritoires = Fournisseur.DonnerListeTerritoireTVA();
				resultatGlobal.Merge(resultatDonnerListeTerritoires);

				BusinessResult<bool> resultatExisteDossierEtalonPourRole = Fournisseur.ExisteDossierEtalonPourRole(Definition.DossierId, RoleEtalon.ReferentielTVAComptesAnalytiques);
				resultatGlobal.Merge(resultatExisteDossierEtalonPourRole);
				// A failed check counts as no reference dossier, so rows are never created from it
				// in that case.
				bool existeDossierEtalonPourRole = resultatExisteDossierEtalonPourRole.IsSuccess && resultatExisteDossierEtalonPourRole.Value;

				// Any failure loading the reference lists or the reference-dossier check stops the
				// whole table; no row is processed.
				if (resultatGlobal.IsSuccess)
				{
					BusinessResult<TVA> resultatRecupererTvaNonModifiee = new BusinessResult<TVA>();
					int nombreTvaImportees = 0;

					// Pour chaque contenu de la table TVA.
					foreach (var ligneTVACOFTW in conteneur[_echangeCOFTWTVA.NomTable])
					{
						estEnAjout = false;
						tvaCourante = new TVA();

						// Positionner données de la racine.
						tvaCourante.DossierId = Definition.DossierId;
						tvaCourante.Code = ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.Code.InfosChamp.ColumnName);

						// Vérifier si cette TVA existe déjà dans la base.
						BusinessResult<TVA> resultatDonnerTVA = Fournisseur.DonnerTVA(tvaCourante.DossierId, tvaCourante.Code);

						if (resultatDonnerTVA.IsSuccess && resultatDonnerTVA.Value != null)
						{
							// When codes are not modifiable, an existing code is left untouched
							// and the row is skipped without being rejected or counted.
							if (!Definition.EstTvaModifiable)
							{
								continue;
							}

							tvaCourante = resultatDonnerTVA.Value;
						}
						else
						{
							// A missing code is first created from the reference dossier when
							// codes are not modifiable; if that succeeds the row is only counted
							// for the notification and is not added to the container. If creation
							// fails, the row falls through and is built from the file as a new
							// code.
							if (!Definition.EstTvaModifiable && existeDossierEtalonPourRole)
							{
								resultatRecupererTvaNonModifiee = Fournisseur.CreerTVADepuisEtalon(tvaCourante.DossierId, exerciceSelectionne, tvaCourante.Code, null, null, Definition.TailleNumeroCompte);

								if (resultatRecupererTvaNonModifiee.IsSuccess && resultatRecupererTvaNonModifiee.Value != null)
								{
									nombreTvaImportees++;

									continue;
								}
							}

							estEnAjout = true;

							tvaCourante.Id = Guid.NewGuid();
							tvaCourante.EstProrata = false;
						}

						tvaCourante.Libelle = ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.Libelle.InfosChamp.ColumnName);

						string typeCodeTVAFichier = ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.TypeTVA.InfosChamp.ColumnName);

						// The type before overwriting is kept so the two fill-in methods can tell
						// whether the code changed purchase/sale/fixed-asset type; on a change, a
						// blank operation or rate type in the file resets the field instead of
						// keeping the old one.
						TypeCodeTVA typeCodeTVADepart = tvaCourante.TypeCodeTVA;
						TypeCodeTVA typeCodeTVADest = DonnerTypeCodeTVA(typeCodeTVAFichier);

						// Récupérer le type d'opération TVA correspondant dans le fichier
						BusinessResult resultatAlimenterTypeOperationTVA = AlimenterTypeOperationTVA(tvaCourante, estEnAjout, resultatDonnerListeTypeOperations.Value, resultatDonnerListeNatureOperations.Value, ligneTVACOFTW, typeCodeTVADepart, typeCodeTVADest);
						resultatGlobal.Merge(resultatAlimenterTypeOperationTVA);

						if (!resultatAlimenterTypeOperationTVA.IsSuccess)
						{
							lignesRejetees.Add(tvaCourante.Code);
							continue;
						}

						// Récupérer le type de taux TVA correspondant dans le fichier
						BusinessResult resultatAlimenterTypeTauxTVA = AlimenterTypeTauxTVA(tvaCourante, estEnAjout, resultatDonnerListeTypeTaux.Value, resultatDonnerListeTerritoires.Value, resultatDonnerListeTypeOperations.Value, ligneTVACOFTW, typeCodeTVADepart, typeCodeTVADest);
						resultatGlobal.Merge(resultatAlimenterTypeTauxTVA);

						if (!resultatAlimenterTypeTauxTVA.IsSuccess)
						{
							lignesRejetees.Add(tvaCourante.Code);
							continue;
						}

						// The new type is assigned only after both checks pass, because the checks
						// compare against the original type.
						tvaCourante.TypeCodeTVA = typeCodeTVADest;

						// The class is only cleared when the file leaves it empty; a non-empty
						// value does not change the existing class.
						if (ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.ClasseTVA.InfosChamp.ColumnName).IsNullOrEmpty())
						{
							tvaCourante.ClasseTVA = ClasseTVA.Null;
						}

						// Only the value 1 selects VAT on receipts; null or any other value
						// selects VAT on debits.
						if (ligneTVACOFTW.Field<int?>(_echangeCOFTWTVA.TVAEncaissement.InfosChamp.ColumnName) == 1)
						{
							tvaCourante.FaitGenerateurTVA = FaitGenerateurTVA.Encaissement;
						}
						else
						{
							tvaCourante.FaitGenerateurTVA = FaitGenerateurTVA.Debit;
						}

						// Alimenter l'objet tvaExo.
						Guid? compteIdDuTvaExo = null;
						BusinessResult<Guid> resultatRechercherCompteId = RechercherCompteId(ligneTVACOFTW, tvaCourante.DossierId, exerciceSelectionne);

						// The account lookup result is merged into resultatDonnerTVA, not
						// resultatGlobal, so an unknown account code ends up rejecting this row at
						// the final IsSuccess check rather than aborting the loop early.
						resultatDonnerTVA.Merge(resultatRechercherCompteId);

						if (resultatRechercherCompteId.IsSuccess && !resultatRechercherCompteId.Value.IsNullOrEmpty())
						{
							compteIdDuTvaExo = resultatRechercherCompteId.Value;
						}

						// Alimenter la tvaExo par défaut.
						if (tvaCourante.ListeTvaExo.IsNullOrEmpty())
						{
							tvaCourante.ListeTvaExo = new List<TVAExo>();
						}

						var tvaExo = new TVAExo { TVAId = tvaCourante.Id, ExerciceId = exerciceSelectionne };

						if (compteIdDuTvaExo.HasValue)
						{
							tvaExo.CompteId = compteIdDuTvaExo.Value;
						}

						tvaCourante.DateDebut = ligneTVACOFTW.Field<DateTime?>(_echangeCOFTWTVA.DateDebutValiditeCode.InfosChamp.ColumnName);
						tvaCourante.DateFin = ligneTVACOFTW.Field<DateTime?>(_echangeCOFTWTVA.DateFinValiditeCode.InfosChamp.ColumnName);

						int? isProrata = ligneTVACOFTW.Field<int?>(_echangeCOFTWTVA.Prorata.InfosChamp.ColumnName);
						// Prorata is set only for an explicit 1; null or any other value clears
						// it, overriding the false set for new codes.
						tvaCourante.EstProrata = (isProrata.HasValue && isProrata.Value == 1);

						CompleterTVAExo(tvaCourante, exerciceSelectionne, ligneTVACOFTW, tvaExo);

						var resultatRenseignerLibelleTVA = MiseANiveauTVARules.RenseignerLibelleTVA(tvaCourante, tvaExo, Fournisseur);

						resultatDonnerTVA.Merge(resultatRenseignerLibelleTVA);

						resultatGlobal.Merge(resultatDonnerTVA);

						if (resultatDonnerTVA.IsSuccess)
						{
							// The reverse-charge link is recorded only for rows accepted into the
							// container, so rejected codes never get one.
							AlimenterDicoTVAAutoLiquidation(tvaCourante, ligneTVACOFTW);

							// Alimenter le conteneur à renvoyer.
							conteneur.AddRow(_echangeTVA.NomEntite, new object[] { tvaCourante, estEnAjout });
						}
						else
						{
							lignesRejetees.Add(tvaCourante.Code);
							continue;
						}
					}

					// Codes created from the reference dossier are reported through one
					// notification carrying their count.
					if (nombreTvaImportees > 0)
					{
						var notificationTVA = NotificationEchangeHelper.Initialiser();
						notificationTVA.DetailRapportConcept.DicoExoCompteur.Add(_echangeTVA.NomEntite + CstEchangePrest.TraitementExo1, nombreTvaImportees);
						Notifiable.OnNext(notificationTVA);
					}

					// Alimenter la liste des positions des éléments qui ne sont pas traités.
					if (lignesRejetees.HasElement())
					{
						// Rejected codes are mapped back to their row positions in the container
						// so they can be reported.
						EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesTva(conteneur, lignesRejetees));
					}
				}
			}

			return resultatGlobal;
		}

		/// <summary>
		/// Donner le type code TVA correspondant à celui dans le fichier.
		/// </summary>
		/// <param name="typeCodeTVA">Le type code TVA du fichier.</param>
		private static TypeCodeTVA DonnerTypeCodeTVA(string typeCodeTVA)
		{
			// Any value other than "ac", "ve" or "im", including null, falls back to purchase.
			var codeTVATrouve = TypeCodeTVA.Achats;

			switch (typeCodeTVA)
			{
				case "ac":
					codeTVATrouve = TypeCodeTVA.Achats;
					break;
				case "ve":
					codeTVATrouve = TypeCodeTVA.Ventes;
					break;
				case "im":
					codeTVATrouve = TypeCodeTVA.Immobilisations;
					break;
				default:
					break;
			}

			return codeTVATrouve;
		}

		/// <summary>
		///  Rechercher Compte Id par le code du compte de la ligne TVA, ou créer le compte depuis l'étalon.
		/// </summary>
		/// <param name="ligneTVACOFTW">La ligne TVA du fichier traitée.</param>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <returns>Resultat métier.</returns>
		private BusinessResult<Guid> RechercherCompteId(IDataTransferContainerRow ligneTVACOFTW, Guid dossierId, Guid exerciceId)
		{
			BusinessResult<Guid> resultatGlobal = new BusinessResult<Guid>();

			string codeCompte = ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.CodeCompte.InfosChamp.ColumnName);
			string codeTVA = ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.Code.InfosChamp.ColumnName);

			// An empty account code yields a successful result with an empty Guid, which the
			// caller treats as no account.
			if (!string.IsNullOrEmpty(codeCompte))
			{
				// Constituer un compte avec le code compte et la variable globale qui contient la taille de plan comptable.
				BusinessResult<Compte> resultatCompte = Fournisseur.DonnerCompte(dossierId, exerciceId, codeCompte, (int)Definition.TailleNumeroCompte, NiveauContenuCompte.Compte);

				resultatGlobal.Merge(resultatCompte);

				if (resultatCompte.IsSuccess && resultatCompte.Value != null)
				{
					resultatGlobal.Value = resultatCompte.Value.Id;
				}
				else
				{
					// When the account is not found in the dossier, it is created from the
					// reference dossier before giving up with an error naming both the VAT code
					// and the account code.
					resultatCompte = Fournisseur.CreerCompteDepuisEtalon(Definition.DossierId, exerciceId, codeCompte, null, null, Definition.TailleNumeroCompte);
					resultatGlobal.Merge(resultatCompte);

					if (resultatCompte.IsSuccess && resultatCompte.Value != null)
					{
						resultatGlobal.Value = resultatCompte.Value.Id;
					}
					else
					{
						resultatGlobal.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeCompteInexistantTVA", new object[] { codeTVA, codeCompte });
					}
				}
			}

			return resultatGlobal;
		}

		/// <summary>
		/// Alimenter type opération TVA.
		/// </summary>
		private BusinessResult AlimenterTypeOperationTVA(TVA tvaCourante, bool estEnAjout, List<TypeOperationTVA> listeTypeOperation, List<NatureOperationTVA> listeNatureOperation, IDataTransferContainerRow ligneTVACOFTW, TypeCodeTVA typeCodeTVADepart, TypeCodeTVA typeCodeTVADest)
		{
			var resultatGlobal = new BusinessResult();

			TypeOperationTVA typeOperation = null;

			string typeOperationTVAFichier = ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.CodeTypeOperation.InfosChamp.ColumnName);

			if (!typeOperationTVAFichier.IsNullOrEmpty())
			{
				typeOperation = listeTypeOperation.FirstOrDefault(ty => String.Equals(ty.Code, typeOperationTVAFichier));

				if (typeOperation != null)
				{
					var natureTypeOperation = listeNatureOperation.FirstOrDefault(na => String.Equals(na.Code, typeOperation.CodeNatureOperationTVA));

					// The operation type is only accepted if its nature belongs to the same
					// purchase/sale/fixed-asset type as the target type read from the file.
					if (natureTypeOperation.TypeCodeTVA == typeCodeTVADest)
					{
						tvaCourante.TypeOperationTVA = typeOperation;
					}
					else
					{
						resultatGlobal.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TypeOperationTVAIncompatible", new object[] { tvaCourante.Code, natureTypeOperation.TypeCodeTVA, tvaCourante.TypeCodeTVA });
					}
				}
				else
				{
					resultatGlobal.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TypeOperationTVANonExistant", new object[] { tvaCourante.Code, typeOperationTVAFichier });
				}
			}
			else if (estEnAjout || typeCodeTVADepart != typeCodeTVADest)
			{
				tvaCourante.TypeOperationTVA = new TypeOperationTVA();
			}

			return resultatGlobal;
		}

		/// <summary>
		/// Alimenter type taux TVA.
		/// </summary>
		private BusinessResult AlimenterTypeTauxTVA(TVA tvaCourante, bool estEnAjout, List<TypeTauxTVA> listeTypeTaux, List<TerritoireTVA> listeTerritoire, List<TypeOperationTVA> listeTypeOperation, IDataTransferContainerRow ligneTVACOFTW, TypeCodeTVA typeCodeTVADepart, TypeCodeTVA typeCodeTVADest)
		{
			var resultatGlobal = new BusinessResult();
			TypeOperationTVA typeOperation = null;

			string typeTauxTVAFichier = ligneTVACOFTW.Field<string>(_echangeCOFTWTVA.CodeTypeTaux.InfosChamp.ColumnName);

			if (!typeTauxTVAFichier.IsNullOrEmpty())
			{
				var typeTaux = listeTypeTaux.FirstOrDefault(ty => String.Equals(ty.Code, typeTauxTVAFichier));

				if (typeTaux != null)
				{
					var territoire = listeTerritoire.FirstOrDefault(te => String.Equals(te.Code, typeTaux.TerritoireTVACode));

					// The territory check uses the operation type already set on the code, which
					// is why the operation type is filled in first.
					if (tvaCourante.TypeOperationTVA != null && !tvaCourante.TypeOperationTVA.Code.IsNullOrEmpty())
					{
						typeOperation = listeTypeOperation.FirstOrDefault(ty => String.Equals(ty.Code, tvaCourante.TypeOperationTVA.Code));
					}

					// If no operation type can be resolved, the rate type is silently left
					// unchanged and no error is raised.
					if (typeOperation != null)
					{
						if (String.Equals(territoire.Code, typeOperation.CodeTerritoireTVA))
						{
							tvaCourante.TypeTauxTVA = typeTaux;
						}
						else
						{
							resultatGlobal.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TypeTauxTVAIncompatible", new object[] { tvaCourante.Code, territoire.Code, typeOperation.CodeTerritoireTVA });
						}
					}
				}
				else
				{
					resultatGlobal.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TypeTauxTVANonExistant", new object[] { tvaCourante.Code, typeTauxTVAFichier });
				}
			}
			else if (estEnAjout || typeCodeTVADepart != typeCodeTVADest)
			{
				tvaCourante.TypeTauxTVA = new TypeTauxTVA();
			}

			return resultatGlobal;
		}

		/// <summary>
		/// Completer l'objet tva exo.
		/// </summary>
		/// <param name="tvaCourante">La TVA à mettre à niveau.</param>
		/// <param name="exerciceId">L'id de l'exercice courant.</param>
		/// <param name="ligneTVACOFTW">La ligne de produit traité.</param>
		/// <param name="tvaExo">Exo attribué à la TVA.</param>
		private void CompleterTVAExo(TVA tvaCourante, Guid exerciceId, IDataTransferContainerRow ligneTVACOFTW, TVAExo tvaExo)
		{
			// Supprimer l'exo en cours, pour le remplacer par celui que l'on vient de reconstituer (La suppression à ce point est obligatoire).
			var tvaExercice = tvaCourante.ListeTvaExo.FirstOrDefault(tvaex => tvaex.ExerciceId.IsEqual(exerciceId));

			if (tvaExercice != null)
			{
				// Conserver le taux libre.
				tvaExo.TauxLibre = tvaExercice.TauxLibre;
				tvaCourante.ListeTvaExo.Remove(tvaExercice);
			}

			// A free rate from the file is only applied when no rate type is set, and a zero rate
			// is ignored, so an existing free rate survives a row that carries 0 or nothing.
			if (tvaCourante.TypeTauxTVA == null || tvaCourante.TypeTauxTVA.Code.IsNullOrEmpty())
			{
				if (ligneTVACOFTW.Field<decimal?>(_echangeCOFTWTVA.Taux.InfosChamp.ColumnName).HasValue)
				{
					if (ligneTVACOFTW.Field<decimal?>(_echangeCOFTWTVA.Taux.InfosChamp.ColumnName).Value != decimal.Zero)
					{
						tvaExo.TauxLibre = ligneTVACOFTW.Field<decimal?>(_echangeCOFTWTVA.Taux.InfosChamp.ColumnName);
					}
				}
			}

			tvaCourante.ListeTvaExo.Add(tvaExo);
		}

		/// <summary>
		/// Alimenter le dictionnaire de liaison entre l'identifiant de la TVA et son code de l'autoliquidation.
		/// </summary>
		/// <param name="tvaCourante">La TVA à mettre à niveau.</param>
		/// <param name="ligne">La ligne courante en cours de traitement.</param>
		private void AlimenterDicoTVAAutoLiquidation(TVA tvaCourante, IDataTransferContainerRow ligne)
		{
			string codeTVAAutoliquidation = ligne.Field<string>(_echangeCOFTWTVA.CodeTVAAutoliquidation.InfosChamp.ColumnName);

			if (!string.IsNullOrWhiteSpace(codeTVAAutoliquidation) && ParametrageTVARules.EstSaisieAutoLiquidationPossible(tvaCourante))
			{
				// The first reverse-charge code seen for a VAT id is kept; later duplicates are
				// ignored rather than throwing.
				if (!EntrepotDonnees.DicoTVAIdCodeAutoLiquidation.ContainsKey(tvaCourante.Id))
				{
					EntrepotDonnees.DicoTVAIdCodeAutoLiquidation.Add(tvaCourante.Id, codeTVAAutoliquidation);
				}
			}
		}

		#endregion

		#region Propriétés & Attributs

		/// <summary>
		/// Concept de l'entité locale.
		/// </summary>
		private readonly EchangeCOFTWTVA _echangeCOFTWTVA;

		/// <summary>
		/// Concept de l'entité dans le conteneur.
		/// </summary>
		private readonly EchangeTVA _echangeTVA;

		#endregion
	}
}
