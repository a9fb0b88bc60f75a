using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Service pour charger les éléments multi-paramétrages des états et formes
    /// <remarks>On a remplacé les filtres requis par des identifiants permettant pour un identifiant donné de retrouver tous les paramétrages résultants de la migration du paramétrages CES.
    /// Si <see cref="EstAncienParametrageEtatForme"/> repasse à true, déplacer la classe <see cref="FournisseurEditionsEtatEtFormesAncien"/> pour la récupérer.</remarks>
    /// </summary>
    public class FournisseurEditionsEtatEtFormes : IFournisseurEditionsEtatEtFormes
    {
        /// <summary>
        /// Created on first read of Parametrages and then reused, so every caller shares the same
        /// settings instance.
        /// </summary>
        private FournisseurEditionsParametrages _fournisseurParametrage;
        #region [Implémentation IFournisseurEditionsParametrages]

        /// <inheritdoc/>
        public Etat Etat { get; set; }

        /// <inheritdoc/>
        public List<EtatForme> EtatFormes { get; set; }

        /// <inheritdoc/>
        public List<Forme> Formes { get; set; }

        /// <inheritdoc/>
        public bool EstAncienParametrageEtatForme { get { return false; } }
        #endregion [Implémentation IFournisseurEditionsParametrages]

        #region [Implémentation IChargeurEditionsParametrage]
        /// <inheritdoc/>
        public IFournisseurEditionsDictionnaires Dictionnaires { get { return null; } }

        /// <inheritdoc/>
        public IFournisseurEditionsParametrages Parametrages
        {
            get
            {
                // Not thread-safe: two threads reading Parametrages at once could each build their
                // own instance.
                if (_fournisseurParametrage == null)
                {
                    _fournisseurParametrage = new FournisseurEditionsParametrages();
                }
                return _fournisseurParametrage;
            }
        }
        /// <inheritdoc/>
        public BusinessResult<Forme> ChargerFormeCorrespondantEtatForme(IdentifiantForme identForme, bool estDossierTest)
        {
            // The test-folder flag goes to the form service unchanged; no scope lookup happens
            // here, unlike the former-format variant.
            return ServiceProviderHelper<IGEFormeService>.Instance.ChargerGeForme(identForme, estDossierTest);
        }
        #endregion [Implémentation IChargeurEditionsParametrage]
    }
}
