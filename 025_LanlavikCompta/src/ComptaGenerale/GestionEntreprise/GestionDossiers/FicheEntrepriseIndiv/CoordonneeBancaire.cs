using System;
using Lanlavik.CFGIP.General.Tiers;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
     /// Contient les informations qui seront utiliser pour créer une ModeDefaut_EnR
     /// </summary>
    public class CoordonneeBancaire : CompteBancaire
    {
        #region Propriétés

        /// <summary>
        /// identifiant du compte comptable de la coordonnée bancaire
        /// </summary>
        public Guid? CompteComptableId { get; set; }
        #endregion
    }
}
