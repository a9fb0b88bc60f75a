/*
 * Forwards each IEmpruntService call, and the preference value and accounting preference calls the
 * class also implements, to a remote provider through the single-channel caller given to the base
 * constructor. Every service method wraps its arguments in SingleChannelCallParameter objects,
 * each tagged with its declared type and a None or Out modifier. It then calls CallMethod with the
 * IEmpruntService type and a method name string, reads Out values back from the parameter objects,
 * and casts the returned object. Each public call is bracketed once by BeforeCall and AfterCall
 * with its own name. A failing attempt is retried for as long as OnExceptionCall, given the
 * exception and a zero-based attempt count, returns true. The class declares no fields of its own,
 * so all call state lives in locals of each method.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;

//Attention ce proxy ne peut pas etre genere automatiquement avec l'optimisation car les methodes
//sur les services auxquelles il appel sont directement reperees par leur signature dans le service 
//et non via un index.
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Object which represent a proxy for the service <see cref="IEmpruntService"/>
	/// </summary>
	public class IEmpruntService_Proxy : SingleChannelProxyBase, IEmpruntService, IServiceBase, IPreferenceValeurService<CO_PrefEmprunt>, IPreferenceComptaService<PrefEmprunt>
	{

		/// <summary>
		/// In this constructor, you can only change the instance of <see cref="Lanlavik.ServiceModel.SingleChannelCaller" /> to use to communicate with the service provider
		/// </summary>
		/// <param name="caller">Object used to communicate with the service provider</param>
		/// <param name="serviceProvider">The provider with whom the application will speak (Access)</param>
		/// <param name="clientContext">Object which contains primitive information on the caller</param>
		public IEmpruntService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.VerifierUniciteNumeroEmprunt"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.VerifierUniciteNumeroEmprunt"/></param>
		/// <param name="numero">see <see cref="IEmpruntService.VerifierUniciteNumeroEmprunt"/></param>
		/// <param name="businessResult">see <see cref="IEmpruntService.VerifierUniciteNumeroEmprunt"/></param>
		/// <returns>see <see cref="IEmpruntService.VerifierUniciteNumeroEmprunt"/></returns>
		public virtual Nullable<Guid> VerifierUniciteNumeroEmprunt(Guid dossierId, string numero, out BusinessResult businessResult)
		{
			// BeforeCall runs once per public call, before the try/finally and outside the retry
			// loop. Retries never repeat it, and if BeforeCall itself throws, the finally block is
			// not reached, so AfterCall is not run for this call.
			this.BeforeCall("VerifierUniciteNumeroEmprunt");
			// This try/finally pairs the BeforeCall above with the AfterCall below. Whether an
			// attempt returns a value or the last failure is rethrown, AfterCall receives the same
			// name exactly once.
			try
			{
				// Zero-based count of failed attempts passed to OnExceptionCall, so the base class
				// can decide from the number of earlier failures whether another attempt is made.
				// The first failure is reported with 0, the second with 1, and so on.
				int _attemptCount = 0;
				// The loop ends only through the return inside the try block or through the
				// rethrow in the catch block. Continue after a retryable failure starts a new
				// attempt that rebuilds every parameter object from scratch.
				while (true)
				{
					try
					{
						// The out argument must be assigned before it can be read into the Out
						// slot below. Resetting it at the top of each attempt means every new
						// attempt starts its Out slot from null, not from a value left by a failed
						// attempt.
						businessResult = null;
						// Each argument is wrapped with its declared type, so a null string still
						// carries the type used to match the service method by name and signature.
						// None marks a value that is only sent to the provider.
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _numeroParam = new SingleChannelCallParameter(numero, typeof(string), SingleChannelCallParameterModifier.None);
						// Out marks a slot the provider fills. The null wrapped here is only its
						// starting value, and the real result is read back from Value once
						// CallMethod has returned.
						SingleChannelCallParameter _businessResultParam = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The call is addressed by the interface type and a method name string.
						// The array order must match the parameter order of
						// IEmpruntService.VerifierUniciteNumeroEmprunt, so renaming the string or
						// reordering the array breaks the match.
						object __cr = this.CallMethod(typeof(IEmpruntService), "VerifierUniciteNumeroEmprunt", new SingleChannelCallParameter[] { _dossierIdParam, _numeroParam, _businessResultParam });
						// Out values are copied back only after CallMethod returns without
						// throwing. If this cast fails, the exception goes to the catch block
						// below and is treated like any other failure of the attempt.
						businessResult = (BusinessResult)_businessResultParam.Value;

						// Casting to Nullable<Guid> accepts a null returned object and gives a
						// result with no value. A boxed Guid gives that identifier.
						return (Nullable<Guid>)__cr;
					}
					catch (Exception _ex)
					{
						// OnExceptionCall sees every exception raised during the attempt,
						// including failed casts, and its boolean result alone decides between
						// another attempt and rethrowing. For example, if it returns true for
						// count 0 and false for count 1, the second failure propagates.
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							// Incrementing before continue is what makes the next failure reach
							// OnExceptionCall with a higher number. Across three failures the
							// counts passed are 0, 1 and 2.
							_attemptCount++;
							continue;
						}
						// A bare throw rethrows the caught exception with its original stack
						// trace. The finally block still runs AfterCall on the way out.
						throw;
					}
				}
			}
			finally
			{
				// Runs once however many attempts were made. A call that failed twice and then
				// succeeded still gives exactly one BeforeCall and one AfterCall.
				this.AfterCall("VerifierUniciteNumeroEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/> on the service provider
		/// </summary>
		/// <param name="emprunt">see <see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/></param>
		/// <param name="idExercice">see <see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/></param>
		/// <param name="objet">see <see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/></param>
		/// <param name="dateRealisation">see <see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/></param>
		/// <param name="criteresEtendue">see <see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/></param>
		/// <param name="businessResult">see <see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/></param>
		/// <returns>see <see cref="IEmpruntService.EnregistrerEmpruntAvecObjet"/></returns>
		public virtual Emprunt EnregistrerEmpruntAvecObjet(Emprunt emprunt, Nullable<Guid> idExercice, ObjetEmprunt objet, DateTime dateRealisation, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult businessResult)
		{
			// Same bracket and retry structure as VerifierUniciteNumeroEmprunt. Here five values
			// are sent to the provider, and a BusinessResult comes back alongside the returned
			// Emprunt.
			this.BeforeCall("EnregistrerEmpruntAvecObjet");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						// The out argument is cleared at the start of every attempt so it can be
						// wrapped as the starting value of its Out slot.
						businessResult = null;
						// The emprunt and objet references are wrapped as given. On a retry the
						// same objects are wrapped again in new parameter objects.
						SingleChannelCallParameter _empruntParam = new SingleChannelCallParameter(emprunt, typeof(Emprunt), SingleChannelCallParameterModifier.None);
						// idExercice is typed as Nullable<Guid>, so an absent exercise identifier
						// is sent as null with that declared type.
						SingleChannelCallParameter _idExerciceParam = new SingleChannelCallParameter(idExercice, typeof(Nullable<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _objetParam = new SingleChannelCallParameter(objet, typeof(ObjetEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dateRealisationParam = new SingleChannelCallParameter(dateRealisation, typeof(DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _businessResultParam = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The array order is emprunt, idExercice, objet, dateRealisation,
						// criteresEtendue, then the Out slot, which matches the parameter order of
						// the signature.
						object __cr = this.CallMethod(typeof(IEmpruntService), "EnregistrerEmpruntAvecObjet", new SingleChannelCallParameter[] { _empruntParam, _idExerciceParam, _objetParam, _dateRealisationParam, _criteresEtendueParam, _businessResultParam });
						businessResult = (BusinessResult)_businessResultParam.Value;

						// The returned object is cast to Emprunt, so a null result reaches the
						// caller as null.
						return (Emprunt)__cr;
					}
					catch (Exception _ex)
					{
						// Failures here follow the same rule as every other method in the class:
						// retry while OnExceptionCall returns true, otherwise rethrow.
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerEmpruntAvecObjet");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.EnregistrerEmpruntsImport"/> on the service provider
		/// </summary>
		/// <param name="emprunts">see <see cref="IEmpruntService.EnregistrerEmpruntsImport"/></param>
		/// <param name="infoClotureEmprunts">see <see cref="IEmpruntService.EnregistrerEmpruntsImport"/></param>
		/// <param name="listeBr">see <see cref="IEmpruntService.EnregistrerEmpruntsImport"/></param>
		public virtual void EnregistrerEmpruntsImport(List<Emprunt> emprunts, List<InfoClotureEmprunt> infoClotureEmprunts, out Dictionary<Guid, BusinessResult> listeBr)
		{
			// A void call whose outcome reaches the caller only through the listeBr dictionary.
			this.BeforeCall("EnregistrerEmpruntsImport");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						// Cleared per attempt so each attempt wraps a null starting value for the
						// dictionary slot.
						listeBr = null;
						// Both lists are sent by reference as given. Their content is not checked
						// or copied here.
						SingleChannelCallParameter _empruntsParam = new SingleChannelCallParameter(emprunts, typeof(List<Emprunt>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _infoClotureEmpruntsParam = new SingleChannelCallParameter(infoClotureEmprunts, typeof(List<InfoClotureEmprunt>), SingleChannelCallParameterModifier.None);
						// The Out slot is typed as Dictionary<Guid, BusinessResult>, so the
						// provider's answer is read back as a whole dictionary and not as a single
						// BusinessResult.
						SingleChannelCallParameter _listeBrParam = new SingleChannelCallParameter(listeBr, typeof(Dictionary<Guid, BusinessResult>), SingleChannelCallParameterModifier.Out);
						// The returned object of CallMethod is discarded because the service
						// method is void. Only the Out slot carries data back.
						this.CallMethod(typeof(IEmpruntService), "EnregistrerEmpruntsImport", new SingleChannelCallParameter[] { _empruntsParam, _infoClotureEmpruntsParam, _listeBrParam });
						listeBr = (Dictionary<Guid, BusinessResult>)_listeBrParam.Value;

						// This return is the only normal exit from the retry loop. The finally
						// block then runs AfterCall.
						return;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerEmpruntsImport");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.SupprimerEmprunt"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.SupprimerEmprunt"/></param>
		/// <param name="empruntId">see <see cref="IEmpruntService.SupprimerEmprunt"/></param>
		/// <param name="businessResult">see <see cref="IEmpruntService.SupprimerEmprunt"/></param>
		public virtual void SupprimerEmprunt(Guid dossierId, Guid empruntId, out BusinessResult businessResult)
		{
			// Deletes by dossier and emprunt identifiers through the same retry and bracket
			// pattern. Like the other void methods, it returns no value and reports only through
			// the out BusinessResult.
			this.BeforeCall("SupprimerEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						// Reset per attempt so the Out slot built below starts from null on every
						// try.
						businessResult = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _empruntIdParam = new SingleChannelCallParameter(empruntId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _businessResultParam = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Argument order is dossierId, empruntId, then the Out slot. Both
						// identifiers are typed Guid, so swapping them in the array would still
						// match the signature while sending the wrong values.
						this.CallMethod(typeof(IEmpruntService), "SupprimerEmprunt", new SingleChannelCallParameter[] { _dossierIdParam, _empruntIdParam, _businessResultParam });
						// Read back only after a successful CallMethod. If the provider leaves the
						// slot empty, businessResult is null.
						businessResult = (BusinessResult)_businessResultParam.Value;

						return;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ObtenirDernierNumeroOrdreEmprunt"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ObtenirDernierNumeroOrdreEmprunt"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ObtenirDernierNumeroOrdreEmprunt"/></param>
		/// <returns>see <see cref="IEmpruntService.ObtenirDernierNumeroOrdreEmprunt"/></returns>
		public virtual int ObtenirDernierNumeroOrdreEmprunt(Guid dossierId, out BusinessResult br)
		{
			// Fetches an int from the provider for a dossier, with the BusinessResult returned
			// through br.
			this.BeforeCall("ObtenirDernierNumeroOrdreEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The returned object is kept untyped until after br has been read back,
						// so br is assigned before the cast below runs.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ObtenirDernierNumeroOrdreEmprunt", new SingleChannelCallParameter[] { _dossierIdParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// Unboxing to int throws a NullReferenceException if the provider returns
						// null. That exception is caught below and handed to OnExceptionCall like
						// any other failure of the attempt.
						return (int)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirDernierNumeroOrdreEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ObtenirDatePremierEmprunt"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ObtenirDatePremierEmprunt"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ObtenirDatePremierEmprunt"/></param>
		/// <returns>see <see cref="IEmpruntService.ObtenirDatePremierEmprunt"/></returns>
		public virtual Nullable<DateTime> ObtenirDatePremierEmprunt(Guid dossierId, out BusinessResult br)
		{
			// Same pattern as above, but the result type is Nullable<DateTime>.
			this.BeforeCall("ObtenirDatePremierEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Sends only the dossier identifier and the Out slot.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ObtenirDatePremierEmprunt", new SingleChannelCallParameter[] { _dossierIdParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// Casting to Nullable<DateTime> lets a null returned object become a
						// result with no value instead of throwing.
						return (Nullable<DateTime>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirDatePremierEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.EstCompteEmpruntLieAEmprunt"/> on the service provider
		/// </summary>
		/// <param name="idCompteEmprunt">see <see cref="IEmpruntService.EstCompteEmpruntLieAEmprunt"/></param>
		/// <param name="br">see <see cref="IEmpruntService.EstCompteEmpruntLieAEmprunt"/></param>
		/// <returns>see <see cref="IEmpruntService.EstCompteEmpruntLieAEmprunt"/></returns>
		public virtual bool EstCompteEmpruntLieAEmprunt(Guid idCompteEmprunt, out BusinessResult br)
		{
			// Asks the provider about one identifier, and returns a bool plus a BusinessResult
			// through br.
			this.BeforeCall("EstCompteEmpruntLieAEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _idCompteEmpruntParam = new SingleChannelCallParameter(idCompteEmprunt, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The array holds the identifier first and the Out slot second, in the
						// order of the method signature.
						object __cr = this.CallMethod(typeof(IEmpruntService), "EstCompteEmpruntLieAEmprunt", new SingleChannelCallParameter[] { _idCompteEmpruntParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// Unboxing to bool throws if the returned object is null, and the catch
						// block then treats that as a failed attempt.
						return (bool)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EstCompteEmpruntLieAEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerEmprunt"/> on the service provider
		/// </summary>
		/// <param name="idEmprunt">see <see cref="IEmpruntService.ChargerEmprunt"/></param>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerEmprunt"/></param>
		/// <param name="idExercice">see <see cref="IEmpruntService.ChargerEmprunt"/></param>
		/// <param name="criteresEtendue">see <see cref="IEmpruntService.ChargerEmprunt"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerEmprunt"/></param>
		/// <returns>see <see cref="IEmpruntService.ChargerEmprunt"/></returns>
		public virtual Emprunt ChargerEmprunt(Guid idEmprunt, Guid dossierId, Nullable<Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// Loads one Emprunt by identifiers, with an optional exercise and the criteresEtendue
			// value sent as an enum.
			this.BeforeCall("ChargerEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _idEmpruntParam = new SingleChannelCallParameter(idEmprunt, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// idExercice is a Nullable<Guid> here, unlike ChargerEmpruntParNumero,
						// which sends a plain Guid.
						SingleChannelCallParameter _idExerciceParam = new SingleChannelCallParameter(idExercice, typeof(Nullable<Guid>), SingleChannelCallParameterModifier.None);
						// The enum value is wrapped with its own enum type, so it is matched
						// against the signature as EnumCriteresEtendueEmprunt and not as an
						// integer.
						SingleChannelCallParameter _criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Array order is idEmprunt, dossierId, idExercice, criteresEtendue, then
						// the Out slot. The first two are both Guid, so their order is not caught
						// by type matching.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ChargerEmprunt", new SingleChannelCallParameter[] { _idEmpruntParam, _dossierIdParam, _idExerciceParam, _criteresEtendueParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// A null returned object reaches the caller as a null Emprunt.
						return (Emprunt)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerEmpruntEtVisas"/> on the service provider
		/// </summary>
		/// <param name="idEmprunt">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		/// <param name="idExercice">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		/// <param name="criteresEtendue">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		/// <param name="emprunt">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		/// <param name="visaEmprunt">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		/// <param name="visaModule">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerEmpruntEtVisas"/></param>
		public virtual void ChargerEmpruntEtVisas(Guid idEmprunt, Guid dossierId, Nullable<Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out Emprunt emprunt, out VisaEntite visaEmprunt, out VisaModule visaModule, out BusinessResult br)
		{
			// Returns nothing directly. The emprunt, its two visa objects and the BusinessResult
			// all come back through out parameters.
			this.BeforeCall("ChargerEmpruntEtVisas");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						// All four out parameters are cleared first because each one is read as
						// the starting value of its Out slot below, and C# forbids reading an out
						// parameter before assigning it.
						emprunt = null;
						visaEmprunt = null;
						visaModule = null;
						br = null;
						SingleChannelCallParameter _idEmpruntParam = new SingleChannelCallParameter(idEmprunt, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idExerciceParam = new SingleChannelCallParameter(idExercice, typeof(Nullable<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueEmprunt), SingleChannelCallParameterModifier.None);
						// Four Out slots follow the four sent values, in the same order as the out
						// parameters of the signature.
						SingleChannelCallParameter _empruntParam = new SingleChannelCallParameter(emprunt, typeof(Emprunt), SingleChannelCallParameterModifier.Out);
						SingleChannelCallParameter _visaEmpruntParam = new SingleChannelCallParameter(visaEmprunt, typeof(VisaEntite), SingleChannelCallParameterModifier.Out);
						SingleChannelCallParameter _visaModuleParam = new SingleChannelCallParameter(visaModule, typeof(VisaModule), SingleChannelCallParameterModifier.Out);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The returned object is discarded because the service method is void.
						this.CallMethod(typeof(IEmpruntService), "ChargerEmpruntEtVisas", new SingleChannelCallParameter[] { _idEmpruntParam, _dossierIdParam, _idExerciceParam, _criteresEtendueParam, _empruntParam, _visaEmpruntParam, _visaModuleParam, _brParam });
						// The four values are copied back from their slots in declaration order. A
						// slot left null by the provider gives a null out value.
						emprunt = (Emprunt)_empruntParam.Value;
						visaEmprunt = (VisaEntite)_visaEmpruntParam.Value;
						visaModule = (VisaModule)_visaModuleParam.Value;
						br = (BusinessResult)_brParam.Value;

						return;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerEmpruntEtVisas");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerListeEmprunt"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerListeEmprunt"/></param>
		/// <param name="idExercice">see <see cref="IEmpruntService.ChargerListeEmprunt"/></param>
		/// <param name="criteresEtendue">see <see cref="IEmpruntService.ChargerListeEmprunt"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerListeEmprunt"/></param>
		/// <returns>see <see cref="IEmpruntService.ChargerListeEmprunt"/></returns>
		public virtual List<Emprunt> ChargerListeEmprunt(Guid dossierId, Nullable<Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// Loads a list of emprunts for a dossier, optionally limited by exercise, with
			// criteresEtendue sent alongside.
			this.BeforeCall("ChargerListeEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// A Nullable<Guid> exercise identifier lets the caller send null with its
						// declared type.
						SingleChannelCallParameter _idExerciceParam = new SingleChannelCallParameter(idExercice, typeof(Nullable<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Array order is dossierId, idExercice, criteresEtendue, then the Out
						// slot.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ChargerListeEmprunt", new SingleChannelCallParameter[] { _dossierIdParam, _idExerciceParam, _criteresEtendueParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// The list is returned as the provider's object after the cast. A null
						// result passes through as null.
						return (List<Emprunt>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerListeEmpruntAvecDeblocage"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerListeEmpruntAvecDeblocage"/></param>
		/// <param name="criteresEtendue">see <see cref="IEmpruntService.ChargerListeEmpruntAvecDeblocage"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerListeEmpruntAvecDeblocage"/></param>
		/// <returns>see <see cref="IEmpruntService.ChargerListeEmpruntAvecDeblocage"/></returns>
		public virtual List<Emprunt> ChargerListeEmpruntAvecDeblocage(Guid dossierId, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// Same list call as ChargerListeEmprunt but without an exercise identifier, so the
			// array has only three entries.
			this.BeforeCall("ChargerListeEmpruntAvecDeblocage");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Addressed by its own method name, so it reaches a different service
						// method from ChargerListeEmprunt even though both return List<Emprunt>.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ChargerListeEmpruntAvecDeblocage", new SingleChannelCallParameter[] { _dossierIdParam, _criteresEtendueParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// A null returned object becomes a null list.
						return (List<Emprunt>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeEmpruntAvecDeblocage");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerListeObjet"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerListeObjet"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerListeObjet"/></param>
		/// <returns>see <see cref="IEmpruntService.ChargerListeObjet"/></returns>
		public virtual List<ObjetEmprunt> ChargerListeObjet(Guid dossierId, out BusinessResult br)
		{
			// Loads the list of ObjetEmprunt for a dossier.
			this.BeforeCall("ChargerListeObjet");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Only the dossier identifier and the Out slot are sent.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ChargerListeObjet", new SingleChannelCallParameter[] { _dossierIdParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// The cast targets List<ObjetEmprunt>, so a returned object of another
						// type throws here, and the catch block handles it as a failed attempt.
						return (List<ObjetEmprunt>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeObjet");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.NumeroEmpruntExiste"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.NumeroEmpruntExiste"/></param>
		/// <param name="empruntId">see <see cref="IEmpruntService.NumeroEmpruntExiste"/></param>
		/// <param name="domaineId">see <see cref="IEmpruntService.NumeroEmpruntExiste"/></param>
		/// <param name="numeroEmprunt">see <see cref="IEmpruntService.NumeroEmpruntExiste"/></param>
		/// <param name="br">see <see cref="IEmpruntService.NumeroEmpruntExiste"/></param>
		/// <returns>see <see cref="IEmpruntService.NumeroEmpruntExiste"/></returns>
		public virtual bool NumeroEmpruntExiste(Guid dossierId, Guid empruntId, int domaineId, string numeroEmprunt, out BusinessResult br)
		{
			// Sends four values, two Guid, one int and one string, and returns a bool plus a
			// BusinessResult through br.
			this.BeforeCall("NumeroEmpruntExiste");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _empruntIdParam = new SingleChannelCallParameter(empruntId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// domaineId is wrapped as int, so it matches an int parameter in the
						// service signature.
						SingleChannelCallParameter _domaineIdParam = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
						// A null numeroEmprunt is still sent with type string, which keeps the
						// signature match intact.
						SingleChannelCallParameter _numeroEmpruntParam = new SingleChannelCallParameter(numeroEmprunt, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Array order is dossierId, empruntId, domaineId, numeroEmprunt, then the
						// Out slot.
						object __cr = this.CallMethod(typeof(IEmpruntService), "NumeroEmpruntExiste", new SingleChannelCallParameter[] { _dossierIdParam, _empruntIdParam, _domaineIdParam, _numeroEmpruntParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// Unboxing to bool throws if the provider returns null.
						return (bool)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("NumeroEmpruntExiste");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.EnregistrerDonneesCapitalRestantDuSaisiEmprunt"/> on the service provider
		/// </summary>
		/// <param name="donneesCapitalRestantDu">see <see cref="IEmpruntService.EnregistrerDonneesCapitalRestantDuSaisiEmprunt"/></param>
		/// <param name="br">see <see cref="IEmpruntService.EnregistrerDonneesCapitalRestantDuSaisiEmprunt"/></param>
		public virtual void EnregistrerDonneesCapitalRestantDuSaisiEmprunt(DonneesCapitalRestantDuSaisiEmprunt donneesCapitalRestantDu, out BusinessResult br)
		{
			// Sends one DonneesCapitalRestantDuSaisiEmprunt object. The only value that comes back
			// is br.
			this.BeforeCall("EnregistrerDonneesCapitalRestantDuSaisiEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						// The object is wrapped by reference. Each retry wraps the same instance
						// again.
						SingleChannelCallParameter _donneesCapitalRestantDuParam = new SingleChannelCallParameter(donneesCapitalRestantDu, typeof(DonneesCapitalRestantDuSaisiEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Any returned object is discarded because the service method is void.
						this.CallMethod(typeof(IEmpruntService), "EnregistrerDonneesCapitalRestantDuSaisiEmprunt", new SingleChannelCallParameter[] { _donneesCapitalRestantDuParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						return;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerDonneesCapitalRestantDuSaisiEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ObtenirIdEmpruntParDefautPourRemboursement"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ObtenirIdEmpruntParDefautPourRemboursement"/></param>
		/// <param name="numero">see <see cref="IEmpruntService.ObtenirIdEmpruntParDefautPourRemboursement"/></param>
		/// <param name="compte">see <see cref="IEmpruntService.ObtenirIdEmpruntParDefautPourRemboursement"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ObtenirIdEmpruntParDefautPourRemboursement"/></param>
		/// <returns>see <see cref="IEmpruntService.ObtenirIdEmpruntParDefautPourRemboursement"/></returns>
		public virtual Guid ObtenirIdEmpruntParDefautPourRemboursement(Guid dossierId, string numero, string compte, out BusinessResult br)
		{
			// Looks up a Guid from a dossier identifier and two strings, returning a
			// BusinessResult through br.
			this.BeforeCall("ObtenirIdEmpruntParDefautPourRemboursement");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _numeroParam = new SingleChannelCallParameter(numero, typeof(string), SingleChannelCallParameterModifier.None);
						// numero and compte are both strings, so their order in the array is not
						// caught by type matching.
						SingleChannelCallParameter _compteParam = new SingleChannelCallParameter(compte, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						object __cr = this.CallMethod(typeof(IEmpruntService), "ObtenirIdEmpruntParDefautPourRemboursement", new SingleChannelCallParameter[] { _dossierIdParam, _numeroParam, _compteParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// Unboxing to a non-nullable Guid throws if the provider returns null.
						// That exception then goes through OnExceptionCall.
						return (Guid)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirIdEmpruntParDefautPourRemboursement");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerEmpruntParNumero"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerEmpruntParNumero"/></param>
		/// <param name="idExercice">see <see cref="IEmpruntService.ChargerEmpruntParNumero"/></param>
		/// <param name="numero">see <see cref="IEmpruntService.ChargerEmpruntParNumero"/></param>
		/// <param name="criteresEtendue">see <see cref="IEmpruntService.ChargerEmpruntParNumero"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerEmpruntParNumero"/></param>
		/// <returns>see <see cref="IEmpruntService.ChargerEmpruntParNumero"/></returns>
		public virtual Emprunt ChargerEmpruntParNumero(Guid dossierId, Guid idExercice, string numero, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// Loads an Emprunt by its numero within a dossier and exercise.
			this.BeforeCall("ChargerEmpruntParNumero");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// Here idExercice is a non-nullable Guid, so this method cannot send an
						// absent exercise the way ChargerEmprunt can.
						SingleChannelCallParameter _idExerciceParam = new SingleChannelCallParameter(idExercice, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _numeroParam = new SingleChannelCallParameter(numero, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _criteresEtendueParam = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Array order is dossierId, idExercice, numero, criteresEtendue, then the
						// Out slot.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ChargerEmpruntParNumero", new SingleChannelCallParameter[] { _dossierIdParam, _idExerciceParam, _numeroParam, _criteresEtendueParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// A null result is returned as a null Emprunt.
						return (Emprunt)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerEmpruntParNumero");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.InitialiserPassageEcriture"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.InitialiserPassageEcriture"/></param>
		/// <param name="simulationEntreprise">see <see cref="IEmpruntService.InitialiserPassageEcriture"/></param>
		/// <param name="simulationAssocie">see <see cref="IEmpruntService.InitialiserPassageEcriture"/></param>
		/// <param name="gestionAssocie">see <see cref="IEmpruntService.InitialiserPassageEcriture"/></param>
		/// <param name="br">see <see cref="IEmpruntService.InitialiserPassageEcriture"/></param>
		public virtual void InitialiserPassageEcriture(Guid dossierId, out bool simulationEntreprise, out bool simulationAssocie, out bool gestionAssocie, out BusinessResult br)
		{
			// Returns three booleans and a BusinessResult through out parameters, and has no
			// return value.
			this.BeforeCall("InitialiserPassageEcriture");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						// The boolean outs are reset to false because they must be assigned before
						// they are read into their Out slots below.
						simulationEntreprise = false;
						simulationAssocie = false;
						gestionAssocie = false;
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// Each boolean Out slot is typed bool, so the provider is expected to put
						// a bool in Value.
						SingleChannelCallParameter _simulationEntrepriseParam = new SingleChannelCallParameter(simulationEntreprise, typeof(bool), SingleChannelCallParameterModifier.Out);
						SingleChannelCallParameter _simulationAssocieParam = new SingleChannelCallParameter(simulationAssocie, typeof(bool), SingleChannelCallParameterModifier.Out);
						SingleChannelCallParameter _gestionAssocieParam = new SingleChannelCallParameter(gestionAssocie, typeof(bool), SingleChannelCallParameterModifier.Out);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Array order is dossierId, then the three boolean Out slots in signature
						// order, then br.
						this.CallMethod(typeof(IEmpruntService), "InitialiserPassageEcriture", new SingleChannelCallParameter[] { _dossierIdParam, _simulationEntrepriseParam, _simulationAssocieParam, _gestionAssocieParam, _brParam });
						// Unboxing each slot to bool throws if the provider left it null. In that
						// case the attempt fails and goes to OnExceptionCall.
						simulationEntreprise = (bool)_simulationEntrepriseParam.Value;
						simulationAssocie = (bool)_simulationAssocieParam.Value;
						gestionAssocie = (bool)_gestionAssocieParam.Value;
						br = (BusinessResult)_brParam.Value;

						return;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("InitialiserPassageEcriture");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ReporterEcheancesEmprunts"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ReporterEcheancesEmprunts"/></param>
		/// <param name="listeIdEmprunts">see <see cref="IEmpruntService.ReporterEcheancesEmprunts"/></param>
		/// <param name="dateReference">see <see cref="IEmpruntService.ReporterEcheancesEmprunts"/></param>
		/// <param name="businessResult">see <see cref="IEmpruntService.ReporterEcheancesEmprunts"/></param>
		/// <returns>see <see cref="IEmpruntService.ReporterEcheancesEmprunts"/></returns>
		public virtual bool ReporterEcheancesEmprunts(Guid dossierId, HashSet<Guid> listeIdEmprunts, DateTime dateReference, out BusinessResult businessResult)
		{
			// Sends a set of emprunt identifiers and a reference date, returning a bool and a
			// BusinessResult.
			this.BeforeCall("ReporterEcheancesEmprunts");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						businessResult = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The HashSet is wrapped by reference. Its identifiers are not
						// deduplicated again or checked here.
						SingleChannelCallParameter _listeIdEmpruntsParam = new SingleChannelCallParameter(listeIdEmprunts, typeof(HashSet<Guid>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dateReferenceParam = new SingleChannelCallParameter(dateReference, typeof(DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _businessResultParam = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The returned object is unboxed to bool before the Out slot is read, so a
						// null result throws before businessResult is copied back.
						bool __cr = (bool)this.CallMethod(typeof(IEmpruntService), "ReporterEcheancesEmprunts", new SingleChannelCallParameter[] { _dossierIdParam, _listeIdEmpruntsParam, _dateReferenceParam, _businessResultParam });
						businessResult = (BusinessResult)_businessResultParam.Value;
						// The result was already typed when it came back, so no cast is needed
						// here.
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ReporterEcheancesEmprunts");
			}

		}

		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale"/></param>
		/// <param name="compteComptaGenerale">see <see cref="IEmpruntService.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale"/></param>
		/// <returns>see <see cref="IEmpruntService.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale"/></returns>
		public virtual Guid ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(Guid dossierId, string compteComptaGenerale, out BusinessResult br)
		{
			// Looks up a Guid from a dossier identifier and an account string.
			this.BeforeCall("ObtenirIdCompteEmpruntAPartirCompteComptaGenerale");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _compteComptaGeneraleParam = new SingleChannelCallParameter(compteComptaGenerale, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Only the dossier identifier, the string and the Out slot are sent.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ObtenirIdCompteEmpruntAPartirCompteComptaGenerale", new SingleChannelCallParameter[] { _dossierIdParam, _compteComptaGeneraleParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// Unboxing to Guid throws if the returned object is null.
						return (Guid)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirIdCompteEmpruntAPartirCompteComptaGenerale");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ObtenirDonneesEcheancierPourEditionEmprunt"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ObtenirDonneesEcheancierPourEditionEmprunt"/></param>
		/// <param name="dateDebutExoN">see <see cref="IEmpruntService.ObtenirDonneesEcheancierPourEditionEmprunt"/></param>
		/// <param name="dateFinExoN">see <see cref="IEmpruntService.ObtenirDonneesEcheancierPourEditionEmprunt"/></param>
		/// <param name="dateDateExoNPlus14">see <see cref="IEmpruntService.ObtenirDonneesEcheancierPourEditionEmprunt"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ObtenirDonneesEcheancierPourEditionEmprunt"/></param>
		/// <returns>see <see cref="IEmpruntService.ObtenirDonneesEcheancierPourEditionEmprunt"/></returns>
		public virtual List<EditionEcheancierEmprunt> ObtenirDonneesEcheancierPourEditionEmprunt(Guid dossierId, DateTime dateDebutExoN, DateTime dateFinExoN, DateTime dateDateExoNPlus14, out BusinessResult br)
		{
			// Sends a dossier identifier and three dates, and returns a list of
			// EditionEcheancierEmprunt plus a BusinessResult.
			this.BeforeCall("ObtenirDonneesEcheancierPourEditionEmprunt");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dateDebutExoNParam = new SingleChannelCallParameter(dateDebutExoN, typeof(DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dateFinExoNParam = new SingleChannelCallParameter(dateFinExoN, typeof(DateTime), SingleChannelCallParameterModifier.None);
						// All three dates are DateTime, so the order dateDebutExoN, dateFinExoN,
						// dateDateExoNPlus14 in the array is the only thing that keeps them apart
						// on the provider side.
						SingleChannelCallParameter _dateDateExoNPlus14Param = new SingleChannelCallParameter(dateDateExoNPlus14, typeof(DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The array order matches the method signature, with the Out slot last.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ObtenirDonneesEcheancierPourEditionEmprunt", new SingleChannelCallParameter[] { _dossierIdParam, _dateDebutExoNParam, _dateFinExoNParam, _dateDateExoNPlus14Param, _brParam });
						br = (BusinessResult)_brParam.Value;

						// A null result passes through as a null list.
						return (List<EditionEcheancierEmprunt>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirDonneesEcheancierPourEditionEmprunt");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ObtenirCumulsEcheancesParExercice"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ObtenirCumulsEcheancesParExercice"/></param>
		/// <param name="datesDebutExercice">see <see cref="IEmpruntService.ObtenirCumulsEcheancesParExercice"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ObtenirCumulsEcheancesParExercice"/></param>
		/// <returns>see <see cref="IEmpruntService.ObtenirCumulsEcheancesParExercice"/></returns>
		public virtual List<TransfertLiasseEmprunt> ObtenirCumulsEcheancesParExercice(Guid dossierId, DateTime[] datesDebutExercice, out BusinessResult br)
		{
			// Sends an array of dates, and returns a list of TransfertLiasseEmprunt plus a
			// BusinessResult.
			this.BeforeCall("ObtenirCumulsEcheancesParExercice");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The DateTime[] is wrapped by reference with its array type. A null array
						// is still sent with that type.
						SingleChannelCallParameter _datesDebutExerciceParam = new SingleChannelCallParameter(datesDebutExercice, typeof(DateTime[]), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Only three entries are sent: the dossier identifier, the date array and
						// the Out slot.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ObtenirCumulsEcheancesParExercice", new SingleChannelCallParameter[] { _dossierIdParam, _datesDebutExerciceParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// A null result passes through as a null list.
						return (List<TransfertLiasseEmprunt>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirCumulsEcheancesParExercice");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerListeEmpruntPourPassageEcritures"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerListeEmpruntPourPassageEcritures"/></param>
		/// <param name="dateDebut">see <see cref="IEmpruntService.ChargerListeEmpruntPourPassageEcritures"/></param>
		/// <param name="dateFin">see <see cref="IEmpruntService.ChargerListeEmpruntPourPassageEcritures"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerListeEmpruntPourPassageEcritures"/></param>
		/// <returns>see <see cref="IEmpruntService.ChargerListeEmpruntPourPassageEcritures"/></returns>
		public virtual List<Emprunt> ChargerListeEmpruntPourPassageEcritures(Guid dossierId, DateTime dateDebut, DateTime dateFin, out BusinessResult br)
		{
			// Loads emprunts for a dossier within a date range.
			this.BeforeCall("ChargerListeEmpruntPourPassageEcritures");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dateDebutParam = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.None);
						// dateDebut and dateFin share the DateTime type, so swapping them in the
						// array would still match the signature.
						SingleChannelCallParameter _dateFinParam = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Array order is dossierId, dateDebut, dateFin, then the Out slot.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ChargerListeEmpruntPourPassageEcritures", new SingleChannelCallParameter[] { _dossierIdParam, _dateDebutParam, _dateFinParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						// A null result becomes a null list.
						return (List<Emprunt>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeEmpruntPourPassageEcritures");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.ChargerListeEmpruntStadeRemboursement"/> on the service provider
		/// </summary>
		/// <param name="dossierId">see <see cref="IEmpruntService.ChargerListeEmpruntStadeRemboursement"/></param>
		/// <param name="stadeRemboursement">see <see cref="IEmpruntService.ChargerListeEmpruntStadeRemboursement"/></param>
		/// <param name="br">see <see cref="IEmpruntService.ChargerListeEmpruntStadeRemboursement"/></param>
		/// <returns>see <see cref="IEmpruntService.ChargerListeEmpruntStadeRemboursement"/></returns>
		public virtual List<Emprunt> ChargerListeEmpruntStadeRemboursement(Guid dossierId, EnumStadeRemboursementEmprunt stadeRemboursement, out BusinessResult br)
		{
			// Loads emprunts for a dossier filtered by an EnumStadeRemboursementEmprunt value.
			this.BeforeCall("ChargerListeEmpruntStadeRemboursement");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						br = null;
						SingleChannelCallParameter _dossierIdParam = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The enum is wrapped with its own type, so the signature match uses
						// EnumStadeRemboursementEmprunt.
						SingleChannelCallParameter _stadeRemboursementParam = new SingleChannelCallParameter(stadeRemboursement, typeof(EnumStadeRemboursementEmprunt), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _brParam = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// Array order is dossierId, stadeRemboursement, then the Out slot.
						object __cr = this.CallMethod(typeof(IEmpruntService), "ChargerListeEmpruntStadeRemboursement", new SingleChannelCallParameter[] { _dossierIdParam, _stadeRemboursementParam, _brParam });
						br = (BusinessResult)_brParam.Value;

						return (List<Emprunt>)__cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeEmpruntStadeRemboursement");
			}

		}


		/// <summary>
		/// Invoke the method <see cref="IEmpruntService"/>.<see cref="IEmpruntService.VerifierPresenceEchsPrevues"/> on the service provider
		/// </summary>
		/// <param name="idDossier">see <see cref="IEmpruntService.VerifierPresenceEchsPrevues"/></param>
		/// <param name="dateDebut">see <see cref="IEmpruntService.VerifierPresenceEchsPrevues"/></param>
		/// <param name="dateFin">see <see cref="IEmpruntService.VerifierPresenceEchsPrevues"/></param>
		/// <returns>see <see cref="IEmpruntService.VerifierPresenceEchsPrevues"/></returns>
		public virtual BusinessResult<bool> VerifierPresenceEchsPrevues(Guid idDossier, DateTime dateDebut, DateTime dateFin)
		{
			// Unlike the methods above, this one has no out parameter. The flag and its business
			// outcome both come back inside the returned BusinessResult<bool>.
			this.BeforeCall("VerifierPresenceEchsPrevues");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						// Only sent values are wrapped. There is no Out slot to clear or read
						// back.
						SingleChannelCallParameter _idDossierParam = new SingleChannelCallParameter(idDossier, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dateDebutParam = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _dateFinParam = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.None);
						// The returned object is cast straight to BusinessResult<bool>, so a null
						// result is returned as null.
						BusinessResult<bool> __cr = (BusinessResult<bool>)this.CallMethod(typeof(IEmpruntService), "VerifierPresenceEchsPrevues", new SingleChannelCallParameter[] { _idDossierParam, _dateDebutParam, _dateFinParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierPresenceEchsPrevues");
			}

		}

		#region Implémentation de IPreferenceValeurService<CO_PrefEmprunt>

		/// <summary>
		/// The public name and the name given to BeforeCall and AfterCall are
		/// ChargerAggregatPreferenceValeur, but the provider is called under a different string.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _contexteParam = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The method is addressed on IEmpruntService under the name
						// ChargerAggregatPreferenceValeurContexte. The overloads of this interface
						// therefore reach the provider under distinct names, not by overload
						// resolution.
						BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>> __cr = (BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>>)this.CallMethod(typeof(IEmpruntService), "ChargerAggregatPreferenceValeurContexte", new SingleChannelCallParameter[] { _contexteParam, _idConceptParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Overload with an idMasque. It shares the BeforeCall and AfterCall name with the overload
		/// above but reaches the provider under a different method name.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _contexteParam = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						// idMasque is typed Nullable<int>, so a null mask is sent with that
						// declared type.
						SingleChannelCallParameter _idMasqueParam = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
						// Addressed as ChargerAggregatPreferenceValeurContexteMasque. The array
						// order is contexte, idConcept, idMasque.
						BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>> __cr = (BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>>)this.CallMethod(typeof(IEmpruntService), "ChargerAggregatPreferenceValeurContexteMasque", new SingleChannelCallParameter[] { _contexteParam, _idConceptParam, _idMasqueParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Takes only the concept identifier. It is the one ChargerSynthesePreferenceValeur
		/// overload whose provider name matches its own name.
		/// </summary>
		public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(Guid idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The single Guid is sent under the plain name
						// ChargerSynthesePreferenceValeur, and the result is cast to
						// BusinessResult<CO_PrefEmprunt>.
						BusinessResult<CO_PrefEmprunt> __cr = (BusinessResult<CO_PrefEmprunt>)this.CallMethod(typeof(IEmpruntService), "ChargerSynthesePreferenceValeur", new SingleChannelCallParameter[] { _idConceptParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Concept identifier plus an optional mask.
		/// </summary>
		public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idMasqueParam = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
						// Addressed as ChargerSynthesePreferenceValeurMasque, with idConcept first
						// and idMasque second.
						BusinessResult<CO_PrefEmprunt> __cr = (BusinessResult<CO_PrefEmprunt>)this.CallMethod(typeof(IEmpruntService), "ChargerSynthesePreferenceValeurMasque", new SingleChannelCallParameter[] { _idConceptParam, _idMasqueParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Context and concept identifier, with no mask.
		/// </summary>
		public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _contexteParam = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						// Addressed as ChargerSynthesePreferenceValeurContexte. Of the four
						// ChargerSynthesePreferenceValeur overloads, each uses a different
						// provider name.
						BusinessResult<CO_PrefEmprunt> __cr = (BusinessResult<CO_PrefEmprunt>)this.CallMethod(typeof(IEmpruntService), "ChargerSynthesePreferenceValeurContexte", new SingleChannelCallParameter[] { _contexteParam, _idConceptParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Context, concept identifier and an optional mask.
		/// </summary>
		public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _contexteParam = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idMasqueParam = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
						// Addressed as ChargerSynthesePreferenceValeurContexteMasque, with the
						// array order contexte, idConcept, idMasque.
						BusinessResult<CO_PrefEmprunt> __cr = (BusinessResult<CO_PrefEmprunt>)this.CallMethod(typeof(IEmpruntService), "ChargerSynthesePreferenceValeurContexteMasque", new SingleChannelCallParameter[] { _contexteParam, _idConceptParam, _idMasqueParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Saves a CO_PrefEmprunt value for a context and concept. The outcome is the returned
		/// BusinessResult.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefEmprunt entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _contexteParam = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The entity is wrapped by reference with type CO_PrefEmprunt. A retry
						// sends the same instance again.
						SingleChannelCallParameter _entiteParam = new SingleChannelCallParameter(entite, typeof(CO_PrefEmprunt), SingleChannelCallParameterModifier.None);
						// Addressed under the plain name EnregistrerPreferenceValeur. The result
						// is cast to BusinessResult, so a null passes through.
						BusinessResult __cr = (BusinessResult)this.CallMethod(typeof(IEmpruntService), "EnregistrerPreferenceValeur", new SingleChannelCallParameter[] { _contexteParam, _idConceptParam, _entiteParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Mask-aware save. It shares the BeforeCall and AfterCall name with the overload above but
		/// reaches a different provider method.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<int> idMasque, CO_PrefEmprunt entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter _contexteParam = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idConceptParam = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter _idMasqueParam = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
						// The entity comes last in the array, after the nullable mask, following
						// the parameter order of this overload.
						SingleChannelCallParameter _entiteParam = new SingleChannelCallParameter(entite, typeof(CO_PrefEmprunt), SingleChannelCallParameterModifier.None);
						// Addressed as EnregistrerPreferenceValeurMasque.
						BusinessResult __cr = (BusinessResult)this.CallMethod(typeof(IEmpruntService), "EnregistrerPreferenceValeurMasque", new SingleChannelCallParameter[] { _contexteParam, _idConceptParam, _idMasqueParam, _entiteParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		#endregion

		#region Implémentation de IPreferenceComptaService<PrefEmprunt>

		/// <summary>
		/// Although this member implements IPreferenceComptaService&lt;PrefEmprunt&gt;, the call is
		/// addressed on the IEmpruntService type like every other method in the class.
		/// </summary>
		public virtual BusinessResult<List<PreferenceCompta<PrefEmprunt>>> ChargerListePreferenceCompta(Guid idCategorie)
		{
			this.BeforeCall("ChargerListePreferenceCompta");
			try
			{
				int _attemptCount = 0;
				while (true)
				{
					try
					{
						// Only the category identifier is sent. There is no Out slot.
						SingleChannelCallParameter _idCategorieParam = new SingleChannelCallParameter(idCategorie, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The result is cast to
						// BusinessResult<List<PreferenceCompta<PrefEmprunt>>>, so a null result is
						// returned as null.
						BusinessResult<List<PreferenceCompta<PrefEmprunt>>> __cr = (BusinessResult<List<PreferenceCompta<PrefEmprunt>>>)this.CallMethod(typeof(IEmpruntService), "ChargerListePreferenceCompta", new SingleChannelCallParameter[] { _idCategorieParam });
						return __cr;
					}
					catch (Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _attemptCount))
						{
							_attemptCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListePreferenceCompta");
			}
		}

		#endregion
	}
}
