/*
 * Wraps four service contracts so that every call to them goes through the same call pipeline.
 * Each contract can have up to three wrappers. A ServiceProxyBase subclass exposes the plain
 * interface and forwards each call to InnerInterface, which is typed as the matching
 * Dynamic_ForWCF interface. A StandardServiceStubBase subclass does the same in the opposite
 * direction. A SingleChannelProxyBase subclass packs the arguments into SingleChannelCallParameter
 * objects and passes them, with the interface type and method name, to CallMethod. Every method
 * runs BeforeCall, then a loop of attempts in which OnExceptionCall decides after each failure
 * whether to try again, then AfterCall in a finally block.
 */
using System;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
	///<summary>
	/// Proxy for IApplicationInitializationService
	///</summary>
	public  class ApplicationInitializationServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.CFGIP.Common.IApplicationInitializationServiceDynamic_ForWCF>, global::Lanlavik.CFGIP.Common.IApplicationInitializationService
	{
		
		///<summary>Constructor to initialize Service Proxy for IApplicationInitializationService</summary>
		public ApplicationInitializationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, 
		  global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		///<summary>
		///	BeforeDomaininitialization  Proxy for IApplicationInitializationService
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult BeforeDomaininitialization(
		    global::Lanlavik.Data.ApplicationDescription applicationInfo, string[] oldInstances, string newInstance, bool copyDatabaseFiles) {
			// BeforeCall is outside the try, so if it throws, neither the service call nor
			// AfterCall runs. Once BeforeCall succeeds, AfterCall runs exactly once, no matter how
			// many attempts follow.
			BeforeCall(nameof(BeforeDomaininitialization));
			try 
			{
				 // Counts the attempts that have failed so far. The first failure is reported to
				 // OnExceptionCall as 0, the second as 1, and so on.
				 int currentRetry = 0; 
				 // The loop has no limit of its own and ends only by returning or rethrowing.
				 // Example: fail, fail, succeed calls OnExceptionCall with 0 and then 1, and the
				 // caller gets the third attempt's result.
				 while (true) 
				 { 
					 try 
					 {
						// The four arguments go unchanged to the Dynamic_ForWCF interface held by
						// the base class, and the same values are sent again on every attempt.
						var result = InnerInterface.BeforeDomaininitialization(applicationInfo, oldInstances, newInstance, copyDatabaseFiles);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						// If OnExceptionCall returns true, the loop tries again with the count
						// raised by one. If it returns false, the bare throw rethrows the original
						// exception with its stack trace.
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				// Runs after the return or after the final rethrow, never between attempts, so
				// BeforeCall and AfterCall bracket the whole retried call.
				AfterCall(nameof(BeforeDomaininitialization));
			}
		}
		
	} // ApplicationInitializationServiceDynamic_ForWCF_Adapter class
	
	///<summary>
	/// Mixin adapter to IApplicationInitializationService - get IApplicationInitializationService service invocation over
	/// IApplicationInitializationServiceDynamic_ForWCF proxy
	///</summary>
	public  class ApplicationInitializationService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.CFGIP.Common.IApplicationInitializationService>, global::Lanlavik.CFGIP.Common.IApplicationInitializationServiceDynamic_ForWCF
	{
		///<summary>
		///	BeforeDomaininitialization  Method Adapter Stub
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult BeforeDomaininitialization(
		    global::Lanlavik.Data.ApplicationDescription applicationInfo, string[] oldInstances, string newInstance, bool copyDatabaseFiles) {
			// The stub runs the same hooks and retry rules as the proxy above, but here the caller
			// holds the Dynamic_ForWCF contract and InnerInterface is the plain
			// IApplicationInitializationService.
			BeforeCall(nameof(BeforeDomaininitialization));
			try 
			{
				 // The counter is local to the call, so each incoming call starts again from zero
				 // whatever happened to earlier calls on the same stub.
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// The inner BusinessResult is returned as is, including null. Only an
						// exception leads to another attempt, never the content of the result.
						var result = InnerInterface.BeforeDomaininitialization(applicationInfo, oldInstances, newInstance, copyDatabaseFiles);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						// Exceptions from the inner implementation pass through the same
						// OnExceptionCall decision that client-side failures do.
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(BeforeDomaininitialization));
			}
		}
	} // ApplicationInitializationService_Adapter class
	
	
	///<summary>
	/// Typed Client Proxy (Based On Common Proxy Library) for IApplicationInitializationService 
	///</summary>
	public  class IApplicationInitializationService_Proxy : 
			global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.CFGIP.Common.IApplicationInitializationService
	{
		///<summary> Constructor 
		///</summary>
		public IApplicationInitializationService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, 
		    global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext) {
		}
		
		///<summary>
		/// BeforeDomaininitialization  Typed Client Proxy (Based On Common Proxy Library) for IApplicationInitializationService 
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult BeforeDomaininitialization(
		     global::Lanlavik.Data.ApplicationDescription applicationInfo, string[] oldInstances, string newInstance, bool copyDatabaseFiles) {
			// Each attempt goes through the untyped CallMethod of SingleChannelProxyBase rather
			// than a typed inner interface; the hooks around it stay the same.
			BeforeCall(nameof(BeforeDomaininitialization));
			try
			{
				 int currentRetry = 0; 
				 while (true) 
				 {
					try
					{
					// The parameter objects are created inside the loop, so each attempt gets new
					// ones. The explicit typeof keeps the declared type known even when
					// applicationInfo is null.
					SingleChannelCallParameter param0 = new SingleChannelCallParameter(applicationInfo, typeof(global::Lanlavik.Data.ApplicationDescription)
					        );
					// The declared type string[] is recorded whether oldInstances is null, empty
					// or filled.
					SingleChannelCallParameter param1 = new SingleChannelCallParameter(oldInstances, typeof(string[])
					        );
					SingleChannelCallParameter param2 = new SingleChannelCallParameter(newInstance, typeof(string)
					        );
					// copyDatabaseFiles is boxed into an object here, and typeof(bool) records its
					// declared type next to it.
					SingleChannelCallParameter param3 = new SingleChannelCallParameter(copyDatabaseFiles, typeof(bool)
					        );
					// The parameters follow the order of the signature. The interface type and the
					// nameof string are what CallMethod receives to pick the operation, and nameof
					// keeps that string in step if the method is renamed.
					var resultAsObject = CallMethod(typeof(IApplicationInitializationService), nameof(BeforeDomaininitialization), param0, param1, param2, param3);
					// Casts the untyped result back. A null result stays null. An object of
					// another type throws InvalidCastException inside the try, which goes to
					// OnExceptionCall like any other failure and may start a new attempt.
					var result = (global::Lanlavik.Data.BusinessResult) resultAsObject;
					return result;
					} 
					catch (Exception callException) 
					{
						// Failures from building the parameters, from CallMethod and from the cast
						// all arrive here.
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					} 
				 }
			}
			finally 
			{
				AfterCall(nameof(BeforeDomaininitialization));
			}
		}
	} // IApplicationInitializationService_Proxy Class
	
	///<summary>
	/// Proxy for ICreationBase
	///</summary>
	public  class CreationBaseDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.CFGIP.Common.ICreationBaseDynamic_ForWCF>, global::Lanlavik.CFGIP.Common.ICreationBase
	{
		
		///<summary>Constructor to initialize Service Proxy for ICreationBase</summary>
		public CreationBaseDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, 
		  global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		///<summary>
		///	CreationBaseSQL  Proxy for ICreationBase
		///</summary>
		public virtual void CreationBaseSQL(
		    string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult) {
			// This method is void, so its only output to the caller is the out BusinessResult.
			BeforeCall(nameof(CreationBaseSQL));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// C# requires the inner method to assign its out parameter, so a
						// successful attempt always leaves businessResult set, possibly to null.
						InnerInterface.CreationBaseSQL(cheminBase, typeApplication, scriptSQL, repertoireBaseSQL, useReferenceScript, out businessResult);
						// This return ends the void method. Without it, the while(true) loop would
						// repeat a call that has already succeeded.
						return;						
					 } 
					 catch (Exception callException) 
					 {
						// If an attempt fails, the next attempt assigns businessResult again.
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				// AfterCall receives the same name that BeforeCall received.
				AfterCall(nameof(CreationBaseSQL));
			}
		}
		
		///<summary>
		///	CreationBaseValdico  Proxy for ICreationBase
		///</summary>
		public virtual string CreationBaseValdico(
		    string cheminBase, string repertoireBaseSQL, out global::Lanlavik.Data.BusinessResult businessResult) {
			BeforeCall(nameof(CreationBaseValdico));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// One attempt produces two outputs: the returned string and the
						// BusinessResult in the out parameter.
						var result = InnerInterface.CreationBaseValdico(cheminBase, repertoireBaseSQL, out businessResult);
						// A null string from the inner call is passed back unchanged.
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(CreationBaseValdico));
			}
		}
		
		///<summary>
		///	CreationBaseSQLSansDonnees  Proxy for ICreationBase
		///</summary>
		public virtual void CreationBaseSQLSansDonnees(
		    string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult) {
			// CreationBaseSQLSansDonnees takes the same six arguments as CreationBaseSQL; only the
			// target method differs.
			BeforeCall(nameof(CreationBaseSQLSansDonnees));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// The arguments are forwarded unchanged, including useReferenceScript.
						InnerInterface.CreationBaseSQLSansDonnees(cheminBase, typeApplication, scriptSQL, repertoireBaseSQL, useReferenceScript, out businessResult);
						// Leaves the loop after the first successful attempt.
						return;						
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(CreationBaseSQLSansDonnees));
			}
		}
		
	} // CreationBaseDynamic_ForWCF_Adapter class
	
	///<summary>
	/// Mixin adapter to ICreationBase - get ICreationBase service invocation over
	/// ICreationBaseDynamic_ForWCF proxy
	///</summary>
	public  class CreationBase_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.CFGIP.Common.ICreationBase>, global::Lanlavik.CFGIP.Common.ICreationBaseDynamic_ForWCF
	{
		///<summary>
		///	CreationBaseSQL  Method Adapter Stub
		///</summary>
		public virtual void CreationBaseSQL(
		    string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult) {
			// The server-facing twin of CreationBaseSQL, with the same bracket and retry loop.
			BeforeCall(nameof(CreationBaseSQL));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// Calls the plain ICreationBase implementation held by
						// StandardServiceStubBase.
						InnerInterface.CreationBaseSQL(cheminBase, typeApplication, scriptSQL, repertoireBaseSQL, useReferenceScript, out businessResult);
						// Without this return, the loop would call CreationBaseSQL again.
						return;						
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(CreationBaseSQL));
			}
		}
		
		///<summary>
		///	CreationBaseValdico  Method Adapter Stub
		///</summary>
		public virtual string CreationBaseValdico(
		    string cheminBase, string repertoireBaseSQL, out global::Lanlavik.Data.BusinessResult businessResult) {
			// Same bracket as the other stub methods; only the name passed to the hooks changes.
			BeforeCall(nameof(CreationBaseValdico));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// The returned string and the out BusinessResult both come from the same
						// inner call.
						var result = InnerInterface.CreationBaseValdico(cheminBase, repertoireBaseSQL, out businessResult);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(CreationBaseValdico));
			}
		}
		
		///<summary>
		///	CreationBaseSQLSansDonnees  Method Adapter Stub
		///</summary>
		public virtual void CreationBaseSQLSansDonnees(
		    string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult) {
			// Same pattern as CreationBaseSQL in this stub.
			BeforeCall(nameof(CreationBaseSQLSansDonnees));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// Passes all six arguments through unchanged.
						InnerInterface.CreationBaseSQLSansDonnees(cheminBase, typeApplication, scriptSQL, repertoireBaseSQL, useReferenceScript, out businessResult);
						return;						
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(CreationBaseSQLSansDonnees));
			}
		}
	} // CreationBase_Adapter class
	
	
	///<summary>
	/// Typed Client Proxy (Based On Common Proxy Library) for ICreationBase 
	///</summary>
	public  class ICreationBase_Proxy : 
			global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.CFGIP.Common.ICreationBase
	{
		///<summary> Constructor 
		///</summary>
		public ICreationBase_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, 
		    global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext) {
		}
		
		///<summary>
		/// CreationBaseSQL  Typed Client Proxy (Based On Common Proxy Library) for ICreationBase 
		///</summary>
		public virtual void CreationBaseSQL(
		     string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult) {
			// Output parameters need more handling here than in the adapters, because CallMethod
			// passes values through parameter objects.
			BeforeCall(nameof(CreationBaseSQL));
			try
			{
				 int currentRetry = 0; 
				 while (true) 
				 {
					try
					{
					// C# forbids reading an out parameter before it is assigned, and the line
					// below reads its value into a parameter object, so it is set to null first.
					// Doing this inside the loop also clears any value left by a failed attempt.
					businessResult = null;
					// cheminBase is the first positional parameter, matching its place in the
					// signature.
					SingleChannelCallParameter param0 = new SingleChannelCallParameter(cheminBase, typeof(string)
					        );
					SingleChannelCallParameter param1 = new SingleChannelCallParameter(typeApplication, typeof(string)
					        );
					SingleChannelCallParameter param2 = new SingleChannelCallParameter(scriptSQL, typeof(string)
					        );
					SingleChannelCallParameter param3 = new SingleChannelCallParameter(repertoireBaseSQL, typeof(string)
					        );
					// useReferenceScript is boxed, and typeof(bool) records its declared type.
					SingleChannelCallParameter param4 = new SingleChannelCallParameter(useReferenceScript, typeof(bool)
					        );
					// The Out modifier marks this slot as an output. After CallMethod, its result
					// is read from Value instead of from the return value.
					SingleChannelCallParameter param5 = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out
					        );
					// The return value of CallMethod is ignored because CreationBaseSQL is void;
					// its only output arrives through param5.
					CallMethod(typeof(ICreationBase), nameof(CreationBaseSQL), param0, param1, param2, param3, param4, param5);
					// Reads back whatever CallMethod left in param5.Value. A value that is not a
					// BusinessResult makes this cast throw, and the attempt counts as failed.
					businessResult = (global::Lanlavik.Data.BusinessResult) param5.Value;
					return;
					} 
					catch (Exception callException) 
					{
						// On a retry the loop goes back to the null reset and builds all six
						// parameters again.
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					} 
				 }
			}
			finally 
			{
				AfterCall(nameof(CreationBaseSQL));
			}
		}
		
		///<summary>
		/// CreationBaseValdico  Typed Client Proxy (Based On Common Proxy Library) for ICreationBase 
		///</summary>
		public virtual string CreationBaseValdico(
		     string cheminBase, string repertoireBaseSQL, out global::Lanlavik.Data.BusinessResult businessResult) {
			// This method has both a return value and an out parameter, so both must be taken out
			// of the call.
			BeforeCall(nameof(CreationBaseValdico));
			try
			{
				 int currentRetry = 0; 
				 while (true) 
				 {
					try
					{
					// Reset before each attempt so that the out parameter is assigned before it is
					// read below.
					businessResult = null;
					SingleChannelCallParameter param0 = new SingleChannelCallParameter(cheminBase, typeof(string)
					        );
					SingleChannelCallParameter param1 = new SingleChannelCallParameter(repertoireBaseSQL, typeof(string)
					        );
					// Only the third slot is an output; cheminBase and repertoireBaseSQL are plain
					// inputs.
					SingleChannelCallParameter param2 = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out
					        );
					// The return value carries the string result, while param2 carries the
					// BusinessResult.
					var resultAsObject = CallMethod(typeof(ICreationBase), nameof(CreationBaseValdico), param0, param1, param2);
					// The out value is copied before the string cast. If that cast fails,
					// businessResult already holds this attempt's value, and the reset at the top
					// of the loop clears it before any retry.
					businessResult = (global::Lanlavik.Data.BusinessResult) param2.Value;
					// A null result passes the cast and is returned as null.
					var result = (string) resultAsObject;
					return result;
					} 
					catch (Exception callException) 
					{
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					} 
				 }
			}
			finally 
			{
				AfterCall(nameof(CreationBaseValdico));
			}
		}
		
		///<summary>
		/// CreationBaseSQLSansDonnees  Typed Client Proxy (Based On Common Proxy Library) for ICreationBase 
		///</summary>
		public virtual void CreationBaseSQLSansDonnees(
		     string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult) {
			// Same shape as the CreationBaseSQL proxy method; only the nameof target differs.
			BeforeCall(nameof(CreationBaseSQLSansDonnees));
			try
			{
				 int currentRetry = 0; 
				 while (true) 
				 {
					try
					{
					// Needed for the same reason as in CreationBaseSQL: the out parameter must be
					// assigned before it is read into param5.
					businessResult = null;
					SingleChannelCallParameter param0 = new SingleChannelCallParameter(cheminBase, typeof(string)
					        );
					SingleChannelCallParameter param1 = new SingleChannelCallParameter(typeApplication, typeof(string)
					        );
					SingleChannelCallParameter param2 = new SingleChannelCallParameter(scriptSQL, typeof(string)
					        );
					SingleChannelCallParameter param3 = new SingleChannelCallParameter(repertoireBaseSQL, typeof(string)
					        );
					SingleChannelCallParameter param4 = new SingleChannelCallParameter(useReferenceScript, typeof(bool)
					        );
					// The sixth slot is the only output, marked with the Out modifier.
					SingleChannelCallParameter param5 = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out
					        );
					// Any return value is dropped because this method is void.
					CallMethod(typeof(ICreationBase), nameof(CreationBaseSQLSansDonnees), param0, param1, param2, param3, param4, param5);
					// Copies the output back to the caller's out parameter.
					businessResult = (global::Lanlavik.Data.BusinessResult) param5.Value;
					return;
					} 
					catch (Exception callException) 
					{
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					} 
				 }
			}
			finally 
			{
				AfterCall(nameof(CreationBaseSQLSansDonnees));
			}
		}
	} // ICreationBase_Proxy Class
	
	///<summary>
	/// Proxy for ICFGIPCommonDeviseService
	///</summary>
	public  class CFGIPCommonDeviseServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.CFGIP.Common.ICFGIPCommonDeviseServiceDynamic_ForWCF>, global::Lanlavik.CFGIP.Common.ICFGIPCommonDeviseService
	{
		
		///<summary>Constructor to initialize Service Proxy for ICFGIPCommonDeviseService</summary>
		public CFGIPCommonDeviseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, 
		  global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		///<summary>
		///	ObtenirDeviseParDefaut  Proxy for ICFGIPCommonDeviseService
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult<string> ObtenirDeviseParDefaut() {
			// Same hook bracket, around a call that takes no arguments.
			BeforeCall(nameof(ObtenirDeviseParDefaut));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// With no arguments, every retry repeats an identical call.
						var result = InnerInterface.ObtenirDeviseParDefaut();
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(ObtenirDeviseParDefaut));
			}
		}
		
		///<summary>
		///	ObtenirDevisePourPays  Proxy for ICFGIPCommonDeviseService
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult<string> ObtenirDevisePourPays(
		    string codePays, System.DateTime dateDevise) {
			// Forwards a country code and a date, unchanged, to the Dynamic_ForWCF interface.
			BeforeCall(nameof(ObtenirDevisePourPays));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// DateTime is a value type, so each attempt passes its own copy of
						// dateDevise.
						var result = InnerInterface.ObtenirDevisePourPays(codePays, dateDevise);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(ObtenirDevisePourPays));
			}
		}
		
	} // CFGIPCommonDeviseServiceDynamic_ForWCF_Adapter class
	
	///<summary>
	/// Mixin adapter to ICFGIPCommonDeviseService - get ICFGIPCommonDeviseService service invocation over
	/// ICFGIPCommonDeviseServiceDynamic_ForWCF proxy
	///</summary>
	public  class CFGIPCommonDeviseService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.CFGIP.Common.ICFGIPCommonDeviseService>, global::Lanlavik.CFGIP.Common.ICFGIPCommonDeviseServiceDynamic_ForWCF
	{
		///<summary>
		///	ObtenirDeviseParDefaut  Method Adapter Stub
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult<string> ObtenirDeviseParDefaut() {
			// Server-side twin of the parameterless lookup, with the same loop.
			BeforeCall(nameof(ObtenirDeviseParDefaut));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// The inner BusinessResult<string> is returned as is.
						var result = InnerInterface.ObtenirDeviseParDefaut();
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(ObtenirDeviseParDefaut));
			}
		}
		
		///<summary>
		///	ObtenirDevisePourPays  Method Adapter Stub
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult<string> ObtenirDevisePourPays(
		    string codePays, System.DateTime dateDevise) {
			// Same pipeline as ObtenirDeviseParDefaut, plus two inputs.
			BeforeCall(nameof(ObtenirDevisePourPays));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// codePays may be null or empty; it is forwarded without any check.
						var result = InnerInterface.ObtenirDevisePourPays(codePays, dateDevise);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(ObtenirDevisePourPays));
			}
		}
	} // CFGIPCommonDeviseService_Adapter class
	
	
	///<summary>
	/// Typed Client Proxy (Based On Common Proxy Library) for ICFGIPCommonDeviseService 
	///</summary>
	public  class ICFGIPCommonDeviseService_Proxy : 
			global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.CFGIP.Common.ICFGIPCommonDeviseService
	{
		///<summary> Constructor 
		///</summary>
		public ICFGIPCommonDeviseService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, 
		    global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext) {
		}
		
		///<summary>
		/// ObtenirDeviseParDefaut  Typed Client Proxy (Based On Common Proxy Library) for ICFGIPCommonDeviseService 
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult<string> ObtenirDeviseParDefaut() {
			// CallMethod is still used even though there are no inputs.
			BeforeCall(nameof(ObtenirDeviseParDefaut));
			try
			{
				 int currentRetry = 0; 
				 while (true) 
				 {
					try
					{
					// No parameter objects are built; CallMethod receives only the interface type
					// and the method name.
					var resultAsObject = CallMethod(typeof(ICFGIPCommonDeviseService), nameof(ObtenirDeviseParDefaut));
					// An object that is not a BusinessResult<string>, or a subclass of it, makes
					// this cast throw, and that failure then goes to OnExceptionCall.
					var result = (global::Lanlavik.Data.BusinessResult<string>) resultAsObject;
					return result;
					} 
					catch (Exception callException) 
					{
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					} 
				 }
			}
			finally 
			{
				AfterCall(nameof(ObtenirDeviseParDefaut));
			}
		}
		
		///<summary>
		/// ObtenirDevisePourPays  Typed Client Proxy (Based On Common Proxy Library) for ICFGIPCommonDeviseService 
		///</summary>
		public virtual global::Lanlavik.Data.BusinessResult<string> ObtenirDevisePourPays(
		     string codePays, System.DateTime dateDevise) {
			BeforeCall(nameof(ObtenirDevisePourPays));
			try
			{
				 int currentRetry = 0; 
				 while (true) 
				 {
					try
					{
					// codePays is wrapped with typeof(string), so its type stays known even when
					// it is null.
					SingleChannelCallParameter param0 = new SingleChannelCallParameter(codePays, typeof(string)
					        );
					// dateDevise is boxed here, and because DateTime cannot be null, this slot
					// always carries a value.
					SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDevise, typeof(System.DateTime)
					        );
					// Two positional parameters, in the order of the signature.
					var resultAsObject = CallMethod(typeof(ICFGIPCommonDeviseService), nameof(ObtenirDevisePourPays), param0, param1);
					// Same cast rule as ObtenirDeviseParDefaut: the object must be a
					// BusinessResult<string>.
					var result = (global::Lanlavik.Data.BusinessResult<string>) resultAsObject;
					return result;
					} 
					catch (Exception callException) 
					{
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					} 
				 }
			}
			finally 
			{
				AfterCall(nameof(ObtenirDevisePourPays));
			}
		}
	} // ICFGIPCommonDeviseService_Proxy Class
	
	///<summary>
	/// Proxy for IDataSourceResolverService
	///</summary>
	public  class DataSourceResolverServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<global::Lanlavik.CFGIP.Common.IDataSourceResolverServiceDynamic_ForWCF>, global::Lanlavik.CFGIP.Common.IDataSourceResolverService
	{
		
		///<summary>Constructor to initialize Service Proxy for IDataSourceResolverService</summary>
		public DataSourceResolverServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, 
		  global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		///<summary>
		///	FindDataSource  Proxy for IDataSourceResolverService
		///</summary>
		public virtual bool FindDataSource(
		    string baseName, out string dataSource) {
			// Returns a bool and fills dataSource through an out parameter.
			BeforeCall(nameof(FindDataSource));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// The bool result and dataSource come from the same attempt, and the
						// caller gets dataSource only when the method returns normally.
						var result = InnerInterface.FindDataSource(baseName, out dataSource);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(FindDataSource));
			}
		}
		
		///<summary>
		///	FindAndDefineDataSource  Proxy for IDataSourceResolverService
		///</summary>
		public virtual bool FindAndDefineDataSource(
		    string baseName) {
			// One input, a bool result and no out parameter.
			BeforeCall(nameof(FindAndDefineDataSource));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// A false result is passed back as is and does not start another attempt.
						var result = InnerInterface.FindAndDefineDataSource(baseName);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(FindAndDefineDataSource));
			}
		}
		
		///<summary>
		///	IsMultiInstanceSQLServer  Proxy for IDataSourceResolverService
		///</summary>
		public virtual bool IsMultiInstanceSQLServer() {
			// No inputs, so every attempt asks the same question again.
			BeforeCall(nameof(IsMultiInstanceSQLServer));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// The bool answer is returned from the first attempt that does not throw.
						var result = InnerInterface.IsMultiInstanceSQLServer();
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(IsMultiInstanceSQLServer));
			}
		}
		
	} // DataSourceResolverServiceDynamic_ForWCF_Adapter class
	
	///<summary>
	/// Mixin adapter to IDataSourceResolverService - get IDataSourceResolverService service invocation over
	/// IDataSourceResolverServiceDynamic_ForWCF proxy
	///</summary>
	public  class DataSourceResolverService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.CFGIP.Common.IDataSourceResolverService>, global::Lanlavik.CFGIP.Common.IDataSourceResolverServiceDynamic_ForWCF
	{
		///<summary>
		///	FindDataSource  Method Adapter Stub
		///</summary>
		public virtual bool FindDataSource(
		    string baseName, out string dataSource) {
			// The stub counterpart of FindDataSource, with the same bracket.
			BeforeCall(nameof(FindDataSource));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// The inner call assigns dataSource on success, as C# requires for out
						// parameters.
						var result = InnerInterface.FindDataSource(baseName, out dataSource);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(FindDataSource));
			}
		}
		
		///<summary>
		///	FindAndDefineDataSource  Method Adapter Stub
		///</summary>
		public virtual bool FindAndDefineDataSource(
		    string baseName) {
			BeforeCall(nameof(FindAndDefineDataSource));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// baseName is forwarded unchanged, and the bool answer goes back as is.
						var result = InnerInterface.FindAndDefineDataSource(baseName);
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				AfterCall(nameof(FindAndDefineDataSource));
			}
		}
		
		///<summary>
		///	IsMultiInstanceSQLServer  Method Adapter Stub
		///</summary>
		public virtual bool IsMultiInstanceSQLServer() {
			BeforeCall(nameof(IsMultiInstanceSQLServer));
			try 
			{
				 int currentRetry = 0; 
				 while (true) 
				 { 
					 try 
					 {
						// Returns the inner implementation's answer from the first attempt that
						// does not throw.
						var result = InnerInterface.IsMultiInstanceSQLServer();
						return result;
					 } 
					 catch (Exception callException) 
					 {
						if (OnExceptionCall(callException, currentRetry)) currentRetry++; else throw;
					 } 
				 } 
			}
			finally 
			{
				// Closes the bracket for the last wrapper method; every method here ends with this
				// same finally pattern.
				AfterCall(nameof(IsMultiInstanceSQLServer));
			}
		}
	} // DataSourceResolverService_Adapter 
} //namespace 
