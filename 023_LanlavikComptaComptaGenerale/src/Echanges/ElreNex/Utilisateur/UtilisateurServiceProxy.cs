/*
 * Binds the shared ServiceProviderHelper base to IUtilisateurService; the constructor only calls
 * the base.
 */
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Utilisateur
{
    public class UtilisateurServiceProxy : ServiceProviderHelper<IUtilisateurService>
    {
        public UtilisateurServiceProxy()
            : base()
        {
        }
    }
}
