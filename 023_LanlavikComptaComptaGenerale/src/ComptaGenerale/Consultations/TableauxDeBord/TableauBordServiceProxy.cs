
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de TableauBordService.
    /// </summary>
    public class TableauBordServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITableauBordService>
    {
        #region Constructeur

        /// <summary>
        /// The constructor body is empty, so TableauBordService access depends entirely on the
        /// inherited helper for ITableauBordService.
        /// </summary>
        public TableauBordServiceProxy()
            : base()
        { }

        #endregion
    }
}
