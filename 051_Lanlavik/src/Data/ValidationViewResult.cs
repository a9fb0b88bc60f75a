namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat de la validation d'une vue par ses règles : les violations relevées.
    /// </summary>
    public class ValidationViewResult
    {
        private readonly BusinessResult _businessResult;

        public ValidationViewResult(BusinessResult businessResult)
        {
            _businessResult = businessResult ?? new BusinessResult();
        }

        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
        }
    }
}
