namespace Lanlavik.Progiciel.ServiceModel
{
    using System.Runtime.Serialization;
    using System.Threading;

    using Lanlavik.Configuration;
    using Lanlavik.Progiciel.Data.Domain;
    using Lanlavik.Progiciel.Data.Licence;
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
        /// Utilisateur authentifié sur le poste, null tant que personne ne l'est ; il n'est pas transmis aux services
        /// </summary>
        [IgnoreDataMember]
        public User AuthenticatedUser { get; set; }

        /// <summary>
        /// Licence installée de l'application, contrôlée au démarrage ; elle n'est pas transmise aux services
        /// </summary>
        [IgnoreDataMember]
        public InstalledLicence InstalledLicence { get; set; }

        /// <summary>
        /// Indique si l'utilisateur est un employé de l'éditeur
        /// </summary>
        [DataMember]
        public bool IsEmploye { get; set; }

        /// <summary>
        /// Radical de l'application cliente ; à défaut celui du paramétrage d'installation du poste
        /// </summary>
        public string RadicalApplication
        {
            get { return RadicalApplicationName; }
            set { RadicalApplicationName = value; }
        }

        /// <summary>
        /// Radical de l'application cliente transmis avec le contexte ; à défaut celui du paramétrage d'installation du poste
        /// </summary>
        protected override string RadicalApplicationName
        {
            get { return base.RadicalApplicationName ?? SetupParameters.Default.Client.RadicalApplication; }
            set { base.RadicalApplicationName = value; }
        }

        /// <summary>
        /// Recopie les données de ce contexte, radical de l'application compris, dans un contexte externe
        /// </summary>
        /// <param name="externalContext">Contexte externe à renseigner</param>
        public override void CopyToExternalContext(ExternalContextBase externalContext)
        {
            base.CopyToExternalContext(externalContext);
            ExternalContextV1 contexteV1 = externalContext as ExternalContextV1;
            if (contexteV1 != null)
            {
                contexteV1.RadicalApplication = RadicalApplication;
            }
        }

        /// <summary>
        /// Renvoie une copie indépendante du contexte
        /// </summary>
        public ClientContext Clone()
        {
            ClientContext copie = Clone<ClientContext>();
            copie._ownerThreadId = Thread.CurrentThread.ManagedThreadId;
            copie.Password = Password;
            copie.AuthenticatedUser = AuthenticatedUser;
            return copie;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            _ownerThreadId = Thread.CurrentThread.ManagedThreadId;
        }
    }
}
