/*
 * Binds ISynchroModificationUtilisateurService through ServiceProviderHelper; the body is a single
 * constructor that forwards to the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SynchroModificationUtilisateurServiceProxy : ServiceModel.ServiceProviderHelper<ISynchroModificationUtilisateurService>
    {
        public SynchroModificationUtilisateurServiceProxy() : base()
        {
        }
    }
}
