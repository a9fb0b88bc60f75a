/*
 * Forwards every import-folder service operation to an inner service interface held by a generic
 * proxy base, wrapping each call in the same pattern. Each public method calls BeforeCall with its
 * own name. It then loops, calling the same-named member on InnerInterface with its arguments
 * unchanged, and returns that member's result. When the inner call throws, the base method
 * OnExceptionCall is given the number of retries so far and decides whether to try again; if it
 * returns false, the exception is rethrown. AfterCall with the same name runs in a finally block.
 * The class keeps no fields of its own, and each retry counter is local to one call.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

using Lanlavik.Exceptions;
using Lanlavik.Data;

using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Derives from the proxy base parameterised with IImportDossierServiceDynamic_ForWCF and also
	/// implements IImportDossierService, so code written against IImportDossierService can be given
	/// this adapter. Each public member maps to the inner member of the same name, with the same
	/// parameters in the same order. Every member is virtual, so a subclass can override one
	/// operation's wrapper without touching the others.
	/// </summary>
	public class ImportDossierServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IImportDossierServiceDynamic_ForWCF>, IImportDossierService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Passes all four arguments straight to the base constructor and does nothing else.
		/// Whatever is done with the endpoint configuration name, configuration file, client
		/// context and service provider happens in the base; this class stores none of them.
		/// </summary>
		public ImportDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		/// <summary>
		/// Template for every method below. It announces the call, runs the inner call with
		/// retries, returns the inner result and always runs AfterCall once the call is under way.
		/// Only exceptions lead to a retry: a returned BusinessResult is never inspected, so one
		/// that reports an error goes straight back to the caller. A retry sends the same add
		/// request again, and nothing here checks whether an earlier attempt already took effect.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
		{
			// BeforeCall sits outside the try, so if it throws, neither the inner call nor
			// AfterCall runs. Once it has returned, AfterCall is certain to run for this call.
			BeforeCall("AjouterImportDossier");
			// Counts retries already made, not attempts. On the first failure OnExceptionCall sees
			// 0. For example: the first attempt throws, the handler gets 0 and returns true, and
			// the counter becomes 1; the second attempt throws and the handler gets 1; if it now
			// returns false, that second exception propagates.
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				// The loop has no limit of its own. It ends only through the break after a
				// successful call, or through the rethrow when OnExceptionCall returns false, so
				// any cap on retries lives entirely in that base method.
				while (true)
				{
					try
					{
						// The same argument reference is passed on every attempt; this adapter
						// neither copies nor resets it between retries.
						returnFromCall = this.InnerInterface.AjouterImportDossier(importDossier);
						// This break is reached only when the inner call returns without throwing,
						// which also means returnFromCall has been assigned before the return
						// below.
						break;
					}
					catch (Exception exc)
					{
						// Every exception type reaches OnExceptionCall, not only communication
						// errors. The bare throw rethrows the caught exception with its original
						// stack trace.
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				// Hands back the inner result exactly as received, without wrapping it or checking
				// its status.
				return returnFromCall;
			}
			finally
			{
				// Runs once per public call, however many attempts were made, both after success
				// and after the final rethrow.
				AfterCall("AjouterImportDossier");
			}
		}
		
		/// <summary>
		/// Same wrapper as AjouterImportDossier, applied to SupprimerCleRupture with the
		/// ImportDossier forwarded as given. The string passed to both hooks is this method's own
		/// name. A null importDossier is not checked here and reaches the inner call as it is.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerCleRupture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
		{
			BeforeCall("SupprimerCleRupture");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.SupprimerCleRupture(importDossier);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("SupprimerCleRupture");
			}
		}
		
		/// <summary>
		/// Generic-result variant. returnFromCall is typed BusinessResult&lt;ImportDossier&gt; to
		/// match the inner member, and the ParamCollaboratif and the NiveauContenuImportDossier
		/// level are forwarded in their declared order.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> ChargerImportDossierParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
		{
			BeforeCall("ChargerImportDossierParParamId");
			int retryWcf = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerImportDossierParParamId(paramCollaboratif, niveauContenu);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerImportDossierParParamId");
			}
		}
		
		/// <summary>
		/// Forwards five arguments in the order dossierId, interfaceDossierId, importDossierId,
		/// domaineId, niveauContenu. The three Guid parameters share one type, so swapping two of
		/// them still compiles and would be passed on silently; keep the order aligned with the
		/// inner member when editing.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> ChargerImportDossierParId(System.Guid dossierId, System.Guid interfaceDossierId, System.Guid importDossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
		{
			BeforeCall("ChargerImportDossierParId");
			int retryWcf = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerImportDossierParId(dossierId, interfaceDossierId, importDossierId, domaineId, niveauContenu);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerImportDossierParId");
			}
		}
		
		/// <summary>
		/// Returns the inner BusinessResult wrapping a List&lt;ImportDossier&gt;, by reference.
		/// Nothing here reads the result, so an empty or missing list inside it reaches the caller
		/// untouched.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> ChargerListeImportDossierParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
		{
			BeforeCall("ChargerListeImportDossierParParamId");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeImportDossierParParamId(paramCollaboratif, niveauContenu);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeImportDossierParParamId");
			}
		}
		
		/// <summary>
		/// List load keyed by dossierId, interfaceDossierId and domaineId, plus a content level.
		/// Unlike ChargerImportDossierParId, it takes no importDossierId. A retry reissues the same
		/// keys.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> ChargerListeImportDossier(System.Guid dossierId, System.Guid interfaceDossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
		{
			BeforeCall("ChargerListeImportDossier");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeImportDossier(dossierId, interfaceDossierId, domaineId, niveauContenu);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeImportDossier");
			}
		}
		
		/// <summary>
		/// Sends the whole list of ImportDossier objects in a single inner call. If that call
		/// throws and OnExceptionCall allows another try, the full list is sent again, not just the
		/// part that may not have been handled.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierListeImportDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> listeImportDossier)
		{
			BeforeCall("ModifierListeImportDossier");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ModifierListeImportDossier(listeImportDossier);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ModifierListeImportDossier");
			}
		}
		
		/// <summary>
		/// The nullable TypeInterface is forwarded as it is, even when it has no value; this
		/// adapter gives an empty value no meaning of its own.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface> typeInterface)
		{
			BeforeCall("ModifierImportDossier");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ModifierImportDossier(importDossier, typeInterface);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ModifierImportDossier");
			}
		}
		
		/// <summary>
		/// The method name, the hook string and the inner member all use the spelling
		/// SuprimerImportDossier. A rename has to be made in all three places to keep them
		/// consistent.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SuprimerImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
		{
			BeforeCall("SuprimerImportDossier");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.SuprimerImportDossier(paramCollaboratif);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("SuprimerImportDossier");
			}
		}
		
		/// <summary>
		/// Forwards ArreterTraitementImport with the ParamCollaboratif. The adapter keeps no record
		/// of any running process, so what is stopped is decided entirely by the inner member.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ArreterTraitementImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
		{
			BeforeCall("ArreterTraitementImport");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ArreterTraitementImport(paramCollaboratif);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ArreterTraitementImport");
			}
		}
		
		/// <summary>
		/// Same parameters and result type as ChargerListeImportDossierParParamId, but routed to
		/// ChargerListeImportDossierDetail on the inner interface; the two differ here only in
		/// which inner member is invoked.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> ChargerListeImportDossierDetail(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
		{
			BeforeCall("ChargerListeImportDossierDetail");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeImportDossierDetail(paramCollaboratif, niveauContenu);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeImportDossierDetail");
			}
		}
		
		/// <summary>
		/// The result is a list of string pairs (Tuple&lt;string, string&gt;). The parameter is
		/// named paramImportsDossiers here, although its type is the same ParamCollaboratif used by
		/// the other members.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<string, string>>> ChargerListeCompteEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeCompteEntreeImportLigne");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<System.Tuple<string, string>>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeCompteEntreeImportLigne(paramImportsDossiers);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeCompteEntreeImportLigne");
			}
		}
		
		/// <summary>
		/// First of four list loaders with an identical shape: one ParamCollaboratif in,
		/// BusinessResult&lt;List&lt;string&gt;&gt; out. This one calls
		/// ChargerListeJournauxEntreeImportLigne.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeJournauxEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeJournauxEntreeImportLigne");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<string>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeJournauxEntreeImportLigne(paramImportsDossiers);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeJournauxEntreeImportLigne");
			}
		}
		
		/// <summary>
		/// Differs from the loader above only in the inner member and hook name,
		/// ChargerListeActivitesEntreeImportLigne.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeActivitesEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeActivitesEntreeImportLigne");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<string>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeActivitesEntreeImportLigne(paramImportsDossiers);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeActivitesEntreeImportLigne");
			}
		}
		
		/// <summary>
		/// Calls ChargerListeTVAEntreeImportLigne. Strings in the returned list are passed through
		/// without trimming, sorting or removing duplicates.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeTVAEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeTVAEntreeImportLigne");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<string>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeTVAEntreeImportLigne(paramImportsDossiers);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeTVAEntreeImportLigne");
			}
		}
		
		/// <summary>
		/// Last of the four string-list loaders, routed to
		/// ChargerListeModeReglementEntreeImportLigne. Each of the four has its own
		/// BeforeCall/AfterCall pair, so loading all four makes four separately wrapped calls.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeModeReglementEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeModeReglementEntreeImportLigne");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<string>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeModeReglementEntreeImportLigne(paramImportsDossiers);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeModeReglementEntreeImportLigne");
			}
		}
		
		/// <summary>
		/// Forwards the ImportDossier to EnregistrerImportDossierSansModifierEtat without touching
		/// any of its fields. What is saved, and what is left as it was, is decided by the inner
		/// member.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerImportDossierSansModifierEtat(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
		{
			BeforeCall("EnregistrerImportDossierSansModifierEtat");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.EnregistrerImportDossierSansModifierEtat(importDossier);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("EnregistrerImportDossierSansModifierEtat");
			}
		}
		
		/// <summary>
		/// nbLignes is forwarded without a range check, so zero or a negative count reaches the
		/// inner call as given. The result is a BusinessResult&lt;ImportDossierFlux&gt;.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<ImportDossierFlux> SelectionnerNPremiereLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, int nbLignes)
		{
			BeforeCall("SelectionnerNPremiereLigne");
			int retryWcf = 0;
			BusinessResult<ImportDossierFlux> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.SelectionnerNPremiereLigne(paramCollaboratif, nbLignes);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("SelectionnerNPremiereLigne");
			}
		}
		
		/// <summary>
		/// Takes only the ParamCollaboratif and returns the
		/// BusinessResult&lt;ImportDossierSynthese&gt; built by the inner member.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierSynthese> ChargerImportDossierSynthese(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
		{
			BeforeCall("ChargerImportDossierSynthese");
			int retryWcf = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierSynthese> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerImportDossierSynthese(paramCollaboratif);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerImportDossierSynthese");
			}
		}
		
		/// <summary>
		/// Forwards two filter objects, FiltreAnomalieGravite and FiltreResultatTraitement, along
		/// with the ParamCollaboratif. Neither filter is replaced with a default here when null.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> ChargerListeAnomalie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreResultatTraitement filtreResultatTraitement)
		{
			BeforeCall("ChargerListeAnomalie");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeAnomalie(paramCollaboratif, filtreAnomalieGravite, filtreResultatTraitement);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeAnomalie");
			}
		}
		
		/// <summary>
		/// Paged version. range and page sit between the ParamCollaboratif and the two filters, in
		/// that order. Both ints are passed on without validation, so where page numbering starts
		/// is defined by the inner member.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> ChargerListeAnomalieAvecPagination(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, int range, int page, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreResultatTraitement filtreResultatTraitement)
		{
			BeforeCall("ChargerListeAnomalieAvecPagination");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeAnomalieAvecPagination(paramCollaboratif, range, page, filtreAnomalieGravite, filtreResultatTraitement);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeAnomalieAvecPagination");
			}
		}
		
		/// <summary>
		/// Same argument layout as ChargerListeAnomalieAvecPagination, except that a non-nullable
		/// TypeInterface takes the place of the gravity filter. Each result item is an
		/// ImportLigneResultat rather than an anomaly.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> ChargerListeLigneAvecPagination(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers, int range, int page, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreResultatTraitement filtreResultatTraitement)
		{
			BeforeCall("ChargerListeLigneAvecPagination");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeLigneAvecPagination(paramImportsDossiers, range, page, typeInterface, filtreResultatTraitement);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeLigneAvecPagination");
			}
		}
		
		/// <summary>
		/// Identifies one line by both a Guid ligneId and a string ecritureId, and forwards them
		/// with the TypeInterface and the gravity filter. Neither identifier is checked here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> ChargerLigneAssocieeAnomalie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface, System.Guid ligneId, string ecritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite)
		{
			BeforeCall("ChargerLigneAssocieeAnomalie");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerLigneAssocieeAnomalie(paramCollaboratif, typeInterface, ligneId, ecritureId, filtreAnomalieGravite);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerLigneAssocieeAnomalie");
			}
		}
		
		/// <summary>
		/// A retried delete: if OnExceptionCall keeps returning true after failures, the same
		/// ParamCollaboratif can be sent to SupprimerLignesEtAnomaliesImport more than once.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerLignesEtAnomaliesImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
		{
			BeforeCall("SupprimerLignesEtAnomaliesImport");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.SupprimerLignesEtAnomaliesImport(paramCollaboratif);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("SupprimerLignesEtAnomaliesImport");
			}
		}
		
		/// <summary>
		/// Takes the same line identifiers as ChargerLigneAssocieeAnomalie, minus the
		/// TypeInterface. It returns ImportDossierLigneAnomalie items instead of result lines.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> ChargerListeAnomalieParLigneId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, System.Guid ligneId, string ecritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite)
		{
			BeforeCall("ChargerListeAnomalieParLigneId");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeAnomalieParLigneId(paramCollaboratif, ligneId, ecritureId, filtreAnomalieGravite);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeAnomalieParLigneId");
			}
		}
		
		/// <summary>
		/// Arguments are forwarded as domaineId, dossierId, importDossierId, which differs from the
		/// order in ChargerImportDossierParId. Callers passing Guids by position must follow this
		/// signature.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CompteCreationParam>> ChargerListeCompte(int domaineId, System.Guid dossierId, System.Guid importDossierId)
		{
			BeforeCall("ChargerListeCompte");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CompteCreationParam>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeCompte(domaineId, dossierId, importDossierId);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeCompte");
			}
		}
		
		/// <summary>
		/// The list of EtatLigne values is passed by reference to the inner call. An empty list is
		/// forwarded as it is, and what it selects then depends entirely on the inner member.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerImportDossierLigneSelonEtat(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatLigne> listeEtatLigne)
		{
			BeforeCall("SupprimerImportDossierLigneSelonEtat");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.SupprimerImportDossierLigneSelonEtat(paramCollaboratif, listeEtatLigne);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("SupprimerImportDossierLigneSelonEtat");
			}
		}
		
		/// <summary>
		/// Counterpart of the state-based delete above, selecting by a list of DescriptionAnomalie
		/// values instead. The list is forwarded unchanged in one call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeImportDossierLigneAnomalieSelonDescription(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.DescriptionAnomalie> listeDescriptionAnomalie)
		{
			BeforeCall("SupprimerListeImportDossierLigneAnomalieSelonDescription");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.SupprimerListeImportDossierLigneAnomalieSelonDescription(paramCollaboratif, listeDescriptionAnomalie);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("SupprimerListeImportDossierLigneAnomalieSelonDescription");
			}
		}
		
		/// <summary>
		/// Forwards the ParamCollaboratif together with the list of ImportLigneInfoStructurees.
		/// Compare AjouterListeInfoLigneStructureAvecAnomalie below, which sends the list without
		/// any ParamCollaboratif.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterModifierListeInfoLigneStructureAvecAnomalie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneInfoStructurees> listImportLigneInfoStructurees)
		{
			BeforeCall("AjouterModifierListeInfoLigneStructureAvecAnomalie");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.AjouterModifierListeInfoLigneStructureAvecAnomalie(paramCollaboratif, listImportLigneInfoStructurees);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("AjouterModifierListeInfoLigneStructureAvecAnomalie");
			}
		}
		
		/// <summary>
		/// Single-argument form taking only the ImportLigneInfoStructurees list. A retry resends
		/// every item in it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterListeInfoLigneStructureAvecAnomalie(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneInfoStructurees> listImportLigneInfoStructurees)
		{
			BeforeCall("AjouterListeInfoLigneStructureAvecAnomalie");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.AjouterListeInfoLigneStructureAvecAnomalie(listImportLigneInfoStructurees);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("AjouterListeInfoLigneStructureAvecAnomalie");
			}
		}
		
		/// <summary>
		/// The result is a nested List&lt;List&lt;string&gt;&gt;, returned exactly as the inner
		/// member builds it; no row shaping happens here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Collections.Generic.List<string>>> ChargerListeDonneePretraite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeDonneePretraite");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<System.Collections.Generic.List<string>>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerListeDonneePretraite(paramImportsDossiers);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerListeDonneePretraite");
			}
		}
		
		/// <summary>
		/// The only member here whose return type is not a BusinessResult. It takes an
		/// ImportFichierECRParamV1 and returns a RetourImportFichierECRV1 from the External
		/// namespace, yet it uses the same retry and hook wrapper as the rest.
		/// </summary>
		public virtual Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.RetourImportFichierECRV1 ImporterFichierTortaliaStandard(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierECRParamV1 importFichierECRParam)
		{
			BeforeCall("ImporterFichierTortaliaStandard");
			int retryWcf = 0;
			Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.RetourImportFichierECRV1 returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ImporterFichierTortaliaStandard(importFichierECRParam);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ImporterFichierTortaliaStandard");
			}
		}
		
		/// <summary>
		/// The bool estDemandeUtilisateurExterne is forwarded after the parameters object. The
		/// answer is whatever the returned plain BusinessResult carries; this wrapper does not turn
		/// it into a bool.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult VerifierSuppressionEstPossibleDansImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers, bool estDemandeUtilisateurExterne)
		{
			BeforeCall("VerifierSuppressionEstPossibleDansImport");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.VerifierSuppressionEstPossibleDansImport(paramImportsDossiers, estDemandeUtilisateurExterne);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("VerifierSuppressionEstPossibleDansImport");
			}
		}
		
		/// <summary>
		/// The nullable EtatImportDossier is forwarded even when it has no value. This member
		/// returns a BusinessResult&lt;ImportDossier&gt; rather than a plain BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> ChangerEtatImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatImportDossier> etatImportDossier)
		{
			BeforeCall("ChangerEtatImportDossier");
			int retryWcf = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChangerEtatImportDossier(paramCollaboratif, etatImportDossier);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChangerEtatImportDossier");
			}
		}
		
		/// <summary>
		/// Keyed by a single Guid, fonctionnelId, and returns a
		/// BusinessResult&lt;TreatmentReport&gt; from the Progiciel data namespace.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ChargerDernierRapportTraitement(System.Guid fonctionnelId)
		{
			BeforeCall("ChargerDernierRapportTraitement");
			int retryWcf = 0;
			BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ChargerDernierRapportTraitement(fonctionnelId);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ChargerDernierRapportTraitement");
			}
		}
		
		/// <summary>
		/// Keeps the lowercase spelling Etatimportdossier for the method, the hook string and the
		/// inner member alike. The result wraps an EtatImportDossier value.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatImportDossier> Etatimportdossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("Etatimportdossier");
			int retryWcf = 0;
			BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatImportDossier> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.Etatimportdossier(paramImportsDossiers);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("Etatimportdossier");
			}
		}
		
		/// <summary>
		/// Takes domaineId, dossierId and importDossierId in the same order as ChargerListeCompte.
		/// The adapter blocks until the inner call returns, like every other member here, so any
		/// asynchronous work has to be started behind that call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult DemarrerTraitementImportParamAsynchrone(int domaineId, System.Guid dossierId, System.Guid importDossierId)
		{
			BeforeCall("DemarrerTraitementImportParamAsynchrone");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.DemarrerTraitementImportParamAsynchrone(domaineId, dossierId, importDossierId);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("DemarrerTraitementImportParamAsynchrone");
			}
		}
		
		/// <summary>
		/// Forwards the current ImportDossier and the previous EtatImportDossier. The previous
		/// state is non-nullable here, unlike the optional state passed to
		/// ChangerEtatImportDossier.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult TraitementChangementEtatImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importCourant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatImportDossier ancienEtatImport)
		{
			BeforeCall("TraitementChangementEtatImport");
			int retryWcf = 0;
			BusinessResult returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.TraitementChangementEtatImport(importCourant, ancienEtatImport);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("TraitementChangementEtatImport");
			}
		}
		
		/// <summary>
		/// Returns a BusinessResult&lt;bool&gt;. The bool is produced by the inner member and is
		/// not read here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> MiseAJourEtatImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
		{
			BeforeCall("MiseAJourEtatImport");
			int retryWcf = 0;
			BusinessResult<bool> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.MiseAJourEtatImport(importDossier);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("MiseAJourEtatImport");
			}
		}
		
		/// <summary>
		/// Takes a BusinessResult&lt;List&lt;ImportLigneInfoStructurees&gt;&gt; as an argument, not
		/// a bare list. An earlier result, with whatever status it carries, is passed to the inner
		/// member along with the ParamCollaboratif and the TypeInterface.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> ConstruireListeImportDossierResultat(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneInfoStructurees>> brListeLigne, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface)
		{
			BeforeCall("ConstruireListeImportDossierResultat");
			int retryWcf = 0;
			BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> returnFromCall;
			try
			{
				while (true)
				{
					try
					{
						returnFromCall = this.InnerInterface.ConstruireListeImportDossierResultat(paramCollaboratif, brListeLigne, typeInterface);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryWcf))
							retryWcf++;
						else
							throw;
					}
				}
				return returnFromCall;
			}
			finally
			{
				AfterCall("ConstruireListeImportDossierResultat");
			}
		}
	}
}
