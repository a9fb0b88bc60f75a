/*
 * Presents a single MouvementUI, set by InitialiserRepresentationMvtUI or
 * InitialiserRepresentationMvt, through the IRepresentationMouvement interfaces so shared movement
 * rules can work on UI movements. The accessors return the MouvementUI itself or its
 * bank-statement sub-object, so writes through them change the movement directly. The enumerations
 * accept a missing movement or list and then yield nothing. The Creer and Ajouter methods need a
 * current movement and replace or extend its lists.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class RepresentationMvtUI : IRepresentationMouvement
    {
        /// <summary>
        /// Null until one of the initialisers runs; the overload that takes a business Mouvement
        /// sets it back to null.
        /// </summary>
        private MouvementUI _mouvementCourant;
        #region Implementation of IRepresentationMouvement

        public IMouvement DonnerMouvement()
        {
            return _mouvementCourant;
        }

        public IMvtInfosBase DonnerMvtInfosBase()
        {
            return _mouvementCourant;

        }

        public IMvtInfosComplementaire DonnerMvtInfosComplementaire()
        {
            return _mouvementCourant;
        }

        public IMvtInfosSaisie DonnerMvtInfosSaisie()
        {
            return _mouvementCourant;
        }

        public IMvtInfosTVA DonnerMvtInfosTVA()
        {
            return _mouvementCourant;

        }

        public void InitialiserRepresentationMvtUI(MouvementUI mouvementUI)
        {
            _mouvementCourant = mouvementUI;
        }

        public IMvtInfosTVAMontant DonnerMvtInfosTVAMontant()
        {
            return _mouvementCourant;
        }


        public IEnumerable<IEcheanceMouvement> DonnerListeEcheance()
        {
            // With no movement or no échéance list, the sequence is empty rather than null.
            if (this != null
                && _mouvementCourant != null
                && _mouvementCourant.ListeEcheanceMouvement != null)
            {
                foreach (var mouvementUIListeEcheanceMouvement in _mouvementCourant.ListeEcheanceMouvement)
                {
                    yield return mouvementUIListeEcheanceMouvement;
                }
            }
        }
        
        public IEnumerable<ILigneAffectationAnalytique> DonnerListeAffectationAnalytique(Guid axeId)
        {
            if (this != null
                && _mouvementCourant != null
                && _mouvementCourant.ListeAffectationAnalytique != null)
            {
                foreach (var affectationAnalytiqueMvtUI in _mouvementCourant.ListeAffectationAnalytique)
                {
                    // Only groups whose AxeId matches axeId contribute; their lines are flattened
                    // into one sequence. A group without a line list is skipped.
                    if (axeId.IsEqual(affectationAnalytiqueMvtUI.AxeId)
                        && affectationAnalytiqueMvtUI.ListeAffectations != null)
                    {
                        foreach (var ligneAffectationAnalytique in affectationAnalytiqueMvtUI.ListeAffectations)
                        {
                            yield return ligneAffectationAnalytique;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always returns a new list, which is empty when there is nothing to read. It holds one id
        /// per analytical group in list order, so two groups on the same axis give that id twice.
        /// </summary>
        public List<Guid> DonnerListeAxeId()
        {
            var listeResult = new List<Guid>();
            if (this != null &&
                _mouvementCourant != null &&
                _mouvementCourant.ListeAffectationAnalytique != null)
            {
                foreach (var affectationAnalytiqueMvtUI in _mouvementCourant.ListeAffectationAnalytique)
                {
                    listeResult.Add(affectationAnalytiqueMvtUI.AxeId);
                }
            }
            return listeResult;
        }

        public void CreerListeAffectationAnalytique(List<Guid> listeAxeId)
        {
            // Replaces any existing analytical groups, so earlier allocations on this movement are
            // lost.
            _mouvementCourant.ListeAffectationAnalytique = new List<AffectationAnalytiqueMvtUI>();
            AffectationAnalytiqueMvtUI affectationAnalytiqueMvt;
            // One empty group is created per id given. listeAxeId must not be null, because
            // foreach over null throws.
            foreach (var axeId in listeAxeId)
            {
                affectationAnalytiqueMvt = new AffectationAnalytiqueMvtUI();
                affectationAnalytiqueMvt.AxeId = axeId;
                affectationAnalytiqueMvt.ListeAffectations = new List<LigneAffectationAnalytique>();
                _mouvementCourant.ListeAffectationAnalytique.Add(affectationAnalytiqueMvt);
            }
        }

        

        public void CreerListeEcheance()
        {
            // Assigns a new list instead of clearing the old one. CreeEtAjouterEcheance needs this
            // list before its first call.
            _mouvementCourant.ListeEcheanceMouvement = new List<EcheanceMouvementUI>();
        }


        public IRepresentationEcheanceMvt CreeEtAjouterEcheance()
        {
            var echeanceMouvementUI = new EcheanceMouvementUI();
            // Adds to the existing list without a null check, so CreerListeEcheance must already
            // have run on this movement.
            _mouvementCourant.ListeEcheanceMouvement.Add(echeanceMouvementUI);
            // A new wrapper for each échéance, bound to the one just added to the movement's list.
            var representationEcheanceMvtUI = new RepresentationEcheanceMvtUI();
            representationEcheanceMvtUI.InitialiserRepresentation(echeanceMouvementUI);
            return representationEcheanceMvtUI;
        }

        public IMvtInfosReleveBancaire DonnerMvtInfosReleveBancaire()
        {
            return _mouvementCourant.InfosReleveBancaire;
        }

        public IMvtInfosReconnaissanceReleveBancaire DonnerMvtInfosReconnaissanceReleveBancaire()
        {
            // InfosReleveBancaire is read without a null check, so it must be set before this
            // call.
            return _mouvementCourant.InfosReleveBancaire.ElementsReconnus;
        }

        /// <summary>
        /// Initialiser le mouvement courant
        /// </summary>
        /// <param name="mouvement">le mouvement UI</param>
        public void InitialiserRepresentationMvt(MouvementUI mouvement)
        {
            _mouvementCourant = mouvement;
        }

        /// <summary>
        /// Réinitialiser le mouvement courant
        /// </summary>
        /// <param name="mouvement">le mouvement métier</param>
        public void InitialiserRepresentationMvt(Mouvement mouvement)
        {
            // Clears the current movement whatever the argument. After that, the null-checked
            // enumerations yield nothing, and the other accessors return null or throw.
            _mouvementCourant = null;
        }

        /// <summary>
        /// Dans le cas de l'ajout d'un nouveau mouvement en saisie, la date du mouvement est temporairement mise à null (on laisse le composant l'affecter). Par contre, pour les ajouts en cours ou en modif sur les autres modes, il faut absolument affecter la date du jour.
        /// </summary>
        public Data.BusinessResult<Mouvement> ConvertirRepresentationMouvementEnMouvement(IFournisseurDonneesSaisieEcriture fournisseurDonnees, Guid journalId, ProvenanceEcriture provenanceEcriture)
        {
            return UIRules.MouvementUITransformation.MouvementUIVersMouvement(_mouvementCourant, null, fournisseurDonnees, new EcritureRules(), provenanceEcriture, journalId);
        }

        public void EffacerListeEcheance()
        {
            if (_mouvementCourant != null && _mouvementCourant.ListeEcheanceMouvement != null)
            {
                // Empties the list in place and keeps the same list object, whereas
                // CreerListeEcheance swaps in a new one. With no movement or no list, nothing
                // happens.
                _mouvementCourant.ListeEcheanceMouvement.Clear();
            }
        }

        #endregion
    }
}
