using System;

using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Contexte de connexion à la GED (version 2.01) : la base est désignée par son nom.
    /// </summary>
    [Serializable]
    public class RemotingContext : IRemotingContext {

        public RemotingContext(string dataBaseName, string login, string password, int domainId, string radicalApplication) {
            DataBaseName = dataBaseName;
            Login = login;
            Password = password;
            DomainId = domainId;
            RadicalApplication = radicalApplication;
        }

        public string DataBaseName { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public int DomainId { get; set; }

        public string RadicalApplication { get; set; }

    }

}
