using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	/// <summary>
	/// Stub de classe d'interception de la classe Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ParamDroitsService
	/// à placer dans le namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.
	/// </summary>
	public partial class ParamDroitsService_Adapter : StandardServiceStubBase<IParamDroitsService>, IParamDroitsServiceDynamic_ForWCF
	{
		#region Classe d'interception step-in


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
		public virtual bool UtilisateurEstAdministrateurDroits(string codeUtilisateur, out Lanlavik.Data.BusinessResult br)
		{
			
			// Server-side counterpart of the adapter. This stub implements
			// IParamDroitsServiceDynamic_ForWCF and forwards to InnerInterface, an
			// IParamDroitsService. BeforeCall is made once per incoming call, not once per
			// attempt.
			BeforeCall("UtilisateurEstAdministrateurDroits");
			int i = 0;
			// i counts retried failures and is handed to OnExceptionCall so it can cap the
			// attempts.
			try {
				while(true) {
					try {
						return InnerInterface.UtilisateurEstAdministrateurDroits(codeUtilisateur, out br);
					} catch (Exception ex) {
						// A true answer from OnExceptionCall repeats the call, and false rethrows
						// the same exception unchanged. The loop has no exit other than return or
						// rethrow.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// Paired with BeforeCall, so there is exactly one AfterCall per call, on success
				// or failure.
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
		public virtual bool DroitAdministrateurDroitsLieAUnUtilisateur(out Lanlavik.Data.BusinessResult br)
		{
			
			BeforeCall("DroitAdministrateurDroitsLieAUnUtilisateur");
			int i = 0;
			try {
				while(true) {
					try {
						// Retried under the same rules. br comes only from the attempt that
						// returns.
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
						// The list from the inner service is returned as received, with no check
						// here.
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
}
