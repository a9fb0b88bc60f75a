namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    using System;

    /// <summary>
    /// Libellé à donner aux mouvements d'un compte dans l'écriture d'écart d'un lettrage manuel
    /// </summary>
    public class TDCMouvementLettrage
    {
        /// <summary>
        /// Obtient ou définit l'id du compte du mouvement
        /// </summary>
        public Guid IdCompte { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé du mouvement
        /// </summary>
        public string LibelleMouvement { get; set; }
    }
}
