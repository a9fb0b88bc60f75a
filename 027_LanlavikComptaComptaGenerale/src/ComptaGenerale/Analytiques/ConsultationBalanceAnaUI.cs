using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Objet UI calculé lors de la consultation de la balance analytique.
    /// </summary>
    public class ConsultationBalanceAnaUI
    {
        #region Propriétés

        /// <summary>
        /// Null until the consultation fills it in.
        /// </summary>
        public List<LigneBalanceAnaUI> ListeLigneBalanceAna { get; set; }

        #endregion
    }
}
