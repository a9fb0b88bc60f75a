namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Classe reprenant la structure des erreurs de lu WebApi pour sérialiser
    /// </summary>
    public class COWebApiViolation
    {
        /// <summary>
        /// Message de l'erreur : renseigné par le serveur par exemple
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Message indiquant les détails de l'erreur : stack parfois
        /// </summary>
        public string ExceptionMessage { get; set; }
        /// <summary>
        /// Type d'erreur "Lanlavik.Compta.ServeurPaieHypercube.Rules
        /// </summary>
        public string ExceptionType { get; set; }
        /// <summary>
        /// StackTrace du code source
        /// </summary>
        public string StackTrace { get; set; }
    }
}
