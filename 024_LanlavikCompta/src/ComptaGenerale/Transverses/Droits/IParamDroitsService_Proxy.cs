using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	#region Classe IParamDroitsService_Proxy
	/// <summary>
	/// Classe de proxy automatique basée sur les infrastructures manuelles.
	/// </summary>
	public partial class IParamDroitsService_Proxy : SingleChannelProxyBase, IParamDroitsService
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="caller">Objet d'appel ciblant la méthode distante.</param>
		/// <param name="serviceProvider">Service provider.</param>
		/// <param name="clientContext">Contexte client.</param>
		public IParamDroitsService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		
		#region Accès aux méthodes


		/// <summary>
		/// <para>Résumé</para>
		/// <para>Détermine si l'utilisateur est administrateur des droits.</para>
		/// <para>&#160;</para>
		/// <para>Remarques</para>
		/// <para>Cette méthode vérifie à trois niveaux :</para>
		/// <para>- l’existence du droit associé</para>
		/// <para>- la présence du code de l’utilisateur dans le rôle associé au droit</para>
		/// <para>- la date d’expiration du droit s’il est temporaire</para>
		/// <para>&#160;</para>
		/// <para>Elle retourne dans ce cas, un booléen valant « Vrai ».</para>
		/// <para>&#160;</para>
		/// <para>Solution</para>
		/// <para>- Common.ComptaGenerale</para>
		/// </summary>
		/// <param name="codeUtilisateur">ENG - Code utilisateur</param>
		/// <returns>Vrai si l'utilisateur est administrateur des droits.
		/// <para>En cas d’erreur, un avertissement est exposé dans « ListMessages ».</para></returns>
		public virtual System.Boolean UtilisateurEstAdministrateurDroits(System.String codeUtilisateur, out Lanlavik.Data.BusinessResult br)
		{
			// This proxy builds each remote call by hand through CallMethod. BeforeCall runs once
			// for the call, before any attempt.
			BeforeCall("UtilisateurEstAdministrateurDroits");
			int i = 0;
			try {
				while(true) {
					try {
						
						// An out parameter must be assigned before it can be read, so br is reset
						// here before it is placed in param1. It is reset again at the start of
						// every retry.
						br = default(Lanlavik.Data.BusinessResult);
						// Parameters must follow the order of the IParamDroitsService signature:
						// codeUtilisateur as In first, then br as Out.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(codeUtilisateur  , typeof(System.String), SingleChannelCallParameterModifier.In);
						// The Out value given here is only a placeholder. The value sent back is
						// read from param1.Value after the call.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);

						// Appel de la méthode
						object data = CallMethod(typeof(IParamDroitsService), "UtilisateurEstAdministrateurDroits",
							param0, param1
							);
						
						// Injection des paramètres de retour
						br = (Lanlavik.Data.BusinessResult)param1.Value;
						// data is unboxed to bool. The cast sits inside the try, so a failed cast
						// also reaches OnExceptionCall and can be retried.
						return (System.Boolean)data;
	                    
					} catch (Exception ex) {
						// OnExceptionCall receives the count of failures already retried and is
						// the only limit on the loop. False rethrows the original exception.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// One AfterCall per call, after the last attempt, whether it returned or threw.
				AfterCall("UtilisateurEstAdministrateurDroits");
			}
		}

		/// <summary>
		/// <para>Résumé</para>
		/// <para>Détermine si le droit "Administrateur" est lié à au moins un utilisateur ou non.</para>
		/// <para>&#160;</para>
		/// <para>Remarques</para>
		/// <para>&#160;</para>
		/// <para>Solution</para>
		/// <para>Common / ComptaGenerale</para>
		/// <para>&#160;</para>
		/// </summary>
		/// <returns>Vrai si le droit "Administrateur" est lié à au moins un utilisateur.
		/// <para>En cas d’erreur, un avertissement est exposé dans « ListMessages ».</para></returns>
		public virtual System.Boolean DroitAdministrateurDroitsLieAUnUtilisateur(out Lanlavik.Data.BusinessResult br)
		{
			BeforeCall("DroitAdministrateurDroitsLieAUnUtilisateur");
			int i = 0;
			try {
				while(true) {
					try {
						
						br = default(Lanlavik.Data.BusinessResult);
						// Here br is the only parameter, so it is param0 and its value is read
						// back from param0.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);

						// Appel de la méthode
						object data = CallMethod(typeof(IParamDroitsService), "DroitAdministrateurDroitsLieAUnUtilisateur",
							param0
							);
						
						// Injection des paramètres de retour
						br = (Lanlavik.Data.BusinessResult)param0.Value;
						return (System.Boolean)data;
	                    
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("DroitAdministrateurDroitsLieAUnUtilisateur");
			}
		}

		/// <summary>
		/// Lire le rôle lié au droit "Administrateur"
		/// </summary>
		/// <returns>Résultat, type : List(Of Guid) c'est-à-dire une liste des rôles liés au droit "Administrateur"</returns>
		/// <remarks>
		/// <para>Résumé</para>
		/// <para>Retourne une liste des rôles liés au droit "Administrateur".</para>
		/// <para>Remarques</para>
		/// <para>&#160;</para>
		/// <para>Solution</para>
		/// <para>Common / ComptaGenerale</para>
		/// </remarks>
		public virtual System.Collections.Generic.List<System.Guid> LireRolesPourFonctionnaliteAdministrateurDroits(out Lanlavik.Data.BusinessResult br)
		{
			BeforeCall("LireRolesPourFonctionnaliteAdministrateurDroits");
			int i = 0;
			try {
				while(true) {
					try {
						
						br = default(Lanlavik.Data.BusinessResult);
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);

						// Appel de la méthode
						object data = CallMethod(typeof(IParamDroitsService), "LireRolesPourFonctionnaliteAdministrateurDroits",
							param0
							);
						
						// Injection des paramètres de retour
						br = (Lanlavik.Data.BusinessResult)param0.Value;
						// A result that is not a List<Guid> makes this cast throw inside the try,
						// where it is handled like a failed call. A null result passes through as
						// null.
						return (System.Collections.Generic.List<System.Guid>)data;
	                    
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireRolesPourFonctionnaliteAdministrateurDroits");
			}
		}
		#endregion
	}
	#endregion
}
