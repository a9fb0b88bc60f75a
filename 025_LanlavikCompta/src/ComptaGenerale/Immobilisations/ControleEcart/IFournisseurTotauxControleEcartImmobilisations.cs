namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.ControleEcart
{
    using System.Collections.Generic;
    using global::Lanlavik.Data;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;

    /// <summary>
    /// Contrat du fournisseur de contrôle d'écarts des immobilisations.
    /// </summary>
    public interface IFournisseurTotauxControleEcartImmobilisations
    {
        /// <summary>
        /// Donne les totaux pour le contrôle d'écart immobilisation.
        /// </summary>
        /// <returns>Totaux pour le contrôle d'écart.</returns>
        BusinessResult<TotauxCtrlEcartImmo> DonnerTotauxControleEcartImmobilisations();

        /// <summary>
        /// Donne le résultat du calcul Balance de Compta Gé en fonction des différents critères passés en paramètres.
        /// </summary>
        /// <param name="paramCalculBalance">Paramètres utilisés </param>
        /// <param name="listeIntervalleDeCpt">la liste des intervalles de comptes sélectionnés.</param>
        /// <returns>une liste de montants pour les comptes.</returns>
        BusinessResult<List<ResultatCalculCptBalance>> CalculerBalanceComptaGenerale(
            ParamCalculCptBalance paramCalculBalance, List<IntervalleDeCompte> listeIntervalleDeCpt);

        /// <summary>
        /// Calcule le solde de l'immobilisation
        /// </summary>
        /// <returns>Le solde de l'immobilisation</returns>
        BusinessResult<decimal> CalculerSoldeImmobilisation();
    }
}
