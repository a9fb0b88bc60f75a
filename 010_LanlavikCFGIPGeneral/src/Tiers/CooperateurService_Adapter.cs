/*
 * Exposes an ICooperateurService implementation under the ICooperateurServiceDynamic_ForWCF
 * contract. Each cooperateur operation is forwarded to InnerInterface, which
 * StandardServiceStubBase holds, and each result is cast to the declared type. The methods share
 * one shape: BeforeCall with the operation name, a retry loop that asks OnExceptionCall after
 * every failure, and AfterCall in a finally block. No fields are declared here; the only per-call
 * state is the local nbRetry.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
using System;


/// <summary>
/// With no constructor declared, C# supplies a default one that calls StandardServiceStubBase's
/// parameterless constructor.
/// </summary>
public class CooperateurService_Adapter: Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICooperateurService>, ICooperateurServiceDynamic_ForWCF
{
// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult MettreAJourCooperateurCompte (
        System.Collections.Generic.Dictionary<System.Guid, System.Guid> 
        listeCooperateurIdEtPerimetreId
, string 
noCpte
) 
{
		// BeforeCall is outside the try, so an exception from it skips AfterCall and never reaches
		// OnExceptionCall.
		BeforeCall("MettreAJourCooperateurCompte");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					return (Lanlavik.Data.BusinessResult) InnerInterface.MettreAJourCooperateurCompte(listeCooperateurIdEtPerimetreId, noCpte);
				}
				catch (Exception ex)
				{
					// The first failure passes nbRetry 0; each true result adds one and repeats
					// the call, so after three granted retries a fourth failure is judged with 3.
					if (OnExceptionCall(ex,nbRetry))
					{
						nbRetry++;
					}
					else
					{
						// throw; keeps the original stack trace of the failed call.
						throw;
					}
				}
			}
		}
		finally
		{
			AfterCall("MettreAJourCooperateurCompte");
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
		BeforeCall("AjouterListeCooperateurCompte");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					// noCpte comes first here but second in AjouterCooperateurCompte and
					// MettreAJourCooperateurCompte; keep the order matched to the interface.
					return (Lanlavik.Data.BusinessResult) InnerInterface.AjouterListeCooperateurCompte(noCpte, listeCooperateurId);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("AjouterListeCooperateurCompte");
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
		BeforeCall("AjouterCooperateurCompte");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					// The single-link variant: one cooperateurId and noCpte, forwarded in that
					// order.
					return (Lanlavik.Data.BusinessResult) InnerInterface.AjouterCooperateurCompte(cooperateurId, noCpte);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("AjouterCooperateurCompte");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<bool > ExisteCooperateurCode ( System.Guid perimetreId,  string codeCooperateur ) 
{
		BeforeCall("ExisteCooperateurCode");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					// perimetreId comes before codeCooperateur here, while
					// LireCooperateurSurPerimetre takes them in the opposite order.
					return (Lanlavik.Data.BusinessResult<bool >) InnerInterface.ExisteCooperateurCode(perimetreId, codeCooperateur);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("ExisteCooperateurCode");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<Cooperateur > LireCooperateur ( System.Guid cooperateurId ) 
{
		BeforeCall("LireCooperateur");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					// The result is cast to BusinessResult<Cooperateur>, matching the return type
					// declared by the contract.
					return (Lanlavik.Data.BusinessResult<Cooperateur >) InnerInterface.LireCooperateur(cooperateurId);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("LireCooperateur");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult<Cooperateur > LireCooperateurSurPerimetre ( string codeCooperateur,  System.Guid perimetreId ) 
{
		BeforeCall("LireCooperateurSurPerimetre");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					return (Lanlavik.Data.BusinessResult<Cooperateur >) InnerInterface.LireCooperateurSurPerimetre(codeCooperateur, perimetreId);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("LireCooperateurSurPerimetre");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult AjouterCooperateur (
Cooperateur 
cooperateur
) 
{
		BeforeCall("AjouterCooperateur");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					// Each retry forwards the same cooperateur reference.
					return (Lanlavik.Data.BusinessResult) InnerInterface.AjouterCooperateur(cooperateur);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("AjouterCooperateur");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult ModifierCooperateur (
Cooperateur 
cooperateur
) 
{
		BeforeCall("ModifierCooperateur");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					// Same forwarding as AjouterCooperateur; only the target operation on
					// InnerInterface differs.
					return (Lanlavik.Data.BusinessResult) InnerInterface.ModifierCooperateur(cooperateur);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			AfterCall("ModifierCooperateur");
		}
}


// Appelle de méthode avec retour et paramètre
public virtual Lanlavik.Data.BusinessResult SupprimerCooperateur ( System.Guid cooperateurId ) 
{
		BeforeCall("SupprimerCooperateur");

		try
		{
			var nbRetry=0;
			while (true)
			{
				try
				{
					// Deletion takes only the cooperateurId and is retried with it unchanged.
					return (Lanlavik.Data.BusinessResult) InnerInterface.SupprimerCooperateur(cooperateurId);
				}
				catch (Exception ex)
				{
					if (OnExceptionCall(ex,nbRetry))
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
			// Runs once per call, after the last attempt has returned or rethrown.
			AfterCall("SupprimerCooperateur");
		}
}


}

}
