using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region Class Paramètre réparitition mouvement

    /// <summary>
    /// Paramètre encapsulant les données nécessaire pour "répartir" du crédit contrepartie depuis un mouvement de ventilation
    /// </summary>
    public class ParamMvtRepartition
    {     
        /// <summary>
        /// Montant disponible dans crédit contrepartie pour ventiler
        /// </summary>
        public Nullable<decimal> MontantCreditContrepartie { get; set; }

        /// <summary>
        /// Mouvement initial pour venilation
        /// </summary>
        public MouvementUI MouvementInitial { get; set; }

        /// <summary>
        /// Compte pour la création des nouveaux mouvements
        /// </summary>
        public Nullable<Guid> CompteIdParDefaut { get; set; }

        /// <summary>
        /// Nombre de decimal correspondant à l'arrondi à utilisé pour la répartition et l'arrondi final
        /// </summary>
        public short NbDecimalArrondi { get; set; }
    }

    #endregion
}
