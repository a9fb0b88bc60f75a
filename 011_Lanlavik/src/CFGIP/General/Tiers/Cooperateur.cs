using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Like ClientCFGIP, keyed by the third party id and without serialization attributes.
    /// </summary>
    public class Cooperateur
    {
        /// <summary>
        /// L'identifiant unique du tiers impliqué dans le concept.
        /// </summary>
        /// <remarks>Clé étrangère vers la table T_ENP_TIERS (C_TIERS). Est aussi une clé primaire.</remarks>
        public Guid TiersId { get; set; }

        /// <summary>
        /// L'identifiant unique du périmètre réglementaire associé au coopérateur.
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Le code du coopérateur.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Le(s) commentaire(s) sur le coopérateur.
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// La liste des numéros de comptes
        /// </summary>
        public List<string> ListeNumeroCompte { get; set; }
    }
}
