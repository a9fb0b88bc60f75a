/*
 * Routes calls on three import-related service interfaces through one shared retry pattern.
 * IInterfaceParametrageService_Proxy and IImportSituationService_Proxy turn each call into a named
 * method call on a single channel, and wrap every argument together with its declared type. The
 * Dynamic_ForWCF adapters, built from an endpoint configuration, forward the business interface to
 * its WCF-shaped counterpart. The Service adapters forward the other way, from the WCF-shaped
 * interface to the business one. Every method wraps its work in BeforeCall and AfterCall keyed by
 * the method name, and on an exception asks OnExceptionCall, given the count of earlier failures,
 * whether to try again or rethrow.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using System;
	using System.Collections;
	/// <summary>
	/// Implements IInterfaceParametrageService with no logic of its own. Each member passes
	/// typeof(IInterfaceParametrageService) and its own name to CallMethod, so results and failures
	/// come entirely from the channel set up through the constructor.
	/// </summary>
	public class IInterfaceParametrageService_Proxy :
			SingleChannelProxyBase,
			IInterfaceParametrageService
	{

		/// <summary>
		/// Hands the caller, service provider and client context straight to
		/// SingleChannelProxyBase; the class keeps no fields, so every call relies on what the base
		/// holds.
		/// </summary>
		public IInterfaceParametrageService_Proxy (SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base (caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Every method here follows the same flow: BeforeCall, then a loop that builds parameters
		/// and calls, then AfterCall in finally. BeforeCall sits outside the try, so an exception
		/// from it skips AfterCall. Any exit after it, by return or rethrow, runs AfterCall once,
		/// however many attempts were made.
		/// </summary>
		public virtual BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceEnFonctionPerimetreDomaine (int domaineId)
		{
			base.BeforeCall ("ChargerListeInterfaceEnFonctionPerimetreDomaine");
			 try 
			{
				// numTry counts failed attempts before the current one. The first failure reports
				// 0 to OnExceptionCall; if that returns true, numTry becomes 1 and a second
				// failure reports 1.
				int numTry = 0;
				// The loop has no exit condition of its own; it ends only by returning a result or
				// by rethrowing when OnExceptionCall returns false.
				while (true)
				{
					try {
						 // The type is given explicitly through typeof instead of being read from
						 // the value, so the parameter always carries int; the parameter objects
						 // are created again on each pass of the loop.
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 // The cast is inside the try, so a result of another type raises
						 // InvalidCastException, which is handled by OnExceptionCall like any
						 // other failure; a null result passes the cast and is returned as null.
						 BusinessResult<List<InterfaceParametrage>> callResult = (BusinessResult<List<InterfaceParametrage>>) base.CallMethod (typeof(IInterfaceParametrageService), "ChargerListeInterfaceEnFonctionPerimetreDomaine", domaineId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						// A true return means another attempt with freshly built parameters;
						// throw; rethrows the same exception object with its original stack trace.
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Uses the same name string as BeforeCall and CallMethod; renaming the method
				// means changing all three strings together.
				base.AfterCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");
			}
		}

		/// <summary>
		/// The sequence is passed as is, not copied into a list, on every attempt, and is described
		/// by its declared IEnumerable type rather than by the concrete collection the caller
		/// supplied.
		/// </summary>
		public virtual BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceParListeId (IEnumerable<IdentifiantInterfaceParametrage> listeInterfaceParamId)
		{
			base.BeforeCall ("ChargerListeInterfaceParListeId");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter listeInterfaceParamId_callParam = new SingleChannelCallParameter (listeInterfaceParamId, typeof(IEnumerable<IdentifiantInterfaceParametrage>), SingleChannelCallParameterModifier.None);
						 BusinessResult<List<InterfaceParametrage>> callResult = (BusinessResult<List<InterfaceParametrage>>) base.CallMethod (typeof(IInterfaceParametrageService), "ChargerListeInterfaceParListeId", listeInterfaceParamId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeInterfaceParListeId");
			}
		}

		/// <summary>
		/// The three arguments are wrapped in signature order and passed to CallMethod in that same
		/// order; niveauContenu is described by its fully qualified enum type.
		/// </summary>
		public virtual BusinessResult<InterfaceParametrage> ChargerInterfaceParId (Guid interfaceParamId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceParametrage niveauContenu)
		{
			base.BeforeCall ("ChargerInterfaceParId");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter interfaceParamId_callParam = new SingleChannelCallParameter (interfaceParamId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter niveauContenu_callParam = new SingleChannelCallParameter (niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceParametrage), SingleChannelCallParameterModifier.None);
						 BusinessResult<InterfaceParametrage> callResult = (BusinessResult<InterfaceParametrage>) base.CallMethod (typeof(IInterfaceParametrageService), "ChargerInterfaceParId", interfaceParamId_callParam, domaineId_callParam, niveauContenu_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerInterfaceParId");
			}
		}

		/// <summary>
		/// Returns the non-generic BusinessResult; domaineId is sent before interfaceParametrageId,
		/// following the order of the signature.
		/// </summary>
		public virtual BusinessResult SupprimerInterfaceParametrage (int domaineId, Guid interfaceParametrageId)
		{
			base.BeforeCall ("SupprimerInterfaceParametrage");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter interfaceParametrageId_callParam = new SingleChannelCallParameter (interfaceParametrageId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 BusinessResult callResult = (BusinessResult) base.CallMethod (typeof(IInterfaceParametrageService), "SupprimerInterfaceParametrage", domaineId_callParam, interfaceParametrageId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerInterfaceParametrage");
			}
		}

		/// <summary>
		/// The whole InterfaceParametrage object is wrapped as a single parameter; a null argument
		/// is wrapped too, since its type comes from typeof and not from the value.
		/// </summary>
		public virtual BusinessResult EnregistrerInterfaceParametrage (InterfaceParametrage interfaceParametrage)
		{
			base.BeforeCall ("EnregistrerInterfaceParametrage");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter interfaceParametrage_callParam = new SingleChannelCallParameter (interfaceParametrage, typeof(InterfaceParametrage), SingleChannelCallParameterModifier.None);
						 BusinessResult callResult = (BusinessResult) base.CallMethod (typeof(IInterfaceParametrageService), "EnregistrerInterfaceParametrage", interfaceParametrage_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("EnregistrerInterfaceParametrage");
			}
		}

		/// <summary>
		/// Same shape as ChargerListeInterfaceEnFonctionPerimetreDomaine; only the method name
		/// string passed to BeforeCall, CallMethod and AfterCall tells these calls apart.
		/// </summary>
		public virtual BusinessResult<List<InterfaceParametrage>> ChargerListeInterfacePourParametrage (int domaineId)
		{
			base.BeforeCall ("ChargerListeInterfacePourParametrage");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 BusinessResult<List<InterfaceParametrage>> callResult = (BusinessResult<List<InterfaceParametrage>>) base.CallMethod (typeof(IInterfaceParametrageService), "ChargerListeInterfacePourParametrage", domaineId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeInterfacePourParametrage");
			}
		}

		/// <summary>
		/// Also takes only domaineId and returns a list of InterfaceParametrage; as with the two
		/// methods above, the name string is the only difference in what is sent.
		/// </summary>
		public virtual BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceParDomaine (int domaineId)
		{
			base.BeforeCall ("ChargerListeInterfaceParDomaine");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 BusinessResult<List<InterfaceParametrage>> callResult = (BusinessResult<List<InterfaceParametrage>>) base.CallMethod (typeof(IInterfaceParametrageService), "ChargerListeInterfaceParDomaine", domaineId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeInterfaceParDomaine");
			}
		}

		/// <summary>
		/// Carries an InterfaceDomaine instead of an InterfaceParametrage; otherwise it follows
		/// EnregistrerInterfaceParametrage step for step.
		/// </summary>
		public virtual BusinessResult EnregistrerInterfaceDomaine (InterfaceDomaine interfaceDomaine)
		{
			base.BeforeCall ("EnregistrerInterfaceDomaine");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter interfaceDomaine_callParam = new SingleChannelCallParameter (interfaceDomaine, typeof(InterfaceDomaine), SingleChannelCallParameterModifier.None);
						 BusinessResult callResult = (BusinessResult) base.CallMethod (typeof(IInterfaceParametrageService), "EnregistrerInterfaceDomaine", interfaceDomaine_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("EnregistrerInterfaceDomaine");
			}
		}

		/// <summary>
		/// Takes the same two arguments, in the same order, as SupprimerInterfaceParametrage, and
		/// differs only in the method name sent to CallMethod.
		/// </summary>
		public virtual BusinessResult SupprimerFichierAide (int domaineId, Guid interfaceParametrageId)
		{
			base.BeforeCall ("SupprimerFichierAide");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter interfaceParametrageId_callParam = new SingleChannelCallParameter (interfaceParametrageId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 BusinessResult callResult = (BusinessResult) base.CallMethod (typeof(IInterfaceParametrageService), "SupprimerFichierAide", domaineId_callParam, interfaceParametrageId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerFichierAide");
			}
		}

		/// <summary>
		/// Same argument pair and order as SupprimerFichierAide; the name string is the only
		/// difference.
		/// </summary>
		public virtual BusinessResult SupprimerFichierPreTraitement (int domaineId, Guid interfaceParametrageId)
		{
			base.BeforeCall ("SupprimerFichierPreTraitement");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter interfaceParametrageId_callParam = new SingleChannelCallParameter (interfaceParametrageId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 BusinessResult callResult = (BusinessResult) base.CallMethod (typeof(IInterfaceParametrageService), "SupprimerFichierPreTraitement", domaineId_callParam, interfaceParametrageId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerFichierPreTraitement");
			}
		}

		/// <summary>
		/// Five arguments, mixing a value type, a Dossier object, two Guids and a bool. Each is
		/// wrapped with its declared type and passed to CallMethod in signature order, so
		/// reordering the signature also means reordering the call.
		/// </summary>
		public virtual BusinessResult VerifierSuppressionEstPossibleDansImport (int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Guid importDossierId, Guid exerciceId, bool estDemandeUtilisateurExterne)
		{
			base.BeforeCall ("VerifierSuppressionEstPossibleDansImport");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter dossier_callParam = new SingleChannelCallParameter (dossier, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter importDossierId_callParam = new SingleChannelCallParameter (importDossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter exerciceId_callParam = new SingleChannelCallParameter (exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter estDemandeUtilisateurExterne_callParam = new SingleChannelCallParameter (estDemandeUtilisateurExterne, typeof(bool), SingleChannelCallParameterModifier.None);
						 BusinessResult callResult = (BusinessResult) base.CallMethod (typeof(IInterfaceParametrageService), "VerifierSuppressionEstPossibleDansImport", domaineId_callParam, dossier_callParam, importDossierId_callParam, exerciceId_callParam, estDemandeUtilisateurExterne_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("VerifierSuppressionEstPossibleDansImport");
			}
		}

		/// <summary>
		/// The single ImportValeurChamps and the list of them are wrapped separately, each with its
		/// own declared type. The list is passed as is on every attempt, and the string result
		/// comes back inside BusinessResult&lt;string&gt;.
		/// </summary>
		public virtual BusinessResult<string> TesterFormule (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportValeurChamps colonneValeurChamps, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportValeurChamps> listeColonneValeur)
		{
			base.BeforeCall ("TesterFormule");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter colonneValeurChamps_callParam = new SingleChannelCallParameter (colonneValeurChamps, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportValeurChamps), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter listeColonneValeur_callParam = new SingleChannelCallParameter (listeColonneValeur, typeof(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportValeurChamps>), SingleChannelCallParameterModifier.None);
						 BusinessResult<string> callResult = (BusinessResult<string>) base.CallMethod (typeof(IInterfaceParametrageService), "TesterFormule", colonneValeurChamps_callParam, listeColonneValeur_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("TesterFormule");
			}
		}

		/// <summary>
		/// The result type is a list of Guid and string pairs; the cast on the result must match
		/// exactly, or the InvalidCastException goes through OnExceptionCall.
		/// </summary>
		public virtual BusinessResult<List<Tuple<Guid, string>>> ChargerListeInterfaceDossierPourDelphi (int domaineId, Guid dossierId)
		{
			base.BeforeCall ("ChargerListeInterfaceDossierPourDelphi");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter dossierId_callParam = new SingleChannelCallParameter (dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 BusinessResult<List<Tuple<Guid, string>>> callResult = (BusinessResult<List<Tuple<Guid, string>>>) base.CallMethod (typeof(IInterfaceParametrageService), "ChargerListeInterfaceDossierPourDelphi", domaineId_callParam, dossierId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeInterfaceDossierPourDelphi");
			}
		}

		/// <summary>
		/// Three arguments, domaineId first and then two Guids; the result is cast to
		/// BusinessResult of the fully qualified InterfaceDossier type.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierPourDelphi (int domaineId, Guid dossierId, Guid interfaceDossierId)
		{
			base.BeforeCall ("ChargerInterfaceDossierPourDelphi");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter domaineId_callParam = new SingleChannelCallParameter (domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter dossierId_callParam = new SingleChannelCallParameter (dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter interfaceDossierId_callParam = new SingleChannelCallParameter (interfaceDossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> callResult = (BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>) base.CallMethod (typeof(IInterfaceParametrageService), "ChargerInterfaceDossierPourDelphi", domaineId_callParam, dossierId_callParam, interfaceDossierId_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerInterfaceDossierPourDelphi");
			}
		}
	}
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using System;
	using System.Collections;
	using Lanlavik.Compta.ComptaGenerale.Periodes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
	/// <summary>
	/// Implements IImportSituationService on top of ServiceProxyBase typed with
	/// IImportSituationServiceDynamic_ForWCF. Callers see the business interface, and each call is
	/// forwarded unchanged to InnerInterface, whose type is the WCF-shaped interface.
	/// </summary>
	public class ImportSituationServiceDynamic_ForWCF_Adapter :
			ServiceProxyBase<IImportSituationServiceDynamic_ForWCF>,
			IImportSituationService
	{

		/// <summary>
		/// The endpoint configuration name and configuration file go to the base together with the
		/// context and provider; the class adds no state of its own.
		/// </summary>
		public ImportSituationServiceDynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base (endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Unlike the channel proxies, no parameter objects are built: the arguments go straight to
		/// InnerInterface.AjouterSituation, with the same BeforeCall, retry and AfterCall wrapping
		/// around the call.
		/// </summary>
		public virtual BusinessResult AjouterSituation (Guid dossierId, Periode situation, List<Balance> listeBalanceSituation)
		{
			base.BeforeCall ("AjouterSituation");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 // InnerInterface is read from the base on each attempt, so a retry uses
						 // whatever instance the base holds at that moment.
						 BusinessResult callResult = (BusinessResult) base.InnerInterface.AjouterSituation(dossierId, situation, listeBalanceSituation);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						// numTry starts at 0 and goes up by one for each retry that
						// OnExceptionCall accepts, as in the channel proxies.
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("AjouterSituation");
			}
		}
	}
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using System;
	using System.Collections;
	using Lanlavik.Compta.ComptaGenerale.Periodes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
	/// <summary>
	/// Works the opposite way from the adapter above. It implements the WCF-shaped
	/// IImportSituationServiceDynamic_ForWCF and forwards to InnerInterface, typed here as the
	/// business IImportSituationService, through StandardServiceStubBase. It declares no
	/// constructor, so it relies on a parameterless constructor of the base.
	/// </summary>
	public class ImportSituationService_Adapter :
			StandardServiceStubBase<IImportSituationService>,
			IImportSituationServiceDynamic_ForWCF
	{

		/// <summary>
		/// BeforeCall, OnExceptionCall and AfterCall are called without the base qualifier; nothing
		/// in this class declares them, so they resolve to the members inherited from
		/// StandardServiceStubBase.
		/// </summary>
		public virtual BusinessResult AjouterSituation (Guid dossierId, Periode situation, List<Balance> listeBalanceSituation)
		{
			BeforeCall ("AjouterSituation");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 // The arguments pass through unchanged and in the same order; this
						 // adapter adds only the retry and the calls around it.
						 BusinessResult callResult = (BusinessResult) base.InnerInterface.AjouterSituation(dossierId, situation, listeBalanceSituation);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						// A false return lets the original exception travel on to the caller of
						// this adapter, after AfterCall has run in finally.
						if (OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("AjouterSituation");
			}
		}
	}
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using System;
	using System.Collections;
	using Lanlavik.Compta.ComptaGenerale.Periodes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
	/// <summary>
	/// Works like the WCF adapter, with the same IImportSituationService interface, but sends each
	/// call through CallMethod by method name instead of through InnerInterface.
	/// </summary>
	public class IImportSituationService_Proxy :
			SingleChannelProxyBase,
			IImportSituationService
	{

		public IImportSituationService_Proxy (SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base (caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Same retry flow as the other channel proxy. The period and the list of balances are
		/// wrapped with their declared types Periode and List&lt;Balance&gt;, and dossierId goes
		/// first.
		/// </summary>
		public virtual BusinessResult AjouterSituation (Guid dossierId, Periode situation, List<Balance> listeBalanceSituation)
		{
			base.BeforeCall ("AjouterSituation");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 SingleChannelCallParameter dossierId_callParam = new SingleChannelCallParameter (dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter situation_callParam = new SingleChannelCallParameter (situation, typeof(Periode), SingleChannelCallParameterModifier.None);
						 SingleChannelCallParameter listeBalanceSituation_callParam = new SingleChannelCallParameter (listeBalanceSituation, typeof(List<Balance>), SingleChannelCallParameterModifier.None);
						 // The three parameters are passed in signature order, together with
						 // typeof(IImportSituationService) and the method name.
						 BusinessResult callResult = (BusinessResult) base.CallMethod (typeof(IImportSituationService), "AjouterSituation", dossierId_callParam, situation_callParam, listeBalanceSituation_callParam);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("AjouterSituation");
			}
		}
	}
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using System;
	using System.Collections;
	/// <summary>
	/// Implements IInterfacesPCService on top of ServiceProxyBase typed with
	/// IInterfacesPCServiceDynamic_ForWCF, and forwards both of its operations unchanged to
	/// InnerInterface.
	/// </summary>
	public class InterfacesPCServiceDynamic_ForWCF_Adapter :
			ServiceProxyBase<IInterfacesPCServiceDynamic_ForWCF>,
			IInterfacesPCService
	{

		/// <summary>
		/// Same constructor arguments as the import situation WCF adapter, all handed to the base.
		/// </summary>
		public InterfacesPCServiceDynamic_ForWCF_Adapter (string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base (endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Forwards the CSV-to-SQL context and the processing identifier as they are; each attempt
		/// passes the same context object again, with no copy made.
		/// </summary>
		public virtual BusinessResult RecevoirInterfacesPC (ContexteFichierFormatCSVVersSQLInterfacesPC contexte, Guid identifiantTraitement)
		{
			base.BeforeCall ("RecevoirInterfacesPC");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 BusinessResult callResult = (BusinessResult) base.InnerInterface.RecevoirInterfacesPC(contexte, identifiantTraitement);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("RecevoirInterfacesPC");
			}
		}

		/// <summary>
		/// Same wrapping as RecevoirInterfacesPC, but with the SQL-to-CSV context type; the two
		/// operations share nothing except the base and its BeforeCall, OnExceptionCall and
		/// AfterCall.
		/// </summary>
		public virtual BusinessResult EnvoyerInterfacesPC (ContexteSQLVersFichierFormatCSVInterfacesPC contexte, Guid identifiantTraitement)
		{
			base.BeforeCall ("EnvoyerInterfacesPC");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 // A failure while reaching InnerInterface or during the call itself is
						 // handled by the catch below; only OnExceptionCall decides whether it is
						 // retried.
						 BusinessResult callResult = (BusinessResult) base.InnerInterface.EnvoyerInterfacesPC(contexte, identifiantTraitement);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (base.OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("EnvoyerInterfacesPC");
			}
		}
	}
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using System;
	using System.Collections;
	/// <summary>
	/// Works the opposite way from InterfacesPCServiceDynamic_ForWCF_Adapter: it implements the
	/// WCF-shaped interface and forwards to an inner IInterfacesPCService held by
	/// StandardServiceStubBase.
	/// </summary>
	public class InterfacesPCService_Adapter :
			StandardServiceStubBase<IInterfacesPCService>,
			IInterfacesPCServiceDynamic_ForWCF
	{

		/// <summary>
		/// Each attempt calls InnerInterface.RecevoirInterfacesPC with the same context and
		/// identifier; AfterCall runs once in finally, whether the method returns or rethrows.
		/// </summary>
		public virtual BusinessResult RecevoirInterfacesPC (ContexteFichierFormatCSVVersSQLInterfacesPC contexte, Guid identifiantTraitement)
		{
			BeforeCall ("RecevoirInterfacesPC");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 BusinessResult callResult = (BusinessResult) base.InnerInterface.RecevoirInterfacesPC(contexte, identifiantTraitement);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						// numTry is 0 on the first failure, and grows by one each time this
						// returns true.
						if (OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("RecevoirInterfacesPC");
			}
		}

		/// <summary>
		/// Same structure as RecevoirInterfacesPC; only the context type and the name string
		/// differ.
		/// </summary>
		public virtual BusinessResult EnvoyerInterfacesPC (ContexteSQLVersFichierFormatCSVInterfacesPC contexte, Guid identifiantTraitement)
		{
			BeforeCall ("EnvoyerInterfacesPC");
			 try 
			{
				int numTry = 0;
				while (true)
				{
					try {
						 // The inner result is returned as is, without being checked or
						 // transformed.
						 BusinessResult callResult = (BusinessResult) base.InnerInterface.EnvoyerInterfacesPC(contexte, identifiantTraitement);
						return callResult;
					} catch (Exception __exceptionLocal)
					{
						if (OnExceptionCall (__exceptionLocal, numTry))
							numTry++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Must stay in step with the name passed to BeforeCall above, as in every method
				// of the file.
				AfterCall("EnvoyerInterfacesPC");
			}
		}
	}
}
