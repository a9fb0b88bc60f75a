namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Classe proxy permettant au client d'accéder aux services de TypeOperationService.
    /// </summary>
    public class TypeOperationServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITypeOperationService>
    {
        #region Constructeur

        /// <summary>
        /// The explicit base() call has no arguments, so the contract ITypeOperationService is the
        /// only input given.
        /// </summary>
        public TypeOperationServiceProxy() : base()
        { }

        #endregion
    }
}
