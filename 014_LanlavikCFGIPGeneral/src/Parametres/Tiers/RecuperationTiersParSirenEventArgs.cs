namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System;
    using Lanlavik.Data;

    /// <summary>
    /// Classe mère des eventArgs de récupération d'un tiers ou d'une entreprise via son SIREN.
    /// </summary>
    public class RecuperationTiersParSirenEventArgs : System.EventArgs
    {
        /// <summary>
        /// Résultat métier de la récupération d'une entreprise / tiers via son SIREN.
        /// </summary>
        public BusinessResult<Lanlavik.CFGIP.General.Tiers.EntrepriseSiren> BusinessResultEntreprise { get; private set; }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="RecuperationTiersParSirenEventArgs"/>.
        /// </summary>
        /// <param name="businessResultEntreprise">Résultat métier de la récupération d'une entreprise / tiers via son SIREN.</param>
        public RecuperationTiersParSirenEventArgs(BusinessResult<Lanlavik.CFGIP.General.Tiers.EntrepriseSiren> businessResultEntreprise)
        {
            // The result is stored as given and only readable from outside, so handlers see the
            // same success or error state the lookup produced; a null result is not rejected here.
            this.BusinessResultEntreprise = businessResultEntreprise;
        }
    }
}
