using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Paramètres de l'enregistrement des visas posés depuis la balance.
    /// </summary>
    [MessageContract()]
    public class ParamVisaBalance
    {
        #region Propriétés

        /// <summary>
        /// Visas des comptes par période à enregistrer.
        /// </summary>
        [MessageHeader()]
        public List<CptPerioVisaStreaming> ListeCptPerioVisaStreaming { get; set; }

        /// <summary>
        /// Etat du visa à poser sur les comptes centralisateurs (aucun si non renseigné).
        /// </summary>
        [MessageHeader()]
        public EtatVisa? EtatVisaCptCentra { get; set; }

        /// <summary>
        /// Cumuls à comparer avec un nouveau calcul avant d'enregistrer.
        /// </summary>
        [MessageHeader()]
        public List<CumulAComparer> ListeCumulAComparer { get; set; }

        /// <summary>
        /// Paramétrage du calcul de la balance d'où les visas sont posés.
        /// </summary>
        [MessageHeader()]
        public ParamCalculBalance ParamCalculBalance { get; set; }

        #endregion
    }
}
