using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	/// <summary>
	/// Static rules for the closing process. Steps are combined as flags of EtapeProcessusCloture
	/// and run in the fixed order given by DonnerOrdreEtapeTraitementCloture.
	/// </summary>
	public static class ClotureRules
	{
		#region Méthodes publiques statiques

		/// <summary>
		/// Méthode pour savoir il une étape de clotûre est candidate au traitement suivant les critères
		/// </summary>
		/// <param name="etape">Etape traitée</param>
		/// <param name="paramContexteCloture">Paramètre du contexte</param>
		/// <param name="preferences">Préférence de clôture</param>
		/// <param name="typeEntreprise">TypeEntreprise</param>
		/// <returns></returns>
		public static System.Boolean EstEtapeCandidateProcessCloture(
			EtapeProcessusCloture etape,
			ParamContexteCloture paramContexteCloture,
			CO_PrefCloture preferences,
			TypeDenomination typeEntreprise)
		{
			var estEtapeCandidate = false;

			switch (etape)
			{
				//Cas de la création d'exercice
				case EtapeProcessusCloture.CreationExercice:
					estEtapeCandidate = paramContexteCloture.EstCreationNouvelExcercice;
					break;

				//Cloture Exercice ou création d'exercice
				case EtapeProcessusCloture.ReportValeurs:
					estEtapeCandidate = paramContexteCloture.EstClotureExercice
										|| paramContexteCloture.EstCreationNouvelExcercice;
					break;

				//cloture exercice provisoire ou generation a N ou génération auto du résultat dans ExerciceClos
				case EtapeProcessusCloture.GenererANouveaux:
					estEtapeCandidate = paramContexteCloture.EstClotureExercice
										|| paramContexteCloture.EstClotureProvisoire
										|| paramContexteCloture.EstGenerationANDernierExerciceClos;
					break;

				//Cloture exercice provisoire ou acces CO mensuel ou pilotage saisie ou valid defintive ecritures
				case EtapeProcessusCloture.ArreterMensuel:
				case EtapeProcessusCloture.ValiderEcritures:
					// Both validation steps are candidates only outside a year closing, and only
					// for a monthly cut-off or final validation of entries.
					estEtapeCandidate = !paramContexteCloture.EstClotureExercice
										&& (paramContexteCloture.EstArreteMensuel
												|| paramContexteCloture.EstValidationDefinitiveEcriture);
					break;

				//preference memo Affectation resultat et jusqu'à exercice provisoire
				case EtapeProcessusCloture.AffectationResultats:
					estEtapeCandidate = paramContexteCloture.EstClotureExercice
										&& preferences.AffResultat == true
										&& typeEntreprise != TypeDenomination.Particulier;
					break;

				//Cloture exercice ou cloture provisoire
				case EtapeProcessusCloture.GenererExtournes:
					estEtapeCandidate = paramContexteCloture.EstClotureExercice
										|| paramContexteCloture.EstClotureProvisoire;
					break;

				case EtapeProcessusCloture.EditionCloture:
					estEtapeCandidate = paramContexteCloture.EstClotureExercice;
					break;

				case EtapeProcessusCloture.SuppressionComptesNonUtilises:
				case EtapeProcessusCloture.SuppressionActivitesNonUtilisees:
					// Deleting unused accounts and activities is never a candidate in a
					// provisional closing.
					estEtapeCandidate = paramContexteCloture.EstClotureExercice
										&& !paramContexteCloture.EstClotureProvisoire;
					break;

				//Cloture immos et non cloture Stock
				case EtapeProcessusCloture.Immobilisations:
					estEtapeCandidate = paramContexteCloture.EstClotureImmos && !paramContexteCloture.EstClotureProvisoire;
					break;

				case EtapeProcessusCloture.Stocks:
					// Stock processing is a candidate here only outside a year closing, and only
					// when a following year exists.
					estEtapeCandidate =
						(!paramContexteCloture.EstClotureExercice && paramContexteCloture.EstClotureStocks
						&& paramContexteCloture.ExisteExerciceSuivant && !paramContexteCloture.EstClotureProvisoire);
					break;
				case EtapeProcessusCloture.EmpruntsContrats:
					estEtapeCandidate = paramContexteCloture.EstClotureEmpruntContrats;
					break;

				// Steps not listed here, such as Verrouillage or EcriturePD, are never candidates.
				default:
					break;
			}
			return estEtapeCandidate;
		}

		/// <summary>
		/// Pour chaque étapes demandées (etapeAExclure) verifier que l'étape candidate ne fait pas parti des etapes à exclure
		/// </summary>
		/// <param name="etape"></param>
		/// <param name="paramCloture"></param>
		/// <param name="exerciceCloture"></param>
		/// <param name="preferencesCloture"></param>
		/// <param name="typeEntreprise"></param>
		/// <returns></returns>
		public static System.Boolean DoitLancerTraitementEtape(
			EtapeProcessusCloture etape,
			ClotureParam paramCloture, Exercice exerciceCloture,
			CO_PrefCloture preferencesCloture, TypeDenomination typeEntreprise)
		{
			var retour = false;

			switch (etape)
			{
				case EtapeProcessusCloture.ReportValeurs:
					// Generation runs only when at least one carry-over or copy option is ticked.
					// This is the same condition DonnerEtapesClotureExercice uses to add the step.
					retour = paramCloture.EstReportQtes || paramCloture.EstReportVEC
								|| paramCloture.EstRecopieParamStocks
								|| paramCloture.EstReportValeursQteAna || paramCloture.EstReportRepartAna;

					break;
				//provisoire
				case EtapeProcessusCloture.AnnulerClotureProvisoire:
					// Unlocking is needed only when the year is currently provisionally closed.
					retour = exerciceCloture.EstClosProvisoire;
					break;

				case EtapeProcessusCloture.GenererANouveaux:
					retour = paramCloture.EstReportAN;
					break;

				case EtapeProcessusCloture.AffectationResultats:
					retour = paramCloture.EstReportAN && paramCloture.EstAffectationResultat
						&& preferencesCloture.AffResultat == true
						&& typeEntreprise != TypeDenomination.Particulier;
					break;

				case EtapeProcessusCloture.GenererExtournes:
					retour = paramCloture.EstPassageExtournes;
					break;

				case EtapeProcessusCloture.SuppressionComptesNonUtilises:
					retour = paramCloture.EstSupprCptesNonUtilises;
					break;

				case EtapeProcessusCloture.SuppressionActivitesNonUtilisees:
					retour = paramCloture.EstSupprActisNonUtilisees;
					break;

				case EtapeProcessusCloture.CreationExercice:
				case EtapeProcessusCloture.ArreterMensuel:
				case EtapeProcessusCloture.ValiderEcritures:
				case EtapeProcessusCloture.Immobilisations:
				case EtapeProcessusCloture.EmpruntsContrats:
				case EtapeProcessusCloture.Stocks:
				case EtapeProcessusCloture.EditionCloture:
				case EtapeProcessusCloture.FinalisationClotureExercice:
				case EtapeProcessusCloture.FinalisationClotureProvisoire:
					// These steps carry no option of their own in ClotureParam, so once selected
					// they always run.
					retour = true;
					break;

				// Any step not listed, such as GenerationFichierFEC, is never run by this check.
				default:
					break;
			}

			return retour;
		}

		/// <summary>
		/// Détermine la liste des étapes à réaliser à partir des infos contenues dans le param de cloture
		/// </summary>
		/// <param name="typesCloture">Types de cloture en cours</param>
		/// <param name="paramCloture">Paramètres cloture provenant de la base</param>
		/// <param name="exerciceCloture">Exercice en cours de clôture</param>
		/// <param name="preferencesCloture">Préférences de clôture</param>
		/// <param name="typeEntreprise">type de l'entreprise</param>
		/// <param name="codePays"></param>
		/// <param name="paramContexteCloture"></param>
		/// <returns>Contient la liste des étapes à réaliser</returns>
		public static EtapeProcessusCloture DonnerEtapesCloture(TypeCloture typesCloture, ClotureParam paramCloture,
			Exercice exerciceCloture, CO_PrefCloture preferencesCloture, TypeDenomination typeEntreprise, string codePays,
			ParamContexteCloture paramContexteCloture = null)
		{
			var mesEtapes = EtapeProcessusCloture.None;

			// When the answers are generated on the last closed year, only GenerationAN can be
			// returned. The fixed-asset, stock, loan and year steps are all ignored in this
			// branch.
			if (paramCloture.ClotureParamComplement != null && paramCloture.ClotureParamComplement.EstGenerationANDernierExcerciceClos)
			{
				//Cas spécifique généré de manière séparée permet d'utiliser la totalité des console mais d'avoir un process différent
				if (paramCloture.EstReportAN)
				{
					mesEtapes |= EtapeProcessusCloture.GenererANouveaux;
				}
			}
			else
			{
				//traitement des immos
				if (typesCloture.HasFlag(TypeCloture.Immos) && exerciceCloture.EtatImmoId == EtatExercice.Ouvert
					&& !typesCloture.HasFlag(TypeCloture.Provisoire))
				{
					mesEtapes |= EtapeProcessusCloture.Immobilisations;
				}

				//traitement des stocks
				if (typesCloture.HasFlag(TypeCloture.Stocks) && exerciceCloture.EtatStockId == EtatExercice.Ouvert
					&& !typesCloture.HasFlag(TypeCloture.Provisoire))
				{
					mesEtapes |= EtapeProcessusCloture.Stocks;
				}

				//traitement des emprunts
				if (typesCloture.HasFlag(TypeCloture.EmpruntsContrats))
				{
					// Loans are processed when either the loan year or the contract year is still
					// in progress.
					if ((exerciceCloture.EtatEmpruntId == EtatExercice.Ouvert ||
						exerciceCloture.EtatContratId == EtatExercice.Ouvert) && !typesCloture.HasFlag(TypeCloture.Provisoire))
					{
						mesEtapes |= EtapeProcessusCloture.EmpruntsContrats;
					}
				}

				//On ajoute les étapes de la cloture de l'exercice dans Saphir
				if (typesCloture.HasFlag(TypeCloture.Exercice))
				{
					mesEtapes |= DonnerEtapesClotureExercice(paramCloture, exerciceCloture, preferencesCloture, typeEntreprise, codePays, paramContexteCloture);
				}
				else if (typesCloture.HasFlag(TypeCloture.Provisoire))
				{
					mesEtapes |= DonnerEtapesCloturePRovisoire(paramCloture, exerciceCloture);
				}//Trt Provisoire

			}//TRT cloture avec check boite GenerationAN

			return mesEtapes;
		}

		/// <summary>
		/// Donne les étapes de la clôture d'exercice
		/// </summary>
		private static EtapeProcessusCloture DonnerEtapesClotureExercice(ClotureParam paramCloture,
			Exercice exerciceCloture, CO_PrefCloture preferencesCloture, TypeDenomination typeEntreprise,
			String codePays, ParamContexteCloture paramContexteCloture)
		{
			var mesEtapes = EtapeProcessusCloture.None;

			//Existe toujours sauf en provis
			mesEtapes |= EtapeProcessusCloture.ArreterMensuel;

			// The end of validation of entries is not added when DroitsRules.EstExport is true for
			// the country code.
			if (!DroitsRules.EstExport(codePays))
			{
				mesEtapes |= EtapeProcessusCloture.ValiderEcritures;
			}

			// A year left provisionally closed must be unlocked before it can be closed again.
			// This applies to both the year and the provisional closing.
			if (exerciceCloture.EstClosProvisoire)
			{
				mesEtapes |= EtapeProcessusCloture.AnnulerClotureProvisoire;
			}

			if (paramCloture.EstReportAN)
			{
				mesEtapes |= EtapeProcessusCloture.GenererANouveaux;
			}

			// Allocation of the result depends on the answers being carried over, on the
			// preference being true (a null preference counts as false), and on the company not
			// being a PersonnePhysique.
			if (paramCloture.EstReportAN && paramCloture.EstAffectationResultat)
			{
				if (preferencesCloture.AffResultat == true
					&& typeEntreprise != TypeDenomination.Particulier)
				{
					mesEtapes |= EtapeProcessusCloture.AffectationResultats;
				}
			}

			if (paramCloture.EstPassageExtournes)
			{
				mesEtapes |= EtapeProcessusCloture.GenererExtournes;
			}

			if (paramCloture.EstReportQtes || paramCloture.EstReportRepartAna
				|| paramCloture.EstReportValeursQteAna || paramCloture.EstReportVEC
				|| paramCloture.EstRecopieParamStocks)
			{
				mesEtapes |= EtapeProcessusCloture.ReportValeurs;
			}

			if (paramCloture.EstSupprCptesNonUtilises)
			{
				mesEtapes |= EtapeProcessusCloture.SuppressionComptesNonUtilises;
			}

			if (paramCloture.EstSupprActisNonUtilisees)
			{
				mesEtapes |= EtapeProcessusCloture.SuppressionActivitesNonUtilisees;
			};

			// The FEC file step is only possible through the context overload. When
			// paramContexteCloture is null, it is never added.
			if (paramContexteCloture != null)
			{
				if (paramContexteCloture.EstGenerationFichierFEC)
				{
					//Etape de Generation du fichier FEC
					mesEtapes |= EtapeProcessusCloture.GenerationFichierFEC;
				}
			}

			// Every year closing includes Verrouillage, which DonnerTypesClotureParEtapes uses to
			// recognise it.
			mesEtapes |= EtapeProcessusCloture.FinalisationClotureExercice;

			return mesEtapes;
		}

		/// <summary>
		/// Donne les étapes de la clôture provisoire
		/// </summary>
		private static EtapeProcessusCloture DonnerEtapesCloturePRovisoire(ClotureParam paramCloture,
			Exercice exerciceCloture)
		{
			var mesEtapes = EtapeProcessusCloture.None;

			if (exerciceCloture.EstClosProvisoire)
			{
				mesEtapes |= EtapeProcessusCloture.AnnulerClotureProvisoire;
			}

			if (paramCloture.EstReportAN)
			{
				mesEtapes |= EtapeProcessusCloture.GenererANouveaux;
			}

			if (paramCloture.EstPassageExtournes)
			{
				mesEtapes |= EtapeProcessusCloture.GenererExtournes;
			}

			// Every provisional closing ends with EcriturePD, which is its marker (see
			// EstProcessusClotureProvisoire).
			mesEtapes |= EtapeProcessusCloture.FinalisationClotureProvisoire;

			return mesEtapes;
		}

		/// <summary>
		/// Donne les étapes d'un processus de clôture
		/// </summary>
		/// <param name="paramContexteCloture">Parametres définissant le processus de cloture</param>
		/// <param name="paramCloture"></param>
		/// <param name="exerciceCloture"></param>
		/// <param name="preferencesCloture"></param>
		/// <param name="typeEntreprise"></param>
		/// <param name="codePays"></param>
		/// <returns>étapes du process de clôture sous forme de flag</returns>
		public static EtapeProcessusCloture DonnerEtapesCloture(ParamContexteCloture paramContexteCloture, ClotureParam paramCloture,
				 Exercice exerciceCloture, CO_PrefCloture preferencesCloture, TypeDenomination typeEntreprise, String codePays)
		{
			var typesCloture = DonnerTypesCloture(paramContexteCloture);
			// The flag set built from the closing types is then completed with steps that come
			// only from the context, not from the stored closing parameters.
			EtapeProcessusCloture mesEtapes = DonnerEtapesCloture(typesCloture, paramCloture,
													exerciceCloture, preferencesCloture, typeEntreprise, codePays,
													paramContexteCloture);

			//Exercice en cours de saisie ouverture de l'exercice demandé mais pas de fonction sur le paramCLoture
			if (paramContexteCloture.EstCreationNouvelExcercice &&
				!mesEtapes.HasFlag(EtapeProcessusCloture.CreationExercice))
			{
				//On fait les étapes de création des exercices immo et de génération

				mesEtapes |= EtapeProcessusCloture.CreationExercice | EtapeProcessusCloture.ReportValeurs;
			}

			//Traitement des boites à cocher différentes pour les arrêtés mensuels et validation des écritures
			if (!typesCloture.HasFlag(TypeCloture.Exercice))
			{
				//cas de l'arrêté mensuel
				if (paramContexteCloture.EstArreteMensuel &&
					!mesEtapes.HasFlag(EtapeProcessusCloture.ArreterMensuel) && paramCloture.ClotureParamComplement != null &&
					paramCloture.ClotureParamComplement.EstArreteMensuel)
				{
					mesEtapes |= EtapeProcessusCloture.ArreterMensuel;
				}
				// cas de la validation définitive des écritures
				if (paramContexteCloture.EstValidationDefinitiveEcriture &&
					!mesEtapes.HasFlag(EtapeProcessusCloture.ValiderEcritures) && paramCloture.ClotureParamComplement != null &&
					paramCloture.ClotureParamComplement.EstValidationEcritures)
				{
					mesEtapes |= EtapeProcessusCloture.ValiderEcritures;
				}
			}

			return mesEtapes;
		}

		/// <summary>
		/// Filtre les étapes qui concernent les modules résiliés sur la licence
		/// </summary>
		/// <param name="etapesAfaire">etapes prévues pour la cloture</param>
		/// <param name="modulesLicence">modulesLicence du le closeur</param>
		/// <returns></returns>
		public static EtapeProcessusCloture FiltrerEtapesSuivantDroitModule(EtapeProcessusCloture etapesAfaire,
			ModuleCollection modulesLicence)
		{
			// Only the fixed-asset, stock and loan steps depend on the licence. All other flags
			// are returned unchanged.
			var etapes = etapesAfaire;

			if (etapesAfaire.HasFlag(EtapeProcessusCloture.Immobilisations) &&
				!DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Immobilisations))
			{
				etapes &= ~EtapeProcessusCloture.Immobilisations;
			}

			if (etapesAfaire.HasFlag(EtapeProcessusCloture.Stocks) &&
				!DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Stocks))
			{
				//Désactivation traitement des stocks
				etapes &= ~EtapeProcessusCloture.Stocks;
			}

			// Loan processing is removed only when both the Emprunts and Contrats licences are
			// inactive. One active licence is enough to keep it.
			if (etapesAfaire.HasFlag(EtapeProcessusCloture.EmpruntsContrats)
				&& !DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Emprunts)
				&& !DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Contrats))
			{
				//Désactivation traitement des emprunts
				etapes &= ~EtapeProcessusCloture.EmpruntsContrats;
			}

			return etapes;
		}

		/// <summary>
		/// Donne l'ordre chronologique des étapes de la cloture (Numéro, valeur)
		/// </summary>
		/// <returns></returns>
		public static List<EtapeProcessusCloture> DonnerOrdreEtapeTraitementCloture(EtapeProcessusCloture etapesDemandees)
		{
			// The order of this list is the run order of the closing. Moving an entry changes when
			// that step runs in every closing. A step missing from this list is never returned,
			// even when it is requested.
			var etapes = new List<EtapeProcessusCloture>
			{
				EtapeProcessusCloture.Immobilisations,
				EtapeProcessusCloture.Stocks,
				EtapeProcessusCloture.SuppressionComptesNonUtilises,
				EtapeProcessusCloture.SuppressionActivitesNonUtilisees,

				EtapeProcessusCloture.CreationExercice,
				EtapeProcessusCloture.ReportValeurs,
				EtapeProcessusCloture.AnnulerClotureProvisoire,
				EtapeProcessusCloture.ArreterMensuel,
				EtapeProcessusCloture.ValiderEcritures,
				EtapeProcessusCloture.GenererANouveaux,
				EtapeProcessusCloture.AffectationResultats,
				EtapeProcessusCloture.GenererExtournes,

				EtapeProcessusCloture.EmpruntsContrats,

				EtapeProcessusCloture.FinalisationClotureExercice,
				EtapeProcessusCloture.FinalisationClotureProvisoire
			};

			// This keeps only the requested steps and leaves them in the fixed order above. For
			// example, a request for GenerationAN | Verrouillage | EcrituresTraitementImmos gives
			// [EcrituresTraitementImmos, GenerationAN, Verrouillage].
			etapes.RemoveWhere(etape => !etapesDemandees.HasFlag(etape));

			return etapes;
		}

		/// <summary>
		/// Donne l'étape suivante à réaliser
		/// </summary>
		/// <param name="etapesAFaire"></param>
		/// <param name="etapesTerminees"></param>
		/// <param name="etapeCourante">Etape courante, valeur nulle pour la première étape</param>
		/// <returns></returns>
		public static EtapeProcessusCloture DonnerEtapeSuivante(EtapeProcessusCloture etapesAFaire,
			EtapeProcessusCloture etapesTerminees, EtapeProcessusCloture etapeCourante)
		{
			// Aucune is the result both for an empty remaining list and for the end of the
			// process.
			var etapeSuivante = EtapeProcessusCloture.None;
			// The remaining steps are worked out again on each call from the requested and
			// finished flags, so no position is stored between calls.
			var etapes = DonnerOrdreEtapeTraitementCloture(etapesAFaire);

			//Supprime les étapes déjà réalisées
			etapes.RemoveWhere(etape => etapesTerminees.HasFlag(etape));

			//Si l'étape courante est terminée, on considère que c'est aucune pour avoir la première étape à vraiment faire
			if (etapesTerminees.HasFlag(etapeCourante))
			{
				etapeCourante = EtapeProcessusCloture.None;
			}

			int iEtape = -1;
			//Si la liste n'est pas vide, on peut déterminer la prochaine étape
			if (etapes.Count > 0)
			{
				//cas spécifique utilisation de la valeur "aucune" pour demander l'etape suivante.
				if (etapeCourante == EtapeProcessusCloture.None)
				{
					iEtape = 0;
					etapeSuivante = etapes[0];
				}
				else
				{
					// IndexOf returns -1 when the current step is not in the remaining list. In
					// that case, and when it is the last remaining step, the result stays Aucune,
					// which means there is no next step.
					iEtape = etapes.IndexOf(etapeCourante);

					//S'il reste des étapes à réaliser
					if (iEtape != -1 && iEtape < (etapes.Count - 1))
					{
						etapeSuivante = etapes[iEtape + 1];
					}
				}
			}

			return etapeSuivante;
		}

		/// <summary>
		/// Indique si un processus de cloture EtapesAFaire est provistoire
		/// </summary>
		/// <param name="clotureEtatProcessus"></param>
		/// <returns></returns>
		public static Boolean EstProcessusClotureProvisoire(ClotureEtatProcessus clotureEtatProcessus)
		{
			// EcriturePD is added only by DonnerEtapesCloturePRovisoire, so its presence in the
			// steps to do or the finished steps identifies a provisional process, even after that
			// step has run.
			return (clotureEtatProcessus.EtapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire) ||
				clotureEtatProcessus.EtapesTerminees.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire));
		}

		/// <summary>
		/// Retourne les types de cloture à appliquer en fonction du paramétrage
		/// </summary>
		/// <param name="paramContexteCloture"></param>
		/// <returns></returns>
		public static TypeCloture DonnerTypesCloture(ParamContexteCloture paramContexteCloture)
		{
			var typeCloture = TypeCloture.None;

			// A year closing takes precedence. When both the year and provisional flags are set,
			// only Exercice is kept, so provisional steps are never mixed with year steps.
			if (paramContexteCloture.EstClotureExercice)
			{
				typeCloture |= TypeCloture.Exercice;
			}
			else if (paramContexteCloture.EstClotureProvisoire)
			{
				typeCloture |= TypeCloture.Provisoire;
			}

			if (paramContexteCloture.EstClotureImmos)
			{
				typeCloture |= TypeCloture.Immos;
			}

			if (paramContexteCloture.EstClotureStocks)
			{
				typeCloture |= TypeCloture.Stocks;
			}

			if (paramContexteCloture.EstClotureEmpruntContrats)
			{
				typeCloture |= TypeCloture.EmpruntsContrats;
			}

			return typeCloture;
		}

		/// <summary>
		/// Retourne les types de cloture correspondant aux étapes à faire
		/// </summary>
		/// <param name="etapesAFaire"></param>
		/// <returns></returns>
		public static TypeCloture DonnerTypesClotureParEtapes(EtapeProcessusCloture etapesAFaire)
		{
			var typeCloture = TypeCloture.None;

			if (etapesAFaire.HasFlag(EtapeProcessusCloture.Immobilisations))
			{
				typeCloture |= TypeCloture.Immos;
			}

			if (etapesAFaire.HasFlag(EtapeProcessusCloture.Stocks))
			{
				typeCloture |= TypeCloture.Stocks;
			}

			if (etapesAFaire.HasFlag(EtapeProcessusCloture.EmpruntsContrats))
			{
				typeCloture |= TypeCloture.EmpruntsContrats;
			}

			// This is the reverse of DonnerTypesCloture. Verrouillage (or GenerationStatistiques)
			// marks a year closing, and EcriturePD marks a provisional one only when neither of
			// those is present.
			if (etapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice) ||
				etapesAFaire.HasFlag(EtapeProcessusCloture.GenerationStatistiques))
			{
				typeCloture |= TypeCloture.Exercice;
			}
			else if (etapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire))
			{
				typeCloture |= TypeCloture.Provisoire;
			}

			return typeCloture;
		}

		/// <summary>
		/// Permet de savoir si une liste d'étapes de cloture contient des étapes relatives à la génération d'écritures comptables
		/// dans le moteur comptable
		/// </summary>
		/// <param name="etapesAFaire"></param>
		/// <returns>
		/// Retourne true si l'on trouve un flag correspondant aux étapes de génération d'écrtures comptables (gestion commerciale, immos, ...)
		/// Retourne false s'il ne contient pas de flag correspondant à des étapes de génération d'écritures comptables
		/// </returns>
		public static Boolean ContientEtapeGenerationEcritures(EtapeProcessusCloture etapesAFaire)
		{
			// Only carry-over of answers, allocation of the result and reversals produce entries
			// in the accounting engine here. Fixed-asset, stock and loan steps do not count.
			return (EtapeProcessusCloture.GenererANouveaux & etapesAFaire) != 0
				|| (EtapeProcessusCloture.AffectationResultats & etapesAFaire) != 0
				|| (EtapeProcessusCloture.GenererExtournes & etapesAFaire) != 0;
		}

		/// <summary>
		/// Donne le type de report à effectuer à partir des paramètres de cloture passé
		/// </summary>
		/// <param name="paramCloture">Paramètres de cloture</param>
		public static TypeReportValeur DonnerTypeReportValeur(ClotureParam paramCloture)
		{
			// Quantity carry-over (EstReportQtes) has no TypeReportValeur and is not reflected in
			// the result.
			var typeReportValeur = TypeReportValeur.None;

			if (paramCloture.EstReportValeursQteAna)
			{
				typeReportValeur |= TypeReportValeur.ValeursQtesAnalytiqueReportN1;
			}

			if (paramCloture.EstReportRepartAna)
			{
				typeReportValeur |= TypeReportValeur.RepartitionActiviteReportN1;
			}

			if (paramCloture.EstReportVEC)
			{
				typeReportValeur |= TypeReportValeur.DicoExtraComptable;
			}

			if (paramCloture.EstRecopieParamStocks)
			{
				typeReportValeur |= TypeReportValeur.Stocks;
			}

			return typeReportValeur;
		}

		/// <summary>
		/// Vérifie s'il est possible de générer le fichier FEC
		/// </summary>
		/// <param name="estModeFAH"></param>
		/// <returns></returns>
		public static Boolean EstGenerationFichierFECPossible(Boolean estModeFAH)
		{
			// The FEC file cannot be generated in FAH mode.
			return !estModeFAH;
		}

		/// <summary>
		/// Vérifie l'état de l'exercice en cours de cloture
		/// </summary>
		/// <param name="exerciceCloture"></param>
		/// <param name="listeExercices"></param>
		/// <param name="verifierExerciceSuivant"></param>
		/// <returns></returns>
		public static BusinessResult VerifierEtatExercicePourCloture(Exercice exerciceCloture, List<Exercice> listeExercices,
																	Boolean verifierExerciceSuivant)
		{
			var result = new BusinessResult();

			// Erreur : exercice de cloture n'est pas ouvert
			if (exerciceCloture.EtatExerciceId == EtatExercice.Clos)
			{
				result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ExerciceDejaClos");
			}

			// l'exercice précédent existe est a t il cloturé
			if (result.IsSuccess)
			{
				Exercice exercicePrecedent = ExerciceRules.ObtenirExercicePrecedent(listeExercices, exerciceCloture.Id);

				// A previous year that is still EnCours blocks the closing. A year with no
				// previous year passes this check.
				if (exercicePrecedent != null && exercicePrecedent.EtatExerciceId == EtatExercice.Ouvert)
				{
					result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ExercicePrecedentActif");
				}
			}

			// un exercice suivant existe t il si  Clot définitif ?
			if (result.IsSuccess && verifierExerciceSuivant)
			{
				Exercice exerciceSuivant = ExerciceRules.ObtenirExerciceSuivant(listeExercices, exerciceCloture.Id);
				if (exerciceSuivant == null)
				{
					result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ExerciceSuivantNonTrouve");
				}
			}
			return result;
		}

        /// <summary>
        /// Verifie si un compte de résultat a un solde différent de zéro
        /// </summary>
        /// <param name="listeResultatCalculCptBalance"></param>
        /// <param name="listeCompteResultat"></param>
        /// <param name="classeEcriture"></param>
        public static BusinessResult<Boolean> ControlerSoldesComptesResultat(List<ResultatCalculCptBalance> listeResultatCalculCptBalance, List<Compte> listeCompteResultat, ClasseEcriture classeEcriture)
        {
            BusinessResult<Boolean> result = new BusinessResult<Boolean>();
            result.Value = true;

            // Only the first result account with a non-zero balance is reported. Any other unbalanced
            // accounts are not listed.
            var resultatCalculCptBalanceNonSolde = listeResultatCalculCptBalance.FirstOrDefault(s => s.SoldeMontant != default(Decimal)
                && listeCompteResultat.Any(c => c.Id.IsEqual(s.CompteId)));
            if (resultatCalculCptBalanceNonSolde != null)
            {
                var compte = listeCompteResultat.FirstOrDefault(c => c.Id.IsEqual(resultatCalculCptBalanceNonSolde.CompteId));
                // Balances of accounts not in listeCompteResultat are ignored above, so the
                // value stays true when no result account is unbalanced.
                if (compte != null)
                {
                    result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.ErreurCompteResultatNonSolde", compte.CompteInfosBase.Compte,
                        classeEcriture.GetResourceString());
                    // The value false with a warning does not make the result fail, so the caller
                    // decides whether to continue.
                    result.Value = false;
                }
            }

            return result;
        }
        #endregion
    }
}
