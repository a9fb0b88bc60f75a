/*
 * Presents a single EcritureUI, set by InitialiserRepresentationEcritureUI, through the
 * IRepresentationEcriture interfaces so shared entry rules can work on it. Most accessors return
 * that same EcritureUI cast to a narrower interface, so anything written through them changes the
 * entry itself. Movements leave wrapped in RepresentationMvtUI objects and come back converted by
 * SaisieReleveBancaireModule. Every method reads the current entry without a null check, so the
 * initialiser must run before any other call.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class RepresentationEcritureUI : IRepresentationEcriture
    {
        private EcritureUI _ecritureCourante;
        /// <summary>
        /// One wrapper, created in the constructor, that DonnerListeMouvement reuses for every
        /// movement.
        /// </summary>
        private RepresentationMvtUI _representationMvtUI;

        public RepresentationEcritureUI()
        {
            _representationMvtUI = new RepresentationMvtUI();
        }

        #region Implementation of IRepresentationEcriture

        /// <summary>
        /// Donner l'écriture en cours de l'objet metier
        /// </summary>
        public IEcriture DonnerEcriture()
        {
            return _ecritureCourante;
        }

        public IEcritureCommentaire EcritureCommentaire()
        {
            return _ecritureCourante;
        }

        /// <summary>
        /// Créer une liste de mouvements vide pour l'écriture en cours
        /// </summary>
        public void CreerListeMouvement()
        {
            // Replaces any existing list, so movements already attached to the entry are dropped.
            _ecritureCourante.ListeMouvement = new List<MouvementUI>();
        }

        /// <summary>
        /// Donner l'écriture en cours de l'objet metier
        /// </summary>
        public IEcritureInfosBase DonnerEcritureInfosBase()
        {
            return _ecritureCourante;
        }

        /// <summary>
        /// Donner l'écriture en cours de l'objet metier
        /// </summary>
        public IEcritureInfosComplementaire DonnerEcritureInfosComplementaire()
        {
            return _ecritureCourante;
        }

        /// <summary>
        /// Donner l'écriture en cours de l'objet metier
        /// </summary>
        public IEcritureInfosSaisie DonnerEcritureInfosSaisie()
        {
            return _ecritureCourante;
        }

        /// <summary>
        /// Donner la liste des mouvements correspondant à l'écriture en cours de l'objet metier
        /// </summary>
        public IEnumerable<IRepresentationMouvement> DonnerListeMouvement()
        {
            // Every yielded item is the same RepresentationMvtUI re-pointed at the next movement.
            // A caller that keeps an item after the loop advances sees the later movement;
            // DonnerMouvement returns a wrapper that stays fixed.
            foreach (var mouvementUI in _ecritureCourante.ListeMouvement)
            {
                _representationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                yield return _representationMvtUI;
            }
        }

        public void InitialiserRepresentationEcritureUI(EcritureUI ecritureUI)
        {
            _ecritureCourante = ecritureUI;
        }

        public int DonnerNombreMouvement()
        {
            return _ecritureCourante.ListeMouvement.Count;
        }

        public IRepresentationMouvement DonnerMouvementPrecedent(IRepresentationMouvement mouvementCourant)
        {
            // index counts the movements before the match, starting at -1 so it ends one position
            // behind it. For a current movement at position 2, positions 0 and 1 raise it to 1,
            // and the movement at index 1 is returned. A match at position 0 leaves -1 and gives
            // null.
            var index = -1;
            if (mouvementCourant == null || mouvementCourant.DonnerMouvement() == null)
                return null;
            foreach (var m in _ecritureCourante.ListeMouvement)
            {
                if (m.Id.IsEqual(mouvementCourant.DonnerMouvement().Id))
                    break;

                index++;
            }

            if (index > -1 && index< _ecritureCourante.ListeMouvement.Count)
            {
                return DonnerMouvement(index);
            }
            return null;
        }

        public IRepresentationMouvement DonnerMouvement(int i)
        {
            if (i < 0)
                return null;
            if(_ecritureCourante.ListeMouvement == null)
                return null;
            // Rejects indexes past the end: with 3 movements, i = 3 gives 3 < 4 and returns null.
            if(_ecritureCourante.ListeMouvement.Count < i + 1)
                return null;

            var mouvementUI = _ecritureCourante.ListeMouvement[i];
            // Each call builds a new wrapper, so the returned object keeps pointing at this
            // movement, unlike the shared one in DonnerListeMouvement.
            var representationMvtUI = new RepresentationMvtUI();
            representationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return representationMvtUI;
        }

        public IEcriInfosReleveBancaire DonnerEcriInfosReleveBancaire()
        {
            return _ecritureCourante.InfosReleveBancaire;
        }

        public IEcriInfosReconnaissanceReleveBancaire DonnerEcriInfosReconnaissanceReleveBancaire()
        {
            // InfosReleveBancaire is read without a null check, so it must be set before this
            // call.
            return _ecritureCourante.InfosReleveBancaire.ElementsReconnus;
        }

        /// <summary>
        /// Ajouter un mouvement à l'écriture en cours de l'objet metier
        /// </summary>
        public void AjouterMouvement(IRepresentationMouvement mouvementCourant)
        {
            _ecritureCourante.ListeMouvement.Add(SaisieReleveBancaireModule.TransformerRepresentationMouvementEnMouvementUI(mouvementCourant));
        }


        public List<EcritureRecapTVA> DonnerListeLigneRecapTva()
        {
            return _ecritureCourante.ListeEcritureRecapTVA;
        }

        public void AjouterErreurSurJournal(Data.BusinessResult br, int kind, Data.BusinessViolationLevel level, string message, params Object[] infos)
        {
            // Copies the field into a local so the lambdas keep naming this entry's JournalId even
            // if the representation is later pointed at another entry.
            var refEcriture = _ecritureCourante;
            // Only Warning and Error add a violation; any other level leaves br unchanged.
            switch (level)
            {
                case Data.BusinessViolationLevel.Warning:
                    br.AddWarning(() => refEcriture.JournalId, kind, message, infos);
                    break;
                case Data.BusinessViolationLevel.Error:
                    br.AddError(() => refEcriture.JournalId, kind, message, infos);
                    break;
            }
        }

        /// <summary>
        /// Convertir l'écriture en cours d'UI dans l'objet metier
        /// </summary>
        public Data.BusinessResult<Ecriture> ConvertirRepresentationEcritureEnEcriture(IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture, bool estEcriEnModification)
        {
            // Fresh EcritureUIRules and EcritureRules objects are built on each call, so each
            // conversion uses its own rule instances.
            return UIRules.EcritureUITransformation.EcritureUIVersEcriture(_ecritureCourante,
                                                                    fournisseurDonneesEcriture, new EcritureUIRules(), new EcritureRules(), estEcriEnModification);
        }
        #endregion
    }
}
