/*
 * Builds the VAT recap lines of an entry being edited in the UI from its VAT accumulators.
 * ValoriserListeMvtHT groups pre-tax base lines by VAT and rate, putting first the groups that
 * already have a recap line. ValoriserListeMvtCumulateurEcriRecapTva fills an accumulator from the
 * entry's movements, then passes classic pre-tax lines to the reverse-charge accumulators.
 * GenererListeLigneRecapTva then goes through each accumulator and either rebuilds its recap line
 * or keeps the existing one. Rebuilt lines are appended to ecritureUI.ListeEcritureRecapTVA, and
 * the VAT movement lines they replace are removed from ecritureUI.ListeMouvement, so both lists
 * are changed in place.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Comportements et règles de base pour les classes pour la saisie des écritures.
    /// </summary>
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
    {
        /// <summary>
        /// Returns one list per VAT and rate pair, holding the base movements for that pair; an
        /// entry with no qualifying base line gives an empty list.
        /// </summary>
        private static List<List<MouvementUI>> ValoriserListeMvtHT(EcritureUI ecritureUI)
        {
            List<List<MouvementUI>> listeMvtHt = new List<List<MouvementUI>>();
            Dictionary<string, List<MouvementUI>> dicoMvtHt = new Dictionary<string, List<MouvementUI>>();
            foreach (MouvementUI mouvementUi in ecritureUI.ListeMouvement)
            {
                // Only pre-tax base lines that carry a VAT id are grouped; VAT lines and lines
                // without VAT are ignored, and a line with a null rate is skipped too.
                if (mouvementUi.TypeMouvementTVA == TypeMouvementTVA.Base && !mouvementUi.TVAId.IsNullOrEmpty())
                {
                    if (mouvementUi.TauxTVA != null)
                    {
                        // The key is the VAT id text followed by the rate text, so a VAT id G with
                        // rate 20 gives "G20"; lines sharing both values end up in the same group.
                        string key = mouvementUi.TVAId.ToString() + mouvementUi.TauxTVA;
                        List<MouvementUI> lstMvtAssocies = null;
                        if (dicoMvtHt.TryGetValue(key, out lstMvtAssocies))
                        {
                            lstMvtAssocies.Add(mouvementUi);
                        }
                        else
                        {
                            lstMvtAssocies = new List<MouvementUI>();
                            lstMvtAssocies.Add(mouvementUi);
                            dicoMvtHt.Add(key, lstMvtAssocies);
                        }
                    }
                }
            }

            // With no group there is nothing to order, and the empty list is returned as is.
            if (dicoMvtHt.HasElement())
            {
                //Mise à jour des mvtHT en fonction des écriture recap.
                if (!ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
                {
                    // Groups matching an existing recap line are added first, in recap order, so
                    // the output follows the order of the current recap lines.
                    foreach (EcritureRecapTVA ecrRecap in ecritureUI.ListeEcritureRecapTVA)
                    {
                        string key = ecrRecap.MvtUI.TVAId.ToString() + ecrRecap.MvtUI.TauxTVA.ToString();
                        List<MouvementUI> lstMvtAssocies = null;
                        if (dicoMvtHt.TryGetValue(key, out lstMvtAssocies))
                        {
                            listeMvtHt.Add(lstMvtAssocies);
                            // Removing the key stops a second recap line with the same key from
                            // adding the group twice, and keeps it out of the remaining groups
                            // added afterwards.
                            dicoMvtHt.Remove(key);
                        }
                    }
                }

                //Mise à jour des mvtHT en fonction des mvtHT de l'écriture en cours.
                listeMvtHt.AddRange(dicoMvtHt.Values);
            }

            return listeMvtHt;
        }

        /// <summary>
        /// Every movement with VAT info and a non-empty VAT id goes into the accumulator, and each
        /// result is merged into the returned result.
        /// </summary>
        private static BusinessResult ValoriserListeMvtCumulateurEcriRecapTva(CumulateurEcritureTVA cumulateurEcriTva, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult br = new BusinessResult();

            foreach (Mouvement mvt in ecriture.ListeMouvement)
            {
                // Movements without VAT info or without a VAT id do not take part in the recap at
                // all.
                if (mvt.MvtInfosTVA != null && !mvt.MvtInfosTVA.TVAId.IsNullOrEmpty())
                {
                    br.Merge(cumulateurEcriTva.AjouterMouvement(mvt, fournisseurDonneesEcriture));
                }
            }

            //MAJ des totaux HT des cumulateurs d'autoliquidation
            ValoriserTotalHTPourCumulateurAutoliquidation(cumulateurEcriTva);

            // The reverse-charge step above adds no messages, so the result only reflects the
            // AjouterMouvement calls.
            return br;
        }

        /// <summary>
        /// A reverse-charge accumulator takes the pre-tax lines of every classic accumulator whose
        /// VAT points to it through TVAAutoLiquidationId. This lets the self-assessed VAT be based
        /// on the same pre-tax total.
        /// </summary>
        private static void ValoriserTotalHTPourCumulateurAutoliquidation(CumulateurEcritureTVA cumulateurEcriTva)
        {
            // A null accumulator or one with no movements is left untouched.
            if (cumulateurEcriTva != null && !cumulateurEcriTva.Mouvements.IsNullOrEmpty())
            {
                foreach (CumulateurMvtTva cumulateurAutoLiquidation in cumulateurEcriTva.Mouvements.Where(c => c.EstCumulateurAutoliquidation))
                {
                    // Every classic accumulator that points to this reverse-charge VAT
                    // contributes its lines.
                    foreach (CumulateurMvtTva cumulateurClassique in cumulateurEcriTva.Mouvements.Where(cm => cm.Tva.TVAAutoLiquidationId.IsEqual(cumulateurAutoLiquidation.TvaId)))
                    {
                        // The lines are copied one by one, so when two classic accumulators point
                        // to the same reverse-charge VAT, the reverse-charge accumulator receives
                        // the lines of both.
                        foreach (Mouvement mouvement in cumulateurClassique.MvtTVAHt)
                        {
                            cumulateurAutoLiquidation.AjouterMouvement(mouvement);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the recap lines for each accumulator, using the movement being edited and its
        /// initial VAT and rate, or keeps the lines in listeInitiale when nothing concerning them
        /// changed.
        /// </summary>
        private BusinessResult GenererListeLigneRecapTva(CumulateurEcritureTVA cumulateurEcriTva, List<EcritureRecapTVA> listeInitiale, EcritureUI ecritureUI, MouvementUI mouvementUI, short precisionDevise,
                                                     EtatEcriture etat, Guid? tvaIdInitial, decimal? tauxTVAInitial, bool estMajAutreLigneRecap, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult br = new BusinessResult();

            //ce traitement sert à garder les LignesRecapTVA qui ne sont pas impactées par les MAJ des lignes sources.
            BusinessResult<Guid?> brTVAAutoLiquidationIdActuel = ObtenirTVAAutoLiquidationId(ecritureUI.DossierId, mouvementUI.TVAId, fournisseur);
            br.Merge(brTVAAutoLiquidationIdActuel);
            Guid? tvaActuelleAutoLiquidationId = brTVAAutoLiquidationIdActuel.Value;

            // The same lookup for the initial VAT, followed by that reverse-charge VAT's rate at
            // the piece date; together they match a reverse-charge accumulator that still carries
            // the old values.
            BusinessResult<Guid?> brTVAAutoLiquidationIdInitial = ObtenirTVAAutoLiquidationId(ecritureUI.DossierId, tvaIdInitial, fournisseur);
            br.Merge(brTVAAutoLiquidationIdInitial);
            Guid? tvaInitialeAutoLiquidationId = brTVAAutoLiquidationIdInitial.Value;

            BusinessResult<decimal?> brTauxTvaInitial = ObtenirTauxTVA(ecritureUI.DossierId, tvaInitialeAutoLiquidationId, ecritureUI.ExerciceId, ecritureUI.DatePiece, fournisseur);
            br.Merge(brTauxTvaInitial);
            decimal? tauxTvaInitialeAutoLiquidation = brTauxTvaInitial.Value;

            // If any lookup failed, no recap line is built or kept, and the merged errors are
            // returned.
            if (br.IsSuccess)
            {
                foreach (CumulateurMvtTva mouvementTVA in cumulateurEcriTva.Mouvements)
                {
                    // The list is created just before the first line may be added to it, so the
                    // generators below can call Add without a null check.
                    if (ecritureUI.ListeEcritureRecapTVA == null)
                    {
                        ecritureUI.ListeEcritureRecapTVA = new List<EcritureRecapTVA>();
                    }

                    // The branches are tested in order and the first match wins: the current VAT
                    // and rate, then the initial VAT and rate, then the initial reverse-charge
                    // values, and otherwise the existing line is kept.
                    if (EstGenerationLigneRecapMvtModifie(mouvementUI, mouvementTVA, tvaActuelleAutoLiquidationId))
                    {
                        br.Merge(GenererLigneRecapMvtModifie(ecritureUI, mouvementUI, precisionDevise, etat, mouvementTVA, estMajAutreLigneRecap, tvaIdInitial, tauxTVAInitial, fournisseur));
                    }
                    else if (EstGenerationLigneRecapMvtModifieHorsLigneEnCours(mouvementTVA, estMajAutreLigneRecap, tvaIdInitial, tauxTVAInitial))
                    {
                        // A stand-alone movement carrying the initial VAT and rate lets the search
                        // in ListeMouvement find the VAT line by its old values.
                        MouvementUI mvtTvaInitial = new MouvementUI() { TVAId = tvaIdInitial, TauxTVA = tauxTVAInitial };
                        br.Merge(GenererLigneRecapMvtModifie(ecritureUI, mvtTvaInitial, precisionDevise, etat, mouvementTVA, estMajAutreLigneRecap, tvaIdInitial, tauxTVAInitial, fournisseur));
                    }
                    else if (EstGenerationLigneRecapMvtModifieHorsLigneEnCours(mouvementTVA, estMajAutreLigneRecap, tvaInitialeAutoLiquidationId, tauxTvaInitialeAutoLiquidation)
                        && mouvementTVA.EstCumulateurAutoliquidation
                        && !mouvementTVA.MvtTVAAssocies.IsNullOrEmpty())
                    {
                        // A reverse-charge accumulator that still has the initial reverse-charge
                        // VAT and rate is rebuilt from its associated movement.
                        br.Merge(GenererLigneRecapMvtModifieAutoLiquidation(ecritureUI, precisionDevise, etat, mouvementTVA, fournisseur));
                    }
                    else
                    {
                        // Accumulators not touched by the change take back their line from
                        // listeInitiale.
                        GenererLigneRecapMvtNonModifie(listeInitiale, ecritureUI, mouvementTVA);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Value stays null when tvaId is null or empty, when the lookup fails or returns nothing,
        /// or when the VAT has no reverse-charge VAT; lookup errors are merged into the result.
        /// </summary>
        private static BusinessResult<Guid?> ObtenirTVAAutoLiquidationId(Guid dossierId, Guid? tvaId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Guid?> brResult = new BusinessResult<Guid?>();
            if (!tvaId.IsNullOrEmpty())
            {
                BusinessResult<TVA> brTvaActuelle = fournisseur.DonnerTVA(dossierId, tvaId.Value);
                brResult.Merge(brTvaActuelle);
                if (brTvaActuelle.IsSuccess && brTvaActuelle.Value != null && !brTvaActuelle.Value.TVAAutoLiquidationId.IsNullOrEmpty())
                {
                    brResult.Value = brTvaActuelle.Value.TVAAutoLiquidationId;
                }
            }
            return brResult;
        }

        /// <summary>
        /// Value stays null when tvaId is empty or the piece date is missing; otherwise the rate
        /// comes from TVARules for the fiscal year and the piece date.
        /// </summary>
        private static BusinessResult<decimal?> ObtenirTauxTVA(Guid dossierId, Guid? tvaId, Guid exerciceId, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<decimal?> brResult = new BusinessResult<decimal?>();
            if (!tvaId.IsNullOrEmpty() && datePiece != null)
            {
                BusinessResult<TVA> brTva = fournisseur.DonnerTVA(dossierId, tvaId.Value);
                brResult.Merge(brTva);
                if (brTva.IsSuccess && brTva.Value != null)
                {
                    brResult.Value = TVARules.ObtenirTauxTVA(brTva.Value, exerciceId, datePiece.Value);
                }
            }
            return brResult;
        }

        /// <summary>
        /// Pour la génération des lignes de récap TVA, il faut prendre en charge la mise à jour de la ligne recap dont le mouvement n'a pas changé mais dont le taux à appliquer doit changé
        /// avant de mettre à jour le mouvement source. Si on ne fait pas ça, les lignes recap ne seront pas modifiées. 
        /// </summary>
        private static bool EstGenerationLigneRecapMvtModifieHorsLigneEnCours(CumulateurMvtTva cumulateurMvt, bool estMajAutreLigneRecap, Guid? tvaIdInitial, decimal? tauxTvaInitial)
        {
            // All three must hold, so this is false whenever estMajAutreLigneRecap is false; the
            // rate is compared with DecimalHelper.Equals.
            return estMajAutreLigneRecap && Equals(cumulateurMvt.TvaId, tvaIdInitial) && DecimalHelper.Equals(cumulateurMvt.TauxTva, tauxTvaInitial);
        }

        private static bool EstGenerationLigneRecapMvtModifie(MouvementUI mouvementUI, CumulateurMvtTva cumulateurMvt, Guid? tvaAutoLiquidId)
        {
            // A match on the edited movement's own VAT and rate; with == on nullable decimals, two
            // null rates count as equal.
            if (Equals(cumulateurMvt.TvaId, mouvementUI.TVAId) && cumulateurMvt.TauxTva == mouvementUI.TauxTVA)
            {
                return true;
            }
            else if (cumulateurMvt.EstCumulateurAutoliquidation && cumulateurMvt.TvaId.IsEqual(tvaAutoLiquidId))
            {
                return true;
            }

            return false;
        }

        private BusinessResult GenererLigneRecapMvtModifie(EcritureUI ecritureUI, MouvementUI mouvementUI, short precisionDevise,
                                                       EtatEcriture etat, CumulateurMvtTva cumulateurMvt, bool estMajAutreLigneRecap,
                                                       Guid? tvaIdInitial, decimal? tauxTVAInitial, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult br = new BusinessResult();

            //Cas Autoliquidation TVA : il faut récupérer le mvt associé pour le traiter comme un mouvement tva classique
            if (cumulateurMvt.EstCumulateurAutoliquidation && !cumulateurMvt.MvtTVAAssocies.IsNullOrEmpty())
            {
                br.Merge(GenererLigneRecapMvtModifieAutoLiquidation(ecritureUI, precisionDevise, etat, cumulateurMvt, fournisseur));
            }
            else
            {
                // A classic accumulator, or a reverse-charge one with no associated movement, goes
                // through the search of the VAT movement line.
                br.Merge(GenererLigneRecapMvtModifieSansAutoLiquidation(ecritureUI, mouvementUI, precisionDevise, etat, cumulateurMvt,
                                                                        estMajAutreLigneRecap, tvaIdInitial, tauxTVAInitial, fournisseur));
            }
            return br;
        }

        private BusinessResult GenererLigneRecapMvtModifieAutoLiquidation(EcritureUI ecritureUI, short precisionDevise, EtatEcriture etat,
                                                                      CumulateurMvtTva cumulateurMvt, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult br = new BusinessResult();
            // Only the first associated movement is converted, in UX2016 display mode, to serve as
            // the source of the recap line.
            BusinessResult<MouvementUI> brMvtUI = MouvementUITransformation.MouvementVersMouvementUI(cumulateurMvt.MvtTVAAssocies[0], fournisseur, this.EcritureRules, ecritureUI.ProvenanceEcriture,
                                                                                                        ecritureUI.JournalId, ModeAffichageSaisieEcriture.UX2016, ecritureUI.DeviseId);
            br.Merge(brMvtUI);
            if (br.IsSuccess && brMvtUI.Value != null)
            {
                BusinessResult<EcritureRecapTVA> brLigneRecap = EcritureUITransformation.ConvertirCumulEcritureTvaEnLigneRecapTva(ecritureUI, brMvtUI.Value, cumulateurMvt, precisionDevise, etat, this, fournisseur);
                br.Merge(brLigneRecap);
                if (br.IsSuccess && brLigneRecap.Value != null)
                {
                    ecritureUI.ListeEcritureRecapTVA.Add(brLigneRecap.Value);
                    // The converted movement is removed from the movement lines by its Id, so it
                    // no longer shows both as a line and in the recap.
                    ecritureUI.ListeMouvement.RemoveWhere(p => Equals(p.Id, brMvtUI.Value.Id));
                }
            }

            return br;
        }

        private BusinessResult GenererLigneRecapMvtModifieSansAutoLiquidation(EcritureUI ecritureUI, MouvementUI mouvementUI, short precisionDevise,
                                                                          EtatEcriture etat, CumulateurMvtTva cumulateurMvt, bool estMajAutreLigneRecap,
                                                                          Guid? tvaIdInitial, decimal? tauxTVAInitial, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult br = new BusinessResult();
            // Looks for the first VAT line with the VAT and rate of the movement passed in, which
            // may be the stand-alone movement carrying the initial values.
            MouvementUI mvtUI = ecritureUI.ListeMouvement.Find(p => p.TypeMouvementTVA == TypeMouvementTVA.TVA
                                                                    && Equals(p.TVAId, mouvementUI.TVAId)
                                                                    && p.TauxTVA == mouvementUI.TauxTVA);

            //Cas ou on a modifié la ligne de recap. le mvtUI a donc été modifié on utilise les infos du mouvement d'origine pour le rechercher dans l'écriture ui.
            if (mvtUI == null && estMajAutreLigneRecap && !tvaIdInitial.IsNullOrEmpty() && tauxTVAInitial != null)
            {
                // on recherche avec les infos Initiales du mouvement s'il s'agit bien de l'information qui doiut être MAJ.
                mvtUI = ecritureUI.ListeMouvement.Find(p => EstMouvementTvaMemeTvaMemeTaux(p, tvaIdInitial.Value, tauxTVAInitial.Value));
            }

            // When no VAT line is found, nothing is added and the result stays empty.
            if (mvtUI != null)
            {
                BusinessResult<EcritureRecapTVA> brLigneRecap = EcritureUITransformation.ConvertirCumulEcritureTvaEnLigneRecapTva(ecritureUI, mvtUI, cumulateurMvt, precisionDevise, etat, this, fournisseur);
                br.Merge(brLigneRecap);
                if (br.IsSuccess && brLigneRecap.Value != null)
                {
                    ecritureUI.ListeEcritureRecapTVA.Add(brLigneRecap.Value);
                    // Every VAT line with the recap line's VAT and rate is removed, not only the
                    // one found, so no duplicate remains next to the recap line.
                    ecritureUI.ListeMouvement.RemoveWhere(p => EstMouvementTvaMemeTvaMemeTaux(p, brLigneRecap.Value.TvaId, brLigneRecap.Value.Taux));
                }
            }
            return br;
        }

        /// <summary>
        /// A missing rate counts as zero on both sides, so a null rate matches a rate of 0 but not
        /// a rate of 20.
        /// </summary>
        private static bool EstMouvementTvaMemeTvaMemeTaux(MouvementUI mouvementUI, Guid tvaIdInitial, decimal? tauxTVAInitial)
        {
            return mouvementUI.TypeMouvementTVA == TypeMouvementTVA.TVA
                    && Equals(mouvementUI.TVAId, tvaIdInitial)
                    && DecimalHelper.Equals(mouvementUI.TauxTVA.GetValueOrDefault(), tauxTVAInitial.GetValueOrDefault());
        }
    }
}
