/*
 * Rebuilds the TVA recap panel of an entry being keyed, and fills TVA movements from the recap
 * lines. MettreAJourRecapTva drives the rebuild. It keeps a copy of the current recap lines and
 * moves the movements held by those lines back into the entry's movement list. It then converts
 * the UI entry into an Ecriture and, when the entry's input mask calls for it, regenerates the
 * recap from a TVA cumulator before renumbering the movements. Autoliquidation appears at two
 * points: TVA IDs linked by autoliquidation keep their recap movements during the reset, and
 * movements the business rules create for them are copied back into the UI entry. Each step merges
 * its BusinessResult, and later steps run only while the merged result is a success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
    {
        #region Methodes pour récapitulatif de TVA

        /// <summary>
        /// Renseigner les infos base d'un mouvement de TVA à partir d'une ligne de l'encart Récapitulatif de TVA.
        /// </summary>
        /// <param name="representationMvt">Mouvement UI.</param>
        /// <param name="ecriRecapTVA">Ligne de l'encart Récapitulatif de TVA.</param>
        /// <param name="position">Position de la ligne de récapitulatif.</param>
        /// <param name="listeRecap">Liste complète des lignes de récapitulatif.</param>
        /// <param name="parametrage">Paramétrage des mouvements TVA.</param>
        /// <param name="cumulateur">Cumulateur.</param>
        /// <param name="fournisseur">Fournisseur de données.</param>
        /// <returns>Un BusinessResult contenant les messages.</returns>
        public virtual BusinessResult CompleterMvtTVADepuisRecapTVA(IRepresentationMouvement representationMvt, EcritureRecapTVA ecriRecapTVA, int position, List<EcritureRecapTVA> listeRecap, ParamGenerationMvtUIDepuisRecapTVA parametrage, CumulateurEcritureTVAUI cumulateur, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult();
            IMvtInfosTVA infosTVA = representationMvt.DonnerMvtInfosTVA();

            // The movement is marked as a TVA movement keyed in entry input and takes its TVA ID
            // and rate from the recap line, even when the lookups below fail.
            infosTVA.TypeMouvementTVA = Enumerations.TypeMouvementTVA.TVA;
            infosTVA.ProvenanceMouvement = Enumerations.ProvenanceMouvement.SaisieEcriture;
            infosTVA.TVAId = ecriRecapTVA.TvaId;
            infosTVA.TauxTVA = ecriRecapTVA.Taux;

            // If this lookup fails, amounts and account are left as they were, but the label step
            // below still runs and the error stays in the returned result.
            var resultDonnerTVA = fournisseur.DonnerTVA(ecriRecapTVA.DossierId, ecriRecapTVA.TvaId);
            result.Merge(resultDonnerTVA);

            if (result.IsSuccess)
            {
                // montant TVA
                if (ecriRecapTVA.MontantRecapTVA.HasValue)
                {
                    // Amounts and account are copied only when the recap line has an amount, a
                    // direction and a TVA ID; otherwise the movement keeps its current amounts and
                    // account.
                    if (ecriRecapTVA.SensMontantTVA.HasValue && !infosTVA.TVAId.IsNullOrEmpty())
                    {
                        IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();
                        IMouvement mvt = representationMvt.DonnerMouvement();

                        // montant HT
                        mvtInfosBase.MontantDebit = ecriRecapTVA.MvtUI.MontantDebit;
                        mvtInfosBase.MontantCredit = ecriRecapTVA.MvtUI.MontantCredit;

                        // compte
                        var resultDonnerCompteIdTva = fournisseur.DonneCompteIdTvaAExercice(mvt.DossierId, mvtInfosBase.ExerciceId, infosTVA.TVAId.Value);
                        result.Merge(resultDonnerCompteIdTva);

                        // The account is looked up for the movement's dossier and exercice. An
                        // empty answer leaves CompteId unchanged and adds no error of its own.
                        if (resultDonnerCompteIdTva.IsSuccess && !resultDonnerCompteIdTva.Value.IsNullOrEmpty())
                        {
                            mvtInfosBase.CompteId = resultDonnerCompteIdTva.Value.Value;
                        }
                    }
                }
            }

            // Libelle
            if (parametrage.GenerationLibelle && cumulateur != null && !cumulateur.Mouvements.IsNullOrEmpty())
            {
                // The label is taken from the cumulated movement with the lowest NoOrdre in the
                // matching TVA and rate group; when no group matches, the label is left as it was.
                CumulateurMvtTVAUI cumulateurMvtTVAUI = null;

                if (!ecriRecapTVA.EstTVAAutoliquidation)
                {
                    // An ordinary line matches the group with its own TVA ID and rate.
                    cumulateurMvtTVAUI = cumulateur.Mouvements.FirstOrDefault(c => c.TvaId.IsEqual(infosTVA.TVAId) && c.TauxTva.Equals(infosTVA.TauxTVA));
                }
                else if (position > 0 && position < listeRecap.Count)
                {
                    // An autoliquidation line takes the group of the line just before it in
                    // listeRecap. Position 0, or a position past the end of the list, finds no
                    // group. Example: with lines [A at 20, A autoliquidation] and position 1, the
                    // group for A at 20 is used.
                    EcritureRecapTVA lignePrecedente = listeRecap[position - 1];
                    cumulateurMvtTVAUI = cumulateur.Mouvements.FirstOrDefault(c => c.TvaId.IsEqual(lignePrecedente.TvaId) && c.TauxTva.Equals(lignePrecedente.Taux));
                }

                if (cumulateurMvtTVAUI != null && !cumulateurMvtTVAUI.Mouvements.IsNullOrEmpty())
                {
                    // The group's movement list was checked as non-empty just above, so First has
                    // an element to return.
                    representationMvt.DonnerMvtInfosSaisie().Libelle = cumulateurMvtTVAUI.Mouvements.OrderBy(m => m.NoOrdre).First().Libelle;
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode permettant la mise à jour de la liste des lignes du récapitulatif des TVA
        /// </summary>
        /// <param name="mvtInitial">Mouvement.</param>
        /// <param name="ecritureUI">Ecriture.</param>
        /// <param name="mouvementUI">Mouvement.</param>
        /// <param name="etat">Etat.</param>
        /// <param name="precisionDevise">Precision.</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur.</param>
        /// <returns>Un BusinessResult contenant les messages.</returns>
        public BusinessResult MettreAJourRecapTva(MouvementUI mvtInitial, EcritureUI ecritureUI, MouvementUI mouvementUI, Enumerations.EtatEcriture etat, short precisionDevise, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult business = new BusinessResult();

            // The copy is taken before the reset below replaces ListeEcritureRecapTVA. It is null
            // when there were no recap lines, and it reaches GenererRecapitulatifTva as
            // listeInitiale.
            var listeInitiale = SauvegarderRecapitulatifTva(ecritureUI);

            // The reset puts the movements held by the kept recap lines back into ListeMouvement,
            // so the conversion below includes them.
            business.Merge(ReinitialiserRecapitulatifTva(ecritureUI, fournisseurDonneesEcriture));

            if (business.IsSuccess)
            {
                // Pour récupérer les lignes de TVA Autoliquidation
                var resultEcritureUIEnEcriture = EcritureUITransformation.EcritureUIVersEcriture(ecritureUI, fournisseurDonneesEcriture, this, this.EcritureRules, etat == Enumerations.EtatEcriture.EnModification);
                business.Merge(resultEcritureUIEnEcriture);

                if (business.IsSuccess && resultEcritureUIEnEcriture.Value != null)
                {
                    // This is evaluated on ListeMouvement as it stands before
                    // AlimenterMouvementRecapitulatifTva runs. It is true when a Base movement
                    // still carries the initial movement's TVA ID and rate.
                    bool estMajAutreLigneRecap = EstMouvementHTHorsMouvementModifiePresent(mvtInitial.TVAId, mvtInitial.TauxTVA, ecritureUI);
                    business.Merge(AlimenterMouvementRecapitulatifTva(ecritureUI, mouvementUI, resultEcritureUIEnEcriture.Value, etat, fournisseurDonneesEcriture, precisionDevise));

                    if (business.IsSuccess)
                    {
                        // Without an input mask, or when EstRecapTvaAAfficherSelonEcriture answers
                        // false, the recap stays empty after the reset.
                        if (ecritureUI.MasqueSaisieEcriture.HasValue)
                        {
                            var resultRecapTva = EstRecapTvaAAfficherSelonEcriture(ecritureUI, etat == Enumerations.EtatEcriture.EnModification, ecritureUI.MasqueSaisieEcriture, fournisseurDonneesEcriture);
                            business.Merge(resultRecapTva);

                            if (business.IsSuccess && resultRecapTva.Value)
                            {
                                business.Merge(GenererRecapitulatifTva(mvtInitial,
                                    ecritureUI,
                                    mouvementUI,
                                    etat,
                                    precisionDevise,
                                    fournisseurDonneesEcriture,
                                    resultEcritureUIEnEcriture.Value,
                                    estMajAutreLigneRecap,
                                    listeInitiale));

                                if (business.IsSuccess)
                                {
                                    // Renumbering comes last because regeneration can append
                                    // movements to ListeMouvement through
                                    // CompleterEcritureUISuiteControleAutoLiquidation.
                                    RenumeroterMouvements(ecritureUI);
                                }
                            }
                        }
                    }
                }
            }

            return business;
        }

        /// <summary>
        /// Renumérote les mouvements de manière séquentielle.
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI.</param>
        private static void RenumeroterMouvements(EcritureUI ecritureUI)
        {
            // NoOrdre follows list position starting at 1: three movements get 1, 2 and 3,
            // whatever numbers they had before.
            for (int i = 0; i < ecritureUI.ListeMouvement.Count; i++)
            {
                ecritureUI.ListeMouvement[i].NoOrdre = i + 1;
            }
        }

        private BusinessResult GenererRecapitulatifTva(
          MouvementUI mvtInitial,
          EcritureUI ecritureUI,
          MouvementUI mouvementUI,
          Enumerations.EtatEcriture etat,
          short precisionDevise,
          IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture,
          Ecriture ecriture,
          bool estMajAutreLigneRecap,
          List<EcritureRecapTVA> listeInitiale)
        {
            // The cumulator is filled from the converted Ecriture, not from the UI entry. When it
            // ends up with no movements, no recap line is generated and ListeEcritureRecapTVA
            // stays as the reset left it.
            CumulateurEcritureTVA cumulateurEcriTva = new CumulateurEcritureTVA();
            var business = ValoriserListeMvtCumulateurEcriRecapTva(cumulateurEcriTva, ecriture, fournisseurDonneesEcriture);

            // Traitement TVA Autoliquidation
            if (business.IsSuccess && !cumulateurEcriTva.Mouvements.IsNullOrEmpty())
            {
                business.Merge(TraiterMouvementAutoLiquidationRecapTva(ecritureUI, ecriture, cumulateurEcriTva, etat, fournisseurDonneesEcriture));

                if (business.IsSuccess)
                {
                    // Sorting comes after the autoliquidation step, so the groups that step adds
                    // are sorted as well.
                    cumulateurEcriTva.TrierCumulateursMouvements();

                    business.Merge(GenererListeLigneRecapTva(cumulateurEcriTva, listeInitiale, ecritureUI, mouvementUI, precisionDevise, etat, mvtInitial.TVAId, mvtInitial.TauxTVA, estMajAutreLigneRecap, fournisseurDonneesEcriture));
                    if (business.IsSuccess && !ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
                    {
                        // The final order is by CodeTva, then by rate. For example, two lines with
                        // the same code at 10 and 5.5 end up with 5.5 first.
                        ecritureUI.ListeEcritureRecapTVA = ecritureUI.ListeEcritureRecapTVA.OrderBy(ligne => ligne.CodeTva).ThenBy(ligne => ligne.Taux).ToList();
                    }
                }
            }

            return business;
        }

        private BusinessResult TraiterMouvementAutoLiquidationRecapTva(EcritureUI ecritureUI, Ecriture ecriture, CumulateurEcritureTVA cumulateurEcriTva, Enumerations.EtatEcriture etat, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            var business = new BusinessResult();

            // The business rules create or update the autoliquidation movements inside the
            // Ecriture. The UI entry is completed from that Ecriture only when this succeeds.
            business.Merge(new EcritureMetierRules(EcritureRules).CreerOuMAJMouvementsTVAAutoliquidation(ecriture, cumulateurEcriTva, fournisseurDonneesEcriture, etat == Enumerations.EtatEcriture.EnModification));

            if (business.IsSuccess)
            {
                business.Merge(CompleterEcritureUISuiteControleAutoLiquidation(ecritureUI, ecriture, fournisseurDonneesEcriture));
            }

            return business;
        }

        private BusinessResult CompleterEcritureUISuiteControleAutoLiquidation(EcritureUI ecritureUI, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var business = new BusinessResult();

            // Only a change in movement count triggers the copy. Movements of the Ecriture whose
            // Id is missing from the UI list are then converted and appended in Normale display
            // mode. When the counts match, nothing is added, even if the Ids differ.
            if (ecritureUI.ListeMouvement.Count != ecriture.ListeMouvement.Count)
            {
                foreach (Mouvement mouvement in ecriture.ListeMouvement)
                {
                    if (ecritureUI.ListeMouvement.Find((p) => Equals(p.Id, mouvement.Id)) == null)
                    {
                        var resulMvtUI = MouvementUITransformation.MouvementVersMouvementUI(mouvement, fournisseur, EcritureRules, ecritureUI.ProvenanceEcriture, ecritureUI.JournalId, ModeAffichageSaisieEcriture.Normale, ecritureUI.DeviseId);
                        business.Merge(resulMvtUI);

                        // Once any conversion fails, the merged result stays failed. Later missing
                        // movements are still converted but are no longer appended.
                        if (business.IsSuccess && resulMvtUI.Value != null)
                        {
                            ecritureUI.ListeMouvement.Add(resulMvtUI.Value);
                        }
                    }
                }
            }

            return business;
        }

        private static bool EstMouvementHTHorsMouvementModifiePresent(Guid? tvaIdInitial, decimal? tauxTVAInitial, EcritureUI ecritureUI)
        {
            // The result is true when a Base movement with the same TVA ID and rate is in the
            // list. A null or empty TVA ID, or a null rate, gives false without searching.
            bool estMouvementPresent = false;

            if (!tvaIdInitial.IsNullOrEmpty() && tauxTVAInitial.HasValue)
            {
               estMouvementPresent= !ecritureUI.ListeMouvement.FindAll((p) => p.TypeMouvementTVA == Enumerations.TypeMouvementTVA.Base && Equals(p.TVAId, tvaIdInitial.Value) && p.TauxTVA.Equals(tauxTVAInitial.Value)).IsNullOrEmpty();
            }

            return estMouvementPresent;
        }

        #region Methodes TVA Autoliquidation

        private static BusinessResult MettreAJourMontantMouvementTvaRecapitulatifTva(EcritureUI ecritureUI, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> business = new BusinessResult<bool>();

            // The UI entry and movement are wrapped in their representation objects. Only a
            // movement of type TVA has its amount recomputed; any other type returns the result
            // without any call.
            SaisieEcrituresRulesBase saisieEcrituresRules = new SaisieEcrituresRulesBase();
            Strategies.RepresentationEcritureUI representationEcritureUI = new Strategies.RepresentationEcritureUI();
            representationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            Strategies.RepresentationMvtUI representationMvtUI = new Strategies.RepresentationMvtUI();
            representationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            if (mouvementUI.TypeMouvementTVA == Enumerations.TypeMouvementTVA.TVA)
            {
                business.Merge(saisieEcrituresRules.MettreAJourMontantMouvementTVA(fournisseur, representationMvtUI, representationEcritureUI));
            }

            return business;
        }

        #endregion

        #region Utilities

        private static List<EcritureRecapTVA> SauvegarderRecapitulatifTva(EcritureUI ecritureUI)
        {
            List<EcritureRecapTVA> result = null;

            // The method returns null rather than an empty list when the entry has no recap lines.
            if (!ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                result = new List<EcritureRecapTVA>();
                CloneableManager.DeepCopy(ecritureUI.ListeEcritureRecapTVA, result);
            }

            return result;
        }

        private static BusinessResult ReinitialiserRecapitulatifTva(EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult business = new BusinessResult();

            // A recap line gives its movement back to ListeMouvement when its TVA ID is used by a
            // movement still in the entry, or is the autoliquidation TVA of one; movements of
            // other lines are dropped. Example: movements on TVA A whose autoliquidation TVA is B
            // keep the lines on A and B and drop a line on C. The list is emptied even when the
            // lookup failed, while a null or empty list is left as it is.
            if (!ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                BusinessResult<HashSet<Guid>> resultTVAId = ConstruireSetTVAId(ecritureUI, fournisseurDonneesEcriture);
                business.Merge(resultTVAId);

                if (resultTVAId.IsSuccess && !resultTVAId.Value.IsNullOrEmpty())
                {
                    foreach (EcritureRecapTVA ligne in ecritureUI.ListeEcritureRecapTVA)
                    {
                        if (resultTVAId.Value.Contains(ligne.TvaId))
                        {
                            ecritureUI.ListeMouvement.Add(ligne.MvtUI);
                        }
                    }
                }

                ecritureUI.ListeEcritureRecapTVA = new List<EcritureRecapTVA>();
            }
            
            return business;
        }

        private static BusinessResult<HashSet<Guid>> ConstruireSetTVAId(EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<HashSet<Guid>> business= new BusinessResult<HashSet<Guid>>();

            // The set is built from ListeMouvement before any recap movement is added back, so it
            // holds only the TVA IDs of movements already in the entry.
            var tvaIdSetLignesHorsAutoLiquidation = ConstruireSetTVAIdHorsAutoliquidation(ecritureUI);

            // When no movement carries a TVA ID, Value is never assigned and the caller adds
            // nothing back.
            if (tvaIdSetLignesHorsAutoLiquidation.HasElement())
            {
                var tvaIdSetLignesAutoLiquidation = ConstruireSetTVAIdAutoliquidation(ecritureUI.DossierId, tvaIdSetLignesHorsAutoLiquidation, fournisseurDonneesEcriture);
                business.Merge(tvaIdSetLignesAutoLiquidation);

                if (business.IsSuccess)
                {
                    // The union is returned only when every lookup succeeded; after a failed
                    // lookup, Value is not assigned.
                    tvaIdSetLignesHorsAutoLiquidation.UnionWith(tvaIdSetLignesAutoLiquidation.Value);
                    business.Value = tvaIdSetLignesHorsAutoLiquidation;
                }
            }

            return business;
        }

        private static HashSet<Guid> ConstruireSetTVAIdHorsAutoliquidation(EcritureUI ecritureUI)
        {
            HashSet<Guid> grilleSet = new HashSet<Guid>();

            foreach (MouvementUI mouvement in ecritureUI.ListeMouvement.Where(m => !m.TVAId.IsNullOrEmpty()))
            {
                grilleSet.Add(mouvement.TVAId.Value);
            }

            return grilleSet;
        }

        private static BusinessResult<HashSet<Guid>> ConstruireSetTVAIdAutoliquidation(Guid dossierId, HashSet<Guid> setTVAId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<HashSet<Guid>> business = new BusinessResult<HashSet<Guid>> { Value = new HashSet<Guid>() };

            // The loop looks up each TVA in the dossier and collects its autoliquidation TVA ID.
            // It stops at the first failed lookup, and the IDs found before that failure stay in
            // Value.
            foreach (Guid id in setTVAId)
            {
                var resultDonnerTVA = fournisseurDonneesEcriture.DonnerTVA(dossierId, id);
                business.Merge(resultDonnerTVA);

                if (resultDonnerTVA.IsSuccess && resultDonnerTVA.Value != null && !resultDonnerTVA.Value.TVAAutoLiquidationId.IsNullOrEmpty())
                {
                    business.Value.Add(resultDonnerTVA.Value.TVAAutoLiquidationId.Value);                    
                }

                if (!resultDonnerTVA.IsSuccess)
                {
                    break;
                }
            }

            return business;
        }

        #endregion

        #endregion
    }
}
