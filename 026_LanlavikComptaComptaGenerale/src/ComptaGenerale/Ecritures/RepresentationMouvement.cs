using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de représentation d'un mouvement (entité compliquée)
    /// Mise à disposition d'accesseurs aux informations métiers
    /// Gestion de l'état des données du mouvement
    /// </summary>
    public class RepresentationMouvement : IRepresentationMouvement
    {
        //contenant la description du mouvement en cours de saisie / modifié
        private Mouvement _mouvementCourant;
        /// <summary>
        /// Statement data is held by this representation, not by the line, and is kept when
        /// InitialiserRepresentationMvt points it at another line.
        /// </summary>
        private MvtInfosReleveBancaire _mouvementInfosReleveBancaire;

        #region accesseurs

        /// <summary>
        /// Donner le mouvement
        /// </summary>
        public IMouvement DonnerMouvement()
        {
            return _mouvementCourant;
        }

        /// <summary>
        /// Donner les informations de base mouvement de donnée
        /// </summary>
        public IMvtInfosBase DonnerMvtInfosBase()
        {
            return _mouvementCourant.MvtInfosBase;
        }

        /// <summary>
        /// Donner les informations complémentaire mouvement
        /// </summary>
        public IMvtInfosComplementaire DonnerMvtInfosComplementaire()
        {
            return _mouvementCourant.MvtInfosComplementaire;
        }

        /// <summary>
        /// Donner les informations saisie mouvement de donnée
        /// </summary>
        public IMvtInfosSaisie DonnerMvtInfosSaisie()
        {
            return _mouvementCourant.MvtInfosSaisie;
        }

        /// <summary>
        /// Donner les informations des comptes TVA mouvement de donnée
        /// </summary>
        public IMvtInfosTVA DonnerMvtInfosTVA()
        {
            return _mouvementCourant.MvtInfosTVA;
        }

        /// <summary>
        /// Initialiser la représentation du mouvement
        /// </summary>
        public void InitialiserRepresentationMvt(Mouvement mouvement)
        {
            // The statement data from the earlier line is not reset here.
            _mouvementCourant = mouvement;
        }

        /// <summary>
        /// Donner les informations de montant de TVA du mouvement
        /// </summary>
        public IMvtInfosTVAMontant DonnerMvtInfosTVAMontant()
        {
            return _mouvementCourant.MvtInfosTVAMontant;
        }

        /// <summary>
        /// Donner la liste des échéances
        /// </summary>
        public IEnumerable<IEcheanceMouvement> DonnerListeEcheance()
        {
            // If no line has been set, the sequence is empty rather than failing.
            if (this != null && _mouvementCourant != null)
            {
                if (_mouvementCourant.ListeEcheanceMouvement == null)
                {
                    yield break;
                }
                foreach (EcheanceMouvement item in _mouvementCourant.ListeEcheanceMouvement)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Donner la liste des affectations analytiques pour un axe donné
        /// </summary>
        public IEnumerable<ILigneAffectationAnalytique> DonnerListeAffectationAnalytique(Guid axeId)
        {
            if (this != null && _mouvementCourant != null)
            {
                if (_mouvementCourant.ListeAffectationAnalytique == null)
                {
                    yield break;
                }
                foreach (var item in _mouvementCourant.ListeAffectationAnalytique)
                {
                    // Only allocations on the requested axis are yielded; an unknown axis gives an
                    // empty sequence.
                    if (GuidHelper.IsEqual(axeId, item.AxeAnalytiqueId))
                    {
                        yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// Donner la liste des axes utilisé 
        /// </summary>
        public List<Guid> DonnerListeAxeId()
        {
            List<Guid> result = new List<Guid>();
            if (this != null && _mouvementCourant != null && _mouvementCourant.ListeAffectationAnalytique != null)
            {
                foreach (var item in _mouvementCourant.ListeAffectationAnalytique)
                {
                    // Axes are kept once each, in the order they first appear among the
                    // allocations.
                    if (result.Exists(id => GuidHelper.IsEqual(id, item.AxeAnalytiqueId)) == false)
                    {
                        result.Add(item.AxeAnalytiqueId);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Créé une liste d'affectation analytique vide
        /// </summary>
        public void CreerListeAffectationAnalytique(List<Guid> listeAxeId)
        {
            // listeAxeId is not used; the list always starts empty.
            _mouvementCourant.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
        }

        /// <summary>
        /// Créé une liste d'échéances vide
        /// </summary>
        public void CreerListeEcheance()
        {
            _mouvementCourant.ListeEcheanceMouvement = new List<EcheanceMouvement>();
        }


        /// <summary>
        /// Créé une nouvelle représentation échéance d'un mouvement, l'initialise et la retourne.
        /// </summary>
        public IRepresentationEcheanceMvt CreeEtAjouterEcheance()
        {
            var echeance = new EcheanceMouvement();
            // Requires the due-date list to exist, for example after CreerListeEcheance, otherwise
            // the Add fails.
            _mouvementCourant.ListeEcheanceMouvement.Add(echeance);
            RepresentationEcheanceMvt result = new RepresentationEcheanceMvt();
            result.InitialiserRepresentation(echeance);
            return result;
        }

        /// <summary>
        /// Donner les informations de saisie du relevé bancaire du mouvement de donnée
        /// </summary>
        public IMvtInfosReleveBancaire DonnerMvtInfosReleveBancaire()
        {
            // Created on first access so callers always get an object to fill.
            if (_mouvementInfosReleveBancaire == null)
            {
                _mouvementInfosReleveBancaire = new MvtInfosReleveBancaire();
            }
            return _mouvementInfosReleveBancaire;
        }

        /// <summary>
        /// Donner les informations de reconnaissance du relevé bancaire du mouvement de donnée
        /// </summary>
        public IMvtInfosReconnaissanceReleveBancaire DonnerMvtInfosReconnaissanceReleveBancaire()
        {
            if (_mouvementInfosReleveBancaire == null)
            {
                _mouvementInfosReleveBancaire = new MvtInfosReleveBancaire();
            }
            // Shares the lazily created object with DonnerMvtInfosReleveBancaire, so both see the
            // same recognition data.
            return _mouvementInfosReleveBancaire.ElementsReconnus;
        }

        /// <summary>
        /// Efface la liste des échéances du mouvement courant
        /// </summary>
        public void EffacerListeEcheance()
        {
            // Clears the existing list in place, so anyone holding it sees it emptied; a missing
            // list is left null.
            if (_mouvementCourant != null && _mouvementCourant.ListeEcheanceMouvement != null)
            {
                _mouvementCourant.ListeEcheanceMouvement.Clear();
            }
        }


        #endregion
    }
}
