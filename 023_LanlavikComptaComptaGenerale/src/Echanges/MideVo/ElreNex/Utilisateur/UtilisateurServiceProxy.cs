using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    /// <summary>
    /// Binds IUtilisateurService for ElreNex; no members are added here.
    /// </summary>
    public class UtilisateurServiceProxy : ServiceModel.ServiceProviderHelper<IUtilisateurService>
    {
        public UtilisateurServiceProxy() : base()
        {
        }
    }
}
