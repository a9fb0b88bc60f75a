using System;
using System.Reflection;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Windows.Startup;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Fournisseur de l'information application
    /// </summary>
    public class CORemotingApplicationInfoProvider : ApplicationInfoProvider
    {
        public static readonly ObjectDescription<CORemotingApplicationInfoProvider> Description
            = new ObjectDescription<CORemotingApplicationInfoProvider>(ObjectScope.Local);

        /// <summary>
        /// In remoting mode the version comes from the executing assembly, not from the application
        /// info.
        /// </summary>
        public override Version GetApplicationVersion()
        {
            //Pour le remoting, on récupère la version de l'assembly
            return Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
