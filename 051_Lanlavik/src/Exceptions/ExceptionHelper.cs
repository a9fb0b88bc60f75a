namespace Lanlavik.Exceptions
{
    /// <summary>
    /// Qualification des exceptions attrapées par l'application (hors liaisons de données).
    /// </summary>
    public static class ExceptionHelper
    {
        private static readonly ExceptionQualifier _exceptionQualifier = new ExceptionQualifier();

        /// <summary>
        /// Qualificateur des exceptions : indique celles qui sont critiques et ne doivent pas être absorbées.
        /// </summary>
        public static ExceptionQualifier ExceptionQualifier
        {
            get { return _exceptionQualifier; }
        }
    }
}
