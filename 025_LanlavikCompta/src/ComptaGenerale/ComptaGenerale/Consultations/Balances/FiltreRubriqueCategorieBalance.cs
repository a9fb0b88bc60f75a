using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Encapsule les informations pour le filtre par rubrique ou catégorie pour la consultation Balance.
    /// </summary>
    [MessageContract()]
    public class FiltreRubriqueCategorieBalance
    {
        #region Propriétés

        /// <summary>
        /// DTO
        /// </summary>
        [MessageHeader()]
        public string CategorieId { get; set; }

        /// <summary>
        /// DTO
        /// </summary>
        [MessageHeader()]
        public string RubriqueId { get; set; }

        #endregion
    }
}
