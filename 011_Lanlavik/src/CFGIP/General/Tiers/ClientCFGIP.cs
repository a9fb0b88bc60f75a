using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Carries no DataContract attributes, so it is not serialized by DataContractSerializer under
    /// short member names like the other classes.
    /// </summary>
    public class ClientCFGIP
    {
        /// <summary>
        /// L'identifiant unique du tiers impliqué dans le concept.
        /// </summary>
        /// <remarks>Clé étrangère vers la table T_ENP_TIERS (C_TIERS). Est aussi une clé primaire.</remarks>
        public Guid TiersId { get; set; }

        /// <summary>
        /// Le code du client.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// L'indicateur de visibilité du client dans les listes.
        /// </summary>
        public bool VisibleDansLesListes { get; set; }

        /// <summary>
        /// Le numéro du compte client
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// L'indicateur dire que le client doit être relancé.
        /// </summary>
        public bool ARelancer { get; set; }

        /// <summary>
        /// L'identifiant unique du périmètre réglementaire associé au client.
        /// </summary>
        public Guid? PerimetreId { get; set; }

        /// <summary>
        /// Le(s) commentaire(s) sur le client.
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// La liste des numéros de comptes
        /// </summary>
        public List<string> ListeNumeroCompte { get; set; }
    }
}
