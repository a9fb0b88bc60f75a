using System;
using System.ServiceModel.Channels;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
	#region Classe IEchangeEDIService_Proxy
	/// <summary>
	/// Classe de proxy automatique basée sur les infrastructures manuelles.
	/// </summary>
	public partial class IEchangeEDIService_Proxy : SingleChannelProxyBase, IEchangeEDIService
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="caller">Objet d'appel ciblant la méthode distante.</param>
		/// <param name="serviceProvider">Service provider.</param>
		/// <param name="clientContext">Contexte client.</param>
		public IEchangeEDIService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		
		#region Accès aux méthodes


		/// <summary>
		/// Permet d'enregistrer les informations sur les échanges EDI et la transaction associée
		/// </summary>
		/// <param name="echangeEDI">Informations d'échanges via EDI pour logguer (obligatoire)</param>
		/// <returns>Renvoi une erreur en cas de problème. </returns>
		/// <remarks>
		/// <para>Résumé</para>
		/// <para>Permet d'enregistrer les informations sur les échanges EDI et la transaction associée
		/// </para>
		/// <para>Remarques</para>
		/// <para>Le flux d'acquittement sera généré automatiquement si le contenu permettant de déterminer son identifiant est renseigné, sinon, ce sera celui qui aura été placé dans le flux d'entrée pour plus de compatibilité.</para>
		/// <para>Solution</para>
		/// <para>LienBellatroEdi</para>
		/// <para>Paramètres attendus</para>
		/// <para>Informations d'échanges via EDI pour logguer (obligatoire)</para>
		/// </remarks>
		public virtual Lanlavik.Data.BusinessResult EnregistrerEchangeEDI(EchangeEDI echangeEDI)
		{
			// The remote call is built by hand through CallMethod. BeforeCall runs once for the
			// call, not once per attempt.
			BeforeCall("EnregistrerEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						
						// echangeEDI is the only parameter and is sent In. The method has no out
						// parameters to read back.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(echangeEDI  , typeof(EchangeEDI), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						Lanlavik.Data.BusinessResult result
						 = (Lanlavik.Data.BusinessResult)CallMethod(typeof(IEchangeEDIService), "EnregistrerEchangeEDI",
							param0
							);
						// The BusinessResult returned by the service is the whole answer. The cast
						// is inside the try, so a result of another type is treated like a failed
						// call.
						return result;
	                    
					} catch (Exception ex) {
						// OnExceptionCall receives the retries made so far and alone decides
						// whether to retry or rethrow.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("EnregistrerEchangeEDI");
			}
		}
		#endregion
	}
	#endregion
}
