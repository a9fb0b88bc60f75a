using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe de retours des informations d'un salarié
    /// </summary>
    public class Salarie
    {
        /// <summary>
        /// Identifiant de la personne physique associée au salarié
        /// </summary>
        public Guid PersonnePhysiqueTiersId { get; set; }

        /// <summary>
        /// Périmètre du salarié
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Copie du code du tiers associé
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Commentaire du salarié
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// Liste des comptes de rattachement du salarié
        /// </summary>
        public List<string> ListeNumeroCompte { get; set; }
    }
}
