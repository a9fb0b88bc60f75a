namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Accès interne au rendu d'une violation.
    /// </summary>
    internal interface IBusinessViolation
    {
        void SetUIViolationRender(ShowTypes showType);
    }
}
