namespace Lanlavik.Resources
{
    /// <summary>
    /// Helper permettant d'avoir accès à l'identifiant de la resource en lieu et place de la resource
    /// </summary>
    public class ErrorDesignResourceHelper : ResourceHelper
    {
        /// <summary>
        /// Construit une instance de ErrorDesignResourceHelper
        /// </summary>
        public ErrorDesignResourceHelper()
        { }

        /// <summary>
        /// Méthode permettant de récupérer une ressource à partir de son identifiant.
        /// </summary>
        /// <param name="id">Identifiant de la ressource a récupérer.</param>
        /// <returns>Retourne l'identifiant de la ressource encadré de [].</returns>
        public override string GetString(string id)
        {
            return "[" + id + "]";
        }
    }
}
