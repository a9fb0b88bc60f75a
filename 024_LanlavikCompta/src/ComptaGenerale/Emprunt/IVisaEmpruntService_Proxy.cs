/*
 * Client proxy for IVisaEmpruntService that turns each interface call into a by-name CallMethod on
 * a single channel. On each attempt it wraps every argument in a SingleChannelCallParameter that
 * holds the value, the declared parameter type and a modifier: None for inputs and Out for the
 * businessResult slot. It then passes the interface type, the method name and these parameters in
 * signature order, and casts the object that comes back. Out values are read back from each
 * parameter's Value after the call, and failures are retried while OnExceptionCall returns true.
 */
using System;
using System.Runtime.CompilerServices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
public class IVisaEmpruntService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IVisaEmpruntService, IServiceBase
{
	/// <summary>
	/// Caller, service provider and client context all go to SingleChannelProxyBase, and this class
	/// keeps no fields of its own.
	/// </summary>
	public IVisaEmpruntService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
	{
	}
	
	#region IVisaEmpruntService Membres
	
	/// <summary>
	/// Loads a VisaEntite: the return value and the businessResult both come back through the
	/// channel, the latter through the Out parameter.
	/// </summary>
	public virtual VisaEntite  ChargerVisaEmprunt(System.Guid  idEntite, System.DateTime  dateReference, System.Guid  dossierId, out BusinessResult  businessResult)
	{
		// BeforeCall is outside the try, so AfterCall does not run if BeforeCall itself throws.
		this.BeforeCall("ChargerVisaEmprunt");
		// _nbTries counts the retries granted so far. It is passed as 0 on the first failure and 1
		// after one retry, and the loop sets no limit of its own.
		int _nbTries = 0;
		SingleChannelCallParameter _paramIdEntite;
		SingleChannelCallParameter _paramDateReference;
		SingleChannelCallParameter _paramDossierId;
		SingleChannelCallParameter _paramBusinessResult;
		VisaEntite _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					// An out parameter cannot be read before it is assigned, so it is set to null
					// here before its value goes into the Out wrapper. Because this reset runs on
					// every attempt, a retry starts from null again.
					businessResult = null;
					// The parameters are built inside the try on every attempt, so each retry
					// sends newly built wrappers.
					_paramIdEntite = new SingleChannelCallParameter(idEntite, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					_paramDateReference = new SingleChannelCallParameter(dateReference, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
					_paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					// The Out wrapper starts out holding null, and only its Value after CallMethod
					// is read back.
					_paramBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
					// The target is named by the interface type and the method name as a string,
					// and the parameters go in the same order as the method's own parameters.
					object _returnedValueAsObject = this.CallMethod(typeof(IVisaEmpruntService), "ChargerVisaEmprunt", new SingleChannelCallParameter[] {
				_paramIdEntite, _paramDateReference, _paramDossierId, _paramBusinessResult});
					// The Out value is cast before the return value. A null Value gives a null
					// businessResult, while a Value of another type throws InvalidCastException,
					// which the catch hands to OnExceptionCall like any other failure.
					businessResult = (BusinessResult)_paramBusinessResult.Value;
					_returnedValue = (VisaEntite)_returnedValueAsObject;
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerVisaEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Same sequence as ChargerVisaEmprunt without the date: two inputs and the Out businessResult.
	/// </summary>
	public virtual VisaEntite  ChargerDernierVisaEmprunt(System.Guid  idEntite, System.Guid  dossierId, out BusinessResult  businessResult)
	{
		this.BeforeCall("ChargerDernierVisaEmprunt");
		int _nbTries = 0;
		SingleChannelCallParameter _paramIdEntite;
		SingleChannelCallParameter _paramDossierId;
		SingleChannelCallParameter _paramBusinessResult;
		VisaEntite _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					businessResult = null;
					_paramIdEntite = new SingleChannelCallParameter(idEntite, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					_paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					_paramBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
					object _returnedValueAsObject = this.CallMethod(typeof(IVisaEmpruntService), "ChargerDernierVisaEmprunt", new SingleChannelCallParameter[] {
				_paramIdEntite, _paramDossierId, _paramBusinessResult});
					businessResult = (BusinessResult)_paramBusinessResult.Value;
					_returnedValue = (VisaEntite)_returnedValueAsObject;
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerDernierVisaEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// There is no out parameter here, so the result of CallMethod is cast straight to the typed
	/// BusinessResult in one step.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<EnregistrementListeVisaEntite>  EnregistrerListeVisaEmprunt(List<Emprunt> listEmprunt, VisaEntite visaTravail)
	{
		this.BeforeCall("EnregistrerListeVisaEmprunt");
		int _nbTries = 0;
		SingleChannelCallParameter _paramListEmprunt;
		SingleChannelCallParameter _paramVisaTravail;
		Lanlavik.Data.BusinessResult<EnregistrementListeVisaEntite> _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					// typeof records the declared type List<Emprunt>, not the runtime type of
					// listEmprunt, and a null list is wrapped as a null value.
					_paramListEmprunt = new SingleChannelCallParameter(listEmprunt, typeof(List<Emprunt>), SingleChannelCallParameterModifier.None);
					_paramVisaTravail = new SingleChannelCallParameter(visaTravail, typeof(VisaEntite), SingleChannelCallParameterModifier.None);
					_returnedValue = (Lanlavik.Data.BusinessResult<EnregistrementListeVisaEntite>)this.CallMethod(typeof(IVisaEmpruntService), "EnregistrerListeVisaEmprunt", new SingleChannelCallParameter[] {
				_paramListEmprunt, _paramVisaTravail});
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerListeVisaEmprunt"); }
		
		return _returnedValue;
	}

	public virtual Lanlavik.Data.BusinessResult<EnregistrementVisaModule>  EnregistrerVisaModuleEmprunt(List<Emprunt> listEmprunt, IEnumerable<InfoClotureEmprunt> listInfoClotureEmprunt, VisaModule visaModule)
	{
		this.BeforeCall("EnregistrerVisaModuleEmprunt");
		int _nbTries = 0;
		SingleChannelCallParameter _paramListEmprunt;
		SingleChannelCallParameter _paramListInfoClotureEmprunt;
		SingleChannelCallParameter _paramVisaModule;
		Lanlavik.Data.BusinessResult<EnregistrementVisaModule> _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_paramListEmprunt = new SingleChannelCallParameter(listEmprunt, typeof(List<Emprunt>), SingleChannelCallParameterModifier.None);
					// The recorded type is the interface IEnumerable<InfoClotureEmprunt>, whatever
					// concrete collection the caller passes, and the enumerable is wrapped as it
					// is, not enumerated here.
					_paramListInfoClotureEmprunt = new SingleChannelCallParameter(listInfoClotureEmprunt, typeof(IEnumerable<InfoClotureEmprunt>), SingleChannelCallParameterModifier.None);
					_paramVisaModule = new SingleChannelCallParameter(visaModule, typeof(VisaModule), SingleChannelCallParameterModifier.None);
					_returnedValue = (Lanlavik.Data.BusinessResult<EnregistrementVisaModule>)this.CallMethod(typeof(IVisaEmpruntService), "EnregistrerVisaModuleEmprunt", new SingleChannelCallParameter[] {
				_paramListEmprunt, _paramListInfoClotureEmprunt, _paramVisaModule});
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerVisaModuleEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Void operation: the only output is the Out businessResult, so the object that CallMethod
	/// returns is ignored.
	/// </summary>
	public virtual void  EnregistrerVisaModuleSeulEmprunt(VisaModule  visa, out BusinessResult  businessResult)
	{
		this.BeforeCall("EnregistrerVisaModuleSeulEmprunt");
		try
		{
			// In the void methods _nbTries is declared inside the try, and the retry behaviour is
			// the same as in the methods that declare it outside.
			int _nbTries = 0;
			for (;;)
			{
				try { 
					businessResult = null;
					SingleChannelCallParameter _paramVisa = new SingleChannelCallParameter(visa, typeof(VisaModule), SingleChannelCallParameterModifier.None);
					SingleChannelCallParameter _paramBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
					this.CallMethod(typeof(IVisaEmpruntService), "EnregistrerVisaModuleSeulEmprunt", new SingleChannelCallParameter[] {
				_paramVisa, _paramBusinessResult});
					// businessResult is read back only after CallMethod returns without throwing.
					businessResult = (BusinessResult)_paramBusinessResult.Value;
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerVisaModuleSeulEmprunt"); }
	}

	/// <summary>
	/// Same pattern as ChargerVisaEmprunt, with a date and a dossier as inputs and a VisaModule
	/// cast from the returned object.
	/// </summary>
	public virtual VisaModule  ChargerVisaModuleEmprunt(System.DateTime  dateReference, System.Guid  dossierId, out BusinessResult  businessResult)
	{
		this.BeforeCall("ChargerVisaModuleEmprunt");
		int _nbTries = 0;
		SingleChannelCallParameter _paramDateReference;
		SingleChannelCallParameter _paramDossierId;
		SingleChannelCallParameter _paramBusinessResult;
		VisaModule _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					businessResult = null;
					_paramDateReference = new SingleChannelCallParameter(dateReference, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
					_paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					_paramBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
					object _returnedValueAsObject = this.CallMethod(typeof(IVisaEmpruntService), "ChargerVisaModuleEmprunt", new SingleChannelCallParameter[] {
				_paramDateReference, _paramDossierId, _paramBusinessResult});
					businessResult = (BusinessResult)_paramBusinessResult.Value;
					_returnedValue = (VisaModule)_returnedValueAsObject;
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerVisaModuleEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Single-emprunt counterpart of EnregistrerListeVisaEmprunt: one Emprunt and the working
	/// VisaEntite go in, and a typed BusinessResult comes back.
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<EnregistrementVisaEntite>  EnregistrerVisaEmprunt(Emprunt emprunt, VisaEntite visaTravail)
	{
		this.BeforeCall("EnregistrerVisaEmprunt");
		int _nbTries = 0;
		SingleChannelCallParameter _paramEmprunt;
		SingleChannelCallParameter _paramVisaTravail;
		Lanlavik.Data.BusinessResult<EnregistrementVisaEntite> _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_paramEmprunt = new SingleChannelCallParameter(emprunt, typeof(Emprunt), SingleChannelCallParameterModifier.None);
					_paramVisaTravail = new SingleChannelCallParameter(visaTravail, typeof(VisaEntite), SingleChannelCallParameterModifier.None);
					_returnedValue = (Lanlavik.Data.BusinessResult<EnregistrementVisaEntite>)this.CallMethod(typeof(IVisaEmpruntService), "EnregistrerVisaEmprunt", new SingleChannelCallParameter[] {
				_paramEmprunt, _paramVisaTravail});
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("EnregistrerVisaEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Only the dossier says what is loaded, and the result and the Out businessResult are read
	/// back as in the other loaders.
	/// </summary>
	public virtual VisaModule  ChargerDernierVisaModule(System.Guid  dossierId, out BusinessResult  businessResult)
	{
		this.BeforeCall("ChargerDernierVisaModule");
		int _nbTries = 0;
		SingleChannelCallParameter _paramDossierId;
		SingleChannelCallParameter _paramBusinessResult;
		VisaModule _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					businessResult = null;
					_paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					_paramBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
					object _returnedValueAsObject = this.CallMethod(typeof(IVisaEmpruntService), "ChargerDernierVisaModule", new SingleChannelCallParameter[] {
				_paramDossierId, _paramBusinessResult});
					businessResult = (BusinessResult)_paramBusinessResult.Value;
					_returnedValue = (VisaModule)_returnedValueAsObject;
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("ChargerDernierVisaModule"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Takes only the dossier and returns the BusinessResult cast from CallMethod. There is no out
	/// parameter, so no reset to null is needed.
	/// </summary>
	public virtual BusinessResult  AnnulerTousLesVisaModuleEmprunt(System.Guid  dossierId)
	{
		this.BeforeCall("AnnulerTousLesVisaModuleEmprunt");
		int _nbTries = 0;
		SingleChannelCallParameter _paramDossierId;
		BusinessResult _returnedValue;
		try
		{
			for (;;)
			{
				try { 
					_paramDossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
					_returnedValue = (BusinessResult)this.CallMethod(typeof(IVisaEmpruntService), "AnnulerTousLesVisaModuleEmprunt", new SingleChannelCallParameter[] {
				_paramDossierId});
					break;
				}
				catch (System.Exception e) { if (this.OnExceptionCall(e, _nbTries)) _nbTries ++; else throw; }
			}
		}
		finally { this.AfterCall("AnnulerTousLesVisaModuleEmprunt"); }
		
		return _returnedValue;
	}

	/// <summary>
	/// Same shape as EnregistrerVisaModuleSeulEmprunt: the VisaModule goes in, and the outcome
	/// comes back only through the Out businessResult.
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
					businessResult = null;
					SingleChannelCallParameter _paramVisaModule = new SingleChannelCallParameter(visaModule, typeof(VisaModule), SingleChannelCallParameterModifier.None);
					SingleChannelCallParameter _paramBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
					this.CallMethod(typeof(IVisaEmpruntService), "EnregistrerCommentaireVisaModuleEmprunt", new SingleChannelCallParameter[] {
				_paramVisaModule, _paramBusinessResult});
					businessResult = (BusinessResult)_paramBusinessResult.Value;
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
