/*
 * Wraps every operation of the transfer service interface in the same call sequence: BeforeCall
 * with the operation name, then the forwarded call to InnerInterface, then AfterCall in a finally
 * block. When the inner call throws, the exception and the count of failures already handled go to
 * OnExceptionCall. A true answer replays the same call with the same arguments, and a false answer
 * rethrows the exception to the caller. Arguments, including the out parameter of
 * ObtientNomEtTypePosteCourant, are passed through unchanged, and the inner result is returned as
 * is. The retry counter is local to each call, so no retry state carries over between operations.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Progiciel.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
	/// <summary>
	/// Each operation delegates to the InnerInterface of the generic stub base, which is typed on
	/// ITransfPSServiceV1, and adds no logic of its own beyond the retry loop. Every operation is
	/// virtual, so a subclass can override one of them without changing the others.
	/// </summary>
	public class TransfPSServiceV1_Adapter : StandardServiceStubBase<ITransfPSServiceV1>, ITransfPSServiceV1Dynamic_ForWCF
    {
		#region ITransfPSServiceV1

		public virtual SimpleBusinessResultV2<ServeurTransfertV1> FournirCaracteristiquesServeurCentral (ExternalContextV1 contextV1)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this call
			// and the inner service is never reached.
			BeforeCall("FournirCaracteristiquesServeurCentral");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                // The loop has no exit condition of its own. It ends only when an attempt returns
                // or when an exception is rethrown, so OnExceptionCall alone decides how many
                // replays happen.
                while (true)
                {
                    try
                    {
                        // The return leaves both the loop and the method, and the finally block
                        // below still runs.
                        return this.InnerInterface.FournirCaracteristiquesServeurCentral(contextV1);
                    }
                    catch (Exception cEx)
                    {
                        // retry is the number of failures already handled before this one, so the
                        // first failure is reported with 0. For example, if the inner call throws
                        // twice and then succeeds, the calls are OnExceptionCall(ex, 0) returning
                        // true, then OnExceptionCall(ex, 1) returning true, and the third attempt
                        // returns.
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            // The counter grows only for handled failures, so each value passed to
                            // OnExceptionCall is one more than the previous one within the same
                            // call.
                            retry++;
                        }
                        else
                        {
                            // A bare throw keeps the original exception object and its stack
                            // trace, so the caller sees the inner failure rather than a new
                            // exception raised here.
                            throw;
                        }
                    }
                }
			} 
			finally
			{
				// Runs once per public call, whether the call returns or throws, and not once per
				// attempt. In the example above, AfterCall runs a single time after the third
				// attempt.
				AfterCall("FournirCaracteristiquesServeurCentral");
			}

		}
		/// <summary>
		/// Same pattern as above. The same param reference is resent on each replay, and the
		/// adapter neither copies it nor checks it for null.
		/// </summary>
		public virtual SimpleBusinessResultV2<ServeurTransfertV1> FournirCaracteristiquesServeur (ExternalContextV1 contextV1, FournirCaracteristiquesServeurParamV1 param)
		{
			BeforeCall("FournirCaracteristiquesServeur");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FournirCaracteristiquesServeur(contextV1, param);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("FournirCaracteristiquesServeur");
			}

		}
		/// <summary>
		/// nomServeur goes to the inner call untouched on every attempt, so a null or empty name is
		/// left for the inner service to handle.
		/// </summary>
		public virtual SimpleBusinessResultV2<ServeurTransfertV1> ChargerParametrageServeurTransfert (ExternalContextV1 contextV1, string nomServeur)
		{
			BeforeCall("ChargerParametrageServeurTransfert");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerParametrageServeurTransfert(contextV1, nomServeur);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("ChargerParametrageServeurTransfert");
			}

		}
		/// <summary>
		/// The dictionary is returned exactly as the inner service produced it. No copy or
		/// filtering is done here, so the caller receives the same instance.
		/// </summary>
		public virtual SimpleBusinessResultV2<Dictionary<string, CaracteristiquesServeurV1>> FournirServeursAffectationDossiers (ExternalContextV1 contextV1, FournirServeursAffectationDossiersParamV1 param)
		{
			BeforeCall("FournirServeursAffectationDossiers");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FournirServeursAffectationDossiers(contextV1, param);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("FournirServeursAffectationDossiers");
			}

		}
		/// <summary>
		/// idMiseAJour is forwarded as given, and replays reuse the same value.
		/// </summary>
		public virtual SimpleBusinessResultV2<List<HistoMiseAJourV1>> ChargerListeHistoriqueMiseAJour (ExternalContextV1 contextV1, string idMiseAJour)
		{
			BeforeCall("ChargerListeHistoriqueMiseAJour");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeHistoriqueMiseAJour(contextV1, idMiseAJour);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("ChargerListeHistoriqueMiseAJour");
			}

		}
		/// <summary>
		/// typePoste is assigned only by the inner call. The compiler accepts this because the
		/// method can return only through that call, and its other exit is a throw. When replays
		/// happen, the caller receives the value set by the attempt that finally returned.
		/// </summary>
		public virtual SimpleBusinessResultV2<string> ObtientNomEtTypePosteCourant (ExternalContextV1 contextV1, out int typePoste)
		{
			BeforeCall("ObtientNomEtTypePosteCourant");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        // A failed attempt leaves no result here. Only the successful attempt's
                        // out value reaches the caller.
                        return this.InnerInterface.ObtientNomEtTypePosteCourant(contextV1, out typePoste);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("ObtientNomEtTypePosteCourant");
			}

		}
		/// <summary>
		/// parametre is resent unchanged on each attempt, so a handled failure replays exactly the
		/// same request.
		/// </summary>
		public virtual SimpleBusinessResultV2<List<MiseAJourV1>> FournirListeMisesAJour (ExternalContextV1 contextV1, ListeMiseAJourParamV1 parametre)
		{
			BeforeCall("FournirListeMisesAJour");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FournirListeMisesAJour(contextV1, parametre);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("FournirListeMisesAJour");
			}

		}
		/// <summary>
		/// The non-generic result type is passed through the same retry and AfterCall handling as
		/// the generic ones.
		/// </summary>
		public virtual SimpleBusinessResultV2 VerifierExistenceServeurParametre (ExternalContextV1 contextV1, string nomServeur)
		{
			BeforeCall("VerifierExistenceServeurParametre");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.VerifierExistenceServeurParametre(contextV1, nomServeur);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("VerifierExistenceServeurParametre");
			}

		}
		/// <summary>
		/// If OnExceptionCall accepts the failure, the same miseAJour object is sent again on the
		/// replay.
		/// </summary>
		public virtual SimpleBusinessResultV2 FinReceptionMiseAJour (ExternalContextV1 contextV1, MiseAJourV1 miseAJour)
		{
			BeforeCall("FinReceptionMiseAJour");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FinReceptionMiseAJour(contextV1, miseAJour);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("FinReceptionMiseAJour");
			}

		}
		/// <summary>
		/// histoMiseAJour is forwarded by reference, and the adapter neither records nor alters it
		/// between attempts.
		/// </summary>
		public virtual SimpleBusinessResultV2 MajHistoriqueMiseAJour (ExternalContextV1 contextV1, HistoMiseAJourV1 histoMiseAJour)
		{
			BeforeCall("MajHistoriqueMiseAJour");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.MajHistoriqueMiseAJour(contextV1, histoMiseAJour);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("MajHistoriqueMiseAJour");
			}

		}
		/// <summary>
		/// The same list reference is passed on each attempt, and the adapter neither copies it nor
		/// checks it, so a null list reaches the inner call as is.
		/// </summary>
		public virtual SimpleBusinessResultV2 ModifierListeMiseAJour (ExternalContextV1 contextV1, List<MiseAJourV1> listeMisesAJour)
		{
			BeforeCall("ModifierListeMiseAJour");
			try
			{
                // Pseudo-catch perpétuel : rejeu tant que l'exception est gérée

                int retry = 0;
                while (true)
                {
                    try
                    {
                        // Any exception from this call, including one caused by the list contents,
                        // goes through OnExceptionCall like all the others.
                        return this.InnerInterface.ModifierListeMiseAJour(contextV1, listeMisesAJour);
                    }
                    catch (Exception cEx)
                    {
                        bool handled = OnExceptionCall(cEx, retry);
                        if (handled)
                        {
                            retry++;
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
				AfterCall("ModifierListeMiseAJour");
			}

		}

		#endregion

		/// <summary>
		/// Sets nothing itself. The inner interface used by every operation is obtained through the
		/// base stub class, not passed in here.
		/// </summary>
		public TransfPSServiceV1_Adapter()
		{
		}
    }
}
