/*
 * Forwards each IEcranAdministrationService operation through the single-channel call mechanism of
 * SingleChannelProxyBase. Every method runs the same sequence: BeforeCall with its operation name,
 * then each argument wrapped with its declared type, then CallMethod with the interface type and
 * operation name, then a cast of the returned object, and AfterCall in a finally. A failure goes
 * to OnExceptionCall with a per-call attempt count. A true answer repeats the whole call and a
 * false answer rethrows. No fields are declared here, so all shared state lives in the base class.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Implements both IEcranAdministrationService and IServiceBase, so a caller holding either
	/// interface reaches the same forwarding methods; every member is virtual, so one operation can
	/// be overridden without touching the others.
	/// </summary>
	public class IEcranAdministrationService_Proxy : SingleChannelProxyBase, IEcranAdministrationService, IServiceBase
	{
		/// <summary>
		/// Passes the caller, provider and client context unchanged to the base constructor and
		/// does nothing else.
		/// </summary>
		public IEcranAdministrationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		/// <summary>
		/// Sends the three ParamEcran lists, the formula information, the perimeter ids and the
		/// perimeter version id to CallMethod as six parameters, and the order built here is the
		/// order the call carries.
		/// </summary>
		public virtual BusinessResult EnregistrerListeParamEcran(IList<ParamEcran> listeEcranAjoute, IList<ParamEcran> listeEcranModifie, IList<ParamEcran> listeEcranSupprime, InformationFormulePourModificationEcran ensembleFormule, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall does not run; once it
			// returns, the finally guarantees AfterCall.
			BeforeCall("EnregistrerListeParamEcran");
			// Attempt counter starts at 0 for the first call and goes up by one each time
			// OnExceptionCall asks for a repeat, so OnExceptionCall always sees how many retries
			// have already happened.
			int num = 0;
			BusinessResult result;
			try
			{
				// Leaves only by break after a successful call or by rethrow; the loop has no
				// bound of its own, so the number of attempts is decided solely by
				// OnExceptionCall.
				while (true)
				{
					try
					{
						// Parameters are rebuilt on every attempt, and the declared type is given
						// explicitly, so a null list still travels with its IList<ParamEcran>
						// type.
						SingleChannelCallParameter param = new SingleChannelCallParameter(listeEcranAjoute, typeof(IList<ParamEcran>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(listeEcranModifie, typeof(IList<ParamEcran>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(listeEcranSupprime, typeof(IList<ParamEcran>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(ensembleFormule, typeof(InformationFormulePourModificationEcran), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(listePerimetreId, typeof(IEnumerable<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param6 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The cast is inside the inner try, so a returned object of another type
						// raises InvalidCastException and goes through OnExceptionCall like any
						// other failure.
						result = (BusinessResult)CallMethod(typeof(IEcranAdministrationService), "EnregistrerListeParamEcran", param, param2, param3, param4, param5, param6);
						break;
					}
					catch (Exception ex)
					{
						// Trace: the first failure calls OnExceptionCall(ex, 0); on true, num
						// becomes 1 and the loop repeats, and a second failure passes 1; a false
						// answer at any point ends the loop.
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						// A bare throw rethrows the original exception with its stack trace, and
						// the finally below still runs AfterCall.
						throw;
					}
				}
			}
			finally
			{
				// Runs on success and on rethrow alike, once per method call and not once per
				// attempt.
				AfterCall("EnregistrerListeParamEcran");
			}
			// result is assigned only on the path that breaks out of the loop, so reaching this
			// return means CallMethod returned.
			return result;
		}
		/// <summary>
		/// Takes one screen id, the perimeter ids, the perimeter version and an optional version,
		/// and returns a list of grid elements.
		/// </summary>
		public virtual BusinessResult<List<ElementGrilleEcran>> ObtenirListeElementGrilleEcran(Guid ecranId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirListeElementGrilleEcran");
			int num = 0;
			BusinessResult<List<ElementGrilleEcran>> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(ecranId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(listePerimetreId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// Declared as Guid?, so a null versionId is passed on as is and not
						// replaced here.
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						// The operation name string appears three times per method, in BeforeCall,
						// CallMethod and AfterCall; renaming one without the others makes the
						// hooks and the call refer to different names.
						result = (BusinessResult<List<ElementGrilleEcran>>)CallMethod(typeof(IEcranAdministrationService), "ObtenirListeElementGrilleEcran", param, param2, param3, param4);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeElementGrilleEcran");
			}
			return result;
		}
		/// <summary>
		/// Has no screen id, unlike ObtenirListeElementGrilleEcran, and types the perimeter list as
		/// List&lt;Guid&gt; rather than IEnumerable&lt;Guid&gt;.
		/// </summary>
		public virtual BusinessResult<List<ParamEcran>> ObtenirListeParamEcranSelonPerimetre(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirListeParamEcranSelonPerimetre");
			int num = 0;
			BusinessResult<List<ParamEcran>> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(listePerimetreId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						// The generic result type in this cast must match the object CallMethod
						// returns, or the retry path receives an InvalidCastException.
						result = (BusinessResult<List<ParamEcran>>)CallMethod(typeof(IEcranAdministrationService), "ObtenirListeParamEcranSelonPerimetre", param, param2, param3);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeParamEcranSelonPerimetre");
			}
			return result;
		}
		/// <summary>
		/// Sends five parameters with the string donneeCodeMetier second and returns a single
		/// ParamEcran, not a list; a null string is wrapped with typeof(string) like any other
		/// value.
		/// </summary>
		public virtual BusinessResult<ParamEcran> ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(Guid donneeId, string donneeCodeMetier, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction");
			int num = 0;
			BusinessResult<ParamEcran> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(donneeId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(donneeCodeMetier, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(listePerimetreId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						result = (BusinessResult<ParamEcran>)CallMethod(typeof(IEcranAdministrationService), "ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction", param, param2, param3, param4, param5);
						break;
					}
					catch (Exception ex)
					{
						// Each method has its own local counter, so retries in one operation never
						// count toward another.
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction");
			}
			return result;
		}
		/// <summary>
		/// Takes only two Guid parameters and has no versionId, so this operation carries no
		/// version selection.
		/// </summary>
		public virtual BusinessResult<List<ParamRegleReaffectationCascade>> ObtenirListeParamRegleReaffectationCascade(Guid ecranId, Guid perimetreVersionId)
		{
			BeforeCall("ObtenirListeParamRegleReaffectationCascade");
			int num = 0;
			BusinessResult<List<ParamRegleReaffectationCascade>> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(ecranId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						result = (BusinessResult<List<ParamRegleReaffectationCascade>>)CallMethod(typeof(IEcranAdministrationService), "ObtenirListeParamRegleReaffectationCascade", param, param2);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeParamRegleReaffectationCascade");
			}
			return result;
		}
		/// <summary>
		/// Sends the code, the title and three Guids; perimetreId and perimetreIdActif share the
		/// type Guid, so swapping them still compiles but changes what the call carries.
		/// </summary>
		public virtual BusinessResult VerifierUnicite(string code, string titre, Guid perimetreId, Guid ecranId, Guid perimetreIdActif)
		{
			BeforeCall("VerifierUnicite");
			int num = 0;
			BusinessResult result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(code, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(titre, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(perimetreId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(ecranId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(perimetreIdActif, typeof(Guid), SingleChannelCallParameterModifier.None);
						// Returns the non-generic BusinessResult, so the outcome is carried in
						// that object alone, with no typed payload.
						result = (BusinessResult)CallMethod(typeof(IEcranAdministrationService), "VerifierUnicite", param, param2, param3, param4, param5);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("VerifierUnicite");
			}
			return result;
		}
		/// <summary>
		/// The screen id sequence is wrapped as given and not materialised here, and the same
		/// instance is wrapped again on each retry.
		/// </summary>
		public virtual BusinessResult<List<Guid>> ObtenirListeEcranUtilise(IEnumerable<Guid> listeEcranId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirListeEcranUtilise");
			int num = 0;
			BusinessResult<List<Guid>> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(listeEcranId, typeof(IEnumerable<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						result = (BusinessResult<List<Guid>>)CallMethod(typeof(IEcranAdministrationService), "ObtenirListeEcranUtilise", param, param2, param3);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeEcranUtilise");
			}
			return result;
		}
		/// <summary>
		/// The rules object, perimeter ids, perimeter version and optional version go to CallMethod
		/// as four parameters in that order.
		/// </summary>
		public virtual BusinessResult EnregistrerListeParamRegleSuppressionReaffectation(EnsembleListesReglesOrigineDeclenchement listesPourMAJOrigineDeclenchement, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("EnregistrerListeParamRegleSuppressionReaffectation");
			int num = 0;
			BusinessResult result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(listesPourMAJOrigineDeclenchement, typeof(EnsembleListesReglesOrigineDeclenchement), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(listePerimetreId, typeof(IEnumerable<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						result = (BusinessResult)CallMethod(typeof(IEcranAdministrationService), "EnregistrerListeParamRegleSuppressionReaffectation", param, param2, param3, param4);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerListeParamRegleSuppressionReaffectation");
			}
			return result;
		}
		/// <summary>
		/// Has the same three-parameter shape (screen id, perimeter version, optional version) as
		/// the two methods after it; only the operation name and the result element type differ.
		/// </summary>
		public virtual BusinessResult<List<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltreePourEcranId(Guid ecranId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirListeRelationClasseMetierFiltreePourEcranId");
			int num = 0;
			BusinessResult<List<RelationClasseMetierFiltree>> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(ecranId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						result = (BusinessResult<List<RelationClasseMetierFiltree>>)CallMethod(typeof(IEcranAdministrationService), "ObtenirListeRelationClasseMetierFiltreePourEcranId", param, param2, param3);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeRelationClasseMetierFiltreePourEcranId");
			}
			return result;
		}
		/// <summary>
		/// Mirrors ObtenirListeRelationClasseMetierFiltreePourEcranId but returns
		/// RelationClasseMetierTriee elements.
		/// </summary>
		public virtual BusinessResult<List<RelationClasseMetierTriee>> ObtenirListeRelationClasseMetierTrieePourEcranId(Guid ecranId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirListeRelationClasseMetierTrieePourEcranId");
			int num = 0;
			BusinessResult<List<RelationClasseMetierTriee>> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(ecranId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						result = (BusinessResult<List<RelationClasseMetierTriee>>)CallMethod(typeof(IEcranAdministrationService), "ObtenirListeRelationClasseMetierTrieePourEcranId", param, param2, param3);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeRelationClasseMetierTrieePourEcranId");
			}
			return result;
		}
		/// <summary>
		/// Returns the validation rule settings for a screen, using the same parameter shape, retry
		/// loop and hook pairing as the two methods before it.
		/// </summary>
		public virtual BusinessResult<List<ParamRegleValidation>> ObtenirListeRegleValidationPourEcranId(Guid ecranId, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirListeRegleValidationPourEcranId");
			int num = 0;
			BusinessResult<List<ParamRegleValidation>> result;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter param = new SingleChannelCallParameter(ecranId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(versionId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						result = (BusinessResult<List<ParamRegleValidation>>)CallMethod(typeof(IEcranAdministrationService), "ObtenirListeRegleValidationPourEcranId", param, param2, param3);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// Receives the same name given to BeforeCall above, which pairs the two hooks for
				// this operation.
				AfterCall("ObtenirListeRegleValidationPourEcranId");
			}
			return result;
		}
	}
}
