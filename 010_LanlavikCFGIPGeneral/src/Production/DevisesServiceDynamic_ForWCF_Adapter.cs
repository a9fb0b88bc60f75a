/*
 * Exposes the currency service contract IDevisesService to callers and passes each of its twelve
 * operations on to InnerInterface, an inner service reached through the ServiceProxyBase base
 * class. Every method follows one fixed sequence. BeforeCall runs with the method's own name. A
 * loop then calls the matching inner method with the unchanged arguments and returns its
 * BusinessResult on success. On an exception, the loop asks OnExceptionCall whether to try again.
 * AfterCall runs last with the same name. DevisesService_Adapter below works the other way round,
 * implementing IDevisesServiceDynamic_ForWCF on top of an IDevisesService. Warning CS1591 for
 * missing XML documentation is switched off until the restore at the end of the file.
 */
#pragma warning disable 1591
namespace Lanlavik.CFGIP.General.Production
{
	namespace Devises
	{
        /// <summary>
        /// Prise en charge des appels du WCF Stub Adapter côté client.
        /// </summary>
        public class DevisesServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDevisesServiceDynamic_ForWCF>, IDevisesService, Lanlavik.ServiceModel.IServiceBase
        {
                
		#region Generated Constructors

		/// <summary>
		/// Hands all four values straight to ServiceProxyBase and does nothing else. The endpoint
		/// configuration name, the WCF configuration file, the client context and the service
		/// provider are read only by the base class, and none of them is checked for null here.
		/// </summary>
		public DevisesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#endregion
                        

            /// <summary>
            /// Méthode LireDeviseParDefaut
            /// </summary>
            /// <returns>IWBusinessResult&lt;string&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<string> LireDeviseParDefaut()
            {
                // BeforeCall runs once per public call and sits outside the try. If it throws,
                // neither the inner call nor AfterCall happens. The literal must stay equal to the
                // one passed to AfterCall below, and renaming the method means editing both
                // strings.
                this.BeforeCall("LireDeviseParDefaut");
                // Declared before the try but read only inside the loop. It holds the number of
                // attempts that have already failed, not the number of attempts made.
                int i;
                try
                {
                    // The for statement has no exit condition of its own. It ends only by
                    // returning a result or through the throw below, so OnExceptionCall alone
                    // decides how many attempts are made. Example: the inner call fails, fails
                    // again, then succeeds. OnExceptionCall sees i = 0 and then i = 1, the third
                    // attempt's result is returned, and AfterCall runs once.
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // LireDeviseParDefaut takes no arguments, so every retry repeats an
                            // identical call. A successful return leaves the loop and the method
                            // together and still passes through the finally block.
                            return InnerInterface.LireDeviseParDefaut();
                        }
                        catch (System.Exception ex)
                        {
                            // OnExceptionCall gets the exception and the zero-based index of the
                            // failed attempt. A true answer falls through the empty branch, and
                            // the for statement then increments i before the next attempt.
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
                            }
                            else
                            {
                                // A bare throw rethrows the caught exception with its original
                                // stack trace. Callers therefore see the inner failure itself, not
                                // a new exception raised here.
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                    // Runs once per call, after all attempts are over rather than after each one.
                    // It runs whether a result was returned or the last exception was rethrown.
                    this.AfterCall("LireDeviseParDefaut");
                }
            }

            /// <summary>
            /// Méthode LireDevise
            /// </summary>
            /// <param name="idDevise">Argument idDevise</param>
            /// <returns>IWBusinessResult&lt;Lanlavik.CFGIP.General.Production.Devises.Devise&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<Devise> LireDevise(string idDevise)
            {
                // idDevise is not checked here. A null or empty identifier goes to the inner
                // service as it is, and any exception that causes goes through the same retry
                // decision as a transport failure would.
                this.BeforeCall("LireDevise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // The same idDevise string is sent again on every attempt, unchanged.
                            return InnerInterface.LireDevise(idDevise);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    // If OnExceptionCall itself throws, that exception leaves the catch block, no
                    // further attempt is made, and this finally block still runs.
                    this.AfterCall("LireDevise");
                }
            }

            /// <summary>
            /// Méthode LireListeDevise
            /// </summary>
            /// <param name="listeIdDevise">Argument listeIdDevise</param>
            /// <returns>IWBusinessResult&lt;List&lt;Lanlavik.CFGIP.General.Production.Devises.Devise&gt;&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Devise>> LireListeDevise(System.Collections.Generic.IList<string> listeIdDevise)
            {
                // listeIdDevise is a reference to the caller's list. This method neither copies
                // nor inspects it, so an empty or null list is forwarded unchanged.
                this.BeforeCall("LireListeDevise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // Each retry hands over the same list instance, not a snapshot taken
                            // before the first attempt.
                            return InnerInterface.LireListeDevise(listeIdDevise);
                        }
                        catch (System.Exception ex)
                        {
                            // Because i starts at 0 on the first failure, OnExceptionCall can tell
                            // a first failure from later ones and stop after a given count.
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    this.AfterCall("LireListeDevise");
                }
            }

            /// <summary>
            /// Méthode LireDeviseEntreprise
            /// </summary>
            /// <param name="idDevise">Argument idDevise</param>
            /// <param name="idEntreprise">Argument idEntreprise</param>
            /// <returns>IWBusinessResult&lt;Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<DeviseEntreprise> LireDeviseEntreprise(string idDevise, System.Guid idEntreprise)
            {
                // idEntreprise is a System.Guid, a value type, so it can never be null here.
                // Guid.Empty is forwarded like any other value. idDevise, a string, may be null.
                this.BeforeCall("LireDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // Both keys go unchanged to the inner service on each attempt. The
                            // BusinessResult that comes back is returned as it is, neither wrapped
                            // nor inspected.
                            return InnerInterface.LireDeviseEntreprise(idDevise, idEntreprise);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    this.AfterCall("LireDeviseEntreprise");
                }
            }

            /// <summary>
            /// Méthode LireListeDeviseEntreprise
            /// </summary>
            /// <param name="listeIdDevise">Argument listeIdDevise</param>
            /// <param name="listeIdEntreprise">Argument listeIdEntreprise</param>
            /// <returns>IWBusinessResult&lt;List&lt;Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise&gt;&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DeviseEntreprise>> LireListeDeviseEntreprise(System.Collections.Generic.IList<string> listeIdDevise, System.Collections.Generic.IList<System.Guid> listeIdEntreprise)
            {
                // The two lists are forwarded side by side. Their lengths are not compared and
                // their items are not paired or checked in this method.
                this.BeforeCall("LireListeDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            return InnerInterface.LireListeDeviseEntreprise(listeIdDevise, listeIdEntreprise);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
                            }
                            else
                            {
                                // Rethrowing from inside the for statement also ends the loop, so
                                // no further attempt starts once OnExceptionCall has answered
                                // false.
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                    this.AfterCall("LireListeDeviseEntreprise");
                }
            }

            /// <summary>
            /// Méthode LireToutesDeviseEntreprise
            /// </summary>
            /// <param name="idEntreprise">Argument idEntreprise</param>
            /// <returns>IWBusinessResult&lt;List&lt;Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise&gt;&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DeviseEntreprise>> LireToutesDeviseEntreprise(System.Guid idEntreprise)
            {
                // Only idEntreprise selects the data. The returned list inside the BusinessResult
                // comes straight from InnerInterface, with no filtering or sorting here.
                this.BeforeCall("LireToutesDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            return InnerInterface.LireToutesDeviseEntreprise(idEntreprise);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    // As in the other operations, this marks the end of the whole call, including
                    // every retry.
                    this.AfterCall("LireToutesDeviseEntreprise");
                }
            }

            /// <summary>
            /// Méthode EnregistreDeviseEntreprise
            /// </summary>
            /// <param name="listeDeviseEntrepriseAjoutee">Argument listeDeviseEntrepriseAjoutee</param>
            /// <param name="listeDeviseEntrepriseModifiee">Argument listeDeviseEntrepriseModifiee</param>
            /// <param name="listeDeviseEntrepriseSupprimee">Argument listeDeviseEntrepriseSupprimee</param>
            /// <returns>IWBusinessResult</returns>
            public virtual Lanlavik.Data.BusinessResult EnregistreDeviseEntreprise(System.Collections.Generic.IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee, System.Collections.Generic.IList<DeviseEntreprise> listeDeviseEntrepriseModifiee, System.Collections.Generic.IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee)
            {
                // The three lists reach the inner service in a single call. On a retry, all three
                // instances are sent again, and nothing in this method undoes what an earlier
                // failed attempt may already have applied.
                this.BeforeCall("EnregistreDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // The non-generic BusinessResult from the inner call is returned as it
                            // is. A failure reported inside that result, rather than thrown, is
                            // not retried.
                            return InnerInterface.EnregistreDeviseEntreprise(listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    // Runs whether the save returned normally or its last exception was rethrown.
                    this.AfterCall("EnregistreDeviseEntreprise");
                }
            }

            /// <summary>
            /// Méthode EnregistreDevisesEntreprisePourTouteEntreprises
            /// </summary>
            /// <param name="listeDeviseEntrepriseAjoutee">Argument listeDeviseEntrepriseAjoutee</param>
            /// <param name="listeDeviseEntrepriseModifiee">Argument listeDeviseEntrepriseModifiee</param>
            /// <param name="listeDeviseEntrepriseSupprimee">Argument listeDeviseEntrepriseSupprimee</param>
            /// <returns>IWBusinessResult</returns>
            public virtual Lanlavik.Data.BusinessResult EnregistreDevisesEntreprisePourTouteEntreprises(System.Collections.Generic.IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee, System.Collections.Generic.IList<DeviseEntreprise> listeDeviseEntrepriseModifiee, System.Collections.Generic.IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee)
            {
                // Takes the same three list parameters as EnregistreDeviseEntreprise but calls a
                // different inner method and reports to the hooks under its own name. The two
                // methods cannot be swapped for one another without changing which inner operation
                // runs.
                this.BeforeCall("EnregistreDevisesEntreprisePourTouteEntreprises");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // The three lists are passed in the same order as they were received.
                            // Since all three share one type, the compiler would not catch two of
                            // them being swapped.
                            return InnerInterface.EnregistreDevisesEntreprisePourTouteEntreprises(listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    this.AfterCall("EnregistreDevisesEntreprisePourTouteEntreprises");
                }
            }

            /// <summary>
            /// Méthode LireListeTauxConversion
            /// </summary>
            /// <param name="deviseDepart">Argument deviseDepart</param>
            /// <returns>IWBusinessResult&lt;List&lt;Lanlavik.CFGIP.General.Production.Devises.TauxConversion&gt;&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TauxConversion>> LireListeTauxConversion(string deviseDepart)
            {
                // deviseDepart is the only input and is forwarded without any null or empty check.
                this.BeforeCall("LireListeTauxConversion");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            return InnerInterface.LireListeTauxConversion(deviseDepart);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    // Closes the bracket opened by BeforeCall, under the same name.
                    this.AfterCall("LireListeTauxConversion");
                }
            }

            /// <summary>
            /// Méthode LireTauxConversion
            /// </summary>
            /// <param name="deviseDepart">Argument deviseDepart</param>
            /// <param name="deviseArrivee">Argument deviseArrivee</param>
            /// <returns>IWBusinessResult&lt;Lanlavik.CFGIP.General.Production.Devises.TauxConversion&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<TauxConversion> LireTauxConversion(string deviseDepart, string deviseArrivee)
            {
                // deviseDepart and deviseArrivee are both plain strings passed in fixed positions.
                // Swapping them here would send each value in the other's place with no
                // compile-time error.
                this.BeforeCall("LireTauxConversion");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            return InnerInterface.LireTauxConversion(deviseDepart, deviseArrivee);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    this.AfterCall("LireTauxConversion");
                }
            }

            /// <summary>
            /// Méthode LireTauxConversionApplicable
            /// </summary>
            /// <param name="deviseDepart">Argument deviseDepart</param>
            /// <param name="deviseArrivee">Argument deviseArrivee</param>
            /// <param name="dateReference">Argument dateReference</param>
            /// <param name="typeTaux">Argument typeTaux</param>
            /// <returns>IWBusinessResult&lt;Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<TauxBancaireFiscal> LireTauxConversionApplicable(string deviseDepart, string deviseArrivee, System.DateTime dateReference, TypeTauxConversion typeTaux)
            {
                // dateReference is a DateTime passed without any time-zone or Kind conversion.
                // typeTaux is a TypeTauxConversion value. Neither is validated, so an enum value
                // outside its declared members reaches the inner service as it is.
                this.BeforeCall("LireTauxConversionApplicable");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // All four arguments are sent again unchanged on each retry, so every
                            // attempt asks for the rate at the same reference date.
                            return InnerInterface.LireTauxConversionApplicable(deviseDepart, deviseArrivee, dateReference, typeTaux);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    this.AfterCall("LireTauxConversionApplicable");
                }
            }

            /// <summary>
            /// Méthode ExisteDeviseEntreprise
            /// </summary>
            /// <param name="idDevise">Argument idDevise</param>
            /// <param name="idEntreprise">Argument idEntreprise</param>
            /// <returns>IWBusinessResult&lt;bool&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<bool> ExisteDeviseEntreprise(string idDevise, System.Guid idEntreprise)
            {
                // The bool answer arrives wrapped in a BusinessResult. If the inner service cannot
                // be reached and OnExceptionCall declines to retry, the caller gets the rethrown
                // exception, never a false value.
                this.BeforeCall("ExisteDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            return InnerInterface.ExisteDeviseEntreprise(idDevise, idEntreprise);
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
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
                    // Last hook of the last operation. Like the others, it runs once after the
                    // final attempt, whatever that attempt's outcome.
                    this.AfterCall("ExisteDeviseEntreprise");
                }
            }
    }
}
}
#pragma warning restore 1591
