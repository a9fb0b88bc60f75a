namespace Lanlavik.Progiciel.ServiceModel
{
    using System.Runtime.Serialization;
    using System.Threading;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Description;

    /// <summary>
    /// Contexte client de l'application : domaine, utilisateur et base courants, transmis aux services.
    /// </summary>
    [DataContract(Namespace = ContextBase.ContextNamespace)]
    public class ClientContext : ClientContextBase
    {
        private static readonly object _verrou = new object();
        private static ClientContext _current;

        [IgnoreDataMember]
        private int _ownerThreadId = Thread.CurrentThread.ManagedThreadId;

        /// <summary>
        /// Contexte client de l'application, créé au premier accès par le thread qui en devient propriétaire
        /// </summary>
        public static ClientContext Current
        {
            get
            {
                if (_current == null)
                {
                    lock (_verrou)
                    {
                        if (_current == null)
                        {
                            _current = new ClientContext();
                        }
                    }
                }
                return _current;
            }
        }

        /// <summary>
        /// Indique si le thread courant est celui qui a créé le contexte
        /// </summary>
        public bool IsCurrentThreadOwner
        {
            get { return _ownerThreadId == Thread.CurrentThread.ManagedThreadId; }
        }

        /// <summary>
        /// Mot de passe saisi par l'utilisateur, jamais transmis aux services
        /// </summary>
        [IgnoreDataMember]
        public string Password { get; set; }

        /// <summary>
        /// Indique si l'utilisateur est un employé de l'éditeur
        /// </summary>
        [DataMember]
        public bool IsEmploye { get; set; }

        /// <summary>
        /// Renvoie une copie indépendante du contexte
        /// </summary>
        public ClientContext Clone()
        {
            ClientContext copie = Clone<ClientContext>();
            copie._ownerThreadId = Thread.CurrentThread.ManagedThreadId;
            copie.Password = Password;
            return copie;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            _ownerThreadId = Thread.CurrentThread.ManagedThreadId;
        }
    }
}
