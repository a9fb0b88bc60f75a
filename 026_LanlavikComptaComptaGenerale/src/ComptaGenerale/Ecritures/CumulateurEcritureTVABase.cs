/*
 * Groups an entry's movements into one cumulator per distinct pair of TVA id and TVA rate. Each
 * cumulator is created when first needed, and its TVA settings are loaded from a data provider.
 * Derived classes decide through DonnerInfosTVA how TVA details are read from a movement.
 * Appending a cumulator marks the list as unsorted, so a later sort in a derived class runs again.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System.Collections.Generic;
using TVA = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA;

#nullable enable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public abstract class CumulateurEcritureTVABase<TEcri, TMvt, TCumulMvt> where TEcri : IEcriture
        where TMvt : IMouvement
        where TCumulMvt : CumulateurMvtTVABase<TMvt>, new()
    {
        /// <summary>
        /// Liste des cumulateurs des mouvements.
        /// </summary>
        private List<TCumulMvt> _mouvements;

        /// <summary>
        /// AjouterMouvement dereferences the result without checking for null, so an implementation
        /// must return details for every movement it is given.
        /// </summary>
        protected abstract IMvtInfosTVA? DonnerInfosTVA(TMvt mouvement);

        /// <summary>
        /// Constructeur.
        /// </summary>
        protected CumulateurEcritureTVABase()
        {
            Mouvements = new List<TCumulMvt>();
            EstListeCumulateursMvtTriee = false;
        }

        #region ' Propriétés '
        /// <summary>
        /// Liste des cumulateurs des mouvements.
        /// </summary>
        public List<TCumulMvt> Mouvements
        {
            get
            {
                return _mouvements;
            }

            private set
            {
                _mouvements = value;
            }
        }

        protected bool EstListeCumulateursMvtTriee { get; set; }

        #endregion ' Propriétés '

        #region ' Méthodes Publiques'
        /// <summary>
        /// Méthode permettant d'ajouter un mouvement à un cumulateur de TVA.
        /// </summary>
        /// <param name="mvt">Mouvement à ajouter au cumulateur.</param>
        public virtual BusinessResult AjouterMouvement(TMvt mvt, IFournisseurDonneesEcriture fournisseur)
        {
            var busRes = new BusinessResult();
            // Movements with no TVA movement type, or whose TVAId fails the IsNullOrEmpty check,
            // are ignored, and the empty result is returned.
            if (DonnerInfosTVA(mvt)!.TypeMouvementTVA.HasValue && !DonnerInfosTVA(mvt)!.TVAId.IsNullOrEmpty())
            {
                TCumulMvt? cumulateur = null;

                // A cumulator matches on both TvaId and rate, and two null rates compare equal. So
                // the same TVA at 20 and at 5.5 yields two cumulators.
                foreach (var cumulLoop in Mouvements)
                {
                    if (cumulLoop.TvaId.IsEqual(DonnerInfosTVA(mvt)!.TVAId))
                    {
                        if (cumulLoop.TauxTva == DonnerInfosTVA(mvt)!.TauxTVA)
                        {
                            cumulateur = cumulLoop;
                            break;
                        }
                    }
                }

                if (cumulateur is null)
                {
                    cumulateur = new TCumulMvt();
                    cumulateur.TauxTva = DonnerInfosTVA(mvt)!.TauxTVA;
                    cumulateur.TvaId = DonnerInfosTVA(mvt)!.TVAId!.Value;

                    var businessResult = fournisseur.DonnerTVA(mvt.DossierId, DonnerInfosTVA(mvt)!.TVAId!.Value);
                    busRes.Merge(businessResult);
                    if (busRes.IsSuccess && businessResult.Value is not null)
                    {
                        cumulateur.Tva = businessResult.Value;
                    } 

                    // Runs after Tva is assigned because a derived initialisation may read it; the
                    // Mouvement cumulator checks its TypeOperationTVA.
                    busRes.Merge(cumulateur.InitialiserSuiteCreation(mvt.DossierId, fournisseur));
                    // The new cumulator is appended even when a lookup failed.
                    Mouvements.Add(cumulateur);
                    EstListeCumulateursMvtTriee = false;
                }

                // For an existing cumulator nothing has been merged here. This test therefore only
                // reflects the lookups made for a new cumulator, and if they failed the movement
                // is left out.
                if (busRes.IsSuccess)
                {
                    cumulateur.AjouterMouvement(mvt);
                }
            }

            return busRes;
        }
        #endregion ' Méthodes Publiques'    
    }
}
