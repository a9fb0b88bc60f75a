namespace Lanlavik.Progiciel.ServiceModel
{
    using System;

    using Lanlavik.ServiceModel.Description;

    /// <summary>
    /// Contexte d'exécution d'une opération côté service : celui du client qui l'a appelée, ou celui que l'opération
    /// reçoit en paramètre (<see cref="ContextBase.CopyFromExternalContext"/>).
    /// </summary>
    public class ServiceContext : ContextBase
    {
        [ThreadStatic]
        private static ServiceContext _current;

        /// <summary>
        /// Contexte de l'opération en cours sur le thread courant
        /// </summary>
        public static ServiceContext Current
        {
            get { return _current ?? (_current = new ServiceContext()); }
        }

        /// <summary>
        /// Ouvre le contexte d'une opération, copié du contexte de l'appelant
        /// </summary>
        /// <param name="callerContext">Contexte de l'appelant, null pour un contexte vide</param>
        /// <returns>Contexte ouvert avant celui-ci, à rendre à <see cref="EndCall"/></returns>
        internal static ServiceContext BeginCall(ContextBase callerContext)
        {
            ServiceContext precedent = _current;
            _current = new ServiceContext();
            if (callerContext != null)
            {
                _current.CopyFrom(callerContext);
            }
            return precedent;
        }

        /// <summary>
        /// Referme le contexte d'une opération
        /// </summary>
        /// <param name="previousContext">Contexte renvoyé par <see cref="BeginCall"/></param>
        internal static void EndCall(ServiceContext previousContext)
        {
            _current = previousContext;
        }
    }
}
