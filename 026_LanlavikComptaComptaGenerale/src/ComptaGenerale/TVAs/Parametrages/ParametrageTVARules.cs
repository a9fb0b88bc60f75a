using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
	/// <summary>
	/// Class ParametragesTVARules.cs : Code des règles applicatives
	/// </summary>
	public static class ParametrageTVARules
	{
		/// <summary>
		/// ChiffresAlpha numériques autorisés pour le code TVA
		/// </summary>
		public static readonly string CaracteresAlphaNumeriques = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

		/// <summary>
		/// ChiffresAlpha numériques autorisés pour le libellé
		/// </summary>
		public static readonly string CaracteresAutorisesLibelle = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 .,;?!éèàùê%";

		/// <summary>
		/// contrôle obligatoire en création et modification
		/// </summary>
		/// <param name="tva">données à contrôler</param>
		/// <param name="tvaExo">données à contrôler</param>
		/// <returns>true si valide</returns>
		public static BusinessResult ControlerTVA(TVA tva, TVAExo tvaExo)
		{
			BusinessResult result = new BusinessResult();

			if (String.IsNullOrEmpty(tva.Code))
			{
				result.AddError(
					() => tva.Code,
					BusinessErrorKindsCompta.ParametrageTVA.CodeTVAObligatoire,
					BusinessErrorResCompta.ParametrageTVA.CodeTVAObligatoire);
			}
			else
			{
				// Lower-case input is reported as a case error before the format check, so "ab"
				// gets the upper-case message rather than the format one.
				if (string.Compare(tva.Code, tva.Code.ToUpper(CultureInfo.InvariantCulture), StringComparison.Ordinal) != 0)
				{
					result.AddError(() => tva.Code, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.CodeEnMajuscule");
				}
				else
				{
					// One or two characters, A-Z or 0-9 only. For example "T1" passes and "T12"
					// fails. The timeout bounds how long the match may run.
					Regex regExpCode = new Regex("^[A-Z0-9]{1,2}$", RegexOptions.None, Constants.RegexDefaultMatchTimeout);

					if (!regExpCode.IsMatch(tva.Code))
					{
						result.AddError(() => tva.Code, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.FormatCodeIncorrect");
					}
				}
			}

			// The account is checked even when the code check fails, so one call reports every
			// field in error together. A null yearly entry has no account to check.
			if (tvaExo != null && GuidHelper.IsNullOrEmpty(tvaExo.CompteId))
			{
				result.AddError(
					() => tvaExo.CompteId,
					BusinessErrorKindsCompta.ParametrageTVA.CompteTVAObligatoire,
					BusinessErrorResCompta.ParametrageTVA.CompteTVAObligatoire);
			}

			// A label over 30 characters raises the same error as a missing one. This matches the
			// 30-character cut in RenseignerLibelleTVA.
			if (String.IsNullOrEmpty(tva.Libelle) || tva.Libelle.Length > 30)
			{
				result.AddError(
					() => tva.Libelle,
					BusinessErrorKindsCompta.ParametrageTVA.LibelleTVAObligatoire,
					BusinessErrorResCompta.ParametrageTVA.LibelleTVAObligatoire);
			}

			return result;
		}

		/// <summary>
		/// Contrôle les règles de saisie en modificaiton d'un compte TVA
		/// </summary>
		/// <param name="tvaExo">informations TVA exercice à contrôler</param>
		/// <returns>true si valide</returns>
		public static BusinessResult ControlerCompteTVA(TVAExo tvaExo)
		{
			BusinessResult result = new BusinessResult();

			if (GuidHelper.IsNullOrEmpty(tvaExo.CompteId))
			{
				result.AddError(
					() => tvaExo.CompteId,
					BusinessErrorKindsCompta.ParametrageTVA.CompteTVAObligatoire,
					BusinessErrorResCompta.ParametrageTVA.CompteTVAObligatoire);
			}

			return result;
		}

		/// <summary>
		/// Controler que le type TVA saisi sur le code TVA est éal au bon type code TVA vis à vis de la nauture d'opération
		/// </summary>
		/// <param name="tva">objet TVA</param>
		/// <param name="listNatureOperationTVA">liste des données calculées pour le dossier</param>
		/// <returns></returns>
		public static BusinessResult ControlerTypeCodeTVA(TVA tva, List<NatureOperationTVA> listNatureOperationTVA)
		{
			BusinessResult result = new BusinessResult();

			if (tva.TypeOperationTVA != null)
			{
				// A type with no matching nature, or an empty list, produces no error. Only an
				// actual mismatch of TypeCodeTVA is reported.
				NatureOperationTVA natureOperationTVA = listNatureOperationTVA.Find(x => string.Equals(x.Code, tva.TypeOperationTVA.CodeNatureOperationTVA));

				if ((natureOperationTVA != null) && (natureOperationTVA.TypeCodeTVA != tva.TypeCodeTVA))
				{
					result.AddError(
						() => tva.TypeCodeTVA,
						COBusinessErrorKinds.DonneeIncorrecte,
						"ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.TypeOperationIncorrect",
						tva.TypeOperationTVA.Libelle,
						tva.Libelle);
				}
			}

			return result;
		}

		/// <summary>
		/// Contrôle l'unicité du code TVA
		/// </summary>
		/// <param name="codeSaisi">code à controler</param>
		/// <param name="listeTVA">liste des TVA du dossier</param>
		/// <returns>résultat des data annotations</returns>
		public static BusinessResult ControlerUniciteCodeTVA(string codeSaisi, List<TVA> listeTVA)
		{
			BusinessResult result = new BusinessResult();

			foreach (TVA itemTVA in listeTVA)
			{
				// The comparison is ordinal and case-sensitive, and it stops at the first
				// duplicate, so at most one error is added. A list that still holds the code being
				// edited reports it as a duplicate.
				if (string.Equals(itemTVA.Code, codeSaisi)) // On utilise le code en paramètre plutôt que le code du formulaire pour gérer le code en minuscule
				{
					result.AddError(() => itemTVA.Code, BusinessErrorKindsCompta.ParametrageTVA.CreationTVAUniciteCode, BusinessErrorResCompta.ParametrageTVA.CreationTVAUniciteCode);
					return result;
				}
			}

			return result;
		}

		/// <summary>
		/// Duplique une TVA dans l'exercice ouvert
		/// </summary>
		/// <param name="identifiantNouveauTva">Identifiant de la nouvelle TVA</param>
		/// <param name="dossierId">identifiant de l'ouvert où dupliquer la TVA</param>
		/// <param name="exerciceId">identifiant du nouvel exercice</param>
		/// <param name="tvaADupliquer">tva à dupliquer</param>
		/// <returns>nouvelle TVA</returns>
		public static TVA DupliquerTva(
			Guid identifiantNouveauTva,
			Guid dossierId,
			Guid exerciceId,
			TVA tvaADupliquer)
		{
			// Unlike the overload below, TVAAutoLiquidationId is not copied here.
			TVA nouvelleTVA = new TVA()
			{
				Id = identifiantNouveauTva,
				DossierId = dossierId,
				ClasseTVA = tvaADupliquer.ClasseTVA,
				Code = tvaADupliquer.Code,
				DateDebut = tvaADupliquer.DateDebut,
				DateFin = tvaADupliquer.DateFin,
				EstProrata = tvaADupliquer.EstProrata,
				FaitGenerateurTVA = tvaADupliquer.FaitGenerateurTVA,
				Libelle = tvaADupliquer.Libelle,
				TypeCodeTVA = tvaADupliquer.TypeCodeTVA,
				TypeOperationTVA = tvaADupliquer.TypeOperationTVA,
				TypeTauxTVA = tvaADupliquer.TypeTauxTVA,
			};

			// A null source list leaves the new TVA's list unset instead of creating an empty one.
			if (tvaADupliquer.ListeTvaExo != null)
			{
				nouvelleTVA.ListeTvaExo = new List<TVAExo>();
				foreach (TVAExo tvaExo in tvaADupliquer.ListeTvaExo)
				{
					TVAExo nouvelleTVAExo = new TVAExo()
					{
						CompteId = tvaExo.CompteId,
						ExerciceId = exerciceId,
						TauxLibre = tvaExo.TauxLibre,
						TVAId = identifiantNouveauTva,
					};

					nouvelleTVA.ListeTvaExo.Add(nouvelleTVAExo);
				}
			}

			return nouvelleTVA;
		}

		/// <summary>
		/// Duplique une TVA exo
		/// </summary>
		/// <param name="identifiantNouveauTva">Identifiant de la nouvelle TVA</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="listeExerciceCibleId">Liste des identifiants de l'exercice cible</param>
		/// <param name="tvaADupliquer">TVA à dupliquer</param>
		/// <param name="tvaExoReference">Données TVA exercice</param>
		/// <param name="CompteId">Identifiant du compte TVA</param>
		/// <returns>Nouvelle TVA dupliquée</returns>
		public static TVA DupliquerTva(
			Guid identifiantNouveauTva,
			Guid dossierId,
			List<Guid> listeExerciceCibleId,
			TVA tvaADupliquer,
			TVAExo tvaExoReference,
			Guid CompteId)
		{
			// Every target year gets the same reference year data and account, whatever years the
			// source had.
			TVA nouvelleTVA = new TVA()
			{
				Id = identifiantNouveauTva,
				DossierId = dossierId,
				ClasseTVA = tvaADupliquer.ClasseTVA,
				Code = tvaADupliquer.Code,
				DateDebut = tvaADupliquer.DateDebut,
				DateFin = tvaADupliquer.DateFin,
				EstProrata = tvaADupliquer.EstProrata,
				FaitGenerateurTVA = tvaADupliquer.FaitGenerateurTVA,
				Libelle = tvaADupliquer.Libelle,
				TypeCodeTVA = tvaADupliquer.TypeCodeTVA,
				TypeOperationTVA = tvaADupliquer.TypeOperationTVA,
				TypeTauxTVA = tvaADupliquer.TypeTauxTVA,
				TVAAutoLiquidationId = tvaADupliquer.TVAAutoLiquidationId,
			};

			// The list is always created, so an empty target list gives an empty, non-null
			// ListeTvaExo.
			nouvelleTVA.ListeTvaExo = new List<TVAExo>();

			foreach (Guid exerciceCibleId in listeExerciceCibleId)
			{
				nouvelleTVA.ListeTvaExo.Add(DupliquerTvaExo(identifiantNouveauTva, tvaExoReference, exerciceCibleId, CompteId));
			}

			return nouvelleTVA;
		}

		/// <summary>
		/// Duplique les informations de TVA exercice
		/// </summary>
		/// <param name="tvaId">Identifiant de la nouvelle TVA</param>
		/// <param name="tvaExoADupliquer">données TVA exercice à dupliquer</param>
		/// <param name="exerciceCibleId">Identifiant de l'exercice cible</param>
		/// <param name="compteId">Identifiant du compte lié</param>
		/// <returns>Nouvelles données TVA exercice</returns>
		public static TVAExo DupliquerTvaExo(Guid tvaId, TVAExo tvaExoADupliquer, Guid exerciceCibleId, Guid? compteId)
		{
			// CompteId is left at its default unless an account is supplied.
			TVAExo nouvelleTVAExo = new TVAExo()
			{
				ExerciceId = exerciceCibleId,
				TauxLibre = tvaExoADupliquer.TauxLibre,
				TVAId = tvaId,
			};

			if (compteId.HasValue)
			{
				nouvelleTVAExo.CompteId = compteId.Value;
			}

			return nouvelleTVAExo;
		}

		/// <summary>
		/// Calcule le fait générateur de la TVA en cours
		/// - Défini en fonction de l'option sur la vente / l'encaissement des dossiers ficsaux/CIT
		/// - Défini en fonction du fait du type de TVA et du type de dossier en cours
		/// </summary>
		/// <param name="tvaEnCours">Données TVA</param>
		/// <param name="estPrefSurVenteAEncaiss">Option sur la vente ou sur l'encaissement</param>
		/// <param name="necessiteAutoLiquidation">indique si le code TVA nécessité une autoliquidation</param>
		/// <param name="typeDossierCourant">Type du dossier en cours</param>
		/// <param name="dossierPermanentOptionDebit">Indique si le dossier est en option débit</param>
		/// <param name="natureOperationTVAoptionDebit">Indique si la nature d'opération du code de TVA est en option débit</param>
		/// <param name="listeTypeDossierFaitTVA">Liste des types de TVA selon le type de dossier</param>
		/// <returns>Erreur de calcul ou informations sur l'erreur</returns>
		public static BusinessResult<FaitGenerateurTVA> CalculerFaitGenerateurTVA(
									TVA tvaEnCours,
									bool estPrefSurVenteAEncaiss,
									bool necessiteAutoLiquidation,
									string typeDossierCourant,
									bool dossierPermanentOptionDebit,
									bool natureOperationTVAoptionDebit,
									List<NatureOperationTypeDossierFaitTVA> listeTypeDossierFaitTVA)
		{
			// Initialie la valeur de retour
			BusinessResult<FaitGenerateurTVA> result = new BusinessResult<FaitGenerateurTVA>()
			{
				Value = FaitGenerateurTVA.NonDefini,
			};

			// A plain VAT code that is not reverse-charge, in a file with the receipts option, is
			// always due on receipt. Every other case falls through to the rules based on the file
			// type.
			if ((tvaEnCours.TypeCodeTVA == TypeCodeTVA.TVA)
				  && (tvaEnCours.TypeOperationTVA == null || !tvaEnCours.TypeOperationTVA.EstTvaAutoLiquidation)
				  && estPrefSurVenteAEncaiss)
			{
				result.Value = FaitGenerateurTVA.Encaissement;
			}
			else
			{
				BusinessResult<FaitGenerateurTVA> resultatOfficiel = CalculerFaitGenerateurTVAOfficiel(tvaEnCours, necessiteAutoLiquidation, typeDossierCourant, dossierPermanentOptionDebit, natureOperationTVAoptionDebit, listeTypeDossierFaitTVA);
				result.Merge(resultatOfficiel);
				result.Value = resultatOfficiel.Value;
			}

			// retourne le résultat
			return result;
		}

		/// <summary>
		/// Calcule le fait générateur de la TVA en cours
		/// </summary>
		/// <param name="tvaEnCours">Données TVA</param>
		/// <param name="necessiteAutoLiquidation">indique si le code TVA nécessité une autoliquidation</param>
		/// <param name="typeDossierCourant">Type du dossier en cours</param>
		/// <param name="dossierPermanentOptionDebit">Indique si le dossier est en option débit</param>
		/// <param name="natureOperationTVAoptionDebit">Indique si la nature d'opération du code de TVA est en option débit</param>
		/// <param name="listeTypeDossierFaitTVA">Liste des types de TVA selon le type de dossier</param>
		/// <returns>Erreur de calcul ou informations sur l'erreur</returns>
		public static BusinessResult<FaitGenerateurTVA> CalculerFaitGenerateurTVAOfficiel(
									TVA tvaEnCours,
									bool necessiteAutoLiquidation,
									string typeDossierCourant,
									bool dossierPermanentOptionDebit,
									bool natureOperationTVAoptionDebit,
									List<NatureOperationTypeDossierFaitTVA> listeTypeDossierFaitTVA)
		{
			// Initialie la valeur de retour
			BusinessResult<FaitGenerateurTVA> result = new BusinessResult<FaitGenerateurTVA>()
			{
				Value = FaitGenerateurTVA.NonDefini,
			};

			// The checks run in order and the first match wins. A non-VAT code that needs reverse
			// charge, or a debit option on both the file and the operation nature, leaves the due
			// point undefined even when the list has an entry for this file type.
			if ((tvaEnCours.TypeCodeTVA != TypeCodeTVA.TVA) && necessiteAutoLiquidation)
			{
				// fait générateur non défini
				result.Value = FaitGenerateurTVA.NonDefini;
			}
			else if (dossierPermanentOptionDebit && natureOperationTVAoptionDebit)
			{
				// fait générateur non défini
				result.Value = FaitGenerateurTVA.NonDefini;
			}
			else if (!listeTypeDossierFaitTVA.IsNullOrEmpty())
			{
				// détermination du fait en fonction du type de dossier
				NatureOperationTypeDossierFaitTVA typeDossierFaitGeneTva =
					listeTypeDossierFaitTVA.FirstOrDefault(
					y => String.Equals(y.TypeDossier.GetResourceId().ToUpper(CultureInfo.CurrentCulture), typeDossierCourant));

				if (typeDossierFaitGeneTva != null)
				{
					result.Value = typeDossierFaitGeneTva.FaitGenerateurTVA;
				}
			}

			// renvoie le résultat
			return result;
		}

		/// <summary>
		/// Récupère la déclaration de TVA à la date en cours du code tva saisi
		/// </summary>
		/// <param name="tvaId">id du code tva</param>
		/// <param name="listDeclarationTVA">liste des déclarations de tva à la date en cours</param>
		/// <returns>une déclaration de TVA à la date en cours avec le code tva présent dessus</returns>
		public static DeclarationTVA DeclarationTVAOuverteAvecEncaissement(Guid? tvaId, List<DeclarationTVA> listDeclarationTVA)
		{
			// An empty declaration, not null, is returned when no open declaration computed on
			// receipts lists the code.
			DeclarationTVA declarationTVA = new DeclarationTVA();
			List<DeclarationTVA> listeDeclarationTVAOuverte = listDeclarationTVA.Where(
				decl => decl.EtatDecl != EtatDeclarationTVA.Cloturee && decl.EstCalculEncais).ToList();

			if (!listeDeclarationTVAOuverte.IsNullOrEmpty())
			{
				declarationTVA = listeDeclarationTVAOuverte.FirstOrDefault(a => !a.ListeTVACode.IsNullOrEmpty() && a.ListeTVACode.Any(dCode => dCode.TVAId.IsEqual(tvaId))) ?? declarationTVA;
			}

			return declarationTVA;
		}

		/// <summary>
		/// Contrôle l'unicité du code formulaire TVA
		/// </summary>
		/// <param name="formulaireTVA">code à controler</param>
		/// <param name="codeSaisi">code à comparer</param>
		/// <param name="listeFormulaireTVA">liste des FormulaireTVA</param>
		/// <returns>résultat des data annotations</returns>
		public static BusinessResult ControlerUniciteCodeFormulaireTVA(FormulaireTVA formulaireTVA, string codeSaisi, List<FormulaireTVA> listeFormulaireTVA)
		{
			BusinessResult result = new BusinessResult();

			foreach (FormulaireTVA itemFormulaireTVA in listeFormulaireTVA)
			{
				if (string.Equals(itemFormulaireTVA.Code, codeSaisi)) // On utilise le code en paramètre plutôt que le code du formulaire pour gérer le code en minuscule
				{
					result.AddError(() => formulaireTVA.Code, BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationFormulaireUniciteCode, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationFormulaireUniciteCode);
					return result;
				}
			}

			return result;
		}

		/// <summary>
		/// Renseigner le libellé de la tva
		/// </summary>
		/// <param name="libelleTVA">libellé actuel de la tva</param>
		/// <param name="libelleTypeOperation">libellé du type d'opération sélectionné</param>
		/// <param name="libelleCompte">libellé du compte sélectionné</param>
		/// <returns>libellé de la tva</returns>
		public static string RenseignerLibelleTVA(string libelleTVA,
												string libelleTypeOperation,
												string libelleCompte)
		{
			if (String.IsNullOrEmpty(libelleTVA))
			{
				// A type label that is only spaces is skipped, while the account label only has to
				// be non-empty, so an all-space account label can still be used.
				if (!String.IsNullOrWhiteSpace(libelleTypeOperation))
				{
					libelleTVA = libelleTypeOperation;
				}
				else if (!String.IsNullOrEmpty(libelleCompte))
				{
					libelleTVA = libelleCompte;
				}
				else
				{
					libelleTVA = String.Empty;
				}
			}

			// Tronquer le libelle
			if (libelleTVA.Length > 30)
			{
				libelleTVA = libelleTVA.Substring(0, 30);
			}

			return libelleTVA;
		}

		/// <summary>
		/// Filtrer la liste des types
		/// d'opérations selon le type de code TVA sélectionné
		/// </summary>
		/// <param name="listTypeOperationTVA">Liste des types d'opération</param>
		/// <param name="listNatureOperationTVA">Liste des types d'opération</param>
		/// <param name="typeCodeTVA">type de code TVA sélectionné</param>
		/// <returns>liste des nature d'opération</returns>
		public static List<TypeOperationTVA> FiltrerListeNatureOperationSelonTypeDeTVA(
			List<TypeOperationTVA> listTypeOperationTVA, List<NatureOperationTVA> listNatureOperationTVA,
			string typeCodeTVA)
		{
			List<NatureOperationTVA> listNatureOpTVAFiltree = listNatureOperationTVA
				.Where(x => String.Equals(x.TypeCodeTVA.GetNumericValue().ToString(CultureInfo.InvariantCulture),
										  typeCodeTVA)).ToList();

			// A type is kept only if its nature code appears among the filtered natures. Order
			// follows listTypeOperationTVA.
			return listTypeOperationTVA.Where(x =>
						listNatureOpTVAFiltree.Find(
							y => String.Equals(y.Code, x.CodeNatureOperationTVA)) != null
						).ToList();
		}

		/// <summary>
		/// Filtrer la liste des taux
		/// d'opérations selon le produit
		/// </summary>
		/// <param name="listTypeTauxTVA">Liste des type TVA</param>
		/// <param name="codeTerritoireTVA">Code territoire</param>
		/// <returns>liste des taux TVA filtré</returns>
		public static List<TypeTauxTVA> FiltrerListeTypeTauxTVASelonTerritoire(
			List<TypeTauxTVA> listTypeTauxTVA, string codeTerritoireTVA)
		{
			// Ordinal, case-sensitive match. A null territory code only matches rates whose
			// territory code is also null.
			return listTypeTauxTVA.Where(x => String.Equals(x.TerritoireTVACode, codeTerritoireTVA)).ToList();
		}

		/// <summary>
		/// Function pour vérifier les dates de début et dates de fin
		/// </summary>
		/// <param name="dateDebut"> date debut</param>
		/// <param name="dateFin"> date fin</param>
		/// <returns>résultat : true si la date de début est correcte</returns>
		public static BusinessResult<bool> EstDateDebutInfDateFin(Nullable<DateTime> dateDebut, Nullable<DateTime> dateFin)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();

			// When either date is missing, no error is added and Value stays at its default of
			// false.
			if (dateDebut.HasValue && dateFin.HasValue)
			{
				// Dates are compared by day only, so equal days on different hours pass.
				if (dateDebut.Value.IsGreaterThan(dateFin, DateComparisonType.DateOnly))
				{
					// La date de fin doit être supérieure ou égal à date pour la bonne mise en évidence graphique
					result.Value = false;
					result.AddError(() => dateFin, BusinessErrorKindsCompta.ParametrageTVA.DateDebutSuperieureDateFin, BusinessErrorResCompta.ParametrageTVA.DateDebutSuperieureDateFin);
				}
				else
				{
					result.Value = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Evaluer le lien entre le territoire et le fait générateur
		/// </summary>
		/// <param name="faitGenerateurTVA">le fait générateur actuel</param>
		/// <returns>le fait génée en null si doit être supprimé sinon la valeur du fait génée actuelle</returns>
		public static FaitGenerateurTVA? EvaluationLienFaitGenerateur(FaitGenerateurTVA? faitGenerateurTVA)
		{
			// A value that is set yields null and an absent value yields its input, which is also
			// null, so this method always returns null.
			if (faitGenerateurTVA.HasValue)
			{
				return null;
			}
			else
			{
				return faitGenerateurTVA;
			}
		}

		/// <summary>
		/// Filtrer la liste des code TVA
		/// </summary>
		/// <param name="listeTVA">Liste des TVA</param>
		/// <returns>liste des cases dont le type d'opération
		/// a la propriété NecessiteCodeAutoLiquidation = true</returns>
		public static List<TVA> FiltrerListeTVAAutoLiquidation(List<TVA> listeTVA)
		{
			// The filter uses EstTvaAutoLiquidation, not NecessiteCodeAutoLiquidation. The result
			// is sorted by code.
			return listeTVA.Where(
				v => v.TypeOperationTVA != null && v.TypeOperationTVA.EstTvaAutoLiquidation)
				.OrderBy(a => a.Code).ToList();
		}

		/// <summary>
		/// Controle si la saisi d'un code d'autoliquidation est possible
		/// </summary>
		/// <param name="tva">TVA</param>
		/// <returns>boolean</returns>
		public static bool EstSaisieAutoLiquidationPossible(TVA tva)
		{
			return tva != null && tva.TypeOperationTVA != null && tva.TypeOperationTVA.NecessiteCodeAutoLiquidation;
		}

		/// <summary>
		/// Duplication d'une tva exercice
		/// </summary>
		/// <param name="exerciceCible">Exercice à dupliquer</param>
		/// <param name="tvaExoSource">données TVA exercice source</param>
		/// <returns>TVA Exercice</returns>
		public static TVAExo DupliquerTvaExo(Exercice exerciceCible, TVAExo tvaExoSource)
		{
			// The source object itself is returned, not a copy: the caller's TVAExo gets its
			// ExerciceId overwritten and both references point to the same instance.
			TVAExo nouvelleTvaExo = tvaExoSource;
			nouvelleTvaExo.ExerciceId = exerciceCible.Id;

			return nouvelleTvaExo;
		}

		/// <summary>
		/// Vérifie si l'utilisateur a le droit de modifier un code TVA (code TVA non étalon)
		/// </summary>
		/// <param name="IdEntreprise">Identifiant de l'entreprise</param>
		/// <param name="CodeTVA">Code TVA</param>
		/// <param name="FournisseurDonneesParametrageTVA">Fournisseur de données du paramétrage TVA</param>
		/// <returns>Message d'erreur</returns>
		public static BusinessResult VerifierDroitModification(Guid IdEntreprise, string CodeTVA, IFournisseurDonneesParametrageTVA FournisseurDonneesParametrageTVA)
		{
			BusinessResult result = new BusinessResult();

			BusinessResult<TVAEtalon> resultatTVAEtalon = FournisseurDonneesParametrageTVA.ObtenirTVAEtalon(IdEntreprise, CodeTVA);
			result.Merge(resultatTVAEtalon);
			// Only a code that has a standard reference version is checked. A failed lookup or a
			// null value adds no rights error beyond what was merged.
			if (resultatTVAEtalon.IsSuccess && resultatTVAEtalon.Value != null)
			{
				BusinessResult<Dossier> resultatDossier = FournisseurDonneesParametrageTVA.ChargerDossierCourant(IdEntreprise);
				result.Merge(resultatDossier);

				// A successful call with a null file is treated as allowed.
				if (resultatDossier.IsSuccess && (resultatDossier.Value != null) && (!resultatDossier.Value.AutorisationsEtalon.AutoriseModifCodeTva))
				{
					result.AddError(BusinessErrorKindsCompta.ParametrageTVA.ErreurTVANonModifiable, BusinessErrorResCompta.ParametrageTVA.ErreurTVANonModifiable);
				}
			}

			return result;
		}

		/// <summary>
		/// Vérifie si un compte est dans l'intervalle TVA
		/// </summary>
		/// <param name="IdDossier">Identifiant du dossier</param>
		/// <param name="IdExercice">Identifiant de l'exercice</param>
		/// <param name="IdCompte">Identifiant du compte</param>
		/// <param name="FournisseurDonneesParametrageTVA">Fournisseur de données</param>
		/// <returns>Résultats métier</returns>
		public static BusinessResult<bool> EstCompteDansIntervalleTVA(Guid IdDossier, Guid IdExercice, Guid IdCompte, IFournisseurDonneesParametrageTVA FournisseurDonneesParametrageTVA)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();

			BusinessResult<Compte> resultatCompte = new BusinessResult<Compte>();
			resultatCompte = FournisseurDonneesParametrageTVA.ChargerCompteParId(IdDossier, IdExercice, IdCompte);
			result.Merge(resultatCompte);

			if (resultatCompte.IsSuccess && resultatCompte.Value != null)
			{
				// Aller chercher la bonne liste dans le cache intervalle cpte
				BusinessResult<IntervalleCompte> resultatInterv = FournisseurDonneesParametrageTVA.ChargerIntervalleCompteParCode(IdDossier, IntervalleRules.CodeInterv_23_CptesAutorisesParamCodesTVA);
				result.Merge(resultatInterv);

				// Calculer le résultat
				result.Value = IntervalleRules.EstDansIntervalle(resultatCompte.Value, resultatInterv.Value);

				if (!result.Value)
				{
					result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.EstCompteDansIntervalTVA");
				}
			}

			return result;
		}

		/// <summary>
		/// Vérifie si un code TVA est modifiable (pas lié à un des mouvements existants des dossiers compta
		/// qui ont choisi la TVA pour ventilation)
		/// </summary>
		/// <param name="tva">Données TVA</param>
		/// <param name="IdDossier">Identifiant du dossier</param>
		/// <param name="IdExercice">Identifiant de l'exercice</param>
		/// <param name="FournisseurDonneesParametrageTVA">Fournisseur de données</param>
		/// <returns>Résultats métier</returns>
		public static BusinessResult<bool> EstModifiableCodeTVA(TVA tva, Guid IdDossier, Guid IdExercice, IFournisseurDonneesParametrageTVA FournisseurDonneesParametrageTVA)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();

			// Récupérer l'exercice à partir du dossier id et exercice id en paramètre
			BusinessResult<Exercice> resultatExercice = FournisseurDonneesParametrageTVA.ChargerExercice(IdDossier, IdExercice);
			result.Merge(resultatExercice);
			if (resultatExercice.IsSuccess)
			{
				// resultatExercice.Value is read without a null check, so a successful result must
				// always carry an exercice here.
				if (resultatExercice.Value.EtatExerciceId != EtatExercice.Ouvert)
				{
					result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.ModificationCompteSurExerciceOuvert");
				}
				else
				{
					// The result is replaced outright, so errors or messages merged from loading
					// the exercice are dropped; only the provider's answer and the error added
					// below are returned.
					result = FournisseurDonneesParametrageTVA.EstModifiableCodeTVA(tva, IdExercice);

					if (!result.Value)
					{
						// Erreur comptable à afficher
						result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVAForm.ModificationCompteImpossibleMessage");
					}
				}
			}

			return result;
		}
	}
}
