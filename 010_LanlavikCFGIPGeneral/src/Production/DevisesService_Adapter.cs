// This code file has been automatically generated, do not modify!
#pragma warning disable 1591
namespace Lanlavik.CFGIP.General.Production
{
	namespace Devises
	{
		/// <summary>
		/// Implements the WCF-facing contract IDevisesServiceDynamic_ForWCF on top of
		/// StandardServiceStubBase&lt;IDevisesService&gt;, passing each of its twelve operations to
		/// InnerInterface from that base. It is the counterpart of
		/// DevisesServiceDynamic_ForWCF_Adapter, which exposes IDevisesService instead. Every
		/// method has the same shape: BeforeCall and AfterCall bracket the whole operation under
		/// its name, and exceptions from the inner call go to OnExceptionCall, which chooses
		/// between another attempt and rethrowing.
		/// </summary>
		public class DevisesService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDevisesService>, IDevisesServiceDynamic_ForWCF
		{

		#region Generated Constructors

		/// <summary>
		/// The parameterless constructor sets nothing itself. Whatever InnerInterface and the
		/// BeforeCall, AfterCall and OnExceptionCall hooks rely on comes from
		/// StandardServiceStubBase.
		/// </summary>
		public DevisesService_Adapter()
		{
		}
		#endregion
        

            /// <summary>
            /// Méthode LireDeviseParDefaut
            /// </summary>
            /// <returns>IWBusinessResult&lt;string&gt;</returns>
            public virtual Lanlavik.Data.BusinessResult<string> LireDeviseParDefaut()
            {
                // The bracket opens before the try. An exception thrown by BeforeCall escapes
                // without AfterCall running, but once control is inside the try, AfterCall is
                // certain to run.
                this.BeforeCall("LireDeviseParDefaut");
                int i;
                try
                {
                    // The loop sets no limit on attempts. Example: if OnExceptionCall answers true
                    // for i = 0, 1 and 2 and false for i = 3, the inner method runs four times and
                    // the fourth exception reaches the caller.
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // Returning from inside the inner try leaves the loop and the method
                            // at once. The finally block runs before control reaches the caller.
                            return InnerInterface.LireDeviseParDefaut();
                        }
                        catch (System.Exception ex)
                        {
                            if (this.OnExceptionCall(ex, i)) // Some provider offers to retry
                            {
                            }
                            else
                            {
                                // A bare throw keeps the inner failure's original stack trace
                                // instead of starting a new one here.
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                    // Runs once for the whole operation, not once per attempt.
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
                // The name is typed as a literal and must match the method it sits in. This code
                // has no link between the string and the method, so a copy-and-paste slip would go
                // unnoticed.
                this.BeforeCall("LireDevise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // idDevise is sent again unchanged on every attempt. No trimming,
                            // normalisation or null check happens here.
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
                    // Closes the bracket under the same name that BeforeCall used.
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
                // The caller's list instance goes to the inner service directly, with no copy
                // made, on the first attempt and on each retry.
                this.BeforeCall("LireListeDevise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            return InnerInterface.LireListeDevise(listeIdDevise);
                        }
                        catch (System.Exception ex)
                        {
                            // i tells OnExceptionCall how many attempts failed before this one: 0
                            // on the first exception, 1 on the second, and so on.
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
                // Guid is a value type, so idEntreprise is copied into each inner call and can
                // never be null. idDevise is a string and may be.
                this.BeforeCall("LireDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // The BusinessResult from the inner service is returned untouched. Any
                            // failure it reports without throwing bypasses the retry logic
                            // completely.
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
                    // Because this runs only after the last attempt, the BeforeCall and AfterCall
                    // pair wraps one whole operation however many retries took place.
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
                // The two lists are not checked against each other here. Their lengths and
                // contents go to the inner service exactly as received.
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
                                // Once OnExceptionCall answers false, this rethrow ends both the
                                // loop and the method.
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
                // idEntreprise alone selects the result. An empty Guid is forwarded like any other
                // value.
                this.BeforeCall("LireToutesDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // Whatever list the inner service builds is returned inside its
                            // BusinessResult without being filtered or copied.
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
                // All three lists go together in one inner call. A retry sends the same three
                // instances again, and nothing here reverts what a failed earlier attempt may have
                // applied.
                this.BeforeCall("EnregistreDeviseEntreprise");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // The lists are passed in the order they were received. Because they
                            // share a type, swapping two of them would still compile.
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
                    // Runs whether the save succeeded or its final exception was rethrown.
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
                // Has the same parameter list as EnregistreDeviseEntreprise, but calls a separate
                // inner method and uses a separate name for the hooks.
                this.BeforeCall("EnregistreDevisesEntreprisePourTouteEntreprises");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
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
                // deviseDepart is the only input. Null or empty values are forwarded without any
                // check.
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
                // deviseDepart and deviseArrivee keep their positions in the inner call. Both are
                // plain strings, so the compiler would not catch them being swapped.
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
                // All four arguments go through untouched, including the DateTime, with no Kind
                // conversion, and the TypeTauxConversion value. An enum value outside its defined
                // members is not rejected here.
                this.BeforeCall("LireTauxConversionApplicable");
                int i;
                try
                {
                    for (i = 0; ; i++)
                    {
                        try
                        {
                            // Each retry repeats the request with the same reference date and rate
                            // type.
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
                // A false answer comes back inside the BusinessResult. Failing to reach the inner
                // service shows up as a rethrown exception instead of a false value.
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
                    // The final hook of the class. It runs once per call, after the last attempt,
                    // whatever the outcome.
                    this.AfterCall("ExisteDeviseEntreprise");
                }
            }
	}
}
}
#pragma warning restore 1591
