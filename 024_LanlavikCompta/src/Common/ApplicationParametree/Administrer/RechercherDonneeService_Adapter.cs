/*
 * Implements IRechercherDonneeServiceDynamic_ForWCF on
 * StandardServiceStubBase<IRechercherDonneeService>, the reverse pairing of the two interfaces
 * used by RechercherDonneeServiceDynamic_ForWCF_Adapter. Each of the two lookups forwards its six
 * arguments unchanged to InnerInterface and returns the result, retrying while OnExceptionCall
 * returns true. Each forward runs between BeforeCall and an AfterCall in a finally block. No
 * constructor is declared, so instances are built through the base class's parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>Stub du service.</summary>
	public class RechercherDonneeService_Adapter: StandardServiceStubBase<IRechercherDonneeService>, IRechercherDonneeServiceDynamic_ForWCF
	{
		/// <summary>Permet de récupérer la liste des données associées à une DonneeDefinitionId (Liste type LienDonnees)</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee>> ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(System.Guid donneeDefinitionId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest)
		{
			this.BeforeCall("ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId");
			try
			{
				// callTryCount is passed to OnExceptionCall as the number of earlier failures, 0
				// on the first; the loop itself sets no limit.
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(donneeDefinitionId, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
					}
					catch (Exception exception)
					{
						// A refused retry leads to a bare throw, so callers see the exception
						// raised through InnerInterface with its original stack trace.
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId");
			}
		}



		/// <summary>Permet de récupérer l'information générique d'une DonneeDefinition, 
		/// pas le LienDonnee qui la concerne spécifiquement</summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionRecherchee> ObtenirDonneeDefinitionRecherchee(System.Guid donneeDefinitionId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest)
		{
			this.BeforeCall("ObtenirDonneeDefinitionRecherchee");
			try
			{
				// Mirrors the list lookup: the same counter, and the loop is left only by the
				// return or a rethrow.
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ObtenirDonneeDefinitionRecherchee(donneeDefinitionId, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirDonneeDefinitionRecherchee");
			}
		}


	}
}
