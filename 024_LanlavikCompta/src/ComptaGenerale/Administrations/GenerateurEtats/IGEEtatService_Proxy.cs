/*
 * Client proxy implementing IGEEtatService over a single channel. Each method wraps every argument
 * in a SingleChannelCallParameter, has the SingleChannelProxyBase base class run the operation
 * through CallMethod, and casts the returned object to the declared result type. The operation is
 * named by typeof(IGEEtatService) plus a string literal, with arguments given as an array in
 * declaration order, so nothing at compile time ties them to the interface signature. BeforeCall
 * and AfterCall bracket each operation, and OnExceptionCall decides, from the exception and the
 * retries made, whether to try again.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Client proxy for the IGEEtatService service.
    /// </summary>
    public class IGEEtatService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IGEEtatService
    {
        /// <summary>
        /// Holds nothing itself: the SingleChannelCaller, service provider and client context all
        /// go to the base class, which is where CallMethod and the call hooks come from.
        /// </summary>
        public IGEEtatService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
                    : base(caller, serviceProvider, clientContext)
        { }

        /// <summary>
        /// ChargerListeParamEtatSimple
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamEtat>> ChargerListeParamEtatSimple(ParamEtatQuery parametres, bool chargerInfosBaseVersions)
        {
            // Outside the try: if BeforeCall throws, no parameters are built and AfterCall does
            // not run.
            BeforeCall("ChargerListeParamEtatSimple");
            // Number of retries already granted, starting at 0 for each invocation.
            int tentatives = 0;
            try
            {
                // Unbounded loop; it ends by returning a reply, or by the rethrow once
                // OnExceptionCall returns false.
                while (true)
                {
                    try
                    {
                        // The wrappers are built inside the loop, so each attempt gets new
                        // SingleChannelCallParameter objects around the same argument values. Each
                        // records the declared parameter type through typeof rather than the
                        // runtime type, and uses SingleChannelCallParameterModifier.None.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametresParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(ParamEtatQuery), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter chargerInfosBaseVersionsParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(chargerInfosBaseVersions, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The string names the IGEEtatService method and the array follows its
                        // parameter order. The cast sits inside the try, so a reply of another
                        // type raises InvalidCastException, which OnExceptionCall then handles
                        // like any other exception.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamEtat>>)CallMethod(typeof(IGEEtatService), "ChargerListeParamEtatSimple", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						        {
							        parametresParameter,
							        chargerInfosBaseVersionsParameter
						        });
                    }
                    catch (System.Exception ex)
                    {
                        // Every exception from building the parameters, from CallMethod or from
                        // the cast arrives here. Example: failures answered true then false are
                        // passed counts 0 and 1; the second exception is rethrown and AfterCall
                        // runs once.
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per invocation, after success or after the final rethrow, never once
                // per attempt.
                AfterCall("ChargerListeParamEtatSimple");
            }
        }

        /// <summary>
        /// AjouterVersionEtatSelonModele
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterVersionEtatSelonModele(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEtat, string codeEtat, string numeroVersion, string libelleVersion, string numeroVersionModele)
        {
            // Same bracket as ChargerListeParamEtatSimple: the hooks get the operation name as a
            // string literal.
            BeforeCall("AjouterVersionEtatSelonModele");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The array below lists perimetreId, typeEtat, codeEtat, numeroVersion,
                        // libelleVersion and numeroVersionModele in signature order; with four
                        // string parameters in a row, a swapped entry would still compile.
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeEtat, typeof(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The type is given as typeof(string) instead of being read from the
                        // value, so a null codeEtat still has a type, which codeEtat.GetType()
                        // could not give.
                        Lanlavik.ServiceModel.SingleChannelCallParameter codeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeEtat, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter numeroVersionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroVersion, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter libelleVersionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(libelleVersion, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter numeroVersionModeleParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroVersionModele, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is cast to BusinessResult<DateTime>; a mismatch is thrown
                        // inside the try and goes to OnExceptionCall.
                        return (Lanlavik.Data.BusinessResult<System.DateTime>)CallMethod(typeof(IGEEtatService), "AjouterVersionEtatSelonModele", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						        {
							        perimetreIdParameter,
							        typeEtatParameter,
							        codeEtatParameter,
							        numeroVersionParameter,
							        libelleVersionParameter,
							        numeroVersionModeleParameter
						        });
                    }
                    catch (System.Exception ex)
                    {
                        // A refusal rethrows; acceptance increments the counter and rebuilds all
                        // six wrappers on the next pass.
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
                AfterCall("AjouterVersionEtatSelonModele");
            }
        }

        /// <summary>
        /// ModifierStatutVersionEtat
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> ModifierStatutVersionEtat(System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEtat, string codeEtat, System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> dicoVersionStatut, bool modifierDateEtat)
        {
            // Brackets the whole operation, including all retries, under the name
            // ModifierStatutVersionEtat.
            BeforeCall("ModifierStatutVersionEtat");
            int tentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeEtat, typeof(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter codeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeEtat, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The full generic Dictionary<string, StatutVersion> type is recorded, so
                        // the wrapper carries the key and value types even when dicoVersionStatut
                        // is null or empty.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dicoVersionStatutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoVersionStatut, typeof(System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // modifierDateEtat is last both in the signature and in the array below.
                        Lanlavik.ServiceModel.SingleChannelCallParameter modifierDateEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(modifierDateEtat, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Cast to BusinessResult<DateTime>, as in AjouterVersionEtatSelonModele.
                        return (Lanlavik.Data.BusinessResult<System.DateTime>)CallMethod(typeof(IGEEtatService), "ModifierStatutVersionEtat", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						        {
							        perimetreIdParameter,
							        typeEtatParameter,
							        codeEtatParameter,
							        dicoVersionStatutParameter,
							        modifierDateEtatParameter
						        });
                    }
                    catch (System.Exception ex)
                    {
                        // Same decision as elsewhere: true repeats the call with new wrappers
                        // around the same dictionary instance, and false rethrows.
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

        /// <summary>
        /// ModifierStatutListeVersionEtatEnLot
        /// </summary>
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
                        // The nested dictionary type keyed by IdentifiantEtat is written out in
                        // full; the dictionary itself is neither inspected nor changed here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dicoEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoEtat, typeof(System.Collections.Generic.Dictionary<IdentifiantEtat, System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter modifierDateEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(modifierDateEtat, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is the non-generic BusinessResult; any BusinessResult
                        // returned ends the loop, whatever it reports.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IGEEtatService), "ModifierStatutListeVersionEtatEnLot", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						        {
							        dicoEtatParameter,
							        modifierDateEtatParameter
						        });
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
                // Runs once even if the call was attempted several times.
                AfterCall("ModifierStatutListeVersionEtatEnLot");
            }
        }

        /// <summary>
        /// SupprimerVersionEtat
        /// </summary>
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
                        // Five wrappers, in signature order: two Guid values, the TypeEtat enum
                        // and two strings.
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeEtat, typeof(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter codeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeEtat, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter numeroVersionParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroVersion, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // caracteristiqueId is recorded as System.Guid and comes last, after
                        // numeroVersion.
                        Lanlavik.ServiceModel.SingleChannelCallParameter caracteristiqueIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(caracteristiqueId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is cast to the non-generic BusinessResult inside the try, so a
                        // wrong reply type also reaches OnExceptionCall.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IGEEtatService), "SupprimerVersionEtat", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						        {
							        perimetreIdParameter,
							        typeEtatParameter,
							        codeEtatParameter,
							        numeroVersionParameter,
							        caracteristiqueIdParameter
						        });
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, tentatives))
                        {
                            ++tentatives;
                        }
                        else
                        {
                            // Rethrown unchanged once OnExceptionCall declines.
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

        /// <summary>
        /// SupprimerEtat
        /// </summary>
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
                        // Only three wrappers here: perimetreId, typeEtat and codeEtat, built the
                        // same way as the first three in SupprimerVersionEtat.
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeEtat, typeof(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter codeEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeEtat, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Any BusinessResult returned ends the loop at once; only a thrown
                        // exception can lead to a retry.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IGEEtatService), "SupprimerEtat", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						        {
							        perimetreIdParameter,
							        typeEtatParameter,
							        codeEtatParameter
						        });
                    }
                    catch (System.Exception ex)
                    {
                        // Passed the count of retries so far: 0, then 1, 2 and so on while the
                        // hook keeps returning true.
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

        /// <summary>
        /// SupprimerListeEtat
        /// </summary>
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
                        // The list is wrapped with its full List<IdentifiantEtat> type; a null or
                        // empty list is not intercepted here and goes to CallMethod as given.
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeIdEtatParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdEtat, typeof(System.Collections.Generic.List<IdentifiantEtat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A single-element array, since SupprimerListeEtat has one parameter.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IGEEtatService), "SupprimerListeEtat", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						        {
							        listeIdEtatParameter
						        });
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception, including one from the cast, comes here; a true answer
                        // builds the wrapper again and resends the same list.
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
                // The last hook of the proxy's sequence, reached once per invocation.
                AfterCall("SupprimerListeEtat");
            }
        }
    }
}
