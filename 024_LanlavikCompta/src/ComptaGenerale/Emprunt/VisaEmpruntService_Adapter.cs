/*
 * Implements IVisaEmpruntServiceDynamic_ForWCF on a stub base typed on IVisaEmpruntService and
 * forwards each operation to InnerInterface with the same arguments. Unlike the channel proxy for
 * this interface, it builds no parameter wrappers, and out businessResult arguments are passed
 * straight through. BeforeCall and AfterCall bracket each operation by name, and a failure is
 * retried while OnExceptionCall returns true for the exception and the number of retries so far.
 */
using System;
using System.Runtime.CompilerServices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
/// <summary>
/// Has no constructor or fields: InnerInterface and the call hooks all come from
/// StandardServiceStubBase.
/// </summary>
public class VisaEmpruntService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IVisaEmpruntService>, IVisaEmpruntServiceDynamic_ForWCF
{
	#region IVisaEmpruntServiceDynamic_ForWCF Membres
	
	/// <summary>
	/// Passing out businessResult through means the inner call writes straight into the caller's
	/// variable, with no local copy or reset to null.
	/// </summary>
	public virtual VisaEntite  ChargerVisaEmprunt(System.Guid  idEntite, System.DateTime  dateReference, System.Guid  dossierId, out BusinessResult  businessResult)
	{
		this.BeforeCall("ChargerVisaEmprunt");
		// _nbTries is passed to OnExceptionCall as 0 on the first failure and grows by one each
		// time a retry is granted. A refusal rethrows the original exception with throw;, which
		// keeps its stack.
		int _nbTries = 0;
		VisaEntite _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					// If the inner call throws before assigning businessResult and a retry is
					// granted, the next attempt assigns it afresh, and the method returns normally
					// only after a call that completed.
					_returnedValue = this.InnerInterface.ChargerVisaEmprunt(idEntite, dateReference, dossierId, out businessResult);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerVisaEmprunt"); }
		
		// Reached only through break, so both _returnedValue and businessResult have been assigned
		// by a completed inner call.
		return _returnedValue;
	}

	public virtual VisaEntite  ChargerDernierVisaEmprunt(System.Guid  idEntite, System.Guid  dossierId, out BusinessResult  businessResult)
	{
		this.BeforeCall("ChargerDernierVisaEmprunt");
		int _nbTries = 0;
		VisaEntite _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.ChargerDernierVisaEmprunt(idEntite, dossierId, out businessResult);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerDernierVisaEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// listEmprunt and visaTravail are forwarded as the same references, with no null checks here.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<EnregistrementListeVisaEntite>  EnregistrerListeVisaEmprunt(List<Emprunt> listEmprunt, VisaEntite visaTravail)
	{
		this.BeforeCall("EnregistrerListeVisaEmprunt");
		int _nbTries = 0;
		Lanlavik.Data.BusinessResult<EnregistrementListeVisaEntite> _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.EnregistrerListeVisaEmprunt(listEmprunt, visaTravail);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerListeVisaEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// listInfoClotureEmprunt is forwarded as the same enumerable and is not enumerated or copied
	/// here.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<EnregistrementVisaModule>  EnregistrerVisaModuleEmprunt(List<Emprunt> listEmprunt, IEnumerable<InfoClotureEmprunt> listInfoClotureEmprunt, VisaModule visaModule)
	{
		this.BeforeCall("EnregistrerVisaModuleEmprunt");
		int _nbTries = 0;
		Lanlavik.Data.BusinessResult<EnregistrementVisaModule> _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.EnregistrerVisaModuleEmprunt(listEmprunt, listInfoClotureEmprunt, visaModule);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerVisaModuleEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Returns nothing, so the caller learns the outcome through the out businessResult or an
	/// exception.
	/// </summary>
	public virtual void  EnregistrerVisaModuleSeulEmprunt(VisaModule  visa, out BusinessResult  businessResult)
	{
		this.BeforeCall("EnregistrerVisaModuleSeulEmprunt");
		try
		{
			// _nbTries lives inside the try here, with the same retry behaviour as the methods
			// that declare it outside.
			int _nbTries = 0;
			for (;;)
			{
				try { 
					this.InnerInterface.EnregistrerVisaModuleSeulEmprunt(visa, out businessResult);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerVisaModuleSeulEmprunt"); }
	}

	public virtual VisaModule  ChargerVisaModuleEmprunt(System.DateTime  dateReference, System.Guid  dossierId, out BusinessResult  businessResult)
	{
		// BeforeCall here and AfterCall in the finally run once per invocation, not once per
		// attempt, however many retries happen.
		this.BeforeCall("ChargerVisaModuleEmprunt");
		int _nbTries = 0;
		VisaModule _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.ChargerVisaModuleEmprunt(dateReference, dossierId, out businessResult);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerVisaModuleEmprunt"); }
		
		return _returnedValue;
	}

	public virtual Lanlavik.Data.BusinessResult<EnregistrementVisaEntite>  EnregistrerVisaEmprunt(Emprunt emprunt, VisaEntite visaTravail)
	{
		this.BeforeCall("EnregistrerVisaEmprunt");
		int _nbTries = 0;
		Lanlavik.Data.BusinessResult<EnregistrementVisaEntite> _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.EnregistrerVisaEmprunt(emprunt, visaTravail);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerVisaEmprunt"); }
		
		return _returnedValue;
	}

	public virtual VisaModule  ChargerDernierVisaModule(System.Guid  dossierId, out BusinessResult  businessResult)
	{
		this.BeforeCall("ChargerDernierVisaModule");
		int _nbTries = 0;
		VisaModule _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.ChargerDernierVisaModule(dossierId, out businessResult);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerDernierVisaModule"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// The only operation here with neither an out parameter nor more than one input: the dossier
	/// goes in, and the inner BusinessResult is returned unchanged.
	/// </summary>
	public virtual BusinessResult  AnnulerTousLesVisaModuleEmprunt(System.Guid  dossierId)
	{
		this.BeforeCall("AnnulerTousLesVisaModuleEmprunt");
		int _nbTries = 0;
		BusinessResult _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_returnedValue = this.InnerInterface.AnnulerTousLesVisaModuleEmprunt(dossierId);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("AnnulerTousLesVisaModuleEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Like EnregistrerVisaModuleSeulEmprunt, it reports back only through businessResult or a
	/// rethrown exception.
	/// </summary>
	public virtual void  EnregistrerCommentaireVisaModuleEmprunt(VisaModule  visaModule, out BusinessResult  businessResult)
	{
		this.BeforeCall("EnregistrerCommentaireVisaModuleEmprunt");
		try
		{
			int _nbTries = 0;
			for (;;)
			{
				try { 
					this.InnerInterface.EnregistrerCommentaireVisaModuleEmprunt(visaModule, out businessResult);
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerCommentaireVisaModuleEmprunt"); }
	}

	#endregion
}
}
