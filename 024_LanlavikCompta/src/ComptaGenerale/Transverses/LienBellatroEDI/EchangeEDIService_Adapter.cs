using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
	/// <summary>
	/// Stub de classe d'interception de la classe Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.EchangeEDIService
	/// à placer dans le namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.
	/// </summary>
	public partial class EchangeEDIService_Adapter : StandardServiceStubBase<IEchangeEDIService>, IEchangeEDIServiceDynamic_ForWCF
	{
		#region Classe d'interception step-in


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
			
			// Server side: this stub implements IEchangeEDIServiceDynamic_ForWCF and forwards to
			// an IEchangeEDIService. BeforeCall runs once per incoming call.
			BeforeCall("EnregistrerEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						// The same echangeEDI instance is passed on each attempt.
						return InnerInterface.EnregistrerEchangeEDI(echangeEDI);
					} catch (Exception ex) {
						// True from OnExceptionCall means try again with i raised by one. False
						// rethrows with the original stack trace.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// Exactly one AfterCall, matching BeforeCall.
				AfterCall("EnregistrerEchangeEDI");
			}
			
		}
		#endregion
	}
}
