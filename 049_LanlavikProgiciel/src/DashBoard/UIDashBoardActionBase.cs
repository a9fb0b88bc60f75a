using System.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.DashBoard
{
    /// <summary>
    /// Classe de base d'une action liée à un message.
    /// </summary>
    public abstract class UIDashBoardActionBase
    {
        /// <summary>
        /// Descriptor de type UIDashBoardActionBase
        /// </summary>
        internal static RefObjectDescriptionEx<UIDashBoardActionBase> Description = new RefObjectDescriptionEx<UIDashBoardActionBase>(ObjectScope.Local);

        /// <summary>
        /// Méthode principale de l'action appelée par le fournisseur <see cref="DashBoardMessageDataProviderBase"/>.
        /// </summary>
        /// <param name="messageId">Identifiant du message.</param>
        /// <param name="actionId">Identifiant de l'action.</param>
        /// <param name="arguments">Arguments.</param>
        /// <returns>Un <see cref="BusinessResult"/> du résultat du traitement.</returns>
        public abstract BusinessResult Execute(string messageId, int actionId, string arguments);

        /// <summary>
        /// Localisation de l'icone à utiliser par l'action 
        /// </summary>
        public virtual string Icon
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Enregistre le type passé en type d'action.
        /// Doit être appelé dans le constructeur de chaque dérivée de UIDashBoardActionBase.
        /// </summary>
        /// <typeparam name="TRegisteredObject">Le type de la dérivée de UIDashBoardActionBase</typeparam>
        public static void RegisterType<TRegisteredObject>() where TRegisteredObject : UIDashBoardActionBase
        {
            Description.RegisterType<TRegisteredObject>();
        }

        /// <summary>
        /// Indique si un appel est en cours d'exécution ; un appel concurrent est alors ignoré.
        /// </summary>
        private int _executing;

        /// <summary>
        /// Méthode gérant le comportement interne de l'action.
        /// </summary>
        /// <param name="messageId">Identifiant du message.</param>
        /// <param name="actionId">Identifiant de l'action.</param>
        /// <param name="arguments">Arguments.</param>
        /// <returns>Un <see cref="BusinessResult"/> du résultat du traitement.</returns>
        internal BusinessResult ExecuteInternal(string messageId, int actionId, string arguments)
        {
            BusinessResult result = new BusinessResult();
            var cancel = false;
            try
            {
                cancel = (Interlocked.CompareExchange(ref _executing, 1, 0) == 0);

                if (cancel)
                {
                    var execResult = new BusinessResult();

                    execResult.Merge(BeforeExecute(messageId, actionId, arguments));

                    if (execResult.IsSuccess)
                    {
                        execResult.Merge(Execute(messageId, actionId, arguments));

                        if (execResult.IsSuccess)
                        {
                            execResult.Merge(AfterExecute(messageId, actionId, arguments));
                        }
                    }

                    result.Merge(execResult);
                }
            }
            finally
            {
                if (cancel)
                {
                    Interlocked.Exchange(ref _executing, 0);
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode appelée avant l'exécution de l'action.
        /// </summary>
        /// <param name="messageId">Identifiant du message.</param>
        /// <param name="actionId">Identifiant de l'action.</param>
        /// <param name="arguments">Arguments.</param>
        /// <returns>Un <see cref="BusinessResult"/> du résultat du traitement.</returns>
        protected virtual BusinessResult BeforeExecute(string messageId, int actionId, string arguments)
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Méthode appelée après l'exécution de l'action.
        /// </summary>
        /// <param name="messageId">Identifiant du message.</param>
        /// <param name="actionId">Identifiant de l'action.</param>
        /// <param name="arguments">Arguments.</param>
        /// <returns>Un <see cref="BusinessResult"/> du résultat du traitement.</returns>
        protected virtual BusinessResult AfterExecute(string messageId, int actionId, string arguments)
        {
            return new BusinessResult();
        }
    }
}
