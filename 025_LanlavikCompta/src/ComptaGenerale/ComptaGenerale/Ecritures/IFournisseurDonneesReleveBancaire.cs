using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données nécessaires à la saisie des relevés bancaires.
    /// </summary>
    public interface IFournisseurDonneesReleveBancaire
    {
        /// <summary>
        /// Récupère le paramétrage de l'écran de saisie de releve bancaire
        /// </summary>
        /// <returns>ParamSaisieReleveBancaire</returns>
        BusinessResult<ParamSaisieReleveBancaire> DonnerParamReleveBancaire();
    }
}
