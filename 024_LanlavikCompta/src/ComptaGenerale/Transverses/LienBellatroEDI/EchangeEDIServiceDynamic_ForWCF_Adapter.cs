using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
	#region Classe EchangeEDIServiceDynamic_ForWCF_Adapter
	/// <summary>
	/// Classe de proxy dynamique basée sur les infrastructures dynamiques, adapter basé sur l'objet exposé EchangeEDIService_Adapter.
	/// </summary>
	public partial class EchangeEDIServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEchangeEDIServiceDynamic_ForWCF>, IEchangeEDIService
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="endpointConfigurationName">Nom du endpoint.</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF.</param>
		/// <param name="context">Contexte client.</param>
		/// <param name="serviceProvider">Service provider.</param>
		public EchangeEDIServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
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
			
			// Client side: this adapter exposes IEchangeEDIService and forwards to InnerInterface.
			// BeforeCall and AfterCall bracket all attempts once.
			BeforeCall("EnregistrerEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						// echangeEDI is sent again, unchanged, on every retry.
						return InnerInterface.EnregistrerEchangeEDI(echangeEDI);
					} catch (Exception ex) {
						// OnExceptionCall gets the number of retries made so far, 0 on the first
						// failure, and alone decides between another attempt and rethrowing.
						// Nothing else ends the loop.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// Runs once after the final attempt, on success or rethrow.
				AfterCall("EnregistrerEchangeEDI");
			}
			
		}
		#endregion
	}
	#endregion
}
