using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe de retours des informations d'un fournisseur CFGIP
    /// </summary>
    public class FournisseurCFGIP
    {
        /// <summary>
        /// Identifiant du tiers fournisseur
        /// </summary>
        public Guid TiersId { get; set; }

        /// <summary>
        /// Code fournisseur
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Fournisseur visible dans les liste de fournisseurs
        /// </summary>
        public bool VisibleDansLesListes { get; set; }

        /// <summary>
        /// Numéro de compte fournisseur
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Référence fournisseur
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Périmètre du fournisseur
        /// </summary>
        public Guid? PerimetreId { get; set; }

        /// <summary>
        /// Commentaire du fournisseur
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// Liste des comptes de rattachement du fournisseur
        /// </summary>
        public List<string> ListeNumeroCompte { get; set; }

        /// <summary>
        /// Profession
        /// </summary>
        public string Profession { get; set; }
    }
}
