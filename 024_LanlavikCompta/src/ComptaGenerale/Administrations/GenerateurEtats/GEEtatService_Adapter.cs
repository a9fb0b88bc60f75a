/*
 * Serves the IGEEtatServiceDynamic_ForWCF operations by handing each call, with its arguments
 * unchanged, to InnerInterface, an IGEEtatService taken from the StandardServiceStubBase base
 * class, and returning that result as is. All seven methods share one shape. BeforeCall is called
 * with the operation name, then a loop repeats the inner call for as long as OnExceptionCall
 * accepts the exception thrown, and AfterCall runs in a finally block. The only state kept here is
 * a local counter of retries already granted for the current call. The retry policy itself is
 * decided by OnExceptionCall, which is not defined in this class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class GEEtatService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IGEEtatService>, IGEEtatServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamEtat>> ChargerListeParamEtatSimple(ParamEtatQuery parametres, bool chargerInfosBaseVersions)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs; both hooks receive the same literal operation name.
            BeforeCall("ChargerListeParamEtatSimple");
            // Counts retries already granted, not attempts: OnExceptionCall sees 0 for the first
            // failure, so the number of repeats is decided by that hook alone.
            int tentatives = 0;
            try
            {
                // The loop has no exit condition of its own: it ends only when the inner call
                // returns or when the rethrow below lets an exception out.
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeParamEtatSimple(parametres, chargerInfosBaseVersions);
                    }
                    catch (System.Exception ex)
                    {
                        // Every exception type reaches this hook, including errors raised by the
                        // inner service itself. Example: three failing attempts answered true,
                        // true, false are passed counts 0, 1 and 2, and the third exception is
                        // rethrown.
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
                        }
                        else
                        {
                            // A bare throw keeps the stack trace of the exception raised by the
                            // inner call.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether it returned the first time, after retries, or
                // by rethrowing.
                AfterCall("ChargerListeParamEtatSimple");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterVersionEtatSelonModele(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEtat, string codeEtat, string numeroVersion, string libelleVersion, string numeroVersionModele)
        {
            BeforeCall("AjouterVersionEtatSelonModele");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // On each retry the same six argument values go to the inner call again;
                        // nothing is recomputed between attempts.
                        return InnerInterface.AjouterVersionEtatSelonModele(perimetreId, typeEtat, codeEtat, numeroVersion, libelleVersion, numeroVersionModele);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
                        }
                        else
                        {
                            // Once OnExceptionCall refuses, the caller gets the inner exception
                            // rather than a BusinessResult.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("AjouterVersionEtatSelonModele");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.DateTime> ModifierStatutVersionEtat(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEtat, string codeEtat, System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> dicoVersionStatut, bool modifierDateEtat)
        {
            BeforeCall("ModifierStatutVersionEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // dicoVersionStatut is the same dictionary instance on every attempt and
                        // is not checked here, so null or empty input reaches the inner service as
                        // given.
                        return InnerInterface.ModifierStatutVersionEtat(perimetreId, typeEtat, codeEtat, dicoVersionStatut, modifierDateEtat);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("ModifierStatutVersionEtat");
            }
        }

        public virtual Lanlavik.Data.BusinessResult ModifierStatutListeVersionEtatEnLot(System.Collections.Generic.Dictionary<IdentifiantEtat, System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>> dicoEtat, bool modifierDateEtat)
        {
            BeforeCall("ModifierStatutListeVersionEtatEnLot");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // dicoEtat, keyed by IdentifiantEtat, is forwarded untouched; a retry
                        // resends the whole dictionary.
                        return InnerInterface.ModifierStatutListeVersionEtatEnLot(dicoEtat, modifierDateEtat);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("ModifierStatutListeVersionEtatEnLot");
            }
        }

        public virtual Lanlavik.Data.BusinessResult SupprimerVersionEtat(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEtat, string codeEtat, string numeroVersion, System.Guid caracteristiqueId)
        {
            BeforeCall("SupprimerVersionEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Returns the non-generic BusinessResult of the inner call; the retry loop
                        // never looks at its content, only at exceptions.
                        return InnerInterface.SupprimerVersionEtat(perimetreId, typeEtat, codeEtat, numeroVersion, caracteristiqueId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("SupprimerVersionEtat");
            }
        }

        public virtual Lanlavik.Data.BusinessResult SupprimerEtat(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEtat, string codeEtat)
        {
            BeforeCall("SupprimerEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A BusinessResult returned by the inner call ends the loop at once,
                        // whatever it reports; only a thrown exception can lead to a retry.
                        return InnerInterface.SupprimerEtat(perimetreId, typeEtat, codeEtat);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("SupprimerEtat");
            }
        }

        public virtual Lanlavik.Data.BusinessResult SupprimerListeEtat(System.Collections.Generic.List<IdentifiantEtat> listeIdEtat)
        {
            BeforeCall("SupprimerListeEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // listeIdEtat is passed as the same list instance on every attempt; an
                        // empty or null list is not intercepted here.
                        return InnerInterface.SupprimerListeEtat(listeIdEtat);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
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
                AfterCall("SupprimerListeEtat");
            }
        }
    }
}
