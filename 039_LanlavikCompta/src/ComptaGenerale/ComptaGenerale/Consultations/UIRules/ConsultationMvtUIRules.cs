#region Usings

using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
	/// <summary>
	/// Règles d'interface de la consultation des mouvements
	/// </summary>
	public static class ConsultationMvtUIRules
	{
		/// <summary>
		/// Obtenir les paramétrages visuels par défaut
		/// </summary>
		public static ParamVisuelConsultationMvtUI ObtenirParametrageVisuelParDefaut()
		{
			// A fresh Key is generated on each call, so every default settings object gets its own
			// identity. Running balance, lettering and matching indicators start hidden, while the
			// totals and the date column start shown.
			return new ParamVisuelConsultationMvtUI
			{
				Key = Guid.NewGuid(),
				EstPresentSoldeProgressif = false,
				EstPresentIndicateurLettrage = false,
				EstPresentIndicateurPointage = false,
				EstPresentTotalQuantite = true,
				EstPresentTotalQuantiteEnSelection = true,
				EstPresentTotalPU = true,
				EstPresentTotalMontantHT = true,
				EstPresentTotalisationGlobale = true,
				LibelleEnteteDate1 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EnteteDate1"),
				LibelleEnteteDate2 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EnteteDate2"),
				LibelleEnteteNumero = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EnteteNumero"),
				LibelleEntetePU1 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EntetePU1"),
				LibelleEntetePU2 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EntetePU2"),
				LibelleEnteteQuantite1 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EnteteQuantite1"),
				LibelleEnteteQuantite2 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EnteteQuantite2"),
				EstToujoursPresentDate = true,
				EstDepuisApplicationExterne = false,
				EstPresentDevise = false
			};
		}

		/// <summary>
		/// Créer l'entityKey de la table représentant les données utilisateurs
		/// </summary>
		/// <param name="ligne"></param>
		/// <returns></returns>
		public static EntityKey CreerLigneConsultationMvtUIEntityKey(LigneConsultationMvtUI ligne)
		{
			return CreerLigneConsultationMvtUIEntityKey(ligne.Id, ligne.Ordre);
		}

		/// <summary>
		/// Créer l'entityKey de la table représentant les données utilisateurs
		/// </summary>
		/// <param name="mouvementId"></param>
		/// <returns></returns>
		public static EntityKey CreerLigneConsultationMvtUIEntityKey(Guid mouvementId)
		{
			// The order defaults to 0 when only the movement id is known, so this key matches only
			// the line with order 0.
			return CreerLigneConsultationMvtUIEntityKey(mouvementId, 0);
		}

		/// <summary>
		/// Créer l'entityKey de la table représentant les données utilisateurs
		/// </summary>
		/// <param name="mouvementId"></param>
		/// <param name="ordre"></param>
		/// <returns></returns>
		public static EntityKey CreerLigneConsultationMvtUIEntityKey(Guid mouvementId, int ordre)
		{
			// The key is made of the Id and Ordre fields of LigneConsultationMvtUI, so one
			// movement can appear on several lines with different orders.
			var key = new EntityKey(typeof(LigneConsultationMvtUI));
			key.AddValue("Id", mouvementId);
			key.AddValue("Ordre", ordre);

			return key;
		}



		/// <summary>
		/// Obtenir la couleur du texte de la cellule DtMvt d'une ligne de consultation des mouvements en fonction du détailLigne
		/// </summary>
		public static Brush ObtenirCouleurTexteDtMvt(LigneConsultationMvtUIView ligneView)
		{
			// Lines outside the original period take priority and are always green, whatever their
			// linked-account origin.
			if (ligneView.EstHorsPeriodeOrigine == true)
			{
				return Brushes.Green;
			}

			if (ligneView.EstCompteLie == true)
			{
				// Value is read without a null check, so every linked-account line must carry an
				// origin.
				if (ligneView.OrigineCompteLie.Value == OrigineCompteLie.ChargeEnCompensationProduits)
				{
					return Brushes.Green;
				}
				else
				{
					return Brushes.Blue;
				}
			}

			return Brushes.Black;
		}

		/// <summary>
		/// Obtenir la couleur du texte d'une ligne de consultation des mouvements
		/// </summary>
		public static Brush ObtenirCouleurTexteLigne(LigneConsultationMvtUIView ligneView)
		{
			if (ligneView.EstCompteLie == true)
			{
				return Brushes.Blue;
			}

			return Brushes.Black;
		}

		/// <summary>
		/// Obtenir la couleur du texte de la cellule CodeJournal d'une ligne de consultation des mouvements en fonction de la classe d'écriture
		/// </summary>
		public static Brush ObtenirCouleurCodeJournal(LigneConsultationMvtUIView ligneView)
		{
			// Carried-forward (RAN) and closing entries show their journal code in red.
			if (ligneView.ClasseEcriture == ClasseEcriture.AN || ligneView.ClasseEcriture == ClasseEcriture.Fermeture)
			{
				return Brushes.Red;
			}

			return Brushes.Black;
		}

		/// <summary>
		/// Obtenir l'info bulle de la ligne d'une consultation de mouvement
		/// </summary>
		public static string ObtenirInfoBulleLigne(bool estCompteLie, Compte compte)
		{
			string infoBulle = null;

			if (estCompteLie)
			{
				// The tooltip is built only for linked-account lines; otherwise the method returns
				// null. The account and both of its info parts must be set when estCompteLie is
				// true.
				infoBulle = string.Format(CultureInfo.CurrentUICulture, "{0} - {1}", compte.CompteInfosBase.Compte, compte.CompteInfosExercice.Libelle);
			}

			return infoBulle;
		}

		/// <summary>
		/// Obtenir le nom de l'icone du commentaire d'une écriture
		/// </summary>
		public static string ObtenirNomIconeCommentaireEcriture(string commentaireEcriture)
		{
			if (!StringHelper.IsNullOrEmpty(commentaireEcriture))
			{
				return "IconeCommentaireEcriture";
			}

			return null;
		}

		/// <summary>
		/// Obtenir le nom de l'icone du document GED d'une écriture
		/// </summary>
		public static string ObtenirNomIconeDocumentGED(bool existeDocumentGEDAssocie)
		{
			if (existeDocumentGEDAssocie)
			{
				return "IconeAssociation";
			}

			return null;
		}

		/// <summary>
		/// Obtenir le nom de l'icone du verrou d'un mouvement de consultation
		/// </summary>
		public static string ObtenirNomIconeVerrou(LigneConsultationMvtUIView ligneView)
		{
			string iconeVerrou = null;

			// A validated entry shows the red lock even if the line is also locked. The yellow
			// lock is shown only for unvalidated lines.
			if (ConsultationMvtRules.EstEcritureValidee(ligneView.Ecriture.DateValidation))
			{
				iconeVerrou = "IconeCadenasFermeRouge";
			}
			else if (ligneView.EstVerrouille == true)
			{
				iconeVerrou = "IconeCadenasFermeJaune";
			}
			else
			{
				iconeVerrou = null;
			}

			return iconeVerrou;
		}

		/// <summary>
		/// Renvoie la LigneConsultationMvtUIView à afficher, prise dans la liste.
		/// Null si aucune sinon.
		/// </summary>
		/// <param name="listeMvt">Liste des mouvments.</param>
		private static LigneConsultationMvtUIView ObtenirMvtAAfficherEnSaisieEcriture(ListView<LigneConsultationMvtUIView> listeMvt)
		{
			// The list's current item is used only when the list has elements. An empty list, or a
			// list with no current item, gives null.
			if (!EnumerableHelper.IsNullOrEmpty(listeMvt) && listeMvt.CurrentItem != null)
			{
				return listeMvt.CurrentItem;
			}
			return null;
		}

		/// <summary>
		/// Afficher la saisie d'écritures à partir du mouvement sélectionné de la consultation.
		/// </summary>
		/// <param name="listeMvt">Liste des mouvments.</param>
		/// <param name="modeAffichage">Mode d'affichage.</param>
		/// <param name="nomRessourceMessageErreur">Nom de la ressource message erreur quand aucun mouvement n'est à afficher.</param>
		public static BusinessResult AfficherActionEcriture(ListView<LigneConsultationMvtUIView> listeMvt, ModeAffichageSaisieEcriture modeAffichage, string nomRessourceMessageErreur)
		{
			BusinessResult result = new BusinessResult();
			LigneConsultationMvtUIView ligneMvt = ObtenirMvtAAfficherEnSaisieEcriture(listeMvt);
			// A line with no loaded entry counts as nothing selected. The caller's resource name
			// becomes the error message.
			if (ligneMvt != null && ligneMvt.Ecriture != null)
			{
				result = SaisieEcrituresFormManager.ShowDialog(ligneMvt.Ecriture.DossierId, ligneMvt.EcritureId, ligneMvt.Id, ligneMvt.Module, modeAffichage);
			}
			else
			{
				result.AddError(COBusinessErrorKinds.ErreurInattendue, nomRessourceMessageErreur);
			}

			return result;
		}

		/// <summary>
		/// Ouvrir la saisie d'écritures en modification à partir du mouvement sélectionné de la consultation des mouvements
		/// </summary>
		public static void AfficherActionEcritureModification(ListView<LigneConsultationMvtUIView> listeMvt)
		{
			LigneConsultationMvtUIView ligneMvt = ObtenirMvtAAfficherEnSaisieEcriture(listeMvt);
			// Without a selection or an entry, nothing is opened and no error is reported, unlike
			// AfficherActionEcriture.
			if (ligneMvt != null && ligneMvt.Ecriture != null)
			{
				SaisieEcrituresFormManager.ShowModification(ligneMvt.Ecriture.DossierId, ligneMvt.EcritureId, ligneMvt.Id, ligneMvt.Module);
			}
		}

		/// <summary>
		/// Convertir un ligneConsultationMvtUI en Mouvement
		/// </summary>
		[AccessorEngineException("Mouvement_1WithExstrOrExtendedData,ChargerMvtsWithExstrOrExtendedData")]
		public static BusinessResult<Mouvement> ConvertirLigneConsultationEnMvt(LigneConsultationMvtUI ligneConsultationMvtUI, NiveauContenuMouvement niveauContenuMouvement, Guid dossierId, Guid exerciceId, IObjectProvider moduleObjectProvider)
		{
			var result = new BusinessResult<Mouvement>();
			Mouvement mouvement = new Mouvement();
			mouvement.DossierId = dossierId;
			// Id and DossierId are set before any flag is checked, so a flag value with no content
			// bits still gives a movement that can be identified. Each flag below adds one
			// independent block, and the blocks can be combined in any mix.
			mouvement.Id = ligneConsultationMvtUI.Id;

			if (niveauContenuMouvement.HasFlag(NiveauContenuMouvement.InfoBase))
			{
				mouvement = ChargerInfosBase(mouvement, ligneConsultationMvtUI);
			}

			if (niveauContenuMouvement.HasFlag(NiveauContenuMouvement.InfoComple))
			{
				mouvement = ChargerInfosComplementaire(mouvement, ligneConsultationMvtUI);
			}

			if (niveauContenuMouvement.HasFlag(NiveauContenuMouvement.InfoSaisie))
			{
				// The saisie step returns its own result. It is merged so its errors reach the
				// caller, and its Value replaces the movement being built, so it must always hold
				// the movement passed in.
				BusinessResult<Mouvement> mvtInfosSaisieResult = ChargerMvtInfosSaisie(mouvement, ligneConsultationMvtUI, exerciceId, moduleObjectProvider);
				result.Merge(mvtInfosSaisieResult);

				mouvement = mvtInfosSaisieResult.Value;
			}

			if (niveauContenuMouvement.HasFlag(NiveauContenuMouvement.InfoTVA))
			{
				mouvement = ChargerMvtInfosTVA(mouvement, ligneConsultationMvtUI);
			}

			if (niveauContenuMouvement.HasFlag(NiveauContenuMouvement.InfoAnalytique))
			{
				mouvement = ChargerMvtInfosAnalytique(mouvement, ligneConsultationMvtUI);
			}

			result.Value = mouvement;

			return result;
		}

		/// <summary>
		/// Charger les infos base dans un mouvement à partir de la ligneMvtBase
		/// </summary>
		/// <returns>
		/// La totalité des exceptions d'accesseur.
		/// </returns>
		[AccessorEngineException("Mouvement_2WithExstr,Mouvement_3WithExtendedData")]
		private static Mouvement ChargerInfosBase(Mouvement mouvement, LigneConsultationMvtUI ligneConsultationMvtUI)
		{
			mouvement.MvtInfosBase = new MvtInfosBase();
			mouvement.MvtInfosBase.ClasseEcriture = ligneConsultationMvtUI.ClasseEcriture;
			mouvement.MvtInfosBase.CompteId = ligneConsultationMvtUI.CompteId;
			mouvement.MvtInfosBase.EcritureId = ligneConsultationMvtUI.EcritureId;
			mouvement.MvtInfosBase.Id = ligneConsultationMvtUI.Id;
			mouvement.MvtInfosBase.MontantCredit = ligneConsultationMvtUI.MontantCredit;
			mouvement.MvtInfosBase.MontantDebit = ligneConsultationMvtUI.MontantDebit;
			mouvement.MvtInfosBase.NoPiece = ligneConsultationMvtUI.NoPiece;

			return mouvement;
		}

		/// <summary>
		/// Charger les infos complémentaire dans un mouvement à partir de la ligneMvtBase
		/// </summary>
		/// <returns>
		/// La totalité des exceptions d'accesseur.
		/// </returns>
		[AccessorEngineException("Mouvement_3WithExtendedData")]
		private static Mouvement ChargerInfosComplementaire(Mouvement mouvement, LigneConsultationMvtUI ligneConsultationMvtUI)
		{
			mouvement.MvtInfosComplementaire = new MvtInfosComplementaire();
			mouvement.MvtInfosComplementaire.DateOrigine = ligneConsultationMvtUI.DateOrigine;
			mouvement.MvtInfosComplementaire.EstVerrouille = ligneConsultationMvtUI.EstVerrouille;
			mouvement.MvtInfosComplementaire.Id = ligneConsultationMvtUI.Id;

			return mouvement;
		}

		/// <summary>
		/// Charger les infos saisie dans un mouvement à partir de la ligneMvtBase
		/// </summary>
		/// <returns>
		/// La totalité des exceptions d'accesseur.
		/// </returns>
		[AccessorEngineException("Mouvement_3WithExtendedData")]
		private static BusinessResult<Mouvement> ChargerMvtInfosSaisie(Mouvement mouvement, LigneConsultationMvtUI ligneConsultationMvtUI, Guid exerciceId, IObjectProvider moduleObjectProvider)
		{
			var result = new BusinessResult<Mouvement>();
			mouvement.MvtInfosSaisie = new MvtInfosSaisie();
			mouvement.MvtInfosSaisie.Date1 = ligneConsultationMvtUI.Date1;
			mouvement.MvtInfosSaisie.Date2 = ligneConsultationMvtUI.Date2;
			mouvement.MvtInfosSaisie.Id = ligneConsultationMvtUI.Id;
			mouvement.MvtInfosSaisie.Libelle = ligneConsultationMvtUI.Libelle;
			mouvement.MvtInfosSaisie.Numero = ligneConsultationMvtUI.Numero;
			mouvement.MvtInfosSaisie.QualifiantMouvement = ligneConsultationMvtUI.QualifiantMouvement;

			// The two interval lookups and the account load run only when Quantite1 or Quantite2
			// has a value, so lines with no quantity cost no data access. Errors from each call
			// are merged into the result, and the caller's result becomes a failure through the
			// merge in ConvertirLigneConsultationEnMvt.
			if (ligneConsultationMvtUI.Quantite1.HasValue || ligneConsultationMvtUI.Quantite2.HasValue)
			{
				BusinessResult<IntervalleCompte> intervalleCptesQteNegativeSiDebitResult = moduleObjectProvider.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(UIContextBase<EntreeComptaUIContext>.GetContext(moduleObjectProvider).DossierId, IntervalleRules.CodeInterv_112_CptesQteNegativeSiDebit);
				result.Merge(intervalleCptesQteNegativeSiDebitResult);

				IntervalleCompte intervalleCptesQteNegativeSiDebit = null;

				if (result.IsSuccess)
				{
					intervalleCptesQteNegativeSiDebit = intervalleCptesQteNegativeSiDebitResult.Value;
				}

				IntervalleCompte intervalleCptesQteNegativeSiCredit = null;

				// The credit interval is looked up only if the debit lookup succeeded. After a
				// failure both intervals stay null and are passed on as null to
				// DeterminerQuantiteMvt.
				if (result.IsSuccess)
				{
					BusinessResult<IntervalleCompte> intervalleCptesQteNegativeSiCreditResult = moduleObjectProvider.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(UIContextBase<EntreeComptaUIContext>.GetContext(moduleObjectProvider).DossierId, IntervalleRules.CodeInterv_113_CptesQteNegativeSiCredit);
					result.Merge(intervalleCptesQteNegativeSiCreditResult);

					if (result.IsSuccess)
					{
						intervalleCptesQteNegativeSiCredit = intervalleCptesQteNegativeSiCreditResult.Value;
					}
				}

				BusinessResult<Compte> compteConsultationResult = moduleObjectProvider.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(UIContextBase<EntreeComptaUIContext>.GetContext(moduleObjectProvider).DossierId, exerciceId, ligneConsultationMvtUI.CompteId);
				result.Merge(compteConsultationResult);

				// The quantities are set only when the account loads. If it fails, Quantite1 and
				// Quantite2 are left unset on the movement, and the merged error carries the
				// failure.
				if (compteConsultationResult.IsSuccess)
				{
					BusinessResult<decimal?> quantite1Result = EcritureRules.DeterminerQuantiteMvt(ligneConsultationMvtUI.Quantite1, compteConsultationResult.Value, ligneConsultationMvtUI.MontantDebit, ligneConsultationMvtUI.MontantCredit, intervalleCptesQteNegativeSiDebit, intervalleCptesQteNegativeSiCredit);
					result.Merge(quantite1Result);

					// Each quantity is kept only if its own sign calculation succeeded. Quantite1
					// can be set while Quantite2 stays empty.
					if (quantite1Result.IsSuccess)
					{
						mouvement.MvtInfosSaisie.Quantite1 = quantite1Result.Value;
					}

					BusinessResult<decimal?> quantite2Result = EcritureRules.DeterminerQuantiteMvt(ligneConsultationMvtUI.Quantite2, compteConsultationResult.Value, ligneConsultationMvtUI.MontantDebit, ligneConsultationMvtUI.MontantCredit, intervalleCptesQteNegativeSiDebit, intervalleCptesQteNegativeSiCredit);
					result.Merge(quantite2Result);

					if (quantite2Result.IsSuccess)
					{
						mouvement.MvtInfosSaisie.Quantite2 = quantite2Result.Value;
					}
				}

			}
			mouvement.MvtInfosSaisie.CodeProduit = ligneConsultationMvtUI.CodeProduit;
			// Quantite3 to Quantite5 and CodeProduit are always copied as displayed, whether or
			// not Quantite1 or Quantite2 is set; only Quantite1 and Quantite2 go through the
			// debit/credit sign rule above.
			mouvement.MvtInfosSaisie.Quantite3 = ligneConsultationMvtUI.Quantite3;
			mouvement.MvtInfosSaisie.Quantite4 = ligneConsultationMvtUI.Quantite4;
			mouvement.MvtInfosSaisie.Quantite5 = ligneConsultationMvtUI.Quantite5;

			result.Value = mouvement;

			return result;
		}

		/// <summary>
		/// Charger les infos TVA dans un mouvement à partir de la ligneMvtBase
		/// </summary>
		/// <returns>
		/// La totalité des exceptions d'accesseur.
		/// </returns>
		[AccessorEngineException("Mouvement_3WithExtendedData")]
		private static Mouvement ChargerMvtInfosTVA(Mouvement mouvement, LigneConsultationMvtUI ligneConsultationMvtUI)
		{
			mouvement.MvtInfosTVA = new MvtInfosTVA();
			// The TVA declaration date is taken from the line's DatePointage field.
			mouvement.MvtInfosTVA.DateDeclTVA = ligneConsultationMvtUI.DatePointage;
			mouvement.MvtInfosTVA.Id = ligneConsultationMvtUI.Id;
			mouvement.MvtInfosTVA.MontantHT = ligneConsultationMvtUI.MontantHT;
			mouvement.MvtInfosTVA.TauxTVA = ligneConsultationMvtUI.TauxTVA;

			return mouvement;
		}


		/// <summary>
		/// Charger les infos Analytique dans un mouvement à partir de la ligneMvtBase
		/// </summary>
		/// <returns>
		/// Le mouvement complété des affectations analytiques.
		/// </returns>
		private static Mouvement ChargerMvtInfosAnalytique(Mouvement mouvement, LigneConsultationMvtUI ligneConsultationMvtUI)
		{
			// The list is always created, even when the line has no assignments, so callers get an
			// empty list, never null. Assignment groups whose ListeAffectations is empty are
			// skipped.
			mouvement.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();

			if (ligneConsultationMvtUI.AffectationsAnalytique != null)
			{
				foreach (AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUI in ligneConsultationMvtUI.AffectationsAnalytique)
				{
					if (affectationAnalytiqueMvtUI.ListeAffectations.HasElement())
					{
						mouvement.ListeAffectationAnalytique.AddRange(affectationAnalytiqueMvtUI.ListeAffectations);
					}
				}
			}

			return mouvement;
		}

		/// <summary>
		/// Déterminer le droit de la donnée extra compta à partir du type.
		/// </summary>
		/// <param name="listeDonneeExtraCompta"></param>
		/// <param name="typeAutreDonneeCpt"></param>
		public static RightType DroitCptDonneeExComptable(List<CompteDonneeExtraCompta> listeDonneeExtraCompta, TypeAutreDonneeCpt typeAutreDonneeCpt)
		{
			// Only the first entry of the given type is checked. A missing entry or one that is
			// not entered gives read-only.
			CompteDonneeExtraCompta donneeExtraCompta = listeDonneeExtraCompta.Find(delegate (CompteDonneeExtraCompta DonneeExtraCompt)
			{
				return Equals(DonneeExtraCompt.TypeAutreDonneeCpt, typeAutreDonneeCpt);
			});

			if (donneeExtraCompta != null && donneeExtraCompta.EstSaisie)
			{
				return RightType.Update;
			}

			return RightType.ReadOnly;
		}

		/// <summary>
		/// Renvoie True si La période courante est la période complète de l'exercice.
		/// </summary>
		/// <param name="filtreConsultationMvt">Informations supplémentaires pour l'affichage.</param>
		/// <param name="listeExercice">Liste des exercices.</param>
		public static bool EstConsultationExerciceComplet(FiltreConsultationMvt filtreConsultationMvt, List<Exercice> listeExercice)
		{
			// Any inquiry tied to a situation period counts as partial, even if its dates cover a
			// whole fiscal year.
			if (filtreConsultationMvt.PeriodeSituationId.HasValue)
			{
				return false;
			}

			Exercice exercice = ObtenirExerciceConsultation(filtreConsultationMvt, listeExercice);
			if (exercice != null)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Renvoie la période complète de l'exercice en cours de la consultation.
		/// </summary>
		/// <param name="filtreConsultationMvt">Informations supplémentaires pour l'affichage.</param>
		/// <param name="listeExercice">Liste des exercices.</param>
		/// <param name="listePeriode">Liste des périodes.</param>
		public static Periode ObtenirPeriodeCompleteConsultation(FiltreConsultationMvt filtreConsultationMvt, List<Exercice> listeExercice, List<Periode> listePeriode)
		{
			Periode periodeConsultation = null;
			if (filtreConsultationMvt.PeriodeSituationId.HasValue)
			{
				// With a situation period, the period must match both the Id and the inquiry end
				// date, and its fiscal year must start on the inquiry start date; otherwise null
				// is returned. SingleOrDefault throws if more than one period matches.
				var periode = listePeriode.Where(p => DateHelper.IsEqualTo(p.DtFin, filtreConsultationMvt.DateFin) && GuidHelper.IsEqual(p.Id, filtreConsultationMvt.PeriodeSituationId.Value)).SingleOrDefault();
				if (periode != null)
				{
					var exercice = listeExercice.Where(e => GuidHelper.IsEqual(e.Id, periode.ExerciceId)).SingleOrDefault();
					// Equals compares the exact DateTime here, unlike the DateHelper.IsEqualTo
					// calls used elsewhere in this method.
					if (exercice.DtDeb.Equals(filtreConsultationMvt.DateDebut))
					{
						periodeConsultation = periode;
					}
				}
			}
			else
			{
				Exercice exercice = ObtenirExerciceConsultation(filtreConsultationMvt, listeExercice);
				if (exercice != null)
				{
					// A whole fiscal year maps to its one period that is not a situation.
					// SingleOrDefault throws if the year has more than one such period.
					periodeConsultation = listePeriode.Where(p => (GuidHelper.IsEqual(p.ExerciceId, exercice.Id) && (!p.EstSituation))).SingleOrDefault();
				}
			}

			return periodeConsultation;
		}

		/// <summary>
		/// Renvoie l'exercice correspondant à la période en consultation
		/// </summary>
		/// <param name="filtreConsultationMvt">Informations supplémentaires pour l'affichage.</param>
		/// <param name="listeExercice">Liste des exercices.</param>
		private static Exercice ObtenirExerciceConsultation(FiltreConsultationMvt filtreConsultationMvt, List<Exercice> listeExercice)
		{
			// The inquiry covers a whole fiscal year only when both the start and end dates match
			// that year. For example, a year from 1 Jan to 31 Dec matches only a filter of 1 Jan
			// to 31 Dec.
			return listeExercice.Where(e => DateHelper.IsEqualTo(e.DtDeb, filtreConsultationMvt.DateDebut) && DateHelper.IsEqualTo(e.DtFin, filtreConsultationMvt.DateFin)).SingleOrDefault();
		}


		/// <summary>
		/// Autoriser la récopie du modef libelle de la ligne origine sur la ligne destination
		/// </summary>
		/// <param name="ligneOrigine"></param>
		/// <param name="ligneDestination"></param>
		public static bool AutoriserRecopieLibelle(LigneConsultationMvtUIView ligneOrigine, LigneConsultationMvtUIView ligneDestination)
		{
			// Copying is allowed when the source label is set and differs from the target label,
			// or when the source is empty and the target is not, so that an empty label clears the
			// target. Two identical labels, or two empty ones, block the copy.
			if ((!string.IsNullOrEmpty(ligneOrigine.Libelle) && ((ligneDestination.Libelle.IsNullOrEmpty() || !ligneDestination.Libelle.Equals(ligneOrigine.Libelle))))
				||
				(string.IsNullOrEmpty(ligneOrigine.Libelle) && !string.IsNullOrEmpty(ligneDestination.Libelle)))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Longueur maximale du libelle des mouvements de la consultation.
		/// </summary>
		public static readonly int LibelleMaxLenght = 30;
	}
}
