using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel.Channels;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	#region Classe ParamDroitsServiceDynamic_ForWCF_Adapter
	/// <summary>
	/// Classe de proxy dynamique basée sur les infrastructures dynamiques, adapter basé sur l'objet exposé ParamDroitsService_Adapter.
	/// </summary>
	public partial class ParamDroitsServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParamDroitsServiceDynamic_ForWCF>, IParamDroitsService
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="endpointConfigurationName">Nom du endpoint.</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF.</param>
		/// <param name="context">Contexte client.</param>
		/// <param name="serviceProvider">Service provider.</param>
		public ParamDroitsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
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
			
			// This adapter exposes IParamDroitsService and forwards every call to InnerInterface,
			// an IParamDroitsServiceDynamic_ForWCF. BeforeCall runs once per logical call, before
			// the first attempt, and never again on a retry.
			BeforeCall("UtilisateurEstAdministrateurDroits");
			// Number of failures already retried. The first failure is reported with 0 and the
			// second with 1.
			int i = 0;
			try {
				while(true) {
					try {
						// Each pass makes a new call, and br holds what the attempt that returns
						// assigned.
						return InnerInterface.UtilisateurEstAdministrateurDroits(codeUtilisateur,out br);
					} catch (Exception ex) {
						// OnExceptionCall decides whether to try again and is the only bound on
						// this loop, which ends only by return or rethrow. Two failures then a
						// success give calls with 0 and 1, then the third result is returned. The
						// bare throw keeps the original stack trace.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// Runs once, whether the call returned or the last failure was rethrown.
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
						// Same retry rules as above. Nothing is sent, and only br and the result
						// come back.
						return InnerInterface.DroitAdministrateurDroitsLieAUnUtilisateur(out br);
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
						return InnerInterface.LireRolesPourFonctionnaliteAdministrateurDroits(out br);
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
