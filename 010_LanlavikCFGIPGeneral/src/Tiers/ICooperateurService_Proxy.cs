/*
 * Client proxy for ICooperateurService: each interface method is turned into a single CallMethod
 * invocation by name, through the SingleChannelCaller given to the base constructor. The methods
 * cover linking cooperateurs to an account number, checking whether a cooperateur code exists on a
 * perimeter, reading a cooperateur, and creating, modifying or deleting one. Every argument is
 * sent as an In parameter, and the result is the value returned by CallMethod, cast to the
 * interface's return type. Each method wraps this in BeforeCall, a retry loop decided by
 * OnExceptionCall, and AfterCall in a finally block, all keyed by the method's own name.
 */
using System.Collections.Generic;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Client pour le service cooperateur
	/// </summary>
	/// <remarks></remarks>
	public class ICooperateurService_Proxy : SingleChannelProxyBase, ICooperateurService
{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <remarks></remarks>
		public ICooperateurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		#endregion

		/// <summary>
		/// Mettre a jour le nocpte
		/// </summary>
		/// <param name="listeCooperateurIdEtPerimetreId"></param>
		/// <param name="noCpte"></param>
		/// <remarks></remarks>
		public virtual BusinessResult MettreAJourCooperateurCompte(Dictionary<System.Guid, System.Guid> listeCooperateurIdEtPerimetreId, string noCpte)
		{
			// Called once before the loop, so a retried attempt does not repeat it. If it throws,
			// the finally block is not reached.
			BeforeCall("MettreAJourCooperateurCompte");
			try
			{
				// Number of failed attempts so far. The first failure reaches OnExceptionCall with
				// 0, the next with 1.
				var retryCount = 0;
				// Exits only by returning the result or by rethrowing. No fixed maximum of
				// attempts exists in this method.
				while (true)
				{
				    try
				    {
                        // A Dictionary holds each key once, so a given cooperateur Guid can be
                        // paired with only one perimeter Guid per call.
                        var param0 = new SingleChannelCallParameter(listeCooperateurIdEtPerimetreId, typeof(Dictionary<System.Guid, System.Guid>), SingleChannelCallParameterModifier.In);
                        var param1 = new SingleChannelCallParameter(noCpte, typeof(string), SingleChannelCallParameterModifier.In);
                        // The parameters must be in signature order and the name must match the
                        // interface method. A null result casts to null; a value of another type
                        // throws InvalidCastException inside the try and goes to OnExceptionCall
                        // like any other failure.
                        return (BusinessResult)CallMethod(typeof(ICooperateurService), "MettreAJourCooperateurCompte", param0, param1);
				    }
				    catch (System.Exception e)
					{
						// For example, with OnExceptionCall answering true, true, then false, the
						// call is attempted three times and the third exception propagates.
						if (OnExceptionCall(e, retryCount))
						{
							retryCount++;
						}
						else
					    {
                            // The bare throw keeps the original stack trace.
                            throw;
					    }
				    }
				}
			}
			finally
			{
				// Paired with BeforeCall under the same name, and run whether the call returned or
				// threw.
				AfterCall("MettreAJourCooperateurCompte");
			}
        }

	    /// <summary>
	    /// Ajouter un ou plusieurs coopérateurs à un compte
	    /// </summary>
	    /// <param name="noCpte"></param>
	    /// <param name="listeCooperateurId"></param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult AjouterListeCooperateurCompte(string noCpte, List<System.Guid> listeCooperateurId)
		{
		    BeforeCall("AjouterListeCooperateurCompte");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                // The account number comes first here, while MettreAJourCooperateurCompte
		                // and AjouterCooperateurCompte take it second. Each proxy method follows
		                // its own interface signature.
		                var param0 = new SingleChannelCallParameter(noCpte, typeof(string), SingleChannelCallParameterModifier.In);
		                // The list is sent as given, including any duplicate Guids it holds.
		                var param1 = new SingleChannelCallParameter(listeCooperateurId, typeof(List<System.Guid>), SingleChannelCallParameterModifier.In);
		                return (BusinessResult)CallMethod(typeof(ICooperateurService), "AjouterListeCooperateurCompte", param0, param1);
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
		        AfterCall("AjouterListeCooperateurCompte");
		    }
		}

	    /// <summary>
	    /// Ajouter un coopérateur à un compte pour le perimetre du compte
	    /// </summary>
	    /// <param name="cooperateurId"></param>
	    /// <param name="noCpte"></param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult AjouterCooperateurCompte(System.Guid cooperateurId, string noCpte)
		{
		    BeforeCall("AjouterCooperateurCompte");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(cooperateurId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
		                var param1 = new SingleChannelCallParameter(noCpte, typeof(string), SingleChannelCallParameterModifier.In);
		                // The cooperateur Guid and account number go in that order, typed
		                // explicitly so a null string still has its declared type.
		                return (BusinessResult)CallMethod(typeof(ICooperateurService), "AjouterCooperateurCompte", param0, param1);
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
		        AfterCall("AjouterCooperateurCompte");
		    }
		}

	    /// <summary>
	    /// Indique si le code du cooperateur existe sur le périmètre spécifié
	    /// </summary>
	    /// <param name="perimetreId"></param>
	    /// <param name="codeCooperateur"></param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult<bool> ExisteCooperateurCode(System.Guid perimetreId, string codeCooperateur)
		{
		    BeforeCall("ExisteCooperateurCode");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
		                var param1 = new SingleChannelCallParameter(codeCooperateur, typeof(string), SingleChannelCallParameterModifier.In);
		                // The cast needs the exact BusinessResult<bool> type. The yes-or-no answer
		                // is read from the returned object by the caller.
		                return (BusinessResult<bool>)CallMethod(typeof(ICooperateurService), "ExisteCooperateurCode", param0, param1);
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
		        AfterCall("ExisteCooperateurCode");
		    }
		}

	    /// <summary>
	    /// Retourne le coopérateur Id
	    /// </summary>
	    /// <param name="cooperateurId"></param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult<Cooperateur> LireCooperateur(System.Guid cooperateurId)
		{
		    BeforeCall("LireCooperateur");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(cooperateurId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
		                // Only one parameter is sent, so the parameter list has a single entry.
		                return (BusinessResult<Cooperateur>)CallMethod(typeof(ICooperateurService), "LireCooperateur", param0);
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
		        AfterCall("LireCooperateur");
		    }
		}

	    /// <summary>
	    /// Retourne un cooperateur sur un périmetre
	    /// </summary>
	    /// <param name="codeCooperateur"></param>
	    /// <param name="perimetreId"></param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult<Cooperateur> LireCooperateurSurPerimetre(string codeCooperateur, System.Guid perimetreId)
		{
		    BeforeCall("LireCooperateurSurPerimetre");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(codeCooperateur, typeof(string), SingleChannelCallParameterModifier.In);
		                var param1 = new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
		                // The code comes before the perimeter Guid here, the reverse of
		                // ExisteCooperateurCode. Swapping them would not match the signature.
		                return (BusinessResult<Cooperateur>)CallMethod(typeof(ICooperateurService), "LireCooperateurSurPerimetre", param0, param1);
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
		        AfterCall("LireCooperateurSurPerimetre");
		    }
		}

	    /// <summary>
	    /// Créer un coopérateur
	    /// </summary>
	    /// <param name="cooperateur">Coopérateur</param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult AjouterCooperateur(Cooperateur cooperateur)
		{
		    BeforeCall("AjouterCooperateur");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(cooperateur, typeof(Cooperateur), SingleChannelCallParameterModifier.In);
		                // The whole Cooperateur object is sent as an In parameter. Changes made on
		                // the other side do not come back through it; only the returned
		                // BusinessResult does.
		                return (BusinessResult)CallMethod(typeof(ICooperateurService), "AjouterCooperateur", param0);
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
		        AfterCall("AjouterCooperateur");
		    }
		}

	    /// <summary>
	    /// Modifier un coopérateur
	    /// </summary>
	    /// <param name="cooperateur">Coopérateur à modifier</param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult ModifierCooperateur(Cooperateur cooperateur)
		{
		    BeforeCall("ModifierCooperateur");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(cooperateur, typeof(Cooperateur), SingleChannelCallParameterModifier.In);
		                // Same flow as AjouterCooperateur, with only the method name string
		                // changed.
		                return (BusinessResult)CallMethod(typeof(ICooperateurService), "ModifierCooperateur", param0);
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
		        AfterCall("ModifierCooperateur");
		    }
		}

	    /// <summary>
	    /// Supprimer un coopérateur
	    /// </summary>
	    /// <param name="cooperateurId">Coopérateur à supprimer</param>
	    /// <returns></returns>
	    /// <remarks></remarks>
	    public virtual BusinessResult SupprimerCooperateur(System.Guid cooperateurId)
		{
		    BeforeCall("SupprimerCooperateur");
		    try
		    {
		        var retryCount = 0;
		        while (true)
		        {
		            try
		            {
		                var param0 = new SingleChannelCallParameter(cooperateurId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
		                // Deletion takes only the Guid, not a Cooperateur object.
		                return (BusinessResult)CallMethod(typeof(ICooperateurService), "SupprimerCooperateur", param0);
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
		        // Closes the call opened by BeforeCall("SupprimerCooperateur").
		        AfterCall("SupprimerCooperateur");
		    }
		}
	}
}
