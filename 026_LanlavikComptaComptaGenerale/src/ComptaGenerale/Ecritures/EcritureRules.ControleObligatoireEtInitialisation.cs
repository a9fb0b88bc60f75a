using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Règles de gestion liées aux écritures.
	/// </summary>
	public partial class EcritureRules
	{
		/// <summary>
		/// Contrôle si on a le droit de modifier/supprimer un mvt si il contient des échances liées à des réglements fournisseur
		/// </summary>
		/// <param name="representationMvt">Le mouvement en cours de modif/suppr</param>
		/// <param name="representationMvtBase">Le mouvement en base (ou null si ajout d'un mvt)</param>
		/// <param name="contexte">Modification ou suppression d'un mvt</param>
		/// <param name="appelant">L'appelant en cours de traitement</param>
		protected static BusinessResult ControlerModificationSuppressionMvtEcheanceRglt(IRepresentationMouvement representationMvt, IRepresentationMouvement representationMvtBase,
						    ContexteControle contexte, ModuleAppelant appelant)
		{
			// Collects errors instead of throwing; a null current movement yields an empty,
			// successful result.
			BusinessResult rslt = new BusinessResult();
			if (representationMvt != null)
			{
				var listEchMvt = representationMvt.DonnerListeEcheance();
				// Any context other than SuppressionMouvement is handled as a modification,
				// including creation where the stored movement is null.
				if (contexte == ContexteControle.SuppressionMouvement)
				{
					//Si on supprime un mouvement, on ne peut pas supprimer des échéances liées à un réglement fournisseur
					if (!listEchMvt.IsNullOrEmpty())
					{
						// On deletion one instalment tied to a supplier payment is enough to
						// refuse, whatever the other instalments are.
						if (listEchMvt.Any(ech => EcheanceRules.EstEcheanceLieeRgltFournisseur(ech.NumeroReglement)))
						{
							rslt.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte,
								      "ComptaGenerale.Ecritures.EcrituresErrors.SuprEchMvtRgltFournisseur");
						}
					}
				}
				else
				{
					//Modif d'un mouvement : on ne peut pas modifier des échances liées à un réglements fournisseur dans certains cas (cf SP-DEV-REG-5981)
					//donc pas de modif possible si au moins une différence
					if (representationMvtBase != null && appelant == ModuleAppelant.ModuleEcriture)
					{
						// Only stored instalments are screened, so instalments newly added on
						// screen never trigger this error by themselves.
						var listEchMvtBase = representationMvtBase.DonnerListeEcheance();
						if (!listEchMvtBase.IsNullOrEmpty())
						{
							// Deferred LINQ query: the supplier-payment test runs again each time
							// the sequence is enumerated, once by IsNullOrEmpty and again by the
							// loop below.
							var listEchLieesReglFourn = listEchMvtBase.Where(ech => EcheanceRules.EstEcheanceLieeRgltFournisseur(ech.NumeroReglement));
							if (!listEchLieesReglFourn.IsNullOrEmpty())
							{
								var existeDifference = false;
								// If the screen now has no instalments at all, every linked stored
								// instalment counts as removed, so the change is refused.
								if (listEchMvt.IsNullOrEmpty())
								{
									existeDifference = true;
								}
								else
								{
									// Compares only the linked stored instalments against the
									// screen, matched by Id; unlinked ones may change freely.
									foreach (var echBase in listEchLieesReglFourn)
									{
										// A linked instalment missing from the screen list means
										// it was removed, which is a difference.
										var echIhm = listEchMvt.FirstOrDefault(ech => echBase.Id.IsEqual(ech.Id));
										if (echIhm == null)
										{
											existeDifference = true;
											// One difference is enough to refuse, so the remaining
											// instalments are not compared.
											break;
										}
										else if (!MouvementRules.EstEcheanceIdentique(echBase, echIhm))
										{
											// Equality is decided by MouvementRules, which a
											// derived class can replace through the virtual
											// property.
											existeDifference = true;
											break;
										}
									}
								}

								if (existeDifference)
								{
									rslt.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte,
										      "ComptaGenerale.Ecritures.EcrituresErrors.ModifEchMvtRgltFournisseur");
								}
							}
						}
					}
				}
			}

			// Carries no value, only errors; callers test IsSuccess.
			return rslt;
		}

		/// <summary>
		/// Est ce que le controle est obligatoire, est vérifie l'existence de l'entête en fonction de l'appelant
		/// </summary>
		/// <param name="appelant"></param>
		/// <returns></returns>
		private static bool EstControleEnteteObligatoire(ModuleAppelant appelant)
		{
			// Header check is skipped only for import and Parapheur callers; every other caller,
			// including unknown future values, is checked.
			bool estOk = true;
			if (appelant == ModuleAppelant.ModuleEcritureImportation || appelant == ModuleAppelant.ModuleParapheur) { estOk = false; }
			return estOk;
		}

		/// <summary>
		/// Est ce que le controle est obligatoire, et vérifie l'existence d'un flag ciblé sur l'appelant
		/// </summary>
		/// <param name="appelant"></param>
		private static bool EstControleObligatoire(ModuleAppelant appelant)
		{
			// Returns false for import, AEC, LCR, DeltaView and Parapheur callers; any caller not
			// listed here is checked by default.
			bool estOk = true;
			if (appelant == ModuleAppelant.ModuleEcritureImportation || appelant == ModuleAppelant.ModuleEcritureAEC02 || appelant == ModuleAppelant.ModuleEcritureAEC03 ||
			    appelant == ModuleAppelant.ModuleEcritureAEC05 || appelant == ModuleAppelant.ModuleEcritureLCR01 || appelant == ModuleAppelant.ModuleEcritureLCR02 ||
			    appelant == ModuleAppelant.ModuleImportEcr || appelant == ModuleAppelant.ModuleImportEcrIR || appelant == ModuleAppelant.ModuleImportEcrIRMob ||
			    appelant == ModuleAppelant.ModuleImportDeltaView || appelant == ModuleAppelant.ModuleParapheur)
			{
				estOk = false;
			}

			return estOk;
		}

		/// <summary>
		/// Contrôle si la création/modif/suppression de l'écriture est possible
		/// </summary>
		/// <param name="dossierId">dossier id</param>
		/// <param name="periodeId">période id</param>
		/// <param name="ecritureId">écriture id</param>
		/// <param name="appelant">appelant</param>
		/// <param name="provenance">provenance</param>
		/// <param name="contexte">contexte</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns></returns>
		private static BusinessResult<bool> EstControleEcriNonModifiableObligatoire(Guid dossierId, Guid periodeId, Guid ecritureId, ModuleAppelant appelant,
											  ProvenanceEcriture provenance, ContexteControle contexte, IFournisseurDonneesEcriture fournisseur)
		{
			// Defaults to true: the check is required unless one of the branches below clears it.
			BusinessResult<bool> rslt = new BusinessResult<bool> { Value = true };
			// ne plus controler les ecritures automatiques provenants des modules ENCAISSEMENTS et REGLEMENTS
			//Les écritures de base BellatroRevise sont présentes dans PGH_REWRITING_ENTRIES.
			//Pour le module Moteur comptable, il ne faut pas lancer le contrôle lors de la suppression d'une écriture
			if (appelant == ModuleAppelant.ModuleEncaissement && (
				    provenance == ProvenanceEcriture.PROV_REP_ENCAIS ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_ESPECE ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_COMPENS ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_CHQ_CPT ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_CHQ_ALLER ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_CHQ_RETOU ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_EFFET_ALLER ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_EFFET_RETOU ||
				    provenance == ProvenanceEcriture.ProvenancePreExtraction ||
				    provenance == ProvenanceEcriture.PROV_REP_ENCA_VIREMENT ||
				    provenance == ProvenanceEcriture.PROV_ENCAIS_AEC_MAN ||
				    provenance == ProvenanceEcriture.PROV_ENCAI_ORG_FAC_ELEC ||
				    provenance == ProvenanceEcriture.ProvenanceModuleAnalyseComptable ||
				    provenance == ProvenanceEcriture.ProvenanceAECPatterns))
			{
				// Cleared without touching the data provider.
				rslt.Value = false;
			}
			else if (appelant == ModuleAppelant.ModuleReglement &&
				 (provenance == ProvenanceEcriture.PROV_REPER_REGLMT ||
				  provenance == ProvenanceEcriture.PROV_REPER_REGLMT_ESPECE ||
				  provenance == ProvenanceEcriture.PROV_REPER_REGL_COMPENS ||
				  provenance == ProvenanceEcriture.PROV_REP_REGL_CHQ_CPT ||
				  provenance == ProvenanceEcriture.PROV_REP_REGL_CHQ_ALLER ||
				  provenance == ProvenanceEcriture.PROV_REP_REGL_CHQ_RETOU ||
				  provenance == ProvenanceEcriture.PROV_REP_REGL_VIREMENT ||
				  provenance == ProvenanceEcriture.ProvenancePreExtraction ||
				  provenance == ProvenanceEcriture.PROV_REGLMT_AEC_MAN ||
				  provenance == ProvenanceEcriture.PROV_REGL_ORG_FAC_ELEC ||
				  provenance == ProvenanceEcriture.ProvenanceModuleAnalyseComptable))
			{
				// Cleared without touching the data provider.
				rslt.Value = false;
			}
			else if (!(appelant == ModuleAppelant.ModuleDelta && provenance == ProvenanceEcriture.ProvenanceDeltaView) && EstControleObligatoire(appelant))
			{
				// For any context other than deletion the value stays true, so the check remains
				// required.
				if (contexte == ContexteControle.SuppressionMouvement)
				{
					// ne pas controler lors de la suppression d'une écriture liée à un mouvement lanlavik.revise
					BusinessResult<bool> rsltBool = EstEcritureIsareviseAControler(dossierId, periodeId, ecritureId, provenance, fournisseur);
					// Provider errors are merged in, but the value is only taken over when the
					// lookup succeeded; on failure it stays true.
					rslt.Merge(rsltBool);
					if (rsltBool.IsSuccess)
					{
						rslt.Value = rsltBool.Value;
					}
				}
			}
			else
			{
				// Cleared for the Delta/DeltaView pair and for callers exempt in
				// EstControleObligatoire.
				rslt.Value = false;
			}
			return rslt;
		}

		/// <summary>
		/// Détermine si une écriture est liée à un mouvement Lanlavik.Revise qui doit être contrôlé
		/// </summary>
		/// <param name="dossierId">Dossier</param>
		/// <param name="periodeId">Période</param>
		/// <param name="ecritureId">Ecriture</param>
		/// <param name="provenance">Provenance de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns></returns>
		private static BusinessResult<bool> EstEcritureIsareviseAControler(Guid dossierId, Guid periodeId, Guid ecritureId, ProvenanceEcriture provenance, IFournisseurDonneesEcriture fournisseur)
		{
			// Entries not from BellatroRevise are always checked; only ProvenanceBellatroRevise entries can
			// be cleared below.
			BusinessResult<bool> rslt = new BusinessResult<bool> {Value = true};
			if (provenance == ProvenanceEcriture.ProvenanceBellatroRevise)
			{
				// Si on n'a pas de progTrav pour la périodes : c'est une synchro.
				BusinessResult<bool> rsltExistProgTr = fournisseur.VerifierExistenceProgTrvPerio(dossierId, periodeId);
				rslt.Merge(rsltExistProgTr);
				// No work programme for the period is treated as a synchronisation, and the value
				// stays true.
				if (rsltExistProgTr.IsSuccess && rsltExistProgTr.Value)
				{
					// Si on a bien un prog Trav on vérifie que le mouvement possède encore ses mouvements dans PGH_REWRITING_ENTRIES(CTE_ENTRIES)
					// Si ces mouvements sont toujours pésents et retournent un resultat : c'est un appel qui vient sûrement du moteur comptable
					// puisque le contrôle des mouvements d'BellatroRevise s'occupe de les supprimer.
					// Ces mouvements sont utilisés par le moteur pour HomogeneiserEcrituresEnRevision.
					BusinessResult<bool> rsltVerifExistLien = fournisseur.VerifierLienEcritureEnRevision(dossierId, periodeId, ecritureId);
					rslt.Merge(rsltVerifExistLien);
					// The check is cleared only when the link lookup succeeded and found no link;
					// a failed lookup leaves it true.
					if (rsltVerifExistLien.IsSuccess && !rsltVerifExistLien.Value)
					{
						rslt.Value = false;
					}
				}
			}

			// Any provider error was merged in, so callers should test IsSuccess before trusting
			// Value.
			return rslt;
		}

		/// <summary>
		/// Est-ce que les contrôles d'unicité du N° de pièce doivent être faits à l'enregistrement de l'écriture
		/// </summary>
		public static bool EstControleUniciteNoPiecePossibleAEnregistrement(Ecriture ecriture, ModuleAppelant appelant)
		{
			// An empty piece number never triggers the uniqueness check. && binds tighter than ||,
			// so the provenance test applies only to ModuleDelta, and ModuleEcriture is checked
			// whatever its provenance.
			return !string.IsNullOrEmpty(ecriture.EcritureInfosBase.NoPiece) && (
			appelant == ModuleAppelant.ModuleEcriture ||
			appelant == ModuleAppelant.ModuleDelta &&
			(ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.ProvenanceAutre ||
			 ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.ProvenanceDelta));
		}

		/// <summary>
		/// Initialisations sur une représentation d'écriture, en termes de règles de gestion
		/// </summary>
		/// <param name="representationEcriture"></param>
		/// <param name="dossierId"></param>
		/// <param name="exerciceId"></param>
		/// <param name="fournisseurDonnees"></param>
		/// <param name="codeColla"></param>
		/// <param name="masqueSaisie"></param>
		/// <returns></returns>
		public virtual Lanlavik.Data.BusinessResult InitialiserEcriture(IRepresentationEcriture representationEcriture, System.Guid dossierId, System.Guid exerciceId, IFournisseurDonneesEcriture fournisseurDonnees, string codeColla, MasqueSaisieEcriture? masqueSaisie)
        {
            // Despite its name, this value is written into TauxChange below, so new entries start
            // with an exchange rate of 1.
            int dureeLettrage = 1;
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            // An Id already present is kept, so re-initialising an existing entry does not change
            // its identity.
            if (ecriture.Id.IsNullOrEmpty())
            {
                // A new Guid is assigned only when the Id is missing.
                ecriture.Id = Guid.NewGuid();
            }
            ecriture.DossierId = dossierId;
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            ecritureInfosBase.ExerciceId = exerciceId;
            IEcritureInfosComplementaire ecriComp = representationEcriture.DonnerEcritureInfosComplementaire();
            ecriComp.EstModifiable = true;
            ecriComp.EstDansDeclTVA = false;
            // Local server time, not UTC; the last-modified date is set to the same instant so
            // both match on creation.
            ecriComp.DateCreation = DateTime.Now;
            ecriComp.DateDerniereModif = ecriComp.DateCreation;
            // Exchange rate 1 for a new entry.
            ecriComp.TauxChange = dureeLettrage;
            // The creation site is always cleared; only the user code is recorded.
            ecriComp.SiteCreation = null;
            ecriComp.CollaCreation = codeColla;
            ecriComp.MasqueSaisieEcriture = masqueSaisie;
            ecriComp.EstExporte = false;
            //On recherche la période de l'exercice et l'initialise dans ecritureInfosBase.PeriodeId
            BusinessResult<Periode> rslt = fournisseurDonnees.DonnerPeriodeExercice(ecriture.DossierId, ecritureInfosBase.ExerciceId);
            // A failed or empty period lookup leaves PeriodeId unchanged, and the error goes back
            // to the caller.
            if (rslt.IsSuccess && rslt.Value != null)
            {
                ecritureInfosBase.PeriodeId = rslt.Value.Id;
            }

            // Returns the period lookup result; the fields set above stay set even when it failed.
            return rslt;
        }

        /// <summary>
        /// Initialisations sur une représentation d'écriture, en termes de règles de gestion
        /// </summary>
        /// <param name="representationEcriture"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="codeColla"></param>
        /// <param name="masqueSaisie"></param>
        /// <param name="provenance"></param>
        /// <returns></returns>
        public Lanlavik.Data.BusinessResult InitialiserEcriture(IRepresentationEcriture representationEcriture, System.Guid dossierId, System.Guid exerciceId, IFournisseurDonneesEcriture fournisseurDonnees, string codeColla, MasqueSaisieEcriture? masqueSaisie, ProvenanceEcriture provenance)
        {
            // The base initialisation runs first and the provenance is set afterwards, so the
            // provenance is set even when the period lookup failed.
            Lanlavik.Data.BusinessResult rslt = InitialiserEcriture(representationEcriture, dossierId, exerciceId, fournisseurDonnees, codeColla, masqueSaisie);

            representationEcriture.DonnerEcritureInfosBase().ProvenanceEcriture = provenance;

            return rslt;
        }

        /// <summary>
        /// Initialisations sur une représentation de mouvement, en termes de règles de gestion
        /// </summary>
        /// <param name="representationMvt"></param>
        /// <param name="representationEcriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="estEcritureEnModification"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult InitialiserMouvement(IRepresentationMouvement representationMvt, IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonnees, bool estEcritureEnModification)
        {
            // Journal and axis lookup errors are both merged into this result.
            BusinessResult rslt = new BusinessResult();

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            // The instalment list is created before the movement rules run, so they work on an
            // existing list.
            representationMvt.CreerListeEcheance();
            IMouvement mouvement = representationMvt.DonnerMouvement();
            IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();


            // AEC pattern entries skip the journal lookup, so ClasseEcriture stays at whatever
            // value it already had.
            if (ecritureInfosBase.ProvenanceEcriture != ProvenanceEcriture.ProvenanceAECPatterns) //Diagnostic comptable : lien violent avec le journal
            {
                BusinessResult<Journal> rsltJnl = fournisseurDonnees.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
                rslt.Merge(rsltJnl);
                if (rsltJnl.IsSuccess && rsltJnl.Value != null)
                {
                    mvtInfosBase.ClasseEcriture = rsltJnl.Value.ClasseEcriture;
                }
            }

            // Called on a fresh instance, not through the overridable MouvementRules property, so
            // an override of that property has no effect here.
            DonnerInstanceMouvementRules().InitialiserMouvement(representationMvt);

            // Movement keys are copied from the entry after the movement rules run, so they
            // override any values set there.
            mvtInfosBase.PeriodeId = ecritureInfosBase.PeriodeId;
            mvtInfosBase.EcritureId = ecriture.Id;
            mvtInfosBase.ExerciceId = ecritureInfosBase.ExerciceId;
            mouvement.DossierId = ecriture.DossierId;

            //Initialisation du numéro d'ordre
            if (mvtInfosBase.NoOrdre == 0)
            {
                // An entry with no movements yet makes this the first movement, numbered 1.
                if (representationEcriture.DonnerNombreMouvement() == 0)
                {
                    //C'est le premier mouvement
                    mvtInfosBase.NoOrdre = 1;
                }
                else
                {
                    IRepresentationMouvement lastMvtRep = representationEcriture.DonnerListeMouvement().LastOrDefault();
                    // Example: with 3 movements and a last one that has another, non-empty Id,
                    // this movement gets 4; if the last movement is this one or has no Id, it gets
                    // 3.
                    if (lastMvtRep is object && !lastMvtRep.DonnerMouvement().Id.IsEqual(mouvement.Id) &&
                        !lastMvtRep.DonnerMouvement().Id.IsNullOrEmpty())
                    {
                        //Lors d'une saisie, si le dernier mouvement dans la représentation ce n'est pas ce mouvement
                        //alors le numéro d'ordre = le nombre de mouvements dans la représentation + 1 --> Evite des effets de bords constatés, notamment sur du Revise
                        //Basé sur la méthode DonnerNoOrdreMouvement de l'ancien moteur (MOTEREF-274)
                        mvtInfosBase.NoOrdre = representationEcriture.DonnerNombreMouvement() + 1;
                    }
                    else
                    {
                        // This movement is taken to be the last one already in the list, so its
                        // number is the count.
                        mvtInfosBase.NoOrdre = representationEcriture.DonnerNombreMouvement();
                    }
                }
            }

            //Ajouter les identifiants des axes analytiques pour la gestion des codes analytiques
            BusinessResult<List<Axe>> rsltAxes = fournisseurDonnees.DonnerListeAxeAnalytique(mouvement.DossierId, mvtInfosBase.ExerciceId);
            rslt.Merge(rsltAxes);
            // Tests the merged result, so a journal lookup error above also blocks creating the
            // analytic list.
            if (rslt.IsSuccess && rsltAxes.Value != null)
            {
                // Creates one analytic assignment slot per axis Id of the fiscal year.
                representationMvt.CreerListeAffectationAnalytique(rsltAxes.Value.Select(a => a.Id).ToList());
            }

            return rslt;
        }

        /// <summary>
        /// Réalise le contrôle de la révision sur l'exercice fourni.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="estSynchro">Indique s'il s'agit d'une synchronisation</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult VerifierRevisionExercice(System.Guid dossierId, System.Guid exerciceId, IFournisseurDonneesEcriture fournisseur, bool estSynchro = false)
        {
            BusinessResult rslt = new BusinessResult();

            // The visa check is skipped during synchronisation, and the result is then empty and
            // successful.
            if (!estSynchro)
            {
                // Uses a fixed error key; the other overload takes the message from the caller.
                rslt.Merge(ControlerVisa(dossierId, exerciceId, "ComptaGenerale.Ecritures.EcrituresErrors.VisaGeneralIsarevisePresentSurExercice", fournisseur));
            }

            return rslt;
        }

        /// <summary>
        /// Réalise le contrôle de la révision sur l'exercice fourni.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="fournisseur"></param>
        /// <param name="messageErreur"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult VerifierRevisionExercice(System.Guid dossierId, System.Guid exerciceId, IFournisseurDonneesEcriture fournisseur, string messageErreur)
        {
            return ControlerVisa(dossierId, exerciceId, messageErreur, fournisseur);
        }

        /// <summary>
        /// Effectue le contrôle si le paramétrage du compte étalon spécifie si le compte du mouvement n'est pas autorisé à sa saisie
        /// </summary>
        /// <param name="dossierId">Dossier du compte</param>
        /// <param name="exerciceId">Exercice en cours de création/modification d'écriture</param>
        /// <param name="journalId">Journal en cours de création/modification d'écriture</param>
        /// <param name="numeroCompte">Numero de compte</param>
        /// <param name="tailleNoCompte">Taille numero de compte</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>BusinessResult</returns>
        public virtual BusinessResult ControlerNumeroCompteAutoriseSaisie(Guid dossierId, Guid exerciceId, Guid journalId, string numeroCompte, short tailleNoCompte, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult rslt = new BusinessResult();
            // The account number is padded on the right to the standard length before the
            // standard-account lookup.
            string compteEtalon = CompteRules.CompleterCompte(numeroCompte, CaractereCompletionCompte.Right, CompteRules.TailleNumeroCompteEtalon);
            BusinessResult<CompteEtalon> rsltCptEtalon = fournisseur.ChargerCompteEtalon(dossierId, compteEtalon, tailleNoCompte);
            rslt.Merge(rsltCptEtalon);
            // Standard-account rules apply only when the loaded account exactly matches the padded
            // number, ignoring case; a loose match or no account passes without error.
            if (rsltCptEtalon.IsSuccess && rsltCptEtalon.Value != null && string.Equals(compteEtalon, rsltCptEtalon.Value.Compte, StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult<DossierEtalon> ResultatDossierPar = fournisseur.ChargerDossierEtalon(rsltCptEtalon.Value.DossierEtalonId, rsltCptEtalon.Value.DomaineEtalonId);
                rslt.Merge(ResultatDossierPar);
                // Checks apply only when the standard folder turns the account-entry check on; a
                // missing folder or missing properties mean no check.
                if (ResultatDossierPar.IsSuccess && ResultatDossierPar.Value != null && ResultatDossierPar.Value.Proprietes != null && ResultatDossierPar.Value.Proprietes.AutoriseCtrlSaisieCpt)
                {
                    // Missing standard-account details are treated the same as entry not allowed.
                    if (rsltCptEtalon.Value.CompteInfosEtalon == null || !rsltCptEtalon.Value.CompteInfosEtalon.EstAutoriseSaisieEcri)
                    {
                        rslt.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes,
                                      "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseSaisie", numeroCompte);
                    }

                    // When details are loaded, the journal-type check runs even after the
                    // entry-not-allowed error, so both errors can be reported.
                    if (rsltCptEtalon.Value.CompteInfosEtalon != null)
                    {
                        rslt.Merge(ControlerJournalCptEtalon(dossierId, exerciceId, journalId, numeroCompte, fournisseur, rsltCptEtalon.Value));
                    }
                }
            }

            return rslt;
        }

        /// <summary>
        /// Controle du compte etalon sur le journal de l'ecriture
        /// </summary>
        /// <param name="dossierId">Dossier du mouvement</param>
        /// <param name="exerciceId">Exercice de l'ecriture</param>
        /// <param name="journalId">Journal de l'ecriture</param>
        /// <param name="numeroCompte">Numero de compte</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="cptEtalon">Compte étalon à controler</param>
        /// <returns>Résultat</returns>
        private static BusinessResult ControlerJournalCptEtalon(Guid dossierId, Guid exerciceId, Guid journalId, string numeroCompte, IFournisseurDonneesEcriture fournisseur,
                                                                    CompteEtalon cptEtalon)
        {
            BusinessResult rslt = new BusinessResult();
            BusinessResult<Journal> rsltJnl = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            rslt.Merge(rsltJnl);
            if (rsltJnl.IsSuccess && rsltJnl.Value != null)
            {
                // This dereferences CompteInfosEtalon with no null test, so callers must pass a
                // standard account with its details loaded.
                if (cptEtalon.CompteInfosEtalon.ListeTypeJnlAutorises == null ||
                    !cptEtalon.CompteInfosEtalon.ListeTypeJnlAutorises.HasElement() ||
                    !cptEtalon.CompteInfosEtalon.ListeTypeJnlAutorises.Contains(rsltJnl.Value.TypeJournal))
                {
                    rslt.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes,
                                  "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseJournal",
                                  numeroCompte);
                }
            }

            // If the journal lookup failed or found nothing, only the lookup error is returned and
            // no account error is added.
            return rslt;
        }

        /// <summary>
        /// Contrôle de la validité du compte à partir de son identifiant
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <param name="compteId"></param>
        /// <param name="tailleNoCompte"></param>
        /// <param name="montantDebit"></param>
        /// <param name="montantCredit"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult ControlerNumeroCompte(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId, System.Guid compteId, short tailleNoCompte, decimal? montantDebit, decimal? montantCredit, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult rslt = new BusinessResult();
            // Loads the account at Reference content level, which is enough to read its number.
            var RsltCpt = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);

            rslt.Merge(RsltCpt);
            //récupérer le compte correspondant à l'identifiant avec le niveau de contenu référence
            //appeler la surcharge de la méthode avec numeroCompte = Compte
            if (RsltCpt.IsSuccess && RsltCpt.Value != null)
            {
                // Passes to the overload taking an account number and amounts; the debit and
                // credit amounts are not used in this method itself.
                var Compte = ControlerNumeroCompte(dossierId, exerciceId, journalId, RsltCpt.Value.CompteInfosBase.Compte, tailleNoCompte, montantDebit, montantCredit, fournisseur);
                rslt.Merge(Compte);
            }

            return rslt;
        }

        /// <summary>
        /// Contrôle de la validité du compte à partir de son numéro
        /// </summary>
        /// <param name="dossierId"> L'id du dossier</param>
        /// <param name="exerciceId">id exercice</param>
        /// <param name="journalId">id Journal</param>
        /// <param name="compte">le numéro du compte</param>
        /// <param name="tailleNoCompte">la taille du numéro de compte</param>
        /// <param name="fournisseur">Le fournisseur de données</param>
        /// <returns>BusinessResult avec les résultat, exemple OK</returns>
        public virtual BusinessResult<bool[]> ControlerNumeroCompte(Guid dossierId, Guid exerciceId, Guid journalId, string compte, short tailleNoCompte, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool[]> rslt = new BusinessResult<bool[]>();
            // Flags: [0] entry allowed, [1] debit allowed, [2] credit allowed, [3] journal type
            // allowed. All start true, so an account with no standard-account rules is fully
            // allowed.
            rslt.Value = new bool[] { true, true, true, true };

            //Autoriser saisie du compte
            string compteEtalon = CompteRules.CompleterCompte(compte, CaractereCompletionCompte.Right, CompteRules.TailleNumeroCompteEtalon);
            BusinessResult<CompteEtalon> rsltCptEtalon = fournisseur.ChargerCompteEtalon(dossierId, compteEtalon, tailleNoCompte);
            rslt.Merge(rsltCptEtalon);
            if (rsltCptEtalon.IsSuccess && rsltCptEtalon.Value != null && string.Equals(compteEtalon, rsltCptEtalon.Value.Compte, StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult<DossierEtalon> ResultatDossierPar = fournisseur.ChargerDossierEtalon(rsltCptEtalon.Value.DossierEtalonId, rsltCptEtalon.Value.DomaineEtalonId);
                rslt.Merge(ResultatDossierPar);
                if (ResultatDossierPar.IsSuccess && ResultatDossierPar.Value != null && ResultatDossierPar.Value.Proprietes != null && ResultatDossierPar.Value.Proprietes.AutoriseCtrlSaisieCpt)
                {
                    // When entry is refused, the debit, credit and journal checks are skipped and
                    // all flags are set to false.
                    if (rsltCptEtalon.Value.CompteInfosEtalon == null || !rsltCptEtalon.Value.CompteInfosEtalon.EstAutoriseSaisieEcri)
                    {
                        rslt.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes,
                                      "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseSaisie", compte);
                        //On les met tous à FALSE..
                        rslt.Value[0] = false;
                        rslt.Value[1] = false;
                        rslt.Value[2] = false;
                        rslt.Value[3] = false;
                    }
                    else
                    {
                        //Autoriser saisie debit
                        if (!rsltCptEtalon.Value.CompteInfosEtalon.EstAutoriseSaisieEcriDebit)
                        {
                            rslt.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes,
                                          "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseSaisieDebit", compte);
                            // Each refusal clears only its own flag and adds its own error, so
                            // debit and credit can both fail.
                            rslt.Value[1] = false;
                        }

                        //Autoriser saisie Credit
                        if (!rsltCptEtalon.Value.CompteInfosEtalon.EstAutoriseSaisieEcriCredit)
                        {
                            rslt.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes,
                                          "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseSaisieCredit", compte);
                            rslt.Value[2] = false;
                        }

                        //TypesJournauxAutorises
                        BusinessResult rsltTestJnlCptEtalon = ControlerJournalCptEtalon(dossierId, exerciceId, journalId, compte, fournisseur,
                                                                                        rsltCptEtalon.Value);
                        rslt.Merge(rsltTestJnlCptEtalon);
                        // The journal flag follows the success of this sub-check alone, so a
                        // failed journal lookup also sets it to false.
                        rslt.Value[3] = rsltTestJnlCptEtalon.IsSuccess;
                    }
                }
            }

            // IsSuccess can be false while some flags remain true; callers read the flags to know
            // which direction failed.
            return rslt;
        }

    }
}
