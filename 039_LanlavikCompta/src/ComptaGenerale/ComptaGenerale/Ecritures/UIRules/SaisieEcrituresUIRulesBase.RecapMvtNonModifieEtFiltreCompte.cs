using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;





namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Classe abstraite qui définit les services communs aux saisies
    /// d'écritures.
    /// </summary>
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
    {

        #region Méthodes privées statiques

        #region Récapitulatif TVA

        /// <summary>
        /// Génère les lignes de récapitulatif TVA pour un mouvement
        /// non modifié
        /// </summary>
        /// <param name="listeInitiale">Liste des lignes
        /// de récapitulatif modifié initialement</param>
        /// <param name="ecritureUI">Modèle d'écriture</param>
        /// <param name="cumulateurMvt">Cumulateur de
        /// mouvement non modifié</param>
        private static void GenererLigneRecapMvtNonModifie
            (List<EcritureRecapTVA> listeInitiale, EcritureUI ecritureUI,
             CumulateurMvtTva cumulateurMvt)
        {
            // The reverse-charge path indexes Mouvements[0] and searches the initial list, so it
            // is taken only when both lists hold items; otherwise the simple path runs, which
            // copes with an empty initial list.
            if (cumulateurMvt.EstCumulateurAutoliquidation &&
                (!cumulateurMvt.Mouvements.IsNullOrEmpty() && !listeInitiale.IsNullOrEmpty()))
            {
                GenererLigneRecapMvtNonModifieAutoLiquidation(listeInitiale, ecritureUI, cumulateurMvt);
            }
            else
            {
                GenererLigneRecapMvtNonModifieSansAutoLiquidation(listeInitiale, ecritureUI, cumulateurMvt);
            }
        }

        /// <summary>
        /// Génère les lignes de récapitulatif TVA pour un mouvement
        /// non modifié
        /// </summary>
        /// <param name="listeInitiale">Liste des lignes
        /// de récapitulatif modifié initialement</param>
        /// <param name="ecritureUI">Modèle d'écriture</param>
        /// <param name="cumulateurMvt">Cumulateur de
        /// mouvement non modifié</param>
        private static void GenererLigneRecapMvtNonModifieSansAutoLiquidation
            (List<EcritureRecapTVA> listeInitiale, EcritureUI ecritureUI,
             CumulateurMvtTva cumulateurMvt)
        {
            // A simple VAT movement with the same VAT Id and rate must still exist in the entry;
            // if none does, the old recap line is not carried over.
            MouvementUI mvtInitial = ecritureUI.ListeMouvement.FirstOrDefault
                (p => p.TypeMouvementTVA == TypeMouvementTVA.Simple &&
                      object.Equals(p.TVAId, cumulateurMvt.TvaId) &&
                      object.Equals(p.TauxTVA, cumulateurMvt.TauxTva));

            if (mvtInitial != null && !listeInitiale.IsNullOrEmpty())
            {
                EcritureRecapTVA ligneRecap = listeInitiale.FirstOrDefault(p => object.Equals(cumulateurMvt.TvaId, p.TvaId)
                                                                                && cumulateurMvt.TauxTva == p.Taux);
                if (ligneRecap != null)
                {
                        ecritureUI.ListeEcritureRecapTVA.Add(ligneRecap);
                        // The movement behind the reused recap line is removed from the entry so
                        // that it is not built a second time next to the recap line that was added
                        // back.
                        ecritureUI.ListeMouvement.RemoveWhere(p => object.Equals(p.Id, ligneRecap.MvtUI.Id));   
                }
            }
        }

        /// <summary>
        /// Génère les lignes de récapitulatif TVA pour un mouvement
        /// non modifié
        /// </summary>
        /// <param name="listeInitiale">Liste des lignes
        /// de récapitulatif modifié initialement</param>
        /// <param name="ecritureUI">Modèle d'écriture</param>
        /// <param name="cumulateurMvt">Cumulateur de
        /// mouvement non modifié</param>
        private static void GenererLigneRecapMvtNonModifieAutoLiquidation
            (List<EcritureRecapTVA> listeInitiale, EcritureUI ecritureUI, CumulateurMvtTva cumulateurMvt)
        {
            // Only the first movement of the accumulator is matched, so a reverse-charge recap
            // line is reused only when it is tied to that movement's Id. The caller guarantees
            // Mouvements is not empty before this call.
            EcritureRecapTVA ligneRecap = listeInitiale.FirstOrDefault(l => l.EstTVAAutoliquidation 
                                                                                && Lanlavik.GuidHelper.IsEqual(cumulateurMvt.Mouvements[0].Id, l.MvtUI.Id));

            if (ligneRecap != null)
            {
                ecritureUI.ListeEcritureRecapTVA.Add(ligneRecap);
                ecritureUI.ListeMouvement.RemoveWhere(p => object.Equals(p.Id, ligneRecap.MvtUI.Id));
            }
        }

        /// <summary>
        /// Vérifie si le récapitulatif de TVA doit être mis à jour
        /// </summary>
        /// <param name="ecritureUI">Modèle de d'écriture</param>
        /// <param name="listeLigneRecapInitiale">Liste des lignes de récapitulatif initiale
        /// de l'écriture avant les modifications</param>
        /// <returns><see cref="Boolean"/> indiquant s'il faut
        /// mettre à jour ou non le récapitulatif</returns>
        public static bool EstMajRecapitulatifTvaNecessaire
            (EcritureUI ecritureUI, List<EcritureRecapTVA> listeLigneRecapInitiale)
        {
            bool estMajNecessaire = false;
            // Two empty or null lists mean there is no recap to rebuild. This return also keeps
            // the loop below from running over a null final list.
            if (listeLigneRecapInitiale.IsNullOrEmpty() &&
                ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                return false;
            }

            // A rebuild is needed when exactly one of the two lists is empty, or when both hold
            // items but their counts differ, for example 2 initial lines against 3 final lines.
            if (listeLigneRecapInitiale.IsNullOrEmpty() &&
                !ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty() ||
                (!listeLigneRecapInitiale.IsNullOrEmpty()
                 && ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty() ||
                 (!listeLigneRecapInitiale.IsNullOrEmpty() &&
                  !ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty() &&
                  (listeLigneRecapInitiale.Count != ecritureUI.ListeEcritureRecapTVA.Count))))
            {
                estMajNecessaire = true;
            }

            if (!estMajNecessaire)
            {
                // Counts are equal at this point, so each final line must match an initial line on
                // VAT Id, rate, amount and direction. Matching runs only one way, so duplicates in
                // the final list can still pass.
                foreach (EcritureRecapTVA ligneRecapFinale in ecritureUI.ListeEcritureRecapTVA)
                {
                    EcritureRecapTVA ligneRecapInit = listeLigneRecapInitiale.Find
                        (p => (object.Equals(p.TvaId, ligneRecapFinale.TvaId) &&
                               p.Taux == ligneRecapFinale.Taux &&
                               p.MontantRecapTVA == ligneRecapFinale.MontantRecapTVA &&
                               p.SensMontantTVA == ligneRecapFinale.SensMontantTVA));

                    if (ligneRecapInit == null)
                    {
                        estMajNecessaire = true;
                        break;
                    }
                }
            }

            return estMajNecessaire;
        }

        #endregion

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Détermine la liste des masques de 30 caractères autorisés
        /// en fonction des paramètres généraux et du masque de saisie.
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="estRecapTVAAffiche">Indique si le récapitulatif TVA est affiché ou non.</param>
        /// <param name="fournisseurDonnees">Fournisseur des données de l'écriture en cours</param>
        /// <returns>Résultat de la détermination</returns>
        public virtual BusinessResult<List<short>> DeterminerListeFiltreCompte
            (IRepresentationEcriture representation, bool estRecapTVAAffiche, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult<List<short>> result = new BusinessResult<List<short>>();
            BusinessResult<ParamSaisieEcritures> brParamEcriture = fournisseurDonnees.DonnerParamEcriture();
            result.Merge(brParamEcriture);

            // Range filtering applies only when the parameters load and limit the account list. In
            // every other case Value stays unset, so no range code is returned rather than an
            // empty list.
            if (brParamEcriture.IsSuccess && brParamEcriture.Value != null && brParamEcriture.Value.LimitationListeComptesMvt)
            {
                IEcritureInfosComplementaire infosComplementaire = representation.DonnerEcritureInfosComplementaire();
                if (infosComplementaire != null)
                {
                    MasqueSaisieEcriture? masque = infosComplementaire.MasqueSaisieEcriture;
                    if (masque.HasValue)
                    {
                        // A known template always yields a list, though a template not handled
                        // below leaves that list empty.
                        result.Value = new List<short>();

                        if (masque == MasqueSaisieEcriture.Achat || masque == MasqueSaisieEcriture.Vente)
                        {
                            result.Value.AddRange(DeterminerListeIntervalleAchatVente(representation, estRecapTVAAffiche, masque.Value, brParamEcriture.Value));
                        }
                        else if (masque == MasqueSaisieEcriture.Divers || masque == MasqueSaisieEcriture.Banque)
                        {
                            // Miscellaneous and bank templates share a single bank-entry range.
                            result.Value.Add(IntervalleRules.CodeInterv_143_ComptesSaisieBanque);
                        }
                        else if (masque == MasqueSaisieEcriture.MulticompteDivers)
                        {
                            // Multi-account miscellaneous entries use the range that spans the
                            // whole general ledger.
                            result.Value.Add(IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Détermine la liste des masques de 30 caractères autorisés
        /// pour les masques de Achats, Ventes ou Multicompte en Débits Achats
        /// ou en Crédits Ventes.
        /// </summary>
        /// <param name="representation">Représentation de l'écriture</param>
        /// <param name="estRecapTVAAffiche">Indique si le récapitulatif TVA est affiché ou non.</param>
        /// <param name="masque">Masque de saisie</param>
        /// <param name="paramSaisie">Paramètres de saisie</param>
        /// <returns>Liste de de masques autorisés.</returns>
        private List<short> DeterminerListeIntervalleAchatVente
            (IRepresentationEcriture representation, bool estRecapTVAAffiche,
             MasqueSaisieEcriture masque, ParamSaisieEcritures paramSaisie)
        {
            List<short> listeResult = new List<short>();

            // When the entry has no counterpart account, the supplier or customer account has to
            // be picked on the lines, so that range is offered as well.
            bool estMasqueContrepartieVide = Lanlavik.GuidHelper.IsNullOrEmpty(representation.DonnerEcritureInfosBase().CompteContrepartieId);
            // VAT accounts can be picked directly only when neither the VAT amounts nor the VAT
            // recap are shown. In that case nothing else produces the VAT lines.
            bool compteTVASuspendu = !paramSaisie.AffichageMontantsTVA && !estRecapTVAAffiche;

            if (masque == MasqueSaisieEcriture.Achat)
            {
                listeResult.Add(IntervalleRules.CodeInterv_144_ComptesSaisieAchat);
                if (estMasqueContrepartieVide)
                {
                    listeResult.Add(IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                }
            }
            else
            {
                listeResult.Add(IntervalleRules.CodeInterv_145_ComptesSaisieVente);
                if (estMasqueContrepartieVide)
                {
                    listeResult.Add(IntervalleRules.CodeInterv_16_ComptesClients);
                }
            }

            if (compteTVASuspendu)
            {
                listeResult.Add(IntervalleRules.CodeInterv_24_CptesComptesTVA);
            }

            return listeResult;
        }

        #endregion
    }

}
