/*
 * Implements IEmpruntService by forwarding every call, with its arguments and out parameters
 * passed through unchanged, to the IEmpruntServiceDynamic_ForWCF object that the ServiceProxyBase
 * base class exposes as InnerInterface. Every method has the same shape: BeforeCall with the
 * method name, then a loop that makes the inner call and returns its result, then AfterCall in a
 * finally block. When the inner call throws, OnExceptionCall is given the exception and the number
 * of retries granted so far, and its answer decides whether the call is made again or the
 * exception is rethrown. The loan methods, the preference methods typed on CO_PrefEmprunt and the
 * preference list method all follow this pattern. The class keeps no state of its own, and the
 * constructor only hands its four arguments to the base class.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// class d'adaptation des methodes du service permettant de gerer la deconnexion du service in-proc
    /// </summary>
     public class EmpruntServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEmpruntServiceDynamic_ForWCF>, IEmpruntService
    {
		#region constructeurs
        /// <summary>
        /// default constructor ServiceProxyBase.
        /// </summary>
        /// <param name="endpointConfigurationName">System.String</param>
        /// <param name="wcfFileConfig">System.String</param>
        /// <param name="context">Lanlavik.ServiceModel.ClientContextBase</param>
        /// <param name="serviceProvider">Lanlavik.ServiceModel.ServiceProvider</param>
        public EmpruntServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        #endregion

		#region methodes gerées par le contrat
        /// <summary>
		/// gestion des deconnexions in-proc
		/// Methode VerifierUniciteNumeroEmprunt
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="numero">System.String</param>
		/// <param name="businessResult">out Lanlavik.Data.BusinessResult</param>
		/// <returns>Nullable System.Guid
        /// </returns>
		public virtual System.Nullable<System.Guid> VerifierUniciteNumeroEmprunt(System.Guid dossierId, System.String numero, out BusinessResult businessResult)
		{
			// BeforeCall is outside the try, so if it throws, neither the inner call nor AfterCall
			// runs. Its literal is the method name, and it must stay the same as the one given to
			// AfterCall in the finally block.
			this.BeforeCall("VerifierUniciteNumeroEmprunt");
			// Counts retries already granted, not attempts. The first failure reaches
			// OnExceptionCall with 0, the second with 1, and so on. The counter is local, so each
			// call to this method starts again at 0.
			int retryCnt = 0;
			try
			{
				// The loop has no exit condition of its own. It ends only through the return
				// inside the try or through the rethrow in the catch.
				do
				{
					try
					{
						// A successful call returns at once, which leaves the loop and runs the
						// finally block. The inner call assigns the out businessResult. If that
						// call throws, businessResult stays unassigned, which C# allows because
						// the method then leaves by exception or tries again.
						return this.InnerInterface.VerifierUniciteNumeroEmprunt(dossierId,numero,out businessResult);
					}                
					catch (Exception ex)
					{
						// OnExceptionCall decides from the exception and the retry count whether
						// to try again. True loops back for another call, and false rethrows. The
						// bare throw passes the original exception and its stack trace to the
						// caller unchanged.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							// This increment is what lets OnExceptionCall see a growing count. For
							// example, after two granted retries, a third failure is reported with
							// 2; without the increment, every failure would be reported as the
							// first.
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs exactly once per call, whether the call succeeds or ends with the final
				// rethrow, and however many retries came between. BeforeCall and AfterCall
				// therefore stay paired whenever BeforeCall itself returned normally.
				this.AfterCall("VerifierUniciteNumeroEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode EnregistrerEmpruntAvecObjet
		/// </summary>
		/// <param name="emprunt">Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt</param>
		/// <param name="idExercice">Nullable System.Guid</param>
		/// <param name="objet">Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt</param>
		/// <param name="dateRealisation">System.DateTime</param>
		/// <param name="criteresEtendue">Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt</param>
		/// <param name="businessResult">out Lanlavik.Data.BusinessResult</param>
		/// <returns>Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt
        /// </returns>
		public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt EnregistrerEmpruntAvecObjet(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt,System.Nullable<System.Guid> idExercice,Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objet,System.DateTime dateRealisation,Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult businessResult)
		{
			// Same wrapper as VerifierUniciteNumeroEmprunt. The six arguments, including the
			// nullable idExercice and the extended-criteria enum, reach the inner service
			// unchanged.
			this.BeforeCall("EnregistrerEmpruntAvecObjet");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// A granted retry passes the same emprunt and objet instances again, so
						// the next attempt receives whatever state the failed attempt left in
						// them. It also sends this save request to the inner service a second
						// time.
						return this.InnerInterface.EnregistrerEmpruntAvecObjet(emprunt,idExercice,objet,dateRealisation,criteresEtendue,out businessResult);
					}                
					catch (Exception ex)
					{
						// Any exception type reaches OnExceptionCall, and nothing is filtered
						// here. The whole choice between retrying and failing belongs to the base
						// class.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs after the returned Emprunt has been produced or after the final rethrow,
				// never between retries.
				this.AfterCall("EnregistrerEmpruntAvecObjet");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode EnregistrerEmpruntsImport
		/// </summary>
		/// <param name="emprunts">System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)</param>
		/// <param name="infoClotureEmprunts">System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt)</param>
		/// <param name="listeBr">out System.Collections.Generic.Dictionary(System.Guid,Lanlavik.Data.BusinessResult)</param>
		/// <returns>void
        /// </returns>
		public virtual void EnregistrerEmpruntsImport(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts,System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt> infoClotureEmprunts, out System.Collections.Generic.Dictionary<System.Guid,BusinessResult> listeBr)
		{
			// The name passed here is also the one AfterCall receives. This keeps the two hooks
			// for this bulk import matched by name.
			this.BeforeCall("EnregistrerEmpruntsImport");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The inner call fills listeBr, a dictionary of BusinessResult values
						// keyed by Guid. This adapter neither reads nor checks it and passes it
						// straight to the caller.
						this.InnerInterface.EnregistrerEmpruntsImport(emprunts,infoClotureEmprunts,out listeBr);
						// The explicit return is needed in a void method. Without it, control
						// would reach the end of the try after a success, and the while(true)
						// would call EnregistrerEmpruntsImport again indefinitely.
						return;
					}                
					catch (Exception ex)
					{
						// On a retry, both lists are passed again as the same instances. A second
						// attempt therefore sends the whole import again, not only the part that
						// failed.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Paired with the BeforeCall above, whatever the outcome of the import.
				this.AfterCall("EnregistrerEmpruntsImport");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode SupprimerEmprunt
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="empruntId">System.Guid</param>
		/// <param name="businessResult">out Lanlavik.Data.BusinessResult</param>
		/// <returns>void
        /// </returns>
		public virtual void SupprimerEmprunt(System.Guid dossierId,System.Guid empruntId, out BusinessResult businessResult)
		{
			// Wraps the delete of one loan, identified by dossierId and empruntId.
			this.BeforeCall("SupprimerEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The inner call assigns businessResult. Success is reported through it,
						// not through a return value.
						this.InnerInterface.SupprimerEmprunt(dossierId,empruntId,out businessResult);
						// As in every void wrapper here, this return is what stops the infinite
						// loop after a successful delete.
						return;
					}                
					catch (Exception ex)
					{
						// If a retry is granted, the same delete request is issued again with the
						// same two Guids.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once, after the delete completes or after the last rethrow.
				this.AfterCall("SupprimerEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ObtenirDernierNumeroOrdreEmprunt
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Int32
        /// </returns>
		public virtual System.Int32 ObtenirDernierNumeroOrdreEmprunt(System.Guid dossierId, out BusinessResult br)
		{
			// Wraps a call that returns an int, and br carries the business outcome beside it.
			this.BeforeCall("ObtenirDernierNumeroOrdreEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The int from the inner service is returned as is. This adapter adds no
						// default or range check, so a zero or negative value reaches the caller
						// untouched.
						return this.InnerInterface.ObtenirDernierNumeroOrdreEmprunt(dossierId,out br);
					}                
					catch (Exception ex)
					{
						// The same retry decision as in every method here, based on the exception
						// and retryCnt.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Closes the call started by BeforeCall with the same name.
				this.AfterCall("ObtenirDernierNumeroOrdreEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ObtenirDatePremierEmprunt
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>Nullable System.DateTime
        /// </returns>
		public virtual System.Nullable<System.DateTime> ObtenirDatePremierEmprunt(System.Guid dossierId, out BusinessResult br)
		{
			// The wrapped call returns a nullable DateTime, so a null from the inner service
			// passes to the caller unchanged.
			this.BeforeCall("ObtenirDatePremierEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// br and the returned date both come from a single inner call. A retry
						// replaces both with the values from the new attempt.
						return this.InnerInterface.ObtenirDatePremierEmprunt(dossierId,out br);
					}                
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs after the date is returned or after the final exception.
				this.AfterCall("ObtenirDatePremierEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode EstCompteEmpruntLieAEmprunt
		/// </summary>
		/// <param name="idCompteEmprunt">System.Guid</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Boolean
        /// </returns>
		public virtual System.Boolean EstCompteEmpruntLieAEmprunt(System.Guid idCompteEmprunt, out BusinessResult br)
		{
			// Wraps a boolean query keyed only by idCompteEmprunt, with no dossier identifier.
			this.BeforeCall("EstCompteEmpruntLieAEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// If the call fails and no retry is granted, the caller gets the
						// exception, not false. A boolean result therefore always comes from a
						// completed inner call.
						return this.InnerInterface.EstCompteEmpruntLieAEmprunt(idCompteEmprunt,out br);
					}                
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call, whatever the number of retries.
				this.AfterCall("EstCompteEmpruntLieAEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerEmprunt
		/// </summary>
		/// <param name="idEmprunt">System.Guid</param>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="idExercice">Nullable System.Guid</param>
		/// <param name="criteresEtendue">Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt
        /// </returns>
		public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmprunt(System.Guid idEmprunt,System.Guid dossierId,System.Nullable<System.Guid> idExercice,Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// Loads one loan. idExercice may be null and is forwarded as is with the other three
			// arguments.
			this.BeforeCall("ChargerEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The returned Emprunt comes straight from the inner service. A null
						// result is not turned into an error here.
						return this.InnerInterface.ChargerEmprunt(idEmprunt,dossierId,idExercice,criteresEtendue,out br);
					}                
					catch (Exception ex)
					{
						// A granted retry reloads the loan with the same identifiers and criteria.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Paired with BeforeCall("ChargerEmprunt").
				this.AfterCall("ChargerEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerEmpruntEtVisas
		/// </summary>
		/// <param name="idEmprunt">System.Guid</param>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="idExercice">Nullable System.Guid</param>
		/// <param name="criteresEtendue">Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt</param>
		/// <param name="emprunt">out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt</param>
		/// <param name="visaEmprunt">out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite</param>
		/// <param name="visaModule">out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>void
        /// </returns>
		public virtual void ChargerEmpruntEtVisas(System.Guid idEmprunt,System.Guid dossierId,System.Nullable<System.Guid> idExercice,Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt,out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEmprunt,out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule,out BusinessResult br)
		{
			// Wraps a void call whose results all come back through four out parameters rather
			// than a return value.
			this.BeforeCall("ChargerEmpruntEtVisas");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// emprunt, visaEmprunt, visaModule and br are all assigned by this single
						// inner call. If a retry happens, all four come from the attempt that
						// finally succeeds.
						this.InnerInterface.ChargerEmpruntEtVisas(idEmprunt,dossierId,idExercice,criteresEtendue,out emprunt,out visaEmprunt,out visaModule,out br);
						// Ends the loop after the four out values have been set. Without it, the
						// load would repeat forever.
						return;
					}                
					catch (Exception ex)
					{
						// If this returns false, the exception propagates, and none of the four
						// out parameters counts as assigned for the caller.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs after the loan and its visas have been returned or after the last rethrow.
				this.AfterCall("ChargerEmpruntEtVisas");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerListeEmprunt
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="idExercice">Nullable System.Guid</param>
		/// <param name="criteresEtendue">Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)
        /// </returns>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmprunt(System.Guid dossierId,System.Nullable<System.Guid> idExercice,Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// Wraps the loading of a dossier's loans. The nullable idExercice and the criteria are
			// forwarded as given.
			this.BeforeCall("ChargerListeEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The list object from the inner service goes to the caller directly. No
						// copy is made and no null is replaced by an empty list.
						return this.InnerInterface.ChargerListeEmprunt(dossierId,idExercice,criteresEtendue,out br);
					}                
					catch (Exception ex)
					{
						// The retry count passed here is the number of retries already granted for
						// this call.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call, after the list is returned or the final failure.
				this.AfterCall("ChargerListeEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerListeEmpruntAvecDeblocage
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="criteresEtendue">Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)
        /// </returns>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmpruntAvecDeblocage(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// The same list wrapper, but this overload takes no exercise identifier, only
			// dossierId and the criteria.
			this.BeforeCall("ChargerListeEmpruntAvecDeblocage");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Returns the inner service's list unchanged, together with br.
						return this.InnerInterface.ChargerListeEmpruntAvecDeblocage(dossierId,criteresEtendue,out br);
					}                
					catch (Exception ex)
					{
						// A refusal here rethrows the original exception with its stack trace.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Closes the ChargerListeEmpruntAvecDeblocage call opened above.
				this.AfterCall("ChargerListeEmpruntAvecDeblocage");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerListeObjet
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt)
        /// </returns>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt> ChargerListeObjet(System.Guid dossierId, out BusinessResult br)
		{
			// Loads the ObjetEmprunt list for a dossier. It has the same wrapper shape, with a
			// single identifier argument.
			this.BeforeCall("ChargerListeObjet");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The result and br come from the same inner call.
						return this.InnerInterface.ChargerListeObjet(dossierId,out br);
					}                
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs whether the list was returned or the call failed.
				this.AfterCall("ChargerListeObjet");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode NumeroEmpruntExiste
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="empruntId">System.Guid</param>
		/// <param name="domaineId">System.Int32</param>
		/// <param name="numeroEmprunt">System.String</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Boolean
        /// </returns>
		public virtual System.Boolean NumeroEmpruntExiste(System.Guid dossierId,System.Guid empruntId,System.Int32 domaineId,System.String numeroEmprunt, out BusinessResult br)
		{
			// Wraps an existence check that takes four inputs: dossierId, empruntId, the int
			// domaineId and the string numeroEmprunt.
			this.BeforeCall("NumeroEmpruntExiste");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// A null or empty numeroEmprunt is forwarded as is. Any check on it
						// belongs to the inner service.
						return this.InnerInterface.NumeroEmpruntExiste(dossierId,empruntId,domaineId,numeroEmprunt,out br);
					}                
					catch (Exception ex)
					{
						// As elsewhere, only OnExceptionCall decides whether a failed check is
						// tried again.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Paired with BeforeCall("NumeroEmpruntExiste").
				this.AfterCall("NumeroEmpruntExiste");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode EnregistrerDonneesCapitalRestantDuSaisiEmprunt
		/// </summary>
		/// <param name="donneesCapitalRestantDu">Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>void
        /// </returns>
		public virtual void EnregistrerDonneesCapitalRestantDuSaisiEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt donneesCapitalRestantDu, out BusinessResult br)
		{
			// Wraps a void save of one DonneesCapitalRestantDuSaisiEmprunt object.
			this.BeforeCall("EnregistrerDonneesCapitalRestantDuSaisiEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The same donneesCapitalRestantDu instance is sent on each attempt. br is
						// the only result the caller gets.
						this.InnerInterface.EnregistrerDonneesCapitalRestantDuSaisiEmprunt(donneesCapitalRestantDu,out br);
						// Ends the loop after a successful save. Without this return, the save
						// would be sent again after each success.
						return;
					}                
					catch (Exception ex)
					{
						// A granted retry sends the same save once more.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call to this save.
				this.AfterCall("EnregistrerDonneesCapitalRestantDuSaisiEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ObtenirIdEmpruntParDefautPourRemboursement
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="numero">System.String</param>
		/// <param name="compte">System.String</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Guid
        /// </returns>
		public virtual System.Guid ObtenirIdEmpruntParDefautPourRemboursement(System.Guid dossierId,System.String numero,System.String compte, out BusinessResult br)
		{
			// Wraps a lookup that returns a non-nullable Guid from dossierId and the two strings
			// numero and compte.
			this.BeforeCall("ObtenirIdEmpruntParDefautPourRemboursement");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Because the return type is Guid, the inner service cannot signal "not
						// found" with null. Whatever value it uses, possibly Guid.Empty, reaches
						// the caller unchanged.
						return this.InnerInterface.ObtenirIdEmpruntParDefautPourRemboursement(dossierId,numero,compte,out br);
					}                
					catch (Exception ex)
					{
						// The retry decision does not depend on the method name, only on the
						// exception and retryCnt.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Closes this lookup's call pairing.
				this.AfterCall("ObtenirIdEmpruntParDefautPourRemboursement");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerEmpruntParNumero
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="idExercice">System.Guid</param>
		/// <param name="numero">System.String</param>
		/// <param name="criteresEtendue">Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt
        /// </returns>
		public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmpruntParNumero(System.Guid dossierId,System.Guid idExercice,System.String numero,Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
		{
			// Unlike ChargerEmprunt, idExercice here is a required Guid, and the loan is selected
			// by its numero string.
			this.BeforeCall("ChargerEmpruntParNumero");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Forwards the four inputs and returns the inner service's Emprunt, which
						// may be null.
						return this.InnerInterface.ChargerEmpruntParNumero(dossierId,idExercice,numero,criteresEtendue,out br);
					}                
					catch (Exception ex)
					{
						// Same rule: true retries with the same arguments, and false rethrows.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs after the load or after the final exception.
				this.AfterCall("ChargerEmpruntParNumero");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode InitialiserPassageEcriture
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="simulationEntreprise">out System.Boolean</param>
		/// <param name="simulationAssocie">out System.Boolean</param>
		/// <param name="gestionAssocie">out System.Boolean</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>void
        /// </returns>
		public virtual void InitialiserPassageEcriture(System.Guid dossierId, out System.Boolean simulationEntreprise,out System.Boolean simulationAssocie,out System.Boolean gestionAssocie, out BusinessResult br)
		{
			// Wraps a void call whose results are three booleans and br, all of them out
			// parameters.
			this.BeforeCall("InitialiserPassageEcriture");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// simulationEntreprise, simulationAssocie, gestionAssocie and br are all
						// set by this one inner call. After a retry, they reflect the attempt that
						// succeeded.
						this.InnerInterface.InitialiserPassageEcriture(dossierId,out simulationEntreprise,out simulationAssocie,out gestionAssocie,out br);
						// Needed so that a successful call leaves the loop instead of repeating.
						return;
					}                
					catch (Exception ex)
					{
						// When no retry is granted, the caller receives the exception and none of
						// the three flags.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once, however the call ended.
				this.AfterCall("InitialiserPassageEcriture");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ReporterEcheancesEmprunts
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="listeIdEmprunts">System.Collections.Generic.HashSet(System.Guid)</param>
		/// <param name="dateReference">System.DateTime</param>
		/// <param name="businessResult">Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Boolean
        /// </returns>
		public virtual System.Boolean ReporterEcheancesEmprunts(System.Guid dossierId,System.Collections.Generic.HashSet<System.Guid> listeIdEmprunts,System.DateTime dateReference,out BusinessResult businessResult)
		{
			// Wraps a call that takes a set of loan ids and a reference date and returns a boolean
			// along with businessResult.
			this.BeforeCall("ReporterEcheancesEmprunts");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The HashSet is passed as the same instance on every attempt. Duplicate
						// ids cannot occur in it, and an empty set is forwarded without any check
						// here.
						return this.InnerInterface.ReporterEcheancesEmprunts(dossierId,listeIdEmprunts,dateReference,out businessResult);
					}                
					catch (Exception ex)
					{
						// A granted retry asks the inner service to carry forward the same set of
						// loans again.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Paired with BeforeCall("ReporterEcheancesEmprunts").
				this.AfterCall("ReporterEcheancesEmprunts");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ObtenirIdCompteEmpruntAPartirCompteComptaGenerale
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="compteComptaGenerale">System.String</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Guid
        /// </returns>
		public virtual System.Guid ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(System.Guid dossierId,System.String compteComptaGenerale, out BusinessResult br)
		{
			// Resolves a loan account id from a general-ledger account string. The result is a
			// non-nullable Guid.
			this.BeforeCall("ObtenirIdCompteEmpruntAPartirCompteComptaGenerale");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// compteComptaGenerale is forwarded as given, with no trimming or null
						// check in this adapter.
						return this.InnerInterface.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(dossierId,compteComptaGenerale,out br);
					}                
					catch (Exception ex)
					{
						// The same retry decision as in the other wrappers.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs after the Guid is returned or the call fails.
				this.AfterCall("ObtenirIdCompteEmpruntAPartirCompteComptaGenerale");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ObtenirDonneesEcheancierPourEditionEmprunt
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="dateDebutExoN">System.DateTime</param>
		/// <param name="dateFinExoN">System.DateTime</param>
		/// <param name="dateDateExoNPlus14">System.DateTime</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.EditionEcheancierEmprunt)
        /// </returns>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.EditionEcheancierEmprunt> ObtenirDonneesEcheancierPourEditionEmprunt(System.Guid dossierId,System.DateTime dateDebutExoN,System.DateTime dateFinExoN,System.DateTime dateDateExoNPlus14, out BusinessResult br)
		{
			// Forwards three dates together with dossierId. This adapter checks nothing about
			// their order or range.
			this.BeforeCall("ObtenirDonneesEcheancierPourEditionEmprunt");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The list of EditionEcheancierEmprunt values and br come straight from
						// the inner service.
						return this.InnerInterface.ObtenirDonneesEcheancierPourEditionEmprunt(dossierId,dateDebutExoN,dateFinExoN,dateDateExoNPlus14,out br);
					}                
					catch (Exception ex)
					{
						// A granted retry repeats the query with the same three dates.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Closes the call for this query.
				this.AfterCall("ObtenirDonneesEcheancierPourEditionEmprunt");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ObtenirCumulsEcheancesParExercice
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="datesDebutExercice">System.DateTime[]</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.TransfertLiasseEmprunt)
        /// </returns>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.TransfertLiasseEmprunt> ObtenirCumulsEcheancesParExercice(System.Guid dossierId,System.DateTime[] datesDebutExercice, out BusinessResult br)
		{
			// Takes an array of exercise start dates. The same array reference is passed on every
			// attempt.
			this.BeforeCall("ObtenirCumulsEcheancesParExercice");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// A null or empty array is forwarded unchanged, and the inner service
						// decides what it means.
						return this.InnerInterface.ObtenirCumulsEcheancesParExercice(dossierId,datesDebutExercice,out br);
					}                
					catch (Exception ex)
					{
						// retryCnt only grows when OnExceptionCall returns true.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call to ObtenirCumulsEcheancesParExercice.
				this.AfterCall("ObtenirCumulsEcheancesParExercice");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerListeEmpruntPourPassageEcritures
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="dateDebut">System.DateTime</param>
		/// <param name="dateFin">System.DateTime</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)
        /// </returns>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmpruntPourPassageEcritures(System.Guid dossierId,System.DateTime dateDebut,System.DateTime dateFin, out BusinessResult br)
		{
			// Forwards a date range, dateDebut and dateFin, as given.
			this.BeforeCall("ChargerListeEmpruntPourPassageEcritures");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Returns the list of Emprunt values from the inner service with its br.
						return this.InnerInterface.ChargerListeEmpruntPourPassageEcritures(dossierId,dateDebut,dateFin,out br);
					}                
					catch (Exception ex)
					{
						// The same decision point for retry or rethrow.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Paired with the matching BeforeCall.
				this.AfterCall("ChargerListeEmpruntPourPassageEcritures");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode ChargerListeEmpruntStadeRemboursement
		/// </summary>
		/// <param name="dossierId">System.Guid</param>
		/// <param name="stadeRemboursement">Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStadeRemboursementEmprunt</param>
		/// <param name="br">out Lanlavik.Data.BusinessResult</param>
		/// <returns>System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)
        /// </returns>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmpruntStadeRemboursement(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStadeRemboursementEmprunt stadeRemboursement, out BusinessResult br)
		{
			// Filters loans by an EnumStadeRemboursementEmprunt value, which is forwarded without
			// validation.
			this.BeforeCall("ChargerListeEmpruntStadeRemboursement");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Returns the list from the inner service unchanged.
						return this.InnerInterface.ChargerListeEmpruntStadeRemboursement(dossierId,stadeRemboursement,out br);
					}                
					catch (Exception ex)
					{
						// On refusal, the original exception reaches the caller.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs after the list or the last failure.
				this.AfterCall("ChargerListeEmpruntStadeRemboursement");
			}
		}
		/// <summary>
		/// gestion des deconnexions in-proc
		/// Methode VerifierPresenceEchsPrevues
		/// </summary>
		/// <param name="idDossier">System.Guid</param>
		/// <param name="dateDebut">System.DateTime</param>
		/// <param name="dateFin">System.DateTime</param>
		/// <returns>Lanlavik.Data.BusinessResult(System.Boolean)
        /// </returns>
		public virtual Lanlavik.Data.BusinessResult<System.Boolean> VerifierPresenceEchsPrevues(System.Guid idDossier,System.DateTime dateDebut,System.DateTime dateFin)
		{
			// Unlike most loan methods here, this one has no out parameter. The business outcome
			// and the boolean come back together in a BusinessResult<bool>.
			this.BeforeCall("VerifierPresenceEchsPrevues");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The wrapped result is returned as the inner service built it, and this
						// adapter does not inspect it.
						return this.InnerInterface.VerifierPresenceEchsPrevues(idDossier,dateDebut,dateFin);
					}                
					catch (Exception ex)
					{
						// An exception thrown by the call still goes through the retry rule,
						// separately from any error carried inside the returned BusinessResult.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Closes the VerifierPresenceEchsPrevues call.
				this.AfterCall("VerifierPresenceEchsPrevues");
			}
		}
        #endregion

        #region methodes gerées par l'interface IPreferenceValeurService

        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode ChargerAggregatPreferenceValeur
        /// </summary>
        /// <param name="contexte">Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference</param>
		/// <param name="idConcept">System.Guid</param>
		/// <returns>Lanlavik.Data.BusinessResult(Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt))
        /// </returns>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(ContextePreference contexte,System.Guid idConcept)
		{
			// This overload and the next one pass the same name to BeforeCall and AfterCall, so
			// the base class hooks cannot tell these two overloads apart by name.
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Forwards contexte and idConcept and returns the aggregate wrapped in
						// BusinessResult, with no out parameter.
						return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte,idConcept);
					}                
					catch (Exception ex)
					{
						// The same retry rule applies to preference calls.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call to this overload.
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode ChargerAggregatPreferenceValeur
        /// </summary>
        /// <param name="contexte">Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference</param>
		/// <param name="idConcept">System.Guid</param>
		/// <param name="idMasque">Nullable System.Int32</param>
		/// <returns>Lanlavik.Data.BusinessResult(Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt))
        /// </returns>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(ContextePreference contexte,System.Guid idConcept,System.Nullable<System.Int32> idMasque)
		{
			// The overload that adds a nullable idMasque. It reports to the hooks under the same
			// name as the two-argument version.
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// idMasque is forwarded even when it is null. The inner overload decides
						// what null means.
						return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte,idConcept,idMasque);
					}                
					catch (Exception ex)
					{
						// The retry decision does not depend on which overload failed.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Paired with the BeforeCall of this overload.
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode ChargerSynthesePreferenceValeur
        /// </summary>
		/// <param name="idConcept">System.Guid</param>
		/// <returns>Lanlavik.Data.BusinessResult(Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)
        /// </returns>
        public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(System.Guid idConcept)
		{
			// The first of four ChargerSynthesePreferenceValeur overloads, and all four share one
			// hook name. This one takes only idConcept.
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Returns the BusinessResult<CO_PrefEmprunt> from the inner service
						// unchanged.
						return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
					}                
					catch (Exception ex)
					{
						// A true answer leads to another call with the same idConcept.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call to this overload.
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode ChargerSynthesePreferenceValeur
        /// </summary>
		/// <param name="idConcept">System.Guid</param>
		/// <param name="idMasque">Nullable System.Int32</param>
		/// <returns>Lanlavik.Data.BusinessResult(Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)
        /// </returns>
        public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(System.Guid idConcept,System.Nullable<System.Int32> idMasque)
		{
			// Adds a nullable idMasque to the idConcept-only overload.
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Both arguments are passed through, and a null idMasque is forwarded as
						// null.
						return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept,idMasque);
					}                
					catch (Exception ex)
					{
						// The same decision point as in every wrapper.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Closes this overload's call.
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode ChargerSynthesePreferenceValeur
        /// </summary>
        /// <param name="contexte">Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference</param>
		/// <param name="idConcept">System.Guid</param>
		/// <returns>Lanlavik.Data.BusinessResult(Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)
        /// </returns>
        public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(ContextePreference contexte,System.Guid idConcept)
		{
			// The overload with a ContextePreference and idConcept, without idMasque.
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The result wrapper comes straight from the inner service.
						return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte,idConcept);
					}                
					catch (Exception ex)
					{
						// A refusal rethrows and keeps the stack trace.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs after the result or the final exception.
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode ChargerSynthesePreferenceValeur
        /// </summary>
        /// <param name="contexte">Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference</param>
		/// <param name="idConcept">System.Guid</param>
		/// <param name="idMasque">Nullable System.Int32</param>
		/// <returns>Lanlavik.Data.BusinessResult(Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)
        /// </returns>
        public virtual BusinessResult<CO_PrefEmprunt> ChargerSynthesePreferenceValeur(ContextePreference contexte,System.Guid idConcept,System.Nullable<System.Int32> idMasque)
		{
			// The fullest overload, taking contexte, idConcept and a nullable idMasque.
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// All three arguments reach the matching inner overload unchanged.
						return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte,idConcept,idMasque);
					}                
					catch (Exception ex)
					{
						// A granted retry repeats the call with the same three values.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// The last of the four ChargerSynthesePreferenceValeur pairings.
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode EnregistrerPreferenceValeur
        /// </summary>
        /// <param name="contexte">Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference</param>
		/// <param name="idConcept">System.Guid</param>
		/// <param name="entite">Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt</param>
		/// <returns>Lanlavik.Data.BusinessResult
        /// </returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte,System.Guid idConcept,CO_PrefEmprunt entite)
		{
			// Saves a CO_PrefEmprunt for a context and concept. Both overloads report under the
			// name EnregistrerPreferenceValeur.
			this.BeforeCall("EnregistrerPreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// The outcome comes back as the returned BusinessResult, not as an out
						// parameter.
						return this.InnerInterface.EnregistrerPreferenceValeur(contexte,idConcept,entite);
					}                
					catch (Exception ex)
					{
						// A granted retry sends the same entite instance to be saved again.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call to this save.
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode EnregistrerPreferenceValeur
        /// </summary>
        /// <param name="contexte">Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference</param>
		/// <param name="idConcept">System.Guid</param>
		/// <param name="idMasque">Nullable System.Int32</param>
		/// <param name="entite">Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt</param>
		/// <returns>Lanlavik.Data.BusinessResult
        /// </returns>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte,System.Guid idConcept,System.Nullable<System.Int32> idMasque,CO_PrefEmprunt entite)
		{
			// The same save with a nullable idMasque placed between idConcept and entite, matching
			// the inner overload's argument order.
			this.BeforeCall("EnregistrerPreferenceValeur");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Arguments keep their order here. Swapping idMasque and entite would
						// select no matching inner overload.
						return this.InnerInterface.EnregistrerPreferenceValeur(contexte,idConcept,idMasque,entite);
					}                
					catch (Exception ex)
					{
						// The same retry rule as for the three-argument save.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Paired with BeforeCall("EnregistrerPreferenceValeur").
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}
        #endregion

        #region methodes gerées par l'interface IPreferenceComptaService 
        /// <summary>
        /// gestion des deconnexions in-proc
        /// Methode ChargerListePreferenceCompta
        /// </summary>
        /// <param name="idCategorie">System.Guid</param>
		/// <returns>Lanlavik.Data.BusinessResult(System.Collections.Generic.List(Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta(Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.PrefEmprunt)))
        /// </returns>
        public virtual BusinessResult<System.Collections.Generic.List<PreferenceCompta<PrefEmprunt>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			// Loads the PreferenceCompta<PrefEmprunt> entries for one category. Its element type
			// is PrefEmprunt, not the CO_PrefEmprunt used by the methods above.
			this.BeforeCall("ChargerListePreferenceCompta");
			int retryCnt = 0;
			try
			{
				do
				{
					try
					{
						// Returns the inner service's BusinessResult wrapping the list, without
						// copying it.
						return this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
					}                
					catch (Exception ex)
					{
						// The retry decision is made here, as in every other wrapper.
						if (this.OnExceptionCall(ex, retryCnt))
						{
							retryCnt++;
						}
						else throw;
					}
				}
				while (true);
			}
			finally
			{
				// Runs once per call, ending the pattern shared by all the wrappers.
				this.AfterCall("ChargerListePreferenceCompta");
			}
		}
        #endregion
    }
}
