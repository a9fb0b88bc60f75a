using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.Distributeur
{
    using Distributeur = Lanlavik.CFGIP.General.Tiers.Distributeur;

    /// <summary>
    /// Implémente un fournisseur par défaut.
    /// </summary>
    internal class FournisseurDistributeurDefaut : IFournisseurDistributeur
    {
        /// <summary>
        /// Permet d'obtenir le distributeur
        /// </summary>
        /// <returns>Retourne le distributeur</returns>
        public BusinessResult<Distributeur> DonnerDistributeur()
        {
            // This result is always a success carrying a fresh distributor flagged as the
            // platform's own, with no service call and no error.
            return new BusinessResult<Distributeur>
            {
                Value = new Distributeur { EstDistributeurLANLAVIK = true },
            };
        }
    }
}
