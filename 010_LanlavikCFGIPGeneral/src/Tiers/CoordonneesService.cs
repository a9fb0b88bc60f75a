/*
 * Three classes give the same three operations on Coordonnees: add, modify and delete, each with
 * the outcome returned through an out BusinessResult. The stub serves
 * ICoordonneesServiceDynamic_ForWCF by forwarding to an ICoordonneesService held by its base. The
 * dynamic adapter does the reverse: it serves ICoordonneesService by forwarding to an
 * ICoordonneesServiceDynamic_ForWCF. The single-channel proxy packs its arguments into
 * SingleChannelCallParameter objects and invokes the interface method by name. Every method
 * follows one shape: BeforeCall, then a retry loop governed by OnExceptionCall, then AfterCall in
 * a finally block.
 */
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Implémentation du service de gestion des métiers, dérivé de ICoordonneesService
	/// </summary>
	public class CoordonneesService_Adapter : StandardServiceStubBase<ICoordonneesService>, ICoordonneesServiceDynamic_ForWCF
	{
		/// <summary>
		/// Un coordonnee ajoute/modifie/supprimer.
		/// </summary>
		public virtual void AjouterCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
		{
		    // BeforeCall sits outside the retry loop, so it runs once per public call however many
		    // attempts follow. It also sits outside the try, so if it throws, AfterCall is not
		    // reached.
		    BeforeCall("AjouterCoordonnee");
		    try
		    {
		        // Counts the failed attempts so far. It is passed to OnExceptionCall before being
		        // raised, so the first failure is reported with 0.
		        var retryCount = 0;
		        // The loop has no limit of its own. It ends only by the return after a successful
		        // call or by the rethrow once OnExceptionCall answers false.
		        while (true)
		        {
		            try
		            {
		                // InnerInterface comes from StandardServiceStubBase<ICoordonneesService>,
		                // and the forwarded call fills businessResult directly.
		                InnerInterface.AjouterCoordonnee(coordonnee, out businessResult);
		                return;
		            }
		            catch (System.Exception e)
		            {
		                // For example, if the first two attempts throw and OnExceptionCall returns
		                // true, then false, the calls see retryCount 0 and 1, and the second
		                // exception is rethrown.
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    // A bare throw rethrows the caught exception with its original stack
		                    // trace, instead of wrapping it.
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        // Runs after both the successful return and the rethrow, with the same method-name
		        // string that was given to BeforeCall.
		        AfterCall("AjouterCoordonnee");
		    }
		}

	    /// <summary>
	    /// Un coordonnee ajoute/modifie/supprimer.
	    /// </summary>
	    public virtual void ModifierCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
		{
		    BeforeCall("ModifierCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                // Identical in shape to AjouterCoordonnee; only the forwarded method
		                // differs.
		                InnerInterface.ModifierCoordonnee(coordonnee, out businessResult);
		                return;
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        AfterCall("ModifierCoordonnee");
		    }
		}

	    /// <summary>
	    /// Un coordonnee ajoute/modifie/supprimer.
	    /// </summary>
	    /// <param name="coordonneeId"> L'identifiant de l'entité à supprimer. </param>
	    public virtual void SupprimerCoordonnee(System.Guid coordonneeId, out BusinessResult businessResult)
		{
		    BeforeCall("SupprimerCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                // Only the Guid crosses to the inner service, not a Coordonnees object.
		                InnerInterface.SupprimerCoordonnee(coordonneeId, out businessResult);
		                return;
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        AfterCall("SupprimerCoordonnee");
		    }
		}
	}



	#region SecondTouch implement - Services which can be wrapped by WCF

	#region SecondTouch implement - Dynamic implementations

	/// <summary>
	/// Client "dynamique" pour le service CoordonneesService
	/// Client dynamique est généré pour les services dont les méthodes ont besoin d'être déclarées "dynamiquement" suivant le contexte d'utilisation (local ou également avec WCF)
	/// </summary>
	public class CoordonneesServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICoordonneesServiceDynamic_ForWCF>, ICoordonneesService
{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		public CoordonneesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#endregion

		/// <summary>
		/// Un coordonnee ajoute/modifie/supprimer.
		/// </summary>
		public virtual void AjouterCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
		{
		    // Here InnerInterface is typed ICoordonneesServiceDynamic_ForWCF through the
		    // ServiceProxyBase generic argument. Its methods have the same signatures, so the
		    // argument is forwarded unchanged.
		    BeforeCall("AjouterCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                InnerInterface.AjouterCoordonnee(coordonnee, out businessResult);
		                return;
		            }
		            catch (System.Exception e)
		            {
		                // Same retry rule as the stub: true means another attempt with the count
		                // raised by one.
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        AfterCall("AjouterCoordonnee");
		    }
		}

	    /// <summary>
	    /// Un coordonnee ajoute/modifie/supprimer.
	    /// </summary>
	    public virtual void ModifierCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
		{
		    BeforeCall("ModifierCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                InnerInterface.ModifierCoordonnee(coordonnee, out businessResult);
		                return;
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        AfterCall("ModifierCoordonnee");
		    }
		}

	    /// <summary>
	    /// Un coordonnee ajoute/modifie/supprimer.
	    /// </summary>
	    /// <param name="coordonneeId"> L'identifiant de l'entité à supprimer. </param>
	    public virtual void SupprimerCoordonnee(System.Guid coordonneeId, out BusinessResult businessResult)
		{
		    BeforeCall("SupprimerCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                InnerInterface.SupprimerCoordonnee(coordonneeId, out businessResult);
		                return;
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        AfterCall("SupprimerCoordonnee");
		    }
		}
	}

	#endregion

	#region SecondTouch implement - Client

	/// <summary>
	/// Client pour le service CoordonneesService
	/// </summary>
	/// <remarks></remarks>
	public class ICoordonneesService_Proxy : SingleChannelProxyBase, ICoordonneesService
{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <remarks></remarks>
		public ICoordonneesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		#endregion

		/// <summary>
		/// Un coordonnee ajoute/modifie/supprimer.
		/// </summary>
		public virtual void AjouterCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
		{
		    // The proxy sends no typed call. CallMethod receives the interface type, the method
		    // name and a list of parameters.
		    BeforeCall("AjouterCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                // An out parameter must be definitely assigned before it is read. The next
		                // line reads businessResult, so it is set to null first, and again on each
		                // attempt.
		                businessResult = null;
		                // The declared type is passed explicitly, so the parameter does not depend
		                // on the runtime value, which may be null.
		                var param0 = new SingleChannelCallParameter(coordonnee, typeof(Coordonnees), SingleChannelCallParameterModifier.In);
		                // The Out modifier marks this slot to be filled by the call. The null
		                // value only holds its place.
		                var param1 = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
		                // The name string must match the ICoordonneesService method exactly. The
		                // parameters go in signature order.
		                CallMethod(typeof(ICoordonneesService), "AjouterCoordonnee", param0, param1);
		                // A null value casts to null. A value of another type throws
		                // InvalidCastException inside the try, so it is also handed to
		                // OnExceptionCall and may be retried.
		                businessResult = (BusinessResult)param1.Value;
		                return;
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        AfterCall("AjouterCoordonnee");
		    }
		}

	    /// <summary>
	    /// Un coordonnee ajoute/modifie/supprimer.
	    /// </summary>
	    public virtual void ModifierCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
		{
		    BeforeCall("ModifierCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                businessResult = null;
		                var param0 = new SingleChannelCallParameter(coordonnee, typeof(Coordonnees), SingleChannelCallParameterModifier.In);
		                var param1 = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
		                // Same flow as AjouterCoordonnee: one In parameter, one Out parameter, and
		                // the result copied back from param1.Value.
		                CallMethod(typeof(ICoordonneesService), "ModifierCoordonnee", param0, param1);
		                businessResult = (BusinessResult)param1.Value;
		                return;
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        AfterCall("ModifierCoordonnee");
		    }
		}
	    /// <summary>
	    /// Deletes by identifier. It sends the Guid as an In parameter and returns the outcome
	    /// through businessResult, like the other two proxy methods.
	    /// </summary>
	    public virtual void SupprimerCoordonnee(System.Guid coordonneeId, out BusinessResult businessResult)
		{
		    BeforeCall("SupprimerCoordonnee");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                businessResult = null;
		                // The Guid is typed as System.Guid in the parameter, matching the
		                // interface signature.
		                var param0 = new SingleChannelCallParameter(coordonneeId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
		                var param1 = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
		                CallMethod(typeof(ICoordonneesService), "SupprimerCoordonnee", param0, param1);
		                businessResult = (BusinessResult)param1.Value;
		                return;
		            }
		            catch (System.Exception e)
		            {
		                if (OnExceptionCall(e, retryCount))
		                {
		                    retryCount++;
		                }
		                else
		                {
		                    throw;
		                }
		            }
		        }
		    }
		    finally
		    {
		        // Runs after success and after the final rethrow alike.
		        AfterCall("SupprimerCoordonnee");
		    }
		}
	}
	#endregion

	#endregion
}
