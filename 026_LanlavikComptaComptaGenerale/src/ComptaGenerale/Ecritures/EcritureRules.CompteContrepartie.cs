using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Transactions;
using static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Règles de gestion applicables aux écritures
    /// </summary>
    public partial class EcritureRules
    {

        /// <summary>
        /// Transformation des preferences utilisateurs vers un param de saisie 
        /// </summary>
        /// <param name="prefUtil"></param>
        /// <param name="paramSaisie"></param>
        public virtual void TransformerPrefEcritureUtilisateurVersParamSaisie(CO_PrefEcritureUtilisateur prefUtil,
            ParamSaisieEcritures paramSaisie)
        {
            // An unset preference falls back to false, or to the listed default for the enum and
            // number fields.
            paramSaisie.AfficherBoiteConfirmation = prefUtil.AffichageConfirmationValidation.HasValue ? prefUtil.AffichageConfirmationValidation.Value : false;
            paramSaisie.AfficherLibelleCompte = prefUtil.AffichageLibelleCompte.HasValue ? prefUtil.AffichageLibelleCompte.Value : false;
            paramSaisie.AfficherLibelleJournal = prefUtil.AffichageLibelleJournal.HasValue ? prefUtil.AffichageLibelleJournal.Value : false;
            // This list is copied as is, null included, with no default.
            paramSaisie.ListeJournalAutorise = prefUtil.TypesJournauxAutorises;
            paramSaisie.ModeAffichageJournal = prefUtil.ModeAffichageJournal.HasValue ? prefUtil.ModeAffichageJournal.Value : ModeAffichageJournal.Libelle;
            // An unset count gives 0.
            paramSaisie.NbEcrituresBandeauMaitre = prefUtil.NombreEcrituresBrouillard.HasValue ? prefUtil.NombreEcrituresBrouillard.Value : 0;
            paramSaisie.RepriseLibellePlanComptable = prefUtil.RepriseLibellePlanComptable.HasValue ? prefUtil.RepriseLibellePlanComptable.Value : false;
            paramSaisie.SaisieLibelleMouvement = prefUtil.SaisieLibelleMouvement.HasValue ? prefUtil.SaisieLibelleMouvement.Value : false;
            paramSaisie.TypeIncrementAutoNoPiece = prefUtil.IncrementAutoNumeroPiece.HasValue ? prefUtil.IncrementAutoNumeroPiece.Value : TypeIncrementAutoNoPiece.Aucun;
            paramSaisie.AffichageCompteContrepartie = prefUtil.AffichageCompteContrepartie.HasValue ? prefUtil.AffichageCompteContrepartie.Value : false;
            paramSaisie.SaisieCptContrepartie = prefUtil.SaisieCompteContrepartie.HasValue ? prefUtil.SaisieCompteContrepartie.Value : false;
            paramSaisie.ValidEcriMtContrepartie = prefUtil.ValidationAutoSiEquilibreContrepartie.HasValue ? prefUtil.ValidationAutoSiEquilibreContrepartie.Value : false;
            paramSaisie.ValidEcriCoherenteTVA = prefUtil.ValidationAutoSiCoherenceTVA.HasValue ? prefUtil.ValidationAutoSiCoherenceTVA.Value : false;
            paramSaisie.RepriseLibelleEtCptContrepartieEcriPrec = prefUtil.RepriseLibelleEcriturePrecedente.HasValue ? prefUtil.RepriseLibelleEcriturePrecedente.Value : false;
            paramSaisie.AffichageMontantContrepartie = prefUtil.AffichageMontantContrepartie.HasValue ? prefUtil.AffichageMontantContrepartie.Value : false;
            paramSaisie.SaisieMontantContrepartie = prefUtil.SaisieMontantContrepartie.HasValue ? prefUtil.SaisieMontantContrepartie.Value : false;
            paramSaisie.UtilisationComptesAssocies = prefUtil.UtilisationComptesAssocies.HasValue ? prefUtil.UtilisationComptesAssocies.Value : false;
            paramSaisie.ActivationCompteLibellePiece = prefUtil.ActivationCompteLibellePiece.HasValue ? prefUtil.ActivationCompteLibellePiece.Value : false;
            paramSaisie.ControlerMontantContrepartie = prefUtil.ControleContrepartie.HasValue ? prefUtil.ControleContrepartie.Value : false;
            paramSaisie.AfficherEcriSaisieUniquement = prefUtil.EcrituresUniquementProvenantSaisie.HasValue ? prefUtil.EcrituresUniquementProvenantSaisie.Value : false;
            paramSaisie.AffichageMontantsTVA = prefUtil.SaisieMontantsTVA.HasValue ? prefUtil.SaisieMontantsTVA.Value : false;
            paramSaisie.CalculAutoTVA = prefUtil.CalculAutomatiqueTVA.HasValue ? prefUtil.CalculAutomatiqueTVA.Value : false;
            paramSaisie.ModeAlimentationLibelleRepriseTVA = prefUtil.LibelleTVAAutogeneree.HasValue ? prefUtil.LibelleTVAAutogeneree.Value : ModeAlimentationLibelleSaisie.Libelle;
            paramSaisie.LibelleContrepartieAutogeneree = prefUtil.LibelleContrepartieAutogeneree.HasValue ? prefUtil.LibelleContrepartieAutogeneree.Value : ModeAlimentationLibelleSaisie.Libelle;
            paramSaisie.NumeroContrepartieAutogeneree = prefUtil.NumeroContrepartieAutogeneree.HasValue ? prefUtil.NumeroContrepartieAutogeneree.Value : ModeAlimentationLibelleSaisie.Libelle;
            paramSaisie.EstSaisieAssisteActive = prefUtil.SaisieAssitee.HasValue ? prefUtil.SaisieAssitee.Value : false;
            paramSaisie.AppelAutoSaisieImmo = prefUtil.AppelAutoSaisieImmo.HasValue ? prefUtil.AppelAutoSaisieImmo.Value : false;
            paramSaisie.AppelAutoSaisieEmprunt = prefUtil.AppelAutoSaisieEmprunt.HasValue ? prefUtil.AppelAutoSaisieEmprunt.Value : false;
            paramSaisie.AppelAutoSaisieContrat = prefUtil.AppelAutoSaisieContrat.HasValue ? prefUtil.AppelAutoSaisieContrat.Value : false;
            // This is copied as is, null included.
            paramSaisie.CompteReprisLibelle = prefUtil.ComptesAuLibelleRepris;
            paramSaisie.AnalytiqueApresMontant = prefUtil.AnalytiqueApresMontant.HasValue ? prefUtil.AnalytiqueApresMontant.Value : false;
            // This is always true, whatever the user preferences say.
            paramSaisie.ControlerCreationSousCompte = true;
            paramSaisie.AffichageDocumentsAttaches = prefUtil.AffichageDocumentsAttaches.HasValue ? prefUtil.AffichageDocumentsAttaches.Value : false;
            paramSaisie.AfficherRecapTVA = prefUtil.AffichageRecapTVABasEcran.HasValue ? prefUtil.AffichageRecapTVABasEcran.Value : false;
            paramSaisie.LimitationListeComptesMvt = prefUtil.LimitationListeComptesMvt.HasValue ? prefUtil.LimitationListeComptesMvt.Value : false;
        }

        /// <summary>
        /// Déterminer le compte de contrepartie de l'écriture
        /// </summary>
        /// <param name="ecriture"></param>
        /// <returns></returns>
        public static BusinessResult DeterminerCompteContrepartieEcriture(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult br = new BusinessResult();
            // Both header amounts are cleared first because RenseignerMontantEcriture and the
            // two-line path write only one side (debit or credit). Without this reset, a stale
            // amount from an earlier run would stay on the other side.
            ecriture.EcritureInfosBase.MontantCredit = null;
            ecriture.EcritureInfosBase.MontantDebit = null;
            ecriture.EcritureInfosComplementaire.MontantCreditDevise = null;
            ecriture.EcritureInfosComplementaire.MontantDebitDevise = null;

            //Contrôle si le compte de contrepartie est encore utilisé
            br.Merge(ControlerCptContrepartieUtilise(ecriture, fournisseurDonnees));
            //Si le cpt de contrepartie est null, derterminer le cpt de contrepartie
            if (Lanlavik.GuidHelper.IsNullOrEmpty(ecriture.EcritureInfosBase.CompteContrepartieId))
            {
                // Exactly two lines take the direct path. Any other count, including zero, one or
                // three and more, goes through the multi-line search.
                if (ecriture.ListeMouvement.Count == 2)
                {
                    DeterminerCptContrepatieEcri2Mvts(ecriture, fournisseurDonnees, br);
                }
                else
                {
                    DeterminerCptContrepartieEcriPlusieursMvts(ecriture, fournisseurDonnees, br);
                }
            }

            // The journal is read only when the earlier steps succeeded, so a failed lookup leaves
            // the line offsets untouched.
            if (br.IsSuccess)
            {
                BusinessResult<Journal> brJournal = fournisseurDonnees.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                br.Merge(brJournal);
                // An opening-balance (AN) journal has no offset on its lines, so every line offset
                // is cleared even when a header offset was found.
                if (brJournal.IsSuccess && brJournal.Value != null && brJournal.Value.TypeJournal == TypeJournal.AN)
                {
                    //Si le journal est un journal d'A-Nouveaux, on n'a pas de contrepartie
                    foreach (Mouvement mouvement in ecriture.ListeMouvement)
                    {
                        mouvement.MvtInfosBase.CompteContrepartieId = null;
                    }
                }
                else
                {
                    br.Merge(DerterminerCompteContrepartieMvts(ecriture, fournisseurDonnees));
                }
            }
            return br;
        }

        /// <summary>
        /// Trouver le compte de contrepartie pour les écritures a plusieurs mouvements
        /// -> 3 bornes de recherche successive 
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="br"></param>
        private static void DeterminerCptContrepartieEcriPlusieursMvts(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, BusinessResult br)
        {
            //Premiere borne : Rechercher parmi les mouvements de tiers ou de trésorerie
            //-> Si 1 seul mvt debit : cpt contrep = cpt de ce mvt debit
            //-> Si 1 seul mvt crédit : cpt contrep = cpt de ce mvt crédit
            Mouvement mvtCandidat = RechercherMvtCandidatCpteContrepartieEcri(ecriture, fournisseurDonnees, br);
            // A candidate is used only when the lookups succeeded. Its account becomes the offset,
            // and the amount is summed over every line on that account.
            if (br.IsSuccess && mvtCandidat != null)
            {
                CalculerMontantContrepartieEcriture(ecriture, mvtCandidat.MvtInfosBase.CompteId);
            }
            //Deuxieme borne: Parcours itératif des mouvements de tiers ou de trésorerie
            //-> Si tous les mvt (débit ou crédit) sont sur le même compte ==>  on prend ce compte pour cpt contrep
            //Troisieme borne : même parcours sur tous les mouvements si la deuxième borne n'a rien donné
            else if (br.IsSuccess)
            {
                // The second stage looks only at third-party and cash lines. The third stage, with
                // false, repeats the same scan over all lines, and runs only when the second stage
                // found nothing and no lookup failed.
                bool trouve = DeterminerCompteContrepartieEcriturePlusieursMouvements(ecriture, true, fournisseurDonnees, br);
                if (br.IsSuccess && !trouve)
                {
                    DeterminerCompteContrepartieEcriturePlusieursMouvements(ecriture, false, fournisseurDonnees, br);
                }
            }
        }

        /// <summary>
        /// Returns true when one account carries all the retained debit lines, or otherwise all the
        /// retained credit lines. In that case the header offset and amount are set from that
        /// account.
        /// </summary>
        private static bool DeterminerCompteContrepartieEcriturePlusieursMouvements(Ecriture ecriture, 
            bool testIntervalleCompteTiersTres,
            IFournisseurDonneesEcriture fournisseurDonnees,
            BusinessResult br)
        {
            Guid? idCpteContrepartiePotentielDeb = null;
            Guid? idCpteContrepartiePotentielCre = null;
            bool debPotentiel = false;
            bool crePotentiel = false;
            decimal? montantDebit = null;
            decimal? montantCredit = null;
            BusinessResult<bool> brEstTiersSaufTiersTva = new BusinessResult<bool>();         

            foreach (Mouvement mvt in ecriture.ListeMouvement)
            {
                // The flag is reset for each line. When range testing is off, it is not read,
                // because the test below short-circuits on !testIntervalleCompteTiersTres.
                brEstTiersSaufTiersTva.Value = false;

                if (testIntervalleCompteTiersTres)
                {
                    //Contrôle si le compte est un compte de tiers (hors TVA) ou de trésorerie
                    brEstTiersSaufTiersTva = EstCompteTiersSaufTVAOuTresorerie(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, fournisseurDonnees);
                    br.Merge(brEstTiersSaufTiersTva);
                    if (!br.IsSuccess)
                        break;
                }

                // Only lines whose account passed the range test take part, unless range testing
                // is off.
                if (!testIntervalleCompteTiersTres || brEstTiersSaufTiersTva.Value)
                {
                    //Si le mouvement est un debit
                    if (mvt.MvtInfosBase.MontantDebit != null)
                    {
                        //Le mouvement est le premier qu'on tombe sur ou le mouvement existant est sur le même compte
                        if (!debPotentiel || idCpteContrepartiePotentielDeb.IsEqual(mvt.MvtInfosBase.CompteId))
                        {
                            debPotentiel = true;
                            idCpteContrepartiePotentielDeb = mvt.MvtInfosBase.CompteId;
                            montantDebit = DecimalHelper.Add(montantDebit, mvt.MvtInfosBase.MontantDebit);
                        }
                        else
                        {
                            //Pas de sortie de boucle : on poursuit le parcours des mouvements suivants
                            idCpteContrepartiePotentielDeb = null;
                            montantDebit = null;
                        }
                    }
                    //Si le mouvement est un crédit
                    else
                    {
                        //Le mouvement est le premier qu'on tombe sur ou le mouvement existant est sur le même compte
                        if (!crePotentiel || idCpteContrepartiePotentielCre.IsEqual(mvt.MvtInfosBase.CompteId))
                        {
                            crePotentiel = true;
                            idCpteContrepartiePotentielCre = mvt.MvtInfosBase.CompteId;
                            montantCredit = DecimalHelper.Add(montantCredit, mvt.MvtInfosBase.MontantDebit);
                        }
                        else
                        {
                            //Pas de sortie de boucle : on poursuit le parcours des mouvements suivants
                            idCpteContrepartiePotentielCre = null;
                            montantCredit = null;
                        }
                    }
                }
            }

            //On a un debit spécial
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(idCpteContrepartiePotentielDeb))
            {                
                CalculerMontantContrepartieEcriture(ecriture, idCpteContrepartiePotentielDeb);
                return true;
            }
            //On a un crédit spécial
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(idCpteContrepartiePotentielCre))
            {                
                CalculerMontantContrepartieEcriture(ecriture, idCpteContrepartiePotentielCre);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calculer le montant des mouvements de l'écriture à partir de l'identifiant du compte de contrepartie
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="compteId"></param>
        private static void CalculerMontantContrepartieEcriture(Ecriture ecriture, Guid? compteId)
        {
              // The header offset is written even when compteId is null, which leaves the entry
              // without an offset.
              ecriture.EcritureInfosBase.CompteContrepartieId = compteId;

            //Calcul du montant de l'ecriture
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(compteId))
            {
                decimal? totalDebit = null, totalCredit = null, totalDebitDevise = null, totalCreditDevise = null;

                // Only lines on the offset account are summed. Currency totals stay null unless at
                // least one of those lines carries a currency amount.
                foreach (Mouvement mvt in ecriture.ListeMouvement)
                {
                    if (Lanlavik.GuidHelper.IsEqual(mvt.MvtInfosBase.CompteId, ecriture.EcritureInfosBase.CompteContrepartieId))
                    {
                        if (mvt.MvtInfosBase.MontantDebit.HasValue)
                        {
                            totalDebit = totalDebit.HasValue ? totalDebit + mvt.MvtInfosBase.MontantDebit : mvt.MvtInfosBase.MontantDebit;
                            totalDebitDevise = mvt.MvtInfosComplementaire.MontantDebitDevise.HasValue ? (totalDebitDevise ?? 0) + mvt.MvtInfosComplementaire.MontantDebitDevise.Value : totalDebitDevise;
                        }
                        if (mvt.MvtInfosBase.MontantCredit.HasValue)
                        {
                            totalCredit = totalCredit.HasValue ? totalCredit + mvt.MvtInfosBase.MontantCredit : mvt.MvtInfosBase.MontantCredit;
                            totalCreditDevise = mvt.MvtInfosComplementaire.MontantCreditDevise.HasValue ? (totalCreditDevise??  0) + mvt.MvtInfosComplementaire.MontantCreditDevise.Value : totalCreditDevise;
                        }
                    }
                }

                // The net of these totals becomes the entry amount. See RenseignerMontantEcriture
                // for how debit and credit are offset.
                RenseignerMontantEcriture(
                    ecriture,
                    totalDebit,
                    totalCredit,
                    totalDebitDevise,
                    totalCreditDevise);
            }
        }

        /// <summary>
        /// Rechercher le mouvement candidat potentiel pour le compte de contrepartie de l'écriture
        /// parmi les mouvements de tiers ou de trésorerie : le seul mouvement débit,
        /// ou le seul mouvement crédit, de ces comptes.
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        private static Mouvement RechercherMvtCandidatCpteContrepartieEcri(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, BusinessResult br)
        {
            Mouvement mvtDebit = null;           //Le dernier mouvement debit de compte de tiers ou de trésorerie
            Mouvement mvtCredit = null;          //Le dernier mouvement crédit de compte de tiers ou de trésorerie
            Mouvement mvtCandidat = null;        //Le dernier mouvement étant celui correspondant au cpt de contrepartie, null si on a pas trouvé
            int cptDebit = 0;
            int cptCredit = 0;
            BusinessResult<bool> brEstTiersSaufTiersTva; 

            // The lines are read from last to first. Because of this, mvtDebit and mvtCredit hold
            // the last debit and the last credit in list order, since each is set only when its
            // counter is still zero.
            for (int i = ecriture.ListeMouvement.Count - 1; i >= 0; i--)
            {
                //Contrôle si le compte est un compte de tiers (hors TVA) ou de trésorerie
                brEstTiersSaufTiersTva = EstCompteTiersSaufTVAOuTresorerie(ecriture.ListeMouvement[i].DossierId, ecriture.ListeMouvement[i].MvtInfosBase.ExerciceId, ecriture.ListeMouvement[i].MvtInfosBase.CompteId, fournisseurDonnees);
                br.Merge(brEstTiersSaufTiersTva);
                if (!br.IsSuccess)
                    break;

                //Si le compte est un compte de tiers ou de trésorerie
                if (brEstTiersSaufTiersTva.Value)
                {
                    //Si c'est un debit 
                    if (ecriture.ListeMouvement[i].MvtInfosBase.MontantDebit.HasValue)
                    {
                        if (cptDebit == 0)
                            mvtDebit = ecriture.ListeMouvement[i];

                        cptDebit++;
                    }

                    //Si c'est un credit
                    if (ecriture.ListeMouvement[i].MvtInfosBase.MontantCredit.HasValue)
                    {
                        if (cptCredit == 0)
                            mvtCredit = ecriture.ListeMouvement[i];

                        cptCredit++;
                    }

                    //Si j'ai 1 crédit et plusieurs débits alors => le mvt Candidat est le crédit
                    if (cptDebit != 1 && cptCredit == 1)
                        mvtCandidat = mvtCredit;

                    //Si j'ai 1 débit et plusieurs équivalence pour le crédit
                    if (cptDebit == 1 && cptCredit != 1)
                        mvtCandidat = mvtDebit;

                    //Si j'ai plus que 1 pour chaque => sortir sans avoir mis de mvt candidat
                    if (cptCredit > 1 && cptDebit > 1)
                    {
                        mvtCandidat = null;
                        break;
                    }
                        
                }
            }

            //Si j'ai plusieurs équivalence pour le crédit et pas d'équivalence débit
            //OU Si j'ai plusieurs équivalence pour le debit et pas d'équivalence crédit
            //Alors on remet le mvt candidat à null
            if(cptCredit > 1 && cptDebit > 1 || cptCredit > 1 && cptDebit == 0 || cptCredit == 0 && cptDebit > 1)
                mvtCandidat = null;

            //Retourne le mouvement candidat, null si non trouvé
            return mvtCandidat;
        }

        /// <summary>
        /// Ecriture a deux mouvements donc le cpt de contrepartie est l'autre mvt
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="br"></param>
        private static void DeterminerCptContrepatieEcri2Mvts(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, BusinessResult br)
        {
            // Both lines are checked against the VAT range (24), because a VAT account is never
            // used as the offset.
            BusinessResult<bool> brEstCompteCpttCptTVA = EstCompteDansIntervalle(ecriture.ListeMouvement[1].DossierId, ecriture.ListeMouvement[1].MvtInfosBase.ExerciceId, ecriture.ListeMouvement[1].MvtInfosBase.CompteId, IntervalleRules.CodeInterv_24_CptesComptesTVA, fournisseurDonnees);
            br.Merge(brEstCompteCpttCptTVA);
            BusinessResult<bool> brEstCompteCpttCptTVA_2 = EstCompteDansIntervalle(ecriture.ListeMouvement[0].DossierId, ecriture.ListeMouvement[0].MvtInfosBase.ExerciceId, ecriture.ListeMouvement[0].MvtInfosBase.CompteId, IntervalleRules.CodeInterv_24_CptesComptesTVA, fournisseurDonnees);
            br.Merge(brEstCompteCpttCptTVA_2);

            if (br.IsSuccess)
            {
                Mouvement mouvementCandidat = null;

                // Line 1 is preferred as the offset. Line 0 is used only when line 1 is a VAT
                // account. If both are VAT accounts, no offset is set.
                if (!brEstCompteCpttCptTVA.Value)
                {
                    mouvementCandidat = ecriture.ListeMouvement[1];
                }
                else if (!brEstCompteCpttCptTVA_2.Value)
                {
                    mouvementCandidat = ecriture.ListeMouvement[0];
                }

                //Affectation du mouvement candidat à l'écriture
                if (mouvementCandidat != null)
                {
                    // The header copies the candidate line's amounts as they are, with no netting,
                    // since that line is the only one on its account.
                    ecriture.EcritureInfosBase.CompteContrepartieId = mouvementCandidat.MvtInfosBase.CompteId;
                    ecriture.EcritureInfosBase.MontantDebit = mouvementCandidat.MvtInfosBase.MontantDebit;
                    ecriture.EcritureInfosBase.MontantCredit = mouvementCandidat.MvtInfosBase.MontantCredit;
                    ecriture.EcritureInfosComplementaire.MontantDebitDevise = mouvementCandidat.MvtInfosComplementaire.MontantDebitDevise;
                    ecriture.EcritureInfosComplementaire.MontantCreditDevise = mouvementCandidat.MvtInfosComplementaire.MontantCreditDevise;
                }
                
            }
        }

        /// <summary>
        /// Keeps an existing header offset only if it is not a VAT account and still appears on at
        /// least one line. In that case the header amount is recomputed from those lines. Otherwise
        /// the offset is cleared.
        /// </summary>
        protected static BusinessResult ControlerCptContrepartieUtilise(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult br = new BusinessResult();

            if (!Lanlavik.GuidHelper.IsNullOrEmpty(ecriture.EcritureInfosBase.CompteContrepartieId))
            {
                // Reading .Value is valid here because the guard above ensures the id has a value.
                BusinessResult<bool> brEstCompteCpttCptTVA = EstCompteDansIntervalle(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.CompteContrepartieId.Value, IntervalleRules.CodeInterv_24_CptesComptesTVA, fournisseurDonnees);
                br.Merge(brEstCompteCpttCptTVA);

                if (br.IsSuccess)
                {
                    if (brEstCompteCpttCptTVA.Value)
                    {
                        //Un compte de TVA n'est pas retenu comme compte de contrepartie
                        ecriture.EcritureInfosBase.CompteContrepartieId = null;
                    }
                    else
                    {
                        bool trouve = false;
                        decimal? montantDebit = null, montantCredit = null, montantDebitDevise = null, montantCreditDevise = null;

                        foreach (Mouvement mvt in ecriture.ListeMouvement)
                        {
                            if (Lanlavik.GuidHelper.IsEqual(mvt.MvtInfosBase.CompteId, ecriture.EcritureInfosBase.CompteContrepartieId))
                            {
                                trouve = true;
                                if (mvt.MvtInfosBase.MontantDebit.HasValue)
                                {
                                    montantDebit = montantDebit.HasValue ? montantDebit + mvt.MvtInfosBase.MontantDebit : mvt.MvtInfosBase.MontantDebit;
                                    montantDebitDevise = mvt.MvtInfosComplementaire.MontantDebitDevise.HasValue ? (montantDebitDevise ?? 0) + mvt.MvtInfosComplementaire.MontantDebitDevise.Value : montantDebitDevise;
                                }
                                if (mvt.MvtInfosBase.MontantCredit.HasValue)
                                {
                                    montantCredit = montantCredit.HasValue ? montantCredit + mvt.MvtInfosBase.MontantCredit : mvt.MvtInfosBase.MontantCredit;
                                    montantCreditDevise = mvt.MvtInfosComplementaire.MontantCreditDevise.HasValue ? (montantCreditDevise ?? 0) + mvt.MvtInfosComplementaire.MontantCreditDevise.Value : montantCreditDevise;
                                }
                            }
                        }

                        if (trouve)
                        {
                            RenseignerMontantEcriture(
                                    ecriture,
                                    montantDebit,
                                    montantCredit,
                                    montantDebitDevise,
                                    montantCreditDevise);
                        }
                        else
                        {
                            // The offset account is no longer on any line, so it is cleared and
                            // the search runs again.
                            ecriture.EcritureInfosBase.CompteContrepartieId = null;
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Renseigner le montant de l'ecriture
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="montantDebit"></param>
        /// <param name="montantCredit"></param>
        /// <param name="montantDebitDevise"></param>
        /// <param name="montantCreditDevise"></param>
        private static void RenseignerMontantEcriture(Ecriture ecriture, decimal? montantDebit, decimal? montantCredit, decimal? montantDebitDevise, decimal? montantCreditDevise)
        {
            // Missing totals count as zero. Only the larger side is written, with the net amount.
            // For example, debit 150 and credit 100 set MontantDebit to 50 and leave MontantCredit
            // as it was. This is why the caller clears both amounts first.
            decimal dMontantDebit = montantDebit.HasValue ? montantDebit.Value : 0;
            decimal dMontantCredit = montantCredit.HasValue ? montantCredit.Value : 0;
            decimal? dMontantDebDevise = montantDebitDevise != null ? montantDebitDevise : null;
            decimal? dMontantCreDevise = montantCreditDevise != null ? montantCreditDevise : null;

            if (dMontantDebit > dMontantCredit)
            {
                ecriture.EcritureInfosBase.MontantDebit = dMontantDebit - dMontantCredit;
                // The currency amount is written only when at least one currency total exists. A
                // missing side counts as zero, so currency debit 30 with no currency credit gives
                // 30.
                if (dMontantDebDevise != null || dMontantCreDevise != null)
                {
                    ecriture.EcritureInfosComplementaire.MontantDebitDevise
                        = (dMontantDebDevise ?? 0) - (dMontantCreDevise ?? 0);
                }
            }
            else if (dMontantDebit < dMontantCredit)
            {
                ecriture.EcritureInfosBase.MontantCredit = dMontantCredit - dMontantDebit;
                if (dMontantDebDevise != null || dMontantCreDevise != null)
                {
                    ecriture.EcritureInfosComplementaire.MontantCreditDevise
                        = (dMontantCreDevise ?? 0) - (dMontantDebDevise ?? 0);
                }
            }
            else
            {
                //L'écriture est équilibrée, le montant seras donc toujours du débit, à 0.
                ecriture.EcritureInfosBase.MontantDebit = 0;
                // In the balanced case the currency debit is set to null, not 0, while the base
                // debit is 0.
                ecriture.EcritureInfosComplementaire.MontantDebitDevise = null;
            }
        }

        /// <summary>
        /// Déterminer le compte de contrepartie de tous les mouvements
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <returns></returns>
        public static BusinessResult DerterminerCompteContrepartieMvts(Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {            
            List<Mouvement> listeMvtTrésorerie = new List<Mouvement>();
            List<Mouvement> listeMvtTiers = new List<Mouvement>();
            List<Mouvement> listeMvtAutre = new List<Mouvement>();

            BusinessResult br = new BusinessResult();

            // With two lines, each line's offset is simply the other line's account, with no range
            // check.
            if (ecriture.ListeMouvement.Count == 2)
            {
                ecriture.ListeMouvement[0].MvtInfosBase.CompteContrepartieId = ecriture.ListeMouvement[1].MvtInfosBase.CompteId;
                ecriture.ListeMouvement[1].MvtInfosBase.CompteContrepartieId = ecriture.ListeMouvement[0].MvtInfosBase.CompteId;
            }
            else
            {
                // Each line is classified as cash (bank or till) or third-party (range 127).
                // Separately, any line outside the VAT range (24) also goes to listeMvtAutre, so
                // one line can appear in two lists.
                for (int i = ecriture.ListeMouvement.Count - 1; i >= 0; i--)
                {
                    //On récupère le mouvement en cours
                    Mouvement mvt = ecriture.ListeMouvement[i];

                    //Contrôle si le compte est bien de compte bancaire ou de compte coffre
                    BusinessResult<bool> brEstTresorerie = EstCompteBanqueOuCaisse(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, fournisseurDonnees);
                    br.Merge(brEstTresorerie);
                    BusinessResult<bool> brEstCompteDecompteTrésorerie;
                    // The first failed lookup stops the classification, and the partly filled
                    // lists are still passed on below.
                    if (!br.IsSuccess)
                        break;

                    //S'il s'agit d'un mouvement de trésorerie
                    if (brEstTresorerie.Value)
                    {
                        listeMvtTrésorerie.Add(mvt);
                    }
                    else
                    {
                        //Test si le mouvement est du tiers
                        BusinessResult<bool> brEstCompteTiers = EstCompteDansIntervalle(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, IntervalleRules.CodeInterv_127_ComptesDeTiersAdmisCommeCptesDeContrepartie, fournisseurDonnees);
                        br.Merge(brEstCompteTiers);

                        if (!br.IsSuccess)
                            break;

                        if (brEstCompteTiers.Value)
                        {
                            listeMvtTiers.Add(mvt);
                        }
                    }

                    //Test si le compte ne figure pas dans l'intervalle des comptes de TVA
                    brEstCompteDecompteTrésorerie = EstCompteDansIntervalle(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, IntervalleRules.CodeInterv_24_CptesComptesTVA, fournisseurDonnees);
                    br.Merge(brEstCompteDecompteTrésorerie);
                    if (!br.IsSuccess)
                        break;
                    if (!brEstCompteDecompteTrésorerie.Value)
                    {
                        listeMvtAutre.Add(mvt);
                    }
                }
                // The lists are built over the whole entry before any line offset is set, because
                // each line's offset depends on the other lines' categories.
                br.Merge(DeterminerCompteContrepartie(ecriture, listeMvtTrésorerie, listeMvtTiers, listeMvtAutre, fournisseurDonnees));
            }

            return br;
        }

        private static BusinessResult DeterminerCompteContrepartie(Ecriture ecriture, List<Mouvement> listeMvtTres, List<Mouvement> listeMvtTiers, List<Mouvement> listeMvtAutre, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult br = new BusinessResult();
            // The same classification is repeated for each line to pick the rule for cash,
            // third-party or other lines.
            foreach (Mouvement mvt in ecriture.ListeMouvement)
            {
                //Contrôle si le compte est d'un compte bancaire
                BusinessResult<bool> brEstTresorerie = EstCompteBanqueOuCaisse(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, fournisseurDonnees);
                br.Merge(brEstTresorerie);
                if (!br.IsSuccess)
                    break;

                if (brEstTresorerie.Value)
                {
                    br.Merge(DeterminerCompteContrepartieTres(ecriture, mvt, fournisseurDonnees, listeMvtTiers, listeMvtAutre));
                }
                else
                {
                    BusinessResult<bool> brEstCompteTiers = EstCompteDansIntervalle(mvt.DossierId, mvt.MvtInfosBase.ExerciceId, mvt.MvtInfosBase.CompteId, IntervalleRules.CodeInterv_127_ComptesDeTiersAdmisCommeCptesDeContrepartie, fournisseurDonnees);
                    br.Merge(brEstCompteTiers);
                    if (!br.IsSuccess)
                        break;

                    if (brEstCompteTiers.Value)
                    {
                        br.Merge(DeterminerCompteContrepartieTiers(ecriture, mvt, fournisseurDonnees, listeMvtTres, listeMvtAutre));
                    }
                    else
                    {
                        br.Merge(DeterminerCompteContrepartieAutre(ecriture, mvt, listeMvtTres, listeMvtTiers, listeMvtAutre));
                    }
                }                
            }
            return br;
        }

        /// <summary>
        /// Est-ce que le compte en param est un compte de trésorerie ou de tiers (hors tiers TVA)
        /// </summary>
        /// <param name="fournisseurDonnees">Objet d'accès aux données</param>
        /// <param name="noCompte">Le no de compte</param>        
        /// <returns>Si non trouvé retourne faux</returns>        
        private static BusinessResult<bool> EstCompteTiersSaufTVAOuTresorerie(Guid entrepriseId, Guid exerciceId, Guid noCompte, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            // Cash accounts (bank or till) are checked first, then the third-party range (62). Any
            // other outcome returns a new result set to false.
            BusinessResult<bool> br = null;

            br = EstCompteBanqueOuCaisse(entrepriseId, exerciceId, noCompte, fournisseurDonnees);
            if (br.IsSuccess && br.Value)
            {
                return br;
            }

            br = EstCompteDansIntervalle(entrepriseId, exerciceId, noCompte, CodeInterv_62_ComptesDeTiers, fournisseurDonnees);
            if (br.IsSuccess && br.Value)
            {
                return br;
            }

            br = new BusinessResult<bool>();
            br.Value = false;
            return br;
        }
    }

}
