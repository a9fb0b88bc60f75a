
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de RapportTraitementsMAJService.
	/// </summary>
	public class RapportTraitementsMAJServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IRapportTraitementsMAJService>
	{
        #region Constructeur

        /// <summary>
        /// The body is empty; IRapportTraitementsMAJService as type argument is the only thing
        /// telling this proxy apart from RapportTraitementsServiceProxy.
        /// </summary>
        public RapportTraitementsMAJServiceProxy() : base()
        { }

        #endregion Constructeur
    }
}
