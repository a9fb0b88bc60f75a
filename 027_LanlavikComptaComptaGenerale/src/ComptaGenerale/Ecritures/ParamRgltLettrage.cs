using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres pour l'écran de règlement lettré 
    /// </summary>
    #region class ParamRgltLettrage

    public class ParamRgltLettrage
    {
        /// <summary>
        /// Dossier Id
        /// </summary>
        public System.Guid DossierId { get; set; }

        /// <summary>
        /// Exercice Id
        /// </summary>
        public System.Guid ExerciceId { get; set; }

        /// <summary>
        /// Id du mouvement à l'origine du lettrage
        /// </summary>
        public System.Guid MouvementId { get; set; }

        /// <summary>
        /// Id du compte
        /// </summary>
        public System.Guid CompteId { get; set; }

        /// <summary>
        /// Montant débit
        /// </summary>
        public Nullable<decimal> MontantDebit { get; set; }

        /// <summary>
        /// Montant crédit
        /// </summary>
        public Nullable<decimal> MontantCredit { get; set; }

        /// <summary>
        /// Liste des mouvements non lettrés
        /// </summary>
        public List<MouvementNonLettreUI> ListeMvtNonLettre { get; set; }

        /// <summary>
        /// Lettrage existant
        /// </summary>
        public MvtInfosLettrage affectationExistante { get; set; }            

    }

    #endregion
}
