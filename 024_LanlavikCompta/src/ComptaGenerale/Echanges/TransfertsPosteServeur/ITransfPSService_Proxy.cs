/*
 * Forwards each ITransfPSService member to the inherited single-channel call machinery instead of
 * doing the work itself. Every method follows one pattern. It calls BeforeCall with the member
 * name, then starts a retry loop. Each pass wraps every argument in a SingleChannelCallParameter
 * with its declared type and a modifier, and passes them in signature order to CallMethod together
 * with typeof(ITransfPSService) and the same name. The returned object is cast to the declared
 * return type. An exception from a pass goes to OnExceptionCall with the zero-based pass number:
 * true starts another pass, false lets the exception leave the method. AfterCall with the same
 * name then runs in a finally block, whether the call succeeded or failed.
 */
#pragma warning disable

using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
	/// <summary>
	/// Implements ITransfPSService and IServiceBase only through SingleChannelProxyBase members.
	/// The class declares no fields, so anything kept between calls belongs to the base class or to
	/// the objects given to the constructor. Every member is virtual, so a subclass can override
	/// one member's forwarding without touching the others.
	/// </summary>
	public class ITransfPSService_Proxy : SingleChannelProxyBase, ITransfPSService, IServiceBase
	{
		/// <summary>
		/// Passes caller, provider and context to the base unchanged and does nothing else, so how
		/// the channel is set up depends entirely on the base constructor.
		/// </summary>
		public ITransfPSService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Sends one report and returns the BusinessResult&lt;bool&gt; exactly as CallMethod
		/// produced it. The proxy never looks inside the result, so a failure reported inside a
		/// BusinessResult is not retried; only thrown exceptions reach the retry filter. The steps
		/// below are described here once and repeat in every member.
		/// </summary>
		public virtual BusinessResult<bool> EstTermineIntegrationDossier(RapportTransfertDossier rapportTransfertDossier)
		{
			// BeforeCall runs once per invocation, outside the loop, so retries do not repeat it.
			// It is also outside the try, so if it throws, AfterCall is not run for this call.
			this.BeforeCall("EstTermineIntegrationDossier");
			// Left without a value on purpose: the compiler accepts the final return because the
			// loop can only be left through the break after an assignment or through an escaping
			// exception.
			BusinessResult<bool> result;
			try
			{
				// _it counts passes from zero, and the loop has no bound of its own. For example,
				// if two passes fail with exceptions that OnExceptionCall accepts and the third
				// succeeds, OnExceptionCall is called with 0 and then 1, and the third pass
				// returns its result.
				for (int _it = 0; ; _it++)
				{
					try
					{
						// Rebuilt on every pass from the method's own argument, so a retry sends
						// the same reference as the first pass. The type is given explicitly
						// rather than read from the value, so a null report still travels with its
						// declared type. None marks an input-only argument.
						SingleChannelCallParameter rapportTransfertDossier2 = new SingleChannelCallParameter(rapportTransfertDossier, typeof(RapportTransfertDossier), SingleChannelCallParameterModifier.None);
						// CallMethod gets the interface type, the member name as a string, and the
						// descriptors in signature order. Any exception from this cast is raised
						// inside the try, so it goes through the same retry filter as a failed
						// call.
						result = ((BusinessResult<bool>)base.CallMethod(typeof(ITransfPSService), "EstTermineIntegrationDossier", new SingleChannelCallParameter[]
						{
							rapportTransfertDossier2
						}));
						// This break is the only normal exit. When anything in the try throws, the
						// catch filter calls OnExceptionCall(ex, _it). On true the exception is
						// swallowed by the empty catch and the next pass starts at once. On false
						// the filter does not match, so the exception propagates to the caller
						// after the finally block runs.
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				// Runs after success and after an escaping exception alike, including one thrown
				// while building a descriptor. Its string matches the one given to BeforeCall and
				// CallMethod, and the three must stay identical when the member is renamed.
				base.AfterCall("EstTermineIntegrationDossier");
			}
			return result;
		}

		/// <summary>
		/// A void member: the object returned by CallMethod is discarded, so there is no result
		/// local and no cast. The caller learns of success only from the absence of an exception,
		/// while failures still pass through OnExceptionCall and may be retried.
		/// </summary>
		public virtual void SupprimeResultatTraitement(RapportTransfertDossier rapport)
		{
			this.BeforeCall("SupprimeResultatTraitement");
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter rapport2 = new SingleChannelCallParameter(rapport, typeof(RapportTransfertDossier), SingleChannelCallParameterModifier.None);
						base.CallMethod(typeof(ITransfPSService), "SupprimeResultatTraitement", new SingleChannelCallParameter[]
						{
							rapport2
						});
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimeResultatTraitement");
			}
		}

		/// <summary>
		/// Sends a folder code and then a location kind, in signature order. The
		/// BusinessResult&lt;CaracteristiquesServeur&gt; comes back untouched. A change to the
		/// signature's parameter order needs the same change in the descriptor array below.
		/// </summary>
		public virtual BusinessResult<CaracteristiquesServeur> FournirEmplacementDossier(string codeDossier, TypeEmplacement typeEmplacement)
		{
			this.BeforeCall("FournirEmplacementDossier");
			BusinessResult<CaracteristiquesServeur> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codeDossier2 = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter typeEmplacement2 = new SingleChannelCallParameter(typeEmplacement, typeof(TypeEmplacement), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<CaracteristiquesServeur>)base.CallMethod(typeof(ITransfPSService), "FournirEmplacementDossier", new SingleChannelCallParameter[]
						{
							codeDossier2,
							typeEmplacement2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirEmplacementDossier");
			}
			return result;
		}

		/// <summary>
		/// Sends a collaborator code, a list of folder codes and a location kind, and returns a
		/// dictionary wrapped in a BusinessResult. The list reference goes into the descriptor as
		/// given: this method neither copies nor checks it, so an empty or null list reaches
		/// CallMethod unchanged.
		/// </summary>
		public virtual BusinessResult<Dictionary<string, CaracteristiquesServeur>> FournirServeursAffectationDossiers(string codeCollaborateur, List<string> codesDossier, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement)
		{
			this.BeforeCall("FournirServeursAffectationDossiers");
			BusinessResult<Dictionary<string, CaracteristiquesServeur>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codeCollaborateur2 = new SingleChannelCallParameter(codeCollaborateur, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codesDossier2 = new SingleChannelCallParameter(codesDossier, typeof(List<string>), SingleChannelCallParameterModifier.None);
						// Written with its full namespace here and in the signature so that typeof
						// names exactly the parameter's type. A short name is looked up in the
						// enclosing namespace before the using directives, so it could resolve
						// elsewhere.
						SingleChannelCallParameter typeEmplacement2 = new SingleChannelCallParameter(typeEmplacement, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<Dictionary<string, CaracteristiquesServeur>>)base.CallMethod(typeof(ITransfPSService), "FournirServeursAffectationDossiers", new SingleChannelCallParameter[]
						{
							codeCollaborateur2,
							codesDossier2,
							typeEmplacement2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirServeursAffectationDossiers");
			}
			return result;
		}

		/// <summary>
		/// Sends a string identifier and a location object, in that order, and returns the
		/// non-generic BusinessResult from CallMethod as it is.
		/// </summary>
		public virtual BusinessResult MajEmplacementDossier(string idTransfert, EmplacementDossier emplacementDossier)
		{
			this.BeforeCall("MajEmplacementDossier");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter idTransfert2 = new SingleChannelCallParameter(idTransfert, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter emplacementDossier2 = new SingleChannelCallParameter(emplacementDossier, typeof(EmplacementDossier), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "MajEmplacementDossier", new SingleChannelCallParameter[]
						{
							idTransfert2,
							emplacementDossier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("MajEmplacementDossier");
			}
			return result;
		}

		/// <summary>
		/// One report in and a non-generic result out. The descriptor is built exactly as in
		/// SupprimeResultatTraitement, but here the reply is cast and returned instead of
		/// discarded.
		/// </summary>
		public virtual BusinessResult MajHistoriqueTransfert(RapportTransfertDossier rapportTransfDossier)
		{
			this.BeforeCall("MajHistoriqueTransfert");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter rapportTransfDossier2 = new SingleChannelCallParameter(rapportTransfDossier, typeof(RapportTransfertDossier), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "MajHistoriqueTransfert", new SingleChannelCallParameter[]
						{
							rapportTransfDossier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("MajHistoriqueTransfert");
			}
			return result;
		}

		/// <summary>
		/// A member with one out parameter. The value travels as an Out parameter and is read back
		/// after the call.
		/// </summary>
		public virtual BusinessResult<string> ObtientNomEtTypePosteCourant(out TypePoste typePoste)
		{
			// BeforeCall again precedes the loop. C# requires the out parameter to be assigned
			// before a normal return, and the assignments inside each pass satisfy that.
			this.BeforeCall("ObtientNomEtTypePosteCourant");
			BusinessResult<string> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						// Resetting to the default on every pass is needed because the descriptor
						// below reads typePoste's current value. It also means a later pass never
						// starts from a value set during an earlier one.
						typePoste = default(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste);
						// Out lets the call write the server's value back into typePoste2.Value.
						// The proxy reads that value only after CallMethod returns.
						SingleChannelCallParameter typePoste2 = new SingleChannelCallParameter(typePoste, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste), SingleChannelCallParameterModifier.Out);
						// Kept in a local first so that the out value can be copied before result
						// is set and the loop is left.
						BusinessResult<string> businessResult = (BusinessResult<string>)base.CallMethod(typeof(ITransfPSService), "ObtientNomEtTypePosteCourant", new SingleChannelCallParameter[]
						{
							typePoste2
						});
						// Any exception from this cast is raised inside the try, so it is handled
						// by OnExceptionCall like a failed call and may trigger another pass.
						typePoste = (TypePoste)typePoste2.Value;
						result = businessResult;
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtientNomEtTypePosteCourant");
			}
			return result;
		}

		/// <summary>
		/// Sends the whole list of MiseAJour in a single call. The list is not split, counted or
		/// checked here, so its size has no effect on this method.
		/// </summary>
		public virtual BusinessResult ModifierListeMiseAJour(List<MiseAJour> listeMisesAJour)
		{
			this.BeforeCall("ModifierListeMiseAJour");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter listeMisesAJour2 = new SingleChannelCallParameter(listeMisesAJour, typeof(List<MiseAJour>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "ModifierListeMiseAJour", new SingleChannelCallParameter[]
						{
							listeMisesAJour2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ModifierListeMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// A single MiseAJour in and a non-generic BusinessResult out. It is built the same way as
		/// CreationMiseAJour and ModifierMiseAJour, and only the member name sent differs.
		/// </summary>
		public virtual BusinessResult FinReceptionMiseAJour(MiseAJour miseAJour)
		{
			this.BeforeCall("FinReceptionMiseAJour");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter miseAJour2 = new SingleChannelCallParameter(miseAJour, typeof(MiseAJour), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "FinReceptionMiseAJour", new SingleChannelCallParameter[]
						{
							miseAJour2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FinReceptionMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// Four inputs: three strings followed by a nullable server kind. The reply is a
		/// BusinessResult&lt;ServeurTransfert&gt;, the same type that
		/// FournirCaracteristiquesServeurCentral returns without any inputs.
		/// </summary>
		public virtual BusinessResult<ServeurTransfert> FournirCaracteristiquesServeur(string nomServeur, string codeSite, string codeColla, ContexteTypeServeur? typeServeur)
		{
			this.BeforeCall("FournirCaracteristiquesServeur");
			BusinessResult<ServeurTransfert> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter nomServeur2 = new SingleChannelCallParameter(nomServeur, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeSite2 = new SingleChannelCallParameter(codeSite, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeColla2 = new SingleChannelCallParameter(codeColla, typeof(string), SingleChannelCallParameterModifier.None);
						// A nullable without a value boxes to null, so the declared
						// typeof(ContexteTypeServeur?) is what keeps the type with the argument.
						// For example, typeServeur = null gives a descriptor whose value is null
						// and whose type is Nullable<ContexteTypeServeur>.
						SingleChannelCallParameter typeServeur2 = new SingleChannelCallParameter(typeServeur, typeof(ContexteTypeServeur?), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<ServeurTransfert>)base.CallMethod(typeof(ITransfPSService), "FournirCaracteristiquesServeur", new SingleChannelCallParameter[]
						{
							nomServeur2,
							codeSite2,
							codeColla2,
							typeServeur2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirCaracteristiquesServeur");
			}
			return result;
		}

		/// <summary>
		/// No inputs. Array.Empty gives a shared zero-length array, so no parameter array is
		/// allocated on any pass.
		/// </summary>
		public virtual BusinessResult<ServeurTransfert> FournirCaracteristiquesServeurCentral()
		{
			this.BeforeCall("FournirCaracteristiquesServeurCentral");
			BusinessResult<ServeurTransfert> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						result = ((BusinessResult<ServeurTransfert>)base.CallMethod(typeof(ITransfPSService), "FournirCaracteristiquesServeurCentral", Array.Empty<SingleChannelCallParameter>()));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirCaracteristiquesServeurCentral");
			}
			return result;
		}

		/// <summary>
		/// Seven arguments: a filter followed by six flags, all sent in signature order.
		/// ObtenirListeInformationDossierServeur sends the first five under its own member name.
		/// The last two flags exist only in this member, so their position at the end of the array
		/// must be kept.
		/// </summary>
		public virtual BusinessResult<List<InformationDossierServeur>> ChargerListeInformationDossierServeur(FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect, bool chargerDateDerniereModification, bool chargerDateDernierEnvoiOriginal)
		{
			this.BeforeCall("ChargerListeInformationDossierServeur");
			BusinessResult<List<InformationDossierServeur>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter filtre2 = new SingleChannelCallParameter(filtre, typeof(FiltreTransfPSDossier), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dossierPresent2 = new SingleChannelCallParameter(dossierPresent, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosDemandesTravaux2 = new SingleChannelCallParameter(infosDemandesTravaux, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosEmplacement2 = new SingleChannelCallParameter(infosEmplacement, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosSiteAffect2 = new SingleChannelCallParameter(infosSiteAffect, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter chargerDateDerniereModification2 = new SingleChannelCallParameter(chargerDateDerniereModification, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter chargerDateDernierEnvoiOriginal2 = new SingleChannelCallParameter(chargerDateDernierEnvoiOriginal, typeof(bool), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<InformationDossierServeur>>)base.CallMethod(typeof(ITransfPSService), "ChargerListeInformationDossierServeur", new SingleChannelCallParameter[]
						{
							filtre2,
							dossierPresent2,
							infosDemandesTravaux2,
							infosEmplacement2,
							infosSiteAffect2,
							chargerDateDerniereModification2,
							chargerDateDernierEnvoiOriginal2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeInformationDossierServeur");
			}
			return result;
		}

		/// <summary>
		/// Sends one server name. Any answer comes back only inside the non-generic BusinessResult,
		/// which is passed through unread.
		/// </summary>
		public virtual BusinessResult VerifierExistenceServeurParametre(string nomServeur)
		{
			this.BeforeCall("VerifierExistenceServeurParametre");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter nomServeur2 = new SingleChannelCallParameter(nomServeur, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "VerifierExistenceServeurParametre", new SingleChannelCallParameter[]
						{
							nomServeur2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("VerifierExistenceServeurParametre");
			}
			return result;
		}

		/// <summary>
		/// Sends one HistoMiseAJour and returns the non-generic result. Nothing from the argument
		/// is read or changed on this side.
		/// </summary>
		public virtual BusinessResult MajHistoriqueMiseAJour(HistoMiseAJour histoMiseAJour)
		{
			this.BeforeCall("MajHistoriqueMiseAJour");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter histoMiseAJour2 = new SingleChannelCallParameter(histoMiseAJour, typeof(HistoMiseAJour), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "MajHistoriqueMiseAJour", new SingleChannelCallParameter[]
						{
							histoMiseAJour2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("MajHistoriqueMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// Eight arguments in signature order: two host names, the destination kind, the update
		/// kind, three lists and the storage mode. FournirListeMisesAJourModeTransfer sends these
		/// same eight and appends one more. Changes to the order here should usually be made in
		/// both members.
		/// </summary>
		public virtual BusinessResult<List<MiseAJour>> FournirListeMisesAJour(string nomPosteSource, string nomPosteDestination, TypePoste typePosteDestination, TypeMiseAJour typeMiseAJour, List<string> listeDossiers, List<string> listeCollaborateurs, List<LienSiteServeur> liensSiteServeur, ModeStockageCollab modeStockageCollaborateur)
		{
			this.BeforeCall("FournirListeMisesAJour");
			BusinessResult<List<MiseAJour>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter nomPosteSource2 = new SingleChannelCallParameter(nomPosteSource, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nomPosteDestination2 = new SingleChannelCallParameter(nomPosteDestination, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter typePosteDestination2 = new SingleChannelCallParameter(typePosteDestination, typeof(TypePoste), SingleChannelCallParameterModifier.None);
						// The signature uses the short TypeMiseAJour while typeof uses the full
						// name. Both have to resolve to the same type for the declared type to
						// describe the argument.
						SingleChannelCallParameter typeMiseAJour2 = new SingleChannelCallParameter(typeMiseAJour, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeDossiers2 = new SingleChannelCallParameter(listeDossiers, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeCollaborateurs2 = new SingleChannelCallParameter(listeCollaborateurs, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter liensSiteServeur2 = new SingleChannelCallParameter(liensSiteServeur, typeof(List<LienSiteServeur>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter modeStockageCollaborateur2 = new SingleChannelCallParameter(modeStockageCollaborateur, typeof(ModeStockageCollab), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<MiseAJour>>)base.CallMethod(typeof(ITransfPSService), "FournirListeMisesAJour", new SingleChannelCallParameter[]
						{
							nomPosteSource2,
							nomPosteDestination2,
							typePosteDestination2,
							typeMiseAJour2,
							listeDossiers2,
							listeCollaborateurs2,
							liensSiteServeur2,
							modeStockageCollaborateur2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirListeMisesAJour");
			}
			return result;
		}

		/// <summary>
		/// The same eight descriptors as FournirListeMisesAJour, followed by the transfer mode as
		/// the ninth and last. The member name string, FournirListeMisesAJourModeTransfer, is
		/// spelled identically in BeforeCall, CallMethod and AfterCall.
		/// </summary>
		public virtual BusinessResult<List<MiseAJour>> FournirListeMisesAJourModeTransfer(string nomPosteSource, string nomPosteDestination, TypePoste typePosteDestination, TypeMiseAJour typeMiseAJour, List<string> listeDossiers, List<string> listeCollaborateurs, List<LienSiteServeur> liensSiteServeur, ModeStockageCollab modeStockageCollaborateur, ModeTransfertAgence modeTransfert)
		{
			this.BeforeCall("FournirListeMisesAJourModeTransfer");
			BusinessResult<List<MiseAJour>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter nomPosteSource2 = new SingleChannelCallParameter(nomPosteSource, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nomPosteDestination2 = new SingleChannelCallParameter(nomPosteDestination, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter typePosteDestination2 = new SingleChannelCallParameter(typePosteDestination, typeof(TypePoste), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter typeMiseAJour2 = new SingleChannelCallParameter(typeMiseAJour, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeDossiers2 = new SingleChannelCallParameter(listeDossiers, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeCollaborateurs2 = new SingleChannelCallParameter(listeCollaborateurs, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter liensSiteServeur2 = new SingleChannelCallParameter(liensSiteServeur, typeof(List<LienSiteServeur>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter modeStockageCollaborateur2 = new SingleChannelCallParameter(modeStockageCollaborateur, typeof(ModeStockageCollab), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter modeTransfert2 = new SingleChannelCallParameter(modeTransfert, typeof(ModeTransfertAgence), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<MiseAJour>>)base.CallMethod(typeof(ITransfPSService), "FournirListeMisesAJourModeTransfer", new SingleChannelCallParameter[]
						{
							nomPosteSource2,
							nomPosteDestination2,
							typePosteDestination2,
							typeMiseAJour2,
							listeDossiers2,
							listeCollaborateurs2,
							liensSiteServeur2,
							modeStockageCollaborateur2,
							modeTransfert2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirListeMisesAJourModeTransfer");
			}
			return result;
		}

		/// <summary>
		/// One transfer identifier in. The bool stays wrapped in its BusinessResult and is not
		/// unwrapped here.
		/// </summary>
		public virtual BusinessResult<bool> EstTerminePreparationDossier(string idTransfert)
		{
			this.BeforeCall("EstTerminePreparationDossier");
			BusinessResult<bool> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter idTransfert2 = new SingleChannelCallParameter(idTransfert, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<bool>)base.CallMethod(typeof(ITransfPSService), "EstTerminePreparationDossier", new SingleChannelCallParameter[]
						{
							idTransfert2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("EstTerminePreparationDossier");
			}
			return result;
		}

		/// <summary>
		/// Sends a list of folder codes and a location kind and returns one BusinessResult holding
		/// a dictionary. FournirEmplacementListeDossier takes the same two argument types but
		/// returns a plain list of individual results instead.
		/// </summary>
		public virtual BusinessResult<Dictionary<string, CaracteristiquesServeur>> FournirListeEmplacementDossier(List<string> listeCodeDossier, TypeEmplacement typeEmplacement)
		{
			this.BeforeCall("FournirListeEmplacementDossier");
			BusinessResult<Dictionary<string, CaracteristiquesServeur>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter listeCodeDossier2 = new SingleChannelCallParameter(listeCodeDossier, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter typeEmplacement2 = new SingleChannelCallParameter(typeEmplacement, typeof(TypeEmplacement), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<Dictionary<string, CaracteristiquesServeur>>)base.CallMethod(typeof(ITransfPSService), "FournirListeEmplacementDossier", new SingleChannelCallParameter[]
						{
							listeCodeDossier2,
							typeEmplacement2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirListeEmplacementDossier");
			}
			return result;
		}

		/// <summary>
		/// No inputs, like FournirCaracteristiquesServeurCentral. The host name comes back only
		/// through the BusinessResult&lt;string&gt;.
		/// </summary>
		public virtual BusinessResult<string> ObtientNomPosteCourant()
		{
			this.BeforeCall("ObtientNomPosteCourant");
			BusinessResult<string> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						result = ((BusinessResult<string>)base.CallMethod(typeof(ITransfPSService), "ObtientNomPosteCourant", Array.Empty<SingleChannelCallParameter>()));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtientNomPosteCourant");
			}
			return result;
		}

		/// <summary>
		/// One identifier string in and a non-generic result out. Because CallMethod can be
		/// attempted again after an exception, the same identifier may be sent more than once in
		/// one invocation.
		/// </summary>
		public virtual BusinessResult SuppressionPaquetTransfert(string idTransfert)
		{
			this.BeforeCall("SuppressionPaquetTransfert");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter idTransfert2 = new SingleChannelCallParameter(idTransfert, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "SuppressionPaquetTransfert", new SingleChannelCallParameter[]
						{
							idTransfert2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("SuppressionPaquetTransfert");
			}
			return result;
		}

		/// <summary>
		/// One identifier in and a BusinessResult&lt;RapportTransfertDossier&gt; out. That report
		/// type is the one taken as input by EstTermineIntegrationDossier,
		/// SupprimeResultatTraitement and MajHistoriqueTransfert.
		/// </summary>
		public virtual BusinessResult<RapportTransfertDossier> ChargeRapportDeTraitement(string idTransfert)
		{
			this.BeforeCall("ChargeRapportDeTraitement");
			BusinessResult<RapportTransfertDossier> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter idTransfert2 = new SingleChannelCallParameter(idTransfert, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<RapportTransfertDossier>)base.CallMethod(typeof(ITransfPSService), "ChargeRapportDeTraitement", new SingleChannelCallParameter[]
						{
							idTransfert2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargeRapportDeTraitement");
			}
			return result;
		}

		/// <summary>
		/// A list of folder codes in and a wrapped list of DossierTransfert out.
		/// EnregistrerListeDossierTransfert takes such a list back as its only argument.
		/// </summary>
		public virtual BusinessResult<List<DossierTransfert>> ChargerListeDossierTransfert(List<string> listeCodeDossier)
		{
			this.BeforeCall("ChargerListeDossierTransfert");
			BusinessResult<List<DossierTransfert>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter listeCodeDossier2 = new SingleChannelCallParameter(listeCodeDossier, typeof(List<string>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<DossierTransfert>>)base.CallMethod(typeof(ITransfPSService), "ChargerListeDossierTransfert", new SingleChannelCallParameter[]
						{
							listeCodeDossier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeDossierTransfert");
			}
			return result;
		}

		/// <summary>
		/// Saves a whole list in one call. EnregistrerDossierTransfert is the single-item form, and
		/// the two share no code beyond the common pattern.
		/// </summary>
		public virtual BusinessResult EnregistrerListeDossierTransfert(List<DossierTransfert> listeDossierTransfert)
		{
			this.BeforeCall("EnregistrerListeDossierTransfert");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter listeDossierTransfert2 = new SingleChannelCallParameter(listeDossierTransfert, typeof(List<DossierTransfert>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "EnregistrerListeDossierTransfert", new SingleChannelCallParameter[]
						{
							listeDossierTransfert2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("EnregistrerListeDossierTransfert");
			}
			return result;
		}

		/// <summary>
		/// Six arguments: a report, a workstation kind, a BusinessResult sent as an input, and
		/// three flags, all in signature order. The reply is a separate non-generic BusinessResult;
		/// the input result is not changed here.
		/// </summary>
		public virtual BusinessResult FinDeReceptionDossier(RapportTransfertDossier rapport, TypePoste typePoste, BusinessResult brIntegrationDossier, bool envoiDossierDemandePoste, bool envoiDossierDemandeBureau, bool envoiDossierDemandeAtelier)
		{
			this.BeforeCall("FinDeReceptionDossier");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter rapport2 = new SingleChannelCallParameter(rapport, typeof(RapportTransfertDossier), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter typePoste2 = new SingleChannelCallParameter(typePoste, typeof(TypePoste), SingleChannelCallParameterModifier.None);
						// A result object travels here as an ordinary input. Declaring
						// typeof(BusinessResult) keeps the parameter's type with the descriptor
						// even when the value is null.
						SingleChannelCallParameter brIntegrationDossier2 = new SingleChannelCallParameter(brIntegrationDossier, typeof(BusinessResult), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter envoiDossierDemandePoste2 = new SingleChannelCallParameter(envoiDossierDemandePoste, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter envoiDossierDemandeBureau2 = new SingleChannelCallParameter(envoiDossierDemandeBureau, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter envoiDossierDemandeAtelier2 = new SingleChannelCallParameter(envoiDossierDemandeAtelier, typeof(bool), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "FinDeReceptionDossier", new SingleChannelCallParameter[]
						{
							rapport2,
							typePoste2,
							brIntegrationDossier2,
							envoiDossierDemandePoste2,
							envoiDossierDemandeBureau2,
							envoiDossierDemandeAtelier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FinDeReceptionDossier");
			}
			return result;
		}

		/// <summary>
		/// Returns a bare List of BusinessResult items rather than one BusinessResult, so the cast
		/// targets List&lt;BusinessResult&lt;CaracteristiquesServeur&gt;&gt;. This reference cast
		/// leaves a null reply as null instead of throwing.
		/// </summary>
		public virtual List<BusinessResult<CaracteristiquesServeur>> FournirEmplacementListeDossier(List<string> dossiers, TypeEmplacement typeEmplacement)
		{
			this.BeforeCall("FournirEmplacementListeDossier");
			List<BusinessResult<CaracteristiquesServeur>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter dossiers2 = new SingleChannelCallParameter(dossiers, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter typeEmplacement2 = new SingleChannelCallParameter(typeEmplacement, typeof(TypeEmplacement), SingleChannelCallParameterModifier.None);
						result = ((List<BusinessResult<CaracteristiquesServeur>>)base.CallMethod(typeof(ITransfPSService), "FournirEmplacementListeDossier", new SingleChannelCallParameter[]
						{
							dossiers2,
							typeEmplacement2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FournirEmplacementListeDossier");
			}
			return result;
		}

		/// <summary>
		/// Single-item save: one DossierTransfert descriptor and a non-generic result, the
		/// counterpart of EnregistrerListeDossierTransfert.
		/// </summary>
		public virtual BusinessResult EnregistrerDossierTransfert(DossierTransfert dossierTransfert)
		{
			this.BeforeCall("EnregistrerDossierTransfert");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter dossierTransfert2 = new SingleChannelCallParameter(dossierTransfert, typeof(DossierTransfert), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "EnregistrerDossierTransfert", new SingleChannelCallParameter[]
						{
							dossierTransfert2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("EnregistrerDossierTransfert");
			}
			return result;
		}

		/// <summary>
		/// One folder code in and a wrapped DossierTransfert out, built the same way as
		/// SupprimerDossierTransfert, which takes the same code.
		/// </summary>
		public virtual BusinessResult<DossierTransfert> ChargerDossierTransfert(string codeDossier)
		{
			this.BeforeCall("ChargerDossierTransfert");
			BusinessResult<DossierTransfert> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codeDossier2 = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<DossierTransfert>)base.CallMethod(typeof(ITransfPSService), "ChargerDossierTransfert", new SingleChannelCallParameter[]
						{
							codeDossier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerDossierTransfert");
			}
			return result;
		}

		/// <summary>
		/// One folder code in and a non-generic result out. Because of the retry loop, the call can
		/// be attempted more than once if OnExceptionCall keeps returning true.
		/// </summary>
		public virtual BusinessResult SupprimerDossierTransfert(string codeDossier)
		{
			this.BeforeCall("SupprimerDossierTransfert");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codeDossier2 = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "SupprimerDossierTransfert", new SingleChannelCallParameter[]
						{
							codeDossier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerDossierTransfert");
			}
			return result;
		}

		/// <summary>
		/// Same pattern as MajHistoriqueTransfert but with a RapportTransfertMAJ argument and its
		/// own member name. The descriptor declares RapportTransfertMAJ, not
		/// RapportTransfertDossier.
		/// </summary>
		public virtual BusinessResult MajHistoriqueTransfertMAJ(RapportTransfertMAJ rapport)
		{
			this.BeforeCall("MajHistoriqueTransfertMAJ");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter rapport2 = new SingleChannelCallParameter(rapport, typeof(RapportTransfertMAJ), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "MajHistoriqueTransfertMAJ", new SingleChannelCallParameter[]
						{
							rapport2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("MajHistoriqueTransfertMAJ");
			}
			return result;
		}

		/// <summary>
		/// One input followed by two out reports. The out reports are sent with the Out modifier in
		/// the second and third positions and are read back from their descriptors after CallMethod
		/// returns.
		/// </summary>
		public virtual BusinessResult<bool> ExisteAnomaliesTransfertPS(string codeDossier, out RapportTransfertDossier rapportPourMiseAJourEmplacement, out RapportTransfertDossier rapportPourIntegrationDossier)
		{
			this.BeforeCall("ExisteAnomaliesTransfertPS");
			BusinessResult<bool> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						// Both outs must be assigned first because their values are read to build
						// the descriptors. Doing it inside the loop makes every pass start from
						// null.
						rapportPourMiseAJourEmplacement = null;
						rapportPourIntegrationDossier = null;
						SingleChannelCallParameter codeDossier2 = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter rapportPourMiseAJourEmplacement2 = new SingleChannelCallParameter(rapportPourMiseAJourEmplacement, typeof(RapportTransfertDossier), SingleChannelCallParameterModifier.Out);
						SingleChannelCallParameter rapportPourIntegrationDossier2 = new SingleChannelCallParameter(rapportPourIntegrationDossier, typeof(RapportTransfertDossier), SingleChannelCallParameterModifier.Out);
						// Held in a local until both out values are copied, so result is set only
						// on a pass that finishes the call and both copies.
						BusinessResult<bool> businessResult = (BusinessResult<bool>)base.CallMethod(typeof(ITransfPSService), "ExisteAnomaliesTransfertPS", new SingleChannelCallParameter[]
						{
							codeDossier2,
							rapportPourMiseAJourEmplacement2,
							rapportPourIntegrationDossier2
						});
						// The two Out values are copied back only after the call returned. If an
						// attempt throws, the out parameters stay null for that attempt.
						rapportPourMiseAJourEmplacement = (RapportTransfertDossier)rapportPourMiseAJourEmplacement2.Value;
						rapportPourIntegrationDossier = (RapportTransfertDossier)rapportPourIntegrationDossier2.Value;
						result = businessResult;
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ExisteAnomaliesTransfertPS");
			}
			return result;
		}

		/// <summary>
		/// Returns a plain string rather than a BusinessResult. The reference cast keeps a null
		/// reply as null, so the caller may receive null without any exception.
		/// </summary>
		public virtual string ObtientRepertoireLocalDeSauvegarde(bool sousRepertoireIntegrationAuto)
		{
			this.BeforeCall("ObtientRepertoireLocalDeSauvegarde");
			string result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter sousRepertoireIntegrationAuto2 = new SingleChannelCallParameter(sousRepertoireIntegrationAuto, typeof(bool), SingleChannelCallParameterModifier.None);
						result = (string)base.CallMethod(typeof(ITransfPSService), "ObtientRepertoireLocalDeSauvegarde", new SingleChannelCallParameter[]
						{
							sousRepertoireIntegrationAuto2
						});
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtientRepertoireLocalDeSauvegarde");
			}
			return result;
		}

		/// <summary>
		/// Unlike ObtientRepertoireLocalDeSauvegarde, the string here comes back wrapped in a
		/// BusinessResult. The single input is a folder code.
		/// </summary>
		public virtual BusinessResult<string> ObtientRepertoireLocalDossier(string codeDossier)
		{
			this.BeforeCall("ObtientRepertoireLocalDossier");
			BusinessResult<string> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codeDossier2 = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<string>)base.CallMethod(typeof(ITransfPSService), "ObtientRepertoireLocalDossier", new SingleChannelCallParameter[]
						{
							codeDossier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtientRepertoireLocalDossier");
			}
			return result;
		}

		/// <summary>
		/// Sends one MiseAJour with the None modifier. ModifierMiseAJour builds an identical
		/// descriptor, so only the member name string tells the two calls apart.
		/// </summary>
		public virtual BusinessResult CreationMiseAJour(MiseAJour miseAJour)
		{
			this.BeforeCall("CreationMiseAJour");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter miseAJour2 = new SingleChannelCallParameter(miseAJour, typeof(MiseAJour), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "CreationMiseAJour", new SingleChannelCallParameter[]
						{
							miseAJour2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("CreationMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// Identical to CreationMiseAJour apart from the member name string in all three places.
		/// </summary>
		public virtual BusinessResult ModifierMiseAJour(MiseAJour miseAJour)
		{
			this.BeforeCall("ModifierMiseAJour");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter miseAJour2 = new SingleChannelCallParameter(miseAJour, typeof(MiseAJour), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "ModifierMiseAJour", new SingleChannelCallParameter[]
						{
							miseAJour2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ModifierMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// Two string lists, sent in the order listeModif then listeSupp. The array below keeps
		/// that order, and neither list is merged with the other or checked here.
		/// </summary>
		public virtual BusinessResult ModifierListeMiseAJourApresSuppression(List<string> listeModif, List<string> listeSupp)
		{
			this.BeforeCall("ModifierListeMiseAJourApresSuppression");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter listeModif2 = new SingleChannelCallParameter(listeModif, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeSupp2 = new SingleChannelCallParameter(listeSupp, typeof(List<string>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "ModifierListeMiseAJourApresSuppression", new SingleChannelCallParameter[]
						{
							listeModif2,
							listeSupp2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ModifierListeMiseAJourApresSuppression");
			}
			return result;
		}

		/// <summary>
		/// One identifier in and a wrapped MiseAJour out. ChargerListeMiseAJour is the list form.
		/// </summary>
		public virtual BusinessResult<MiseAJour> ChargerMiseAJour(string id)
		{
			this.BeforeCall("ChargerMiseAJour");
			BusinessResult<MiseAJour> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter id2 = new SingleChannelCallParameter(id, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<MiseAJour>)base.CallMethod(typeof(ITransfPSService), "ChargerMiseAJour", new SingleChannelCallParameter[]
						{
							id2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// A FiltreMiseAjour in and a wrapped list of MiseAJour out. Whatever the filter selects is
		/// decided beyond CallMethod, not in this proxy.
		/// </summary>
		public virtual BusinessResult<List<MiseAJour>> ChargerListeMiseAJourParFiltre(FiltreMiseAjour filtre)
		{
			this.BeforeCall("ChargerListeMiseAJourParFiltre");
			BusinessResult<List<MiseAJour>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter filtre2 = new SingleChannelCallParameter(filtre, typeof(FiltreMiseAjour), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<MiseAJour>>)base.CallMethod(typeof(ITransfPSService), "ChargerListeMiseAJourParFiltre", new SingleChannelCallParameter[]
						{
							filtre2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeMiseAJourParFiltre");
			}
			return result;
		}

		/// <summary>
		/// A list of identifiers in and a wrapped list of MiseAJour out. The identifiers are
		/// neither split into several calls nor deduplicated here.
		/// </summary>
		public virtual BusinessResult<List<MiseAJour>> ChargerListeMiseAJour(List<string> listeId)
		{
			this.BeforeCall("ChargerListeMiseAJour");
			BusinessResult<List<MiseAJour>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter listeId2 = new SingleChannelCallParameter(listeId, typeof(List<string>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<MiseAJour>>)base.CallMethod(typeof(ITransfPSService), "ChargerListeMiseAJour", new SingleChannelCallParameter[]
						{
							listeId2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// codesDossier is a single string here, sent first, with the bool flag second.
		/// </summary>
		public virtual BusinessResult<InformationDossierBase> ChargerInformationDossierBase(string codesDossier, bool estEtalon)
		{
			this.BeforeCall("ChargerInformationDossierBase");
			BusinessResult<InformationDossierBase> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codesDossier2 = new SingleChannelCallParameter(codesDossier, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter estEtalon2 = new SingleChannelCallParameter(estEtalon, typeof(bool), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<InformationDossierBase>)base.CallMethod(typeof(ITransfPSService), "ChargerInformationDossierBase", new SingleChannelCallParameter[]
						{
							codesDossier2,
							estEtalon2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerInformationDossierBase");
			}
			return result;
		}

		/// <summary>
		/// No inputs. The reply is a BusinessResult holding a dictionary of InformationDossierBase,
		/// the same value type that ChargerInformationDossierBase returns for one entry.
		/// </summary>
		public virtual BusinessResult<Dictionary<string, InformationDossierBase>> ChargerInformationsTousDossiersBase()
		{
			this.BeforeCall("ChargerInformationsTousDossiersBase");
			BusinessResult<Dictionary<string, InformationDossierBase>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						result = ((BusinessResult<Dictionary<string, InformationDossierBase>>)base.CallMethod(typeof(ITransfPSService), "ChargerInformationsTousDossiersBase", Array.Empty<SingleChannelCallParameter>()));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerInformationsTousDossiersBase");
			}
			return result;
		}

		/// <summary>
		/// One input and one out string. The result type is written with global:: so that Dossier
		/// resolves from the root namespace and not through any similarly named nearby type.
		/// </summary>
		public virtual BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossier(string codeDossier, out string libelleDossier)
		{
			this.BeforeCall("ChargerDossier");
			BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						// Assigned before the descriptor reads it, and reset on every pass like
						// the outs in ExisteAnomaliesTransfertPS.
						libelleDossier = null;
						SingleChannelCallParameter codeDossier2 = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter libelleDossier2 = new SingleChannelCallParameter(libelleDossier, typeof(string), SingleChannelCallParameterModifier.Out);
						BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> businessResult = ((BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>)base.CallMethod(typeof(ITransfPSService), "ChargerDossier", new SingleChannelCallParameter[]
						{
							codeDossier2,
							libelleDossier2
						}));
						// A string needs no unboxing, so a null Value simply gives a null
						// libelleDossier rather than an exception.
						libelleDossier = (string)libelleDossier2.Value;
						result = businessResult;
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerDossier");
			}
			return result;
		}

		/// <summary>
		/// The state argument's type lives in a namespace this file does not import, so it is
		/// spelled out in both the signature and typeof.
		/// </summary>
		public virtual BusinessResult ModifieEtatDossier(string codeDossier, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert etatDossier)
		{
			this.BeforeCall("ModifieEtatDossier");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codeDossier2 = new SingleChannelCallParameter(codeDossier, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter etatDossier2 = new SingleChannelCallParameter(etatDossier, typeof(Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "ModifieEtatDossier", new SingleChannelCallParameter[]
						{
							codeDossier2,
							etatDossier2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ModifieEtatDossier");
			}
			return result;
		}

		/// <summary>
		/// Sends a filter and four flags under its own member name. These are the first five
		/// arguments of ChargerListeInformationDossierServeur, in the same order.
		/// </summary>
		public virtual BusinessResult<List<InformationDossierServeur>> ObtenirListeInformationDossierServeur(FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect)
		{
			this.BeforeCall("ObtenirListeInformationDossierServeur");
			BusinessResult<List<InformationDossierServeur>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter filtre2 = new SingleChannelCallParameter(filtre, typeof(FiltreTransfPSDossier), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dossierPresent2 = new SingleChannelCallParameter(dossierPresent, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosDemandesTravaux2 = new SingleChannelCallParameter(infosDemandesTravaux, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosEmplacement2 = new SingleChannelCallParameter(infosEmplacement, typeof(bool), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter infosSiteAffect2 = new SingleChannelCallParameter(infosSiteAffect, typeof(bool), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<InformationDossierServeur>>)base.CallMethod(typeof(ITransfPSService), "ObtenirListeInformationDossierServeur", new SingleChannelCallParameter[]
						{
							filtre2,
							dossierPresent2,
							infosDemandesTravaux2,
							infosEmplacement2,
							infosSiteAffect2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtenirListeInformationDossierServeur");
			}
			return result;
		}

		/// <summary>
		/// Sends only a filter and returns InformationDossierLocal items rather than the
		/// InformationDossierServeur items of the two members above.
		/// </summary>
		public virtual BusinessResult<List<InformationDossierLocal>> ObtenirListeInformationDossierLocal(FiltreTransfPSDossier filtre)
		{
			this.BeforeCall("ObtenirListeInformationDossierLocal");
			BusinessResult<List<InformationDossierLocal>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter filtre2 = new SingleChannelCallParameter(filtre, typeof(FiltreTransfPSDossier), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<InformationDossierLocal>>)base.CallMethod(typeof(ITransfPSService), "ObtenirListeInformationDossierLocal", new SingleChannelCallParameter[]
						{
							filtre2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtenirListeInformationDossierLocal");
			}
			return result;
		}

		/// <summary>
		/// A list of ClientChoixEntrepriseV1 in and a wrapped list of the same type out. Any
		/// filtering happens beyond CallMethod, and the input list is passed as given.
		/// </summary>
		public virtual BusinessResult<List<ClientChoixEntrepriseV1>> FiltrerListeDossierParVersion(List<ClientChoixEntrepriseV1> entreprises)
		{
			this.BeforeCall("FiltrerListeDossierParVersion");
			BusinessResult<List<ClientChoixEntrepriseV1>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter entreprises2 = new SingleChannelCallParameter(entreprises, typeof(List<ClientChoixEntrepriseV1>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<ClientChoixEntrepriseV1>>)base.CallMethod(typeof(ITransfPSService), "FiltrerListeDossierParVersion", new SingleChannelCallParameter[]
						{
							entreprises2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("FiltrerListeDossierParVersion");
			}
			return result;
		}

		/// <summary>
		/// One server name in and a wrapped list of strings out. ObtenirListeCollaPourNomServeur
		/// has the same shape and differs only in the member name sent.
		/// </summary>
		public virtual BusinessResult<List<string>> ObtenirListeDossierPourNomServeur(string nomServeur)
		{
			this.BeforeCall("ObtenirListeDossierPourNomServeur");
			BusinessResult<List<string>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter nomServeur2 = new SingleChannelCallParameter(nomServeur, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<string>>)base.CallMethod(typeof(ITransfPSService), "ObtenirListeDossierPourNomServeur", new SingleChannelCallParameter[]
						{
							nomServeur2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtenirListeDossierPourNomServeur");
			}
			return result;
		}

		/// <summary>
		/// Same shape as ObtenirListeDossierPourNomServeur. Only the member name string differs.
		/// </summary>
		public virtual BusinessResult<List<string>> ObtenirListeCollaPourNomServeur(string nomServeur)
		{
			this.BeforeCall("ObtenirListeCollaPourNomServeur");
			BusinessResult<List<string>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter nomServeur2 = new SingleChannelCallParameter(nomServeur, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<string>>)base.CallMethod(typeof(ITransfPSService), "ObtenirListeCollaPourNomServeur", new SingleChannelCallParameter[]
						{
							nomServeur2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtenirListeCollaPourNomServeur");
			}
			return result;
		}

		/// <summary>
		/// Sends a whole ServeurTransfert object, whereas VerifierExistenceServeurParametre sends
		/// only a name. Both return a non-generic result.
		/// </summary>
		public virtual BusinessResult VerifierExistenceServeur(ServeurTransfert serveur)
		{
			this.BeforeCall("VerifierExistenceServeur");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter serveur2 = new SingleChannelCallParameter(serveur, typeof(ServeurTransfert), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "VerifierExistenceServeur", new SingleChannelCallParameter[]
						{
							serveur2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("VerifierExistenceServeur");
			}
			return result;
		}

		/// <summary>
		/// One update identifier in and a wrapped list of HistoMiseAJour out.
		/// </summary>
		public virtual BusinessResult<List<HistoMiseAJour>> ChargerListeHistoriqueMiseAJour(string idMiseAJour)
		{
			this.BeforeCall("ChargerListeHistoriqueMiseAJour");
			BusinessResult<List<HistoMiseAJour>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter idMiseAJour2 = new SingleChannelCallParameter(idMiseAJour, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<List<HistoMiseAJour>>)base.CallMethod(typeof(ITransfPSService), "ChargerListeHistoriqueMiseAJour", new SingleChannelCallParameter[]
						{
							idMiseAJour2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeHistoriqueMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// An identifier and a DateTime, in that order. The DateTime is boxed into the descriptor
		/// as given, and this method does not convert its kind or time zone.
		/// </summary>
		public virtual BusinessResult<HistoMiseAJour> ChargerHistoriqueMiseAJour(string id, DateTime dateTransfert)
		{
			this.BeforeCall("ChargerHistoriqueMiseAJour");
			BusinessResult<HistoMiseAJour> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter id2 = new SingleChannelCallParameter(id, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dateTransfert2 = new SingleChannelCallParameter(dateTransfert, typeof(DateTime), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<HistoMiseAJour>)base.CallMethod(typeof(ITransfPSService), "ChargerHistoriqueMiseAJour", new SingleChannelCallParameter[]
						{
							id2,
							dateTransfert2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerHistoriqueMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// A list of folder codes followed by a free string named comment. The reply maps strings
		/// to RapportTransfertDossier values inside a BusinessResult.
		/// </summary>
		public virtual BusinessResult<Dictionary<string, RapportTransfertDossier>> DonnerListeDernierRapportTraitement(List<string> listeCodeDossier, string comment)
		{
			this.BeforeCall("DonnerListeDernierRapportTraitement");
			BusinessResult<Dictionary<string, RapportTransfertDossier>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter listeCodeDossier2 = new SingleChannelCallParameter(listeCodeDossier, typeof(List<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter comment2 = new SingleChannelCallParameter(comment, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<Dictionary<string, RapportTransfertDossier>>)base.CallMethod(typeof(ITransfPSService), "DonnerListeDernierRapportTraitement", new SingleChannelCallParameter[]
						{
							listeCodeDossier2,
							comment2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("DonnerListeDernierRapportTraitement");
			}
			return result;
		}

		/// <summary>
		/// One update identifier in and a non-generic result out. SupprimerPhysiquementMiseAJour is
		/// a separate member that takes a path and a file name instead.
		/// </summary>
		public virtual BusinessResult SupprimerMiseAJour(string idMiseAJour)
		{
			this.BeforeCall("SupprimerMiseAJour");
			BusinessResult result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter idMiseAJour2 = new SingleChannelCallParameter(idMiseAJour, typeof(string), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult)base.CallMethod(typeof(ITransfPSService), "SupprimerMiseAJour", new SingleChannelCallParameter[]
						{
							idMiseAJour2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerMiseAJour");
			}
			return result;
		}

		/// <summary>
		/// Void, with two strings sent in the order path then file name. As in
		/// SupprimeResultatTraitement, the reply is discarded, so only an escaping exception
		/// signals failure.
		/// </summary>
		public virtual void SupprimerPhysiquementMiseAJour(string cheminMiseAjour, string nomFichier)
		{
			this.BeforeCall("SupprimerPhysiquementMiseAJour");
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter cheminMiseAjour2 = new SingleChannelCallParameter(cheminMiseAjour, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nomFichier2 = new SingleChannelCallParameter(nomFichier, typeof(string), SingleChannelCallParameterModifier.None);
						base.CallMethod(typeof(ITransfPSService), "SupprimerPhysiquementMiseAJour", new SingleChannelCallParameter[]
						{
							cheminMiseAjour2,
							nomFichier2
						});
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerPhysiquementMiseAJour");
			}
		}

		/// <summary>
		/// No inputs. The date is nullable inside the BusinessResult, so the caller must handle the
		/// case where it has no value.
		/// </summary>
		public virtual BusinessResult<DateTime?> ObtenirDateFichierDistantMax()
		{
			this.BeforeCall("ObtenirDateFichierDistantMax");
			BusinessResult<DateTime?> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						result = ((BusinessResult<DateTime?>)base.CallMethod(typeof(ITransfPSService), "ObtenirDateFichierDistantMax", Array.Empty<SingleChannelCallParameter>()));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtenirDateFichierDistantMax");
			}
			return result;
		}

		/// <summary>
		/// Declares IEnumerable&lt;string&gt; as the parameter type, not the concrete collection
		/// the caller passes. This method only stores the reference in the descriptor and never
		/// enumerates it.
		/// </summary>
		public virtual BusinessResult<Dictionary<string, EmplacementDossier>> ChargerCorrespDossierEmplacementDossier(IEnumerable<string> codeDossiers)
		{
			this.BeforeCall("ChargerCorrespDossierEmplacementDossier");
			BusinessResult<Dictionary<string, EmplacementDossier>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codeDossiers2 = new SingleChannelCallParameter(codeDossiers, typeof(IEnumerable<string>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<Dictionary<string, EmplacementDossier>>)base.CallMethod(typeof(ITransfPSService), "ChargerCorrespDossierEmplacementDossier", new SingleChannelCallParameter[]
						{
							codeDossiers2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerCorrespDossierEmplacementDossier");
			}
			return result;
		}

		/// <summary>
		/// Same argument shape as ChargerCorrespDossierEmplacementDossier. The member name, with
		/// its lowercase d, must be spelled identically in all three strings.
		/// </summary>
		public virtual BusinessResult<Dictionary<string, DateTime>> ObtientdateDernierTransfertOriginal(IEnumerable<string> codesDossiers)
		{
			this.BeforeCall("ObtientdateDernierTransfertOriginal");
			BusinessResult<Dictionary<string, DateTime>> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter codesDossiers2 = new SingleChannelCallParameter(codesDossiers, typeof(IEnumerable<string>), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<Dictionary<string, DateTime>>)base.CallMethod(typeof(ITransfPSService), "ObtientdateDernierTransfertOriginal", new SingleChannelCallParameter[]
						{
							codesDossiers2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("ObtientdateDernierTransfertOriginal");
			}
			return result;
		}

		/// <summary>
		/// Four inputs in signature order: a server, the calling host name, the update and a
		/// storage mode. The reply is a BusinessResult&lt;HistoMiseAJour&gt;, the same type that
		/// ChargerHistoriqueMiseAJour returns.
		/// </summary>
		public virtual BusinessResult<HistoMiseAJour> IntegrationMiseAJour(ServeurTransfert serveur, string nomPosteAppelant, MiseAJour miseAJourAIntegrer, ModeStockageCollab modeStockageCollab)
		{
			this.BeforeCall("IntegrationMiseAJour");
			BusinessResult<HistoMiseAJour> result;
			try
			{
				for (int _it = 0; ; _it++)
				{
					try
					{
						SingleChannelCallParameter serveur2 = new SingleChannelCallParameter(serveur, typeof(ServeurTransfert), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nomPosteAppelant2 = new SingleChannelCallParameter(nomPosteAppelant, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter miseAJourAIntegrer2 = new SingleChannelCallParameter(miseAJourAIntegrer, typeof(MiseAJour), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter modeStockageCollab2 = new SingleChannelCallParameter(modeStockageCollab, typeof(ModeStockageCollab), SingleChannelCallParameterModifier.None);
						result = ((BusinessResult<HistoMiseAJour>)base.CallMethod(typeof(ITransfPSService), "IntegrationMiseAJour", new SingleChannelCallParameter[]
						{
							serveur2,
							nomPosteAppelant2,
							miseAJourAIntegrer2,
							modeStockageCollab2
						}));
						break;
					}
					catch (Exception ex) when (base.OnExceptionCall(ex, _it))
					{
					}
				}
			}
			finally
			{
				base.AfterCall("IntegrationMiseAJour");
			}
			return result;
		}
	}
}
