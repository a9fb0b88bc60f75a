/*
 * Wraps each operation of IParamGedService in the same call-and-retry shell and forwards the
 * arguments unchanged to InnerInterface. The inner return value and BusinessResult are handed back
 * untouched. Each public method first calls BeforeCall with its own name and then loops: it
 * invokes the inner operation and, if that throws, passes the exception and the zero-based attempt
 * index to OnExceptionCall. A true answer repeats the same inner call with the same arguments, and
 * a false answer rethrows the original exception. AfterCall with the same name runs from a finally
 * block, so it fires once per public call whether the call returns or throws.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.Common.Ged
{
	/// <summary>
	/// The adapter declares no fields of its own; InnerInterface and the three hooks come from
	/// StandardServiceStubBase closed over IParamGedService. Every member is virtual, so a subclass
	/// can replace the shell for one operation and keep the rest. When adding an operation, copy
	/// the pattern exactly and pass the method's own name to both BeforeCall and AfterCall, since
	/// those strings are how the hooks are told which operation is running.
	/// </summary>
	public class ParamGedService_Adapter :
		StandardServiceStubBase<IParamGedService>,
		IParamGedServiceDynamic_ForWCF
    {
      	/// <summary>
      	/// Returns whatever the inner ChargerParamGedEtat returns, null included, with
      	/// chargerEtatDetails passed through as given; nothing here reads or checks the result or
      	/// br.
      	/// </summary>
      	public virtual ParamGedEtat ChargerParamGedEtat(Boolean  chargerEtatDetails, out BusinessResult  br)
        {
          	// Called once, before the first attempt and outside the try, so if BeforeCall itself
          	// throws, the finally is never entered and AfterCall is not called.
          	BeforeCall("ChargerParamGedEtat");
            try
            {
              	// The loop has no exit condition of its own: it ends only by returning from a
              	// successful attempt or by rethrowing, so any limit on retries lives entirely in
              	// OnExceptionCall. The value i is the zero-based index of the current attempt.
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	// br is assigned by the inner call; when that call throws, no out value
                      	// reaches the caller, because the exception either propagates or the
                      	// attempt is repeated.
                      	ParamGedEtat retVal = InnerInterface.ChargerParamGedEtat(chargerEtatDetails, out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	// Example: if OnExceptionCall answers true for i = 0 and false for i = 1,
        	          	// the inner operation runs twice and the second exception is rethrown.
        	          	// BeforeCall and AfterCall still run only once each.
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	// Runs on every exit path, after the return value is computed or while the
              	// exception unwinds, and never once per retry.
              	AfterCall("ChargerParamGedEtat");
            }
        }
      	/// <summary>
      	/// Same shell as ChargerParamGedEtat, with origineParametragre forwarded ahead of
      	/// chargerEtatDetails in the order the inner call takes them.
      	/// </summary>
      	public virtual ParamGedEtat ChargerParamGedEtatParOrigine(EnumOrigineParametrage  origineParametragre, Boolean  chargerEtatDetails, out BusinessResult  br)
        {
          	BeforeCall("ChargerParamGedEtatParOrigine");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	ParamGedEtat retVal = InnerInterface.ChargerParamGedEtatParOrigine(origineParametragre, chargerEtatDetails, out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	// Every exception type goes through OnExceptionCall, including ones raised
        	          	// by the inner operation's own logic, so whether to retry is decided by
        	          	// that hook alone.
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("ChargerParamGedEtatParOrigine");
            }
        }
      	/// <summary>
      	/// Returns the reference the inner call gives back, so the list may be null or empty as the
      	/// inner call decides. Callers share that instance with nothing else in this adapter.
      	/// </summary>
      	public virtual List<ParamGedEtatDetail> ChargerListeParamGedEtatDetail(EnumOrigineParametrage  origineParametragre, Guid  idParamGedTypeEtatDetail, out BusinessResult  br)
        {
          	BeforeCall("ChargerListeParamGedEtatDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	List<ParamGedEtatDetail> retVal = InnerInterface.ChargerListeParamGedEtatDetail(origineParametragre, idParamGedTypeEtatDetail, out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	// The exception object and the attempt index are the only inputs to the
        	          	// retry decision; the arguments are not rebuilt between attempts.
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("ChargerListeParamGedEtatDetail");
            }
        }
      	/// <summary>
      	/// Void operations use the same shell but return straight after the inner call, leaving br
      	/// as the inner call set it.
      	/// </summary>
      	public virtual void EnregistrerParamGedEtat(ParamGedEtat  paramGedEtat, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerParamGedEtat");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	// A retry sends the same paramGedEtat instance again, and whatever the
                      	// failed attempt already changed on that object or behind the inner call
                      	// is not reverted here.
                      	InnerInterface.EnregistrerParamGedEtat(paramGedEtat, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerParamGedEtat");
            }
        }
      	/// <summary>
      	/// The nullable action and confirmationUtilisateur are forwarded as they are, so a null
      	/// reaches the inner call unchanged. Neither codeSectionPdf nor codeSectionPublication is
      	/// checked for null or empty.
      	/// </summary>
      	public virtual void EnregistrerDonneesParamGedEtat(Guid  idParamGedEtat, EnumOrigineParametrage  origineParametrage, String  codeSectionPdf, EnumTypeAction?  action, Boolean?  confirmationUtilisateur, String  codeSectionPublication, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerDonneesParamGedEtat");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerDonneesParamGedEtat(idParamGedEtat, origineParametrage, codeSectionPdf, action, confirmationUtilisateur, codeSectionPublication, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerDonneesParamGedEtat");
            }
        }
      	/// <summary>
      	/// Forwards one ParamGedTypeEtatDetail together with idParamGedEtat and origineParametrage.
      	/// The Guid is not checked here, so Guid.Empty is passed on like any other value.
      	/// </summary>
      	public virtual void EnregistrerParamGedTypeEtatDetail(ParamGedTypeEtatDetail  paramGedTypeEtatDetail, Guid  idParamGedEtat, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerParamGedTypeEtatDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerParamGedTypeEtatDetail(paramGedTypeEtatDetail, idParamGedEtat, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerParamGedTypeEtatDetail");
            }
        }
      	/// <summary>
      	/// The list goes by reference, so every attempt sees the same list instance. If it is
      	/// altered between attempts, the retry sends the altered contents.
      	/// </summary>
      	public virtual void EnregistrerListeParamGedTypeEtatDetail(List<ParamGedTypeEtatDetail>  listeParamGedTypeEtatDetail, Guid  idParamGedEtat, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerListeParamGedTypeEtatDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerListeParamGedTypeEtatDetail(listeParamGedTypeEtatDetail, idParamGedEtat, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerListeParamGedTypeEtatDetail");
            }
        }
      	/// <summary>
      	/// The dictionary maps ParamGedEtatDetail keys to Guid values and goes to the inner call as
      	/// one argument. A single failure therefore retries the whole dictionary rather than one
      	/// entry.
      	/// </summary>
      	public virtual void EnregistrerListeParamGedEtatDetail(Dictionary<ParamGedEtatDetail, Guid>  dicParamGedEtatDetail, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerListeParamGedEtatDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerListeParamGedEtatDetail(dicParamGedEtatDetail, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerListeParamGedEtatDetail");
            }
        }
      	/// <summary>
      	/// This shell repeats the call as is on retry, whatever an earlier attempt had already done
      	/// with idParamGedEtat.
      	/// </summary>
      	public virtual void SupprimerParamGedEtat(Guid  idParamGedEtat, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("SupprimerParamGedEtat");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.SupprimerParamGedEtat(idParamGedEtat, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("SupprimerParamGedEtat");
            }
        }
      	/// <summary>
      	/// An empty or null list is forwarded unchanged with no short-circuit, so the inner call
      	/// and both hooks still happen.
      	/// </summary>
      	public virtual void SupprimerListeParamGedTypeEtatDetail(List<Guid>  listeIdParamGedTypeEtatDetail, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("SupprimerListeParamGedTypeEtatDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.SupprimerListeParamGedTypeEtatDetail(listeIdParamGedTypeEtatDetail, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("SupprimerListeParamGedTypeEtatDetail");
            }
        }
      	/// <summary>
      	/// Same shape as SupprimerListeParamGedTypeEtatDetail but forwards to
      	/// SupprimerListeParamGedEtatDetail. Both take a List of Guid, so the compiler will not
      	/// catch ids passed to the wrong one.
      	/// </summary>
      	public virtual void SupprimerListeParamGedEtatDetail(List<Guid>  listeIdParamGedEtatDetail, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("SupprimerListeParamGedEtatDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.SupprimerListeParamGedEtatDetail(listeIdParamGedEtatDetail, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("SupprimerListeParamGedEtatDetail");
            }
        }
      	/// <summary>
      	/// Takes no input besides the out result and returns the inner call's ParamGedEtat as is.
      	/// As with every operation here, a retry repeats it completely.
      	/// </summary>
      	public virtual ParamGedEtat BasculerParamGedEtatStandardVersParamPerso(out BusinessResult  br)
        {
          	BeforeCall("BasculerParamGedEtatStandardVersParamPerso");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	ParamGedEtat retVal = InnerInterface.BasculerParamGedEtatStandardVersParamPerso(out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("BasculerParamGedEtatStandardVersParamPerso");
            }
        }
      	/// <summary>
      	/// codeEtat and codeTypeEtat are forwarded in the positions the inner call expects, with
      	/// origineEtat between them. Because both codes are strings, swapping them would compile
      	/// without complaint.
      	/// </summary>
      	public virtual ParamGedDonneesEtat ObtenirDonneesParametrageEtat(String  codeEtat, EnumOrigineParametrage  origineEtat, String  codeTypeEtat, out BusinessResult  br)
        {
          	BeforeCall("ObtenirDonneesParametrageEtat");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	ParamGedDonneesEtat retVal = InnerInterface.ObtenirDonneesParametrageEtat(codeEtat, origineEtat, codeTypeEtat, out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("ObtenirDonneesParametrageEtat");
            }
        }
      	/// <summary>
      	/// The plaquette operations below mirror the etat ones above and share the same hooks and
      	/// retry loop. This one takes no input and returns the inner ParamGedPlaquette unchanged,
      	/// null included.
      	/// </summary>
      	public virtual ParamGedPlaquette ChargerParamGedPlaquette(out BusinessResult  br)
        {
          	BeforeCall("ChargerParamGedPlaquette");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	ParamGedPlaquette retVal = InnerInterface.ChargerParamGedPlaquette(out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("ChargerParamGedPlaquette");
            }
        }
      	/// <summary>
      	/// Differs from ChargerParamGedPlaquette only in forwarding origineParametragre; the hook
      	/// names passed in and around this call are its own.
      	/// </summary>
      	public virtual ParamGedPlaquette ChargerParamGedPlaquetteParOrigine(EnumOrigineParametrage  origineParametragre, out BusinessResult  br)
        {
          	BeforeCall("ChargerParamGedPlaquetteParOrigine");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	ParamGedPlaquette retVal = InnerInterface.ChargerParamGedPlaquetteParOrigine(origineParametragre, out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("ChargerParamGedPlaquetteParOrigine");
            }
        }
      	/// <summary>
      	/// The same paramGedPlaquette object is resent on each retry, and br comes only from the
      	/// attempt that finally succeeds.
      	/// </summary>
      	public virtual void EnregistrerParamGedPlaquette(ParamGedPlaquette  paramGedPlaquette, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerParamGedPlaquette");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerParamGedPlaquette(paramGedPlaquette, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerParamGedPlaquette");
            }
        }
      	/// <summary>
      	/// The ParamGedDonneesPlaquette argument travels in one call with idParamGedPlaquette and
      	/// origineParametrage, so a retry resends all three together.
      	/// </summary>
      	public virtual void EnregistrerDonneesParamGedPlaquette(Guid  idParamGedPlaquette, EnumOrigineParametrage  origineParametrage, ParamGedDonneesPlaquette  donnees, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerDonneesParamGedPlaquette");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerDonneesParamGedPlaquette(idParamGedPlaquette, origineParametrage, donnees, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerDonneesParamGedPlaquette");
            }
        }
      	/// <summary>
      	/// Forwards one detail with its parent id and origin; neither the detail nor the Guid is
      	/// checked for null or empty before the call.
      	/// </summary>
      	public virtual void EnregistrerParamGedPlaquetteDetail(ParamGedPlaquetteDetail  paramGedPlaquetteDetail, Guid  idParamGedPlaquette, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerParamGedPlaquetteDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerParamGedPlaquetteDetail(paramGedPlaquetteDetail, idParamGedPlaquette, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerParamGedPlaquetteDetail");
            }
        }
      	/// <summary>
      	/// As with the other list saves, the same list instance goes to every attempt, and one
      	/// failure retries the whole list.
      	/// </summary>
      	public virtual void EnregistrerListeParamGedPlaquetteDetail(List<ParamGedPlaquetteDetail>  listeParamGedPlaquetteDetail, Guid  idParamGedPlaquette, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("EnregistrerListeParamGedPlaquetteDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.EnregistrerListeParamGedPlaquetteDetail(listeParamGedPlaquetteDetail, idParamGedPlaquette, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("EnregistrerListeParamGedPlaquetteDetail");
            }
        }
      	/// <summary>
      	/// Repeated as is on retry, with no check of what the failed attempt had already done with
      	/// idParamGedPlaquette.
      	/// </summary>
      	public virtual void SupprimerParamGedPlaquette(Guid  idParamGedPlaquette, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("SupprimerParamGedPlaquette");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.SupprimerParamGedPlaquette(idParamGedPlaquette, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("SupprimerParamGedPlaquette");
            }
        }
      	/// <summary>
      	/// A null or empty id list is not filtered here and still costs a full call with both
      	/// hooks.
      	/// </summary>
      	public virtual void SupprimerListeParamGedPlaquetteDetail(List<Guid>  listeIdParamGedPlaquetteDetail, EnumOrigineParametrage  origineParametrage, out BusinessResult  br)
        {
          	BeforeCall("SupprimerListeParamGedPlaquetteDetail");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	InnerInterface.SupprimerListeParamGedPlaquetteDetail(listeIdParamGedPlaquetteDetail, origineParametrage, out br);
                      	return;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("SupprimerListeParamGedPlaquetteDetail");
            }
        }
      	/// <summary>
      	/// Returns the inner ParamGedPlaquette reference unchanged; BeforeCall and AfterCall
      	/// receive this method's own name, not the etat variant's.
      	/// </summary>
      	public virtual ParamGedPlaquette BasculerParamGedPlaquetteStandardVersParamPerso(out BusinessResult  br)
        {
          	BeforeCall("BasculerParamGedPlaquetteStandardVersParamPerso");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	ParamGedPlaquette retVal = InnerInterface.BasculerParamGedPlaquetteStandardVersParamPerso(out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("BasculerParamGedPlaquetteStandardVersParamPerso");
            }
        }
      	/// <summary>
      	/// Last operation of the shell: codePlaquette and originePlaquette are forwarded as given,
      	/// and the ParamGedDonneesPlaquette result, null included, is returned without inspection.
      	/// </summary>
      	public virtual ParamGedDonneesPlaquette ObtenirDonneesParametragePlaquette(String  codePlaquette, EnumOrigineParametrage  originePlaquette, out BusinessResult  br)
        {
          	BeforeCall("ObtenirDonneesParametragePlaquette");
            try
            {
              	for (int  i = 0;;i++ )
                {
                  	try
                    {
                      	ParamGedDonneesPlaquette retVal = InnerInterface.ObtenirDonneesParametragePlaquette(codePlaquette, originePlaquette, out br);
                      	  
                      	return retVal;
                    }
	                catch (Exception _ex)
    	            {
        	          	if (OnExceptionCall(_ex, i ))
            	        {
                	      	continue;
                    	}
                  	  	else
      		              	 throw;
        	        }
                }
            }
            finally
            {
              	AfterCall("ObtenirDonneesParametragePlaquette");
            }
        }
	}
}
