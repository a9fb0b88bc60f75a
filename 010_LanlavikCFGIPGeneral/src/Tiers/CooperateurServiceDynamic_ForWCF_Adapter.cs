/*
 * Gives callers the ICooperateurService operations on cooperateurs and their account links. Each
 * one is forwarded to InnerInterface, the ICooperateurServiceDynamic_ForWCF channel kept by
 * ServiceProxyBase, and the result is cast to the declared type. Every operation runs BeforeCall
 * with its own name, then a retry loop governed by OnExceptionCall, then AfterCall in a finally
 * block. The only per-call state is the local nbRetry counter.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
using System;


public class CooperateurServiceDynamic_ForWCF_Adapter  : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase< ICooperateurServiceDynamic_ForWCF>  , ICooperateurService
{


/// <summary>
/// Endpoint name, configuration file, client context and service provider go unchanged to
/// ServiceProxyBase.
/// </summary>
public CooperateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
		base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
{
}

// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult MettreAJourCooperateurCompte (
        System.Collections.Generic.Dictionary<System.Guid, System.Guid> 
        listeCooperateurIdEtPerimetreId
, string 
noCpte
) 
{
    // The literal passed to BeforeCall and AfterCall is the only name the hooks receive, so both
    // must change together if the operation is renamed.
    this.BeforeCall("MettreAJourCooperateurCompte");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				// The dictionary pairs each cooperateur id with a perimetre id and is forwarded as
				// one argument alongside noCpte; a retry resends the same dictionary instance.
				return (Lanlavik.Data.BusinessResult) InnerInterface.MettreAJourCooperateurCompte(listeCooperateurIdEtPerimetreId, noCpte);
			}
			catch (Exception ex)
			{
				// If the call fails twice and OnExceptionCall returns true both times, it is
				// called with 0 then 1, and the third attempt runs with nbRetry at 2; a false
				// result ends the loop by rethrowing.
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("MettreAJourCooperateurCompte");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult AjouterListeCooperateurCompte (
string 
noCpte
, System.Collections.Generic.List<System.Guid> 
        listeCooperateurId
) 
{
    this.BeforeCall("AjouterListeCooperateurCompte");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				// Argument order here is noCpte then the id list, the reverse of
				// AjouterCooperateurCompte, which takes cooperateurId first.
				return (Lanlavik.Data.BusinessResult) InnerInterface.AjouterListeCooperateurCompte(noCpte, listeCooperateurId);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("AjouterListeCooperateurCompte");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult AjouterCooperateurCompte (
System.Guid 
cooperateurId
, string 
noCpte
) 
{
    this.BeforeCall("AjouterCooperateurCompte");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				return (Lanlavik.Data.BusinessResult) InnerInterface.AjouterCooperateurCompte(cooperateurId, noCpte);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("AjouterCooperateurCompte");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<bool > ExisteCooperateurCode ( System.Guid perimetreId,  string codeCooperateur ) 
{
    this.BeforeCall("ExisteCooperateurCode");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				// The existence check comes back wrapped in BusinessResult<bool>, not as a bare
				// bool.
				return (Lanlavik.Data.BusinessResult<bool >) InnerInterface.ExisteCooperateurCode(perimetreId, codeCooperateur);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("ExisteCooperateurCode");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<Cooperateur > LireCooperateur ( System.Guid cooperateurId ) 
{
    this.BeforeCall("LireCooperateur");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				// A single cooperateurId selects the record, unlike LireCooperateurSurPerimetre,
				// which looks it up by code within a perimetre.
				return (Lanlavik.Data.BusinessResult<Cooperateur >) InnerInterface.LireCooperateur(cooperateurId);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("LireCooperateur");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<Cooperateur > LireCooperateurSurPerimetre ( string codeCooperateur,  System.Guid perimetreId ) 
{
    this.BeforeCall("LireCooperateurSurPerimetre");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				// LireCooperateurSurPerimetre takes the code first and the perimetre id second,
				// the reverse of ExisteCooperateurCode; since one is a string and the other a
				// Guid, a swapped call does not compile.
				return (Lanlavik.Data.BusinessResult<Cooperateur >) InnerInterface.LireCooperateurSurPerimetre(codeCooperateur, perimetreId);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("LireCooperateurSurPerimetre");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult AjouterCooperateur (
Cooperateur 
cooperateur
) 
{
    this.BeforeCall("AjouterCooperateur");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				// On retry the same cooperateur object is forwarded again.
				return (Lanlavik.Data.BusinessResult) InnerInterface.AjouterCooperateur(cooperateur);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("AjouterCooperateur");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult ModifierCooperateur (
Cooperateur 
cooperateur
) 
{
    this.BeforeCall("ModifierCooperateur");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				return (Lanlavik.Data.BusinessResult) InnerInterface.ModifierCooperateur(cooperateur);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		this.AfterCall("ModifierCooperateur");
	}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult SupprimerCooperateur ( System.Guid cooperateurId ) 
{
    this.BeforeCall("SupprimerCooperateur");

	try
	{
		var nbRetry= 0;
		while (true)
		{
			try
			{
				return (Lanlavik.Data.BusinessResult) InnerInterface.SupprimerCooperateur(cooperateurId);
			}
			catch (Exception ex)
			{
				if (this.OnExceptionCall(ex, nbRetry))
				{
					nbRetry++;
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
		// Runs once per call, after the success or the rethrow, so it pairs with the single
		// BeforeCall above.
		this.AfterCall("SupprimerCooperateur");
	}
}


}

}
