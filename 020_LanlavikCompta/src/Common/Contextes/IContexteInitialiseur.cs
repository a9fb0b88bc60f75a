namespace Lanlavik.Compta.Common.Contextes
{
    /// <summary>
    /// Initialisation de contexte par un objet <see cref="SaisieAnalytiqueModuleImplementation"/> 
    /// </summary>
    /// <typeparam name="TContexte">Le type du contexte qui sera passé à la SA</typeparam>
    public interface IContexteInitialiseur<TContexte> where TContexte : class
    {
        /// <summary>
        /// Méthode appelée avant la nouvelle saisie d'une analytique
        /// </summary>
        /// <param name="contexte">Contexte géré uniquement par le module appelant la nouvelle saisie</param>
        void InitialiserContexte(TContexte contexte);
    }
}
