using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// UIEntity de la saisie des comptes de tiers associés à un compte
    /// </summary>
    public class SaisieCompteTiersAssocieUI
    {
        /// <summary>
        /// Intervalle des comptes de tiers associés
        /// </summary>
        public IntervalleCompte IntervalleCompteTiersAssocie { get; set; }

        /// <summary>
        /// Liste des comptes de tiers associés
        /// </summary>
        public List<CompteTiersAssocie> ListeCompteTiersAssocie { get; set; }
    }
}
