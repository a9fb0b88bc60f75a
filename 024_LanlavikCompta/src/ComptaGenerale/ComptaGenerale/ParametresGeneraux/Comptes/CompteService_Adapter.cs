/*
 * Wraps the account-service operations listed here in one common call envelope. Each public method
 * reports its own name to BeforeCall, passes its arguments unchanged to InnerInterface, and
 * returns whatever that inner call returns, without reading or changing it. When the inner call
 * throws, OnExceptionCall receives the exception and a zero-based count of the earlier failures in
 * the same public call. A true answer makes the method call the inner operation again; a false
 * answer rethrows the original exception. The hooks, the retry decision and the inner
 * implementation all come from the StandardServiceStubBase base class, and this type declares no
 * fields of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using Lanlavik.ServiceModel.Runtime.Proxies;
    /// <summary>
    /// Gets InnerInterface, BeforeCall, OnExceptionCall and AfterCall from
    /// StandardServiceStubBase&lt;ICompteService&gt; and also implements
    /// ICompteServiceDynamic_ForWCF. Every method is virtual, so a subclass can replace the
    /// envelope of a single operation. An override that does not call the base method skips the
    /// hooks and the retry loop for that operation.
    /// </summary>
    public class CompteService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICompteService>, ICompteServiceDynamic_ForWCF
    {
        /// <summary>
        /// Every method below follows this same envelope, so the notes here apply to all of them.
        /// Worked case: the inner call throws twice and OnExceptionCall returns true both times.
        /// The first failure is reported with num 0 and the second with num 1, and the third
        /// attempt runs with num at 2. If that third attempt succeeds, its result goes back to the
        /// caller and AfterCall runs exactly once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiers> ChargerCompteInfosTiers(System.Guid tiersId, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers)
        {
            // BeforeCall is outside the try, so if it throws, neither the inner call nor AfterCall
            // runs. The hooks get only this string literal as the operation's name. Renaming the
            // method without also updating this literal and the one in the finally block leaves
            // the hooks reporting the old name.
            this.BeforeCall("ChargerCompteInfosTiers");
            try
            {
                // num counts the failed attempts within this one public call and starts at 0 for
                // the first attempt. It is a local variable, so two calls running at the same time
                // on the same adapter keep separate counts.
                int num = 0;
                // The loop has no exit condition of its own. It ends only through a successful
                // return or through the rethrow, so the number of retries is decided entirely by
                // OnExceptionCall.
                for (; ; )
                {
                    try
                    {
                        // A return inside the inner try leaves both the loop and the method at
                        // once. The outer finally block still runs AfterCall before the value
                        // reaches the caller.
                        return this.InnerInterface.ChargerCompteInfosTiers(tiersId, roleTiers);
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception deriving from System.Exception is caught, so every kind of
                        // failure from the inner call is offered to the retry decision, not only
                        // particular ones. A true answer continues the loop and a false answer
                        // ends the call.
                        if (!this.OnExceptionCall(ex, num))
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner failure rather than a new
                            // exception raised here.
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    // num grows only after a failure that OnExceptionCall chose to retry. After
                    // the first swallowed failure the next report uses 1, and after the second it
                    // uses 2.
                    num++;
                }
            }
            finally
            {
                // Runs once per public call, whatever the outcome. It runs after a successful
                // return, after the rethrow, and also when OnExceptionCall itself throws, because
                // all of these leave the outer try.
                this.AfterCall("ChargerCompteInfosTiers");
            }
        }
        /// <summary>
        /// Forwards dossierId, exerciceId, compteId and niveauContenuCompte in that order. None of
        /// the four is inspected here, and every attempt passes the same four values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParId(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerCompteParId");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // A retry repeats exactly this call with identical arguments. Whether a
                        // repeated attempt can give a different outcome depends only on what
                        // happens behind InnerInterface.
                        return this.InnerInterface.ChargerCompteParId(dossierId, exerciceId, compteId, niveauContenuCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParId");
            }
        }
        /// <summary>
        /// Same shape as ChargerCompteParId, but the third argument is the string numeroCompte
        /// instead of a Guid. The string is forwarded untouched, with no trimming, no formatting
        /// and no null check, so any normalisation has to happen in the caller or in the inner
        /// service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParNumero(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            // This literal differs from the one used by ChargerCompteParId. The hooks can
            // therefore tell the two lookups apart, even though their argument lists differ only
            // in the type of the third parameter.
            this.BeforeCall("ChargerCompteParNumero");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte, niveauContenuCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParNumero");
            }
        }
        /// <summary>
        /// Third lookup with the shape dossierId, exerciceId, key, niveauContenuCompte, here keyed
        /// by the string codeAlpha. Because codeAlpha has the same type as numeroCompte in
        /// ChargerCompteParNumero, the compiler cannot catch a call made to the wrong one of the
        /// two methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParCodeAlpha(System.Guid dossierId, System.Guid exerciceId, string codeAlpha, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerCompteParCodeAlpha");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // If OnExceptionCall returns true for counts 0 and 1 but false for 2, this
                        // inner call runs three times, and the third exception is the one rethrown
                        // to the caller.
                        return this.InnerInterface.ChargerCompteParCodeAlpha(dossierId, exerciceId, codeAlpha, niveauContenuCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParCodeAlpha");
            }
        }
        /// <summary>
        /// Returns BusinessResult&lt;Guid?&gt;. Whatever the inner call yields, including a result
        /// whose Guid is null, is handed back without inspection. A second overload below adds an
        /// int domaineId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ChargerCompteIdParNumero(System.Guid dossierId, string numeroCompte)
        {
            // Both overloads of ChargerCompteIdParNumero pass this same literal to BeforeCall and
            // AfterCall, so the hooks cannot tell from the name alone which overload ran.
            this.BeforeCall("ChargerCompteIdParNumero");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerCompteIdParNumero(dossierId, numeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteIdParNumero");
            }
        }
        /// <summary>
        /// Overload with an int domaineId placed between dossierId and numeroCompte. The inner call
        /// on the next lines is bound at compile time to the matching three-argument overload of
        /// ICompteService.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ChargerCompteIdParNumero(System.Guid dossierId, int domaineId, string numeroCompte)
        {
            this.BeforeCall("ChargerCompteIdParNumero");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The argument order here matches this method's own signature, so moving
                        // domaineId in the signature also means changing this call.
                        return this.InnerInterface.ChargerCompteIdParNumero(dossierId, domaineId, numeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteIdParNumero");
            }
        }
        /// <summary>
        /// Unlike ChargerCompteParNumero, this takes no exerciceId and no niveauContenuCompte. Only
        /// dossierId and numeroCompte reach the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteSansExoParNumero(System.Guid dossierId, string numeroCompte)
        {
            this.BeforeCall("ChargerCompteSansExoParNumero");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerCompteSansExoParNumero(dossierId, numeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteSansExoParNumero");
            }
        }
        /// <summary>
        /// The reverse direction of ChargerCompteIdParNumero: it maps a compteId to a number string
        /// returned as BusinessResult&lt;string&gt;. The returned result object is not checked
        /// here, so an empty or null payload reaches the caller unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerNumeroCompteSansExoParId(System.Guid dossierId, System.Guid compteId)
        {
            this.BeforeCall("ChargerNumeroCompteSansExoParId");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerNumeroCompteSansExoParId(dossierId, compteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerNumeroCompteSansExoParId");
            }
        }
        /// <summary>
        /// comptesId is passed as the same List instance on every attempt, and the adapter makes no
        /// copy of it. domaineId may be null, and a null is forwarded as null rather than being
        /// replaced by a default.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, string>> ChargerNumerosCompteSansExoParListeId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> comptesId, System.Nullable<int> domaineId)
        {
            this.BeforeCall("ChargerNumerosCompteSansExoParListeId");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // Because the same list instance is reused, a retry sees any change made
                        // to comptesId during a failed attempt.
                        return this.InnerInterface.ChargerNumerosCompteSansExoParListeId(dossierId, comptesId, domaineId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerNumerosCompteSansExoParListeId");
            }
        }
        /// <summary>
        /// Fourth lookup with the dossierId, exerciceId, string key, niveauContenuCompte shape.
        /// Only the meaning of the key and the hook name differ from ChargerCompteParCodeAlpha.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParCodeTva(System.Guid dossierId, System.Guid exerciceId, string codeTva, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerCompteParCodeTva");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerCompteParCodeTva(dossierId, exerciceId, codeTva, niveauContenuCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteParCodeTva");
            }
        }
        /// <summary>
        /// Takes a single FiltreCompte. All selection criteria travel inside that object, and the
        /// adapter forwards the reference without reading any of it, so a null filter reaches the
        /// inner call as null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltreCompte filtreCompte)
        {
            this.BeforeCall("ChargerListeCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The same FiltreCompte reference is reused on every attempt, so if a
                        // failed attempt changed the filter, the next attempt sees the changed
                        // version.
                        return this.InnerInterface.ChargerListeCompte(filtreCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompte");
            }
        }
        /// <summary>
        /// Needs only dossierId and returns a List&lt;Guid&gt; exactly as the inner call produced
        /// it. The adapter adds no caching, so every call reaches InnerInterface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdCptCentralisateurDeCompteAuxiliaire(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeIdCptCentralisateurDeCompteAuxiliaire");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeIdCptCentralisateurDeCompteAuxiliaire(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    // Worked sequence: first failure, OnExceptionCall(ex, 0) returns true and num
                    // becomes 1; second failure, OnExceptionCall(ex, 1) returns false and that
                    // second exception is rethrown.
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeIdCptCentralisateurDeCompteAuxiliaire");
            }
        }
        /// <summary>
        /// listeCompteId is an IEnumerable&lt;Guid&gt;, and the adapter never enumerates it. If it
        /// is a deferred query, it is evaluated only where the inner call iterates it. That can
        /// happen again on each attempt, and a changing source can then yield a different set of
        /// ids on a retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteParId(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<System.Guid> listeCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            this.BeforeCall("ChargerListeCompteParId");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCompteParId(dossierId, exerciceId, listeCompteId, niveauContenuCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteParId");
            }
        }
        /// <summary>
        /// Takes a concrete List&lt;Guid&gt; rather than an IEnumerable and returns a
        /// List&lt;string&gt;. The adapter enforces no link between the count or order of the ids
        /// and the count or order of the returned strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeNumeroCompteParListeId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeCompteId)
        {
            this.BeforeCall("ChargerListeNumeroCompteParListeId");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeNumeroCompteParListeId(dossierId, listeCompteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeNumeroCompteParListeId");
            }
        }
        /// <summary>
        /// Paged read. The result pairs a nullable Guid key with the list of accounts. The adapter
        /// keeps no paging position between calls, so the caller has to supply firstKey itself on
        /// every call, and a null firstKey is forwarded as null.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteParPage(System.Nullable<System.Guid> firstKey, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltreCompte filtreCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            // Both ChargerListeCompteParPage overloads report this same literal, so the hooks
            // cannot tell the page-size variant apart from this one.
            this.BeforeCall("ChargerListeCompteParPage");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCompteParPage(firstKey, filtreCompte, niveauContenuCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteParPage");
            }
        }
        /// <summary>
        /// Same as the overload above, plus the int limitePagination. The value is forwarded
        /// without any range check, so zero or a negative number reaches the inner call unchanged.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteParPage(System.Nullable<System.Guid> firstKey, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltreCompte filtreCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, int limitePagination)
        {
            this.BeforeCall("ChargerListeCompteParPage");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // Calls the four-argument inner overload. A retry reuses firstKey as it
                        // was given, so the retry asks for the same page and does not move on to
                        // the next one.
                        return this.InnerInterface.ChargerListeCompteParPage(firstKey, filtreCompte, niveauContenuCompte, limitePagination);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteParPage");
            }
        }
        /// <summary>
        /// Takes an IntervalleCompte from the Intervalles namespace. Its bounds are neither read
        /// nor ordered here, so the adapter does not reject an interval whose bounds are reversed
        /// or null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteSansExoDossierParIntervalle(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervalleCompte)
        {
            this.BeforeCall("ChargerListeCompteSansExoDossierParIntervalle");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCompteSansExoDossierParIntervalle(dossierId, intervalleCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteSansExoDossierParIntervalle");
            }
        }
        /// <summary>
        /// firstKey comes before dossierId, the reverse of the many methods here that start with
        /// dossierId. A caller holding two plain Guids can pass them in the wrong order without a
        /// compile error, because Guid converts implicitly to Guid?.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteEtalon>> ChargerListeCompteEtalonParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeCompteEtalonParPage");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // Returns a PaginatedBusinessResult of CompteEtalon, not of Compte, so its
                        // pages cannot be mixed with those of ChargerListeCompteParPage.
                        return this.InnerInterface.ChargerListeCompteEtalonParPage(firstKey, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteEtalonParPage");
            }
        }
        /// <summary>
        /// Forwards six arguments in order, including the flag chargerInfosEtalonEtTiers and the
        /// short tailleNumeroCompte. niveauComptenuCompte carries a NiveauContenuCompte value, like
        /// the level parameter of the other loaders.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte> ChargerSaisieCompte(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauComptenuCompte, bool chargerInfosEtalonEtTiers, short tailleNumeroCompte)
        {
            this.BeforeCall("ChargerSaisieCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerSaisieCompte(dossierId, exerciceId, compteId, niveauComptenuCompte, chargerInfosEtalonEtTiers, tailleNumeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        // This also catches exceptions that do not come from the inner service,
                        // such as an InvalidCastException raised inside the inner proxy, and
                        // offers them to the same retry decision.
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerSaisieCompte");
            }
        }
        /// <summary>
        /// Returns a plain BusinessResult with no payload, handed back as it is. When
        /// OnExceptionCall asks for a retry, the whole operation is issued again for the same
        /// dossierId and exerciceId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ReinitialiserCyclePC(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("ReinitialiserCyclePC");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The adapter does not check whether a failed attempt had already taken
                        // effect before the next attempt is sent.
                        return this.InnerInterface.ReinitialiserCyclePC(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ReinitialiserCyclePC");
            }
        }
        /// <summary>
        /// Write operation whose first argument is niveau, unlike the loaders, which put the level
        /// last. exercicesId is an IEnumerable&lt;Guid&gt; passed on unevaluated. On a retry the
        /// same Compte and CompteInfosEtalon instances are sent again, and the adapter does not
        /// track whether the earlier attempt had already stored anything.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveau, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosEtalon infosEtalon, System.Collections.Generic.IEnumerable<System.Guid> exercicesId)
        {
            this.BeforeCall("EnregistrerCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // If the inner call changes the compte or infosEtalon objects before it
                        // throws, the retry forwards those changed objects.
                        return this.InnerInterface.EnregistrerCompte(niveau, compte, infosEtalon, exercicesId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCompte");
            }
        }
        /// <summary>
        /// Eleven positional arguments. Several of them share a type: the two Guids dossierId and
        /// exerciceId, the strings numeroCompte, libelleCompte and codeAlpha, and the bools
        /// estDossierCibleEtalon and estCreationDepuisNouveauTiers. The compiler cannot catch a
        /// caller that swaps two of them, whereas named arguments make the order irrelevant.
        /// idCompteCentralisateur may be null, and a null is forwarded as null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> CreerCompteSelonNumero(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, bool estDossierCibleEtalon, short tailleNumeroCompte, int nbCaractRadical, string libelleCompte, string codeAlpha, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte typeCompte, System.Nullable<System.Guid> idCompteCentralisateur, bool estCreationDepuisNouveauTiers)
        {
            this.BeforeCall("CreerCompteSelonNumero");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The returned BusinessResult<Compte> is passed back untouched. The
                        // adapter does not look at whether the inner call created the account or
                        // refused to.
                        return this.InnerInterface.CreerCompteSelonNumero(dossierId, exerciceId, numeroCompte, estDossierCibleEtalon, tailleNumeroCompte, nbCaractRadical, libelleCompte, codeAlpha, typeCompte, idCompteCentralisateur, estCreationDepuisNouveauTiers);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CreerCompteSelonNumero");
            }
        }
        /// <summary>
        /// Shorter overload, with no libelleCompte and no exerciceEstClos. Its flag
        /// dossierCibleEstEtalon sits in the same position as estDossierCibleEtalon in
        /// CreerCompteSelonNumero, and tailleNumeroCompte is a short while nbCaractRadical is an
        /// int.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerNouveauCompte(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical)
        {
            // Shares this hook name with the eight-argument overload below, so the hooks see both
            // creation paths under one name.
            this.BeforeCall("CreerNouveauCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.CreerNouveauCompte(dossierId, exerciceId, numeroCompte, dossierCibleEstEtalon, tailleNumeroCompte, nbCaractRadical);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CreerNouveauCompte");
            }
        }
        /// <summary>
        /// Adds libelleCompte and exerciceEstClos after nbCaractRadical. The compiler chooses
        /// between the two CreerNouveauCompte overloads by the argument count of the call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerNouveauCompte(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical, string libelleCompte, bool exerciceEstClos)
        {
            this.BeforeCall("CreerNouveauCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // Forwards to the eight-argument inner overload, keeping the argument
                        // order of this signature.
                        return this.InnerInterface.CreerNouveauCompte(dossierId, exerciceId, numeroCompte, dossierCibleEstEtalon, tailleNumeroCompte, nbCaractRadical, libelleCompte, exerciceEstClos);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CreerNouveauCompte");
            }
        }
        /// <summary>
        /// Batch form of CreerNouveauCompte. dicoNumeroEtLibelleCompte is a Dictionary&lt;string,
        /// string&gt;, so a key can appear only once per request. The dictionary instance is
        /// forwarded as it is, and the adapter makes no copy of it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerListeNouveauCompte(System.Guid dossierId, System.Guid exerciceId, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical, System.Collections.Generic.Dictionary<string, string> dicoNumeroEtLibelleCompte, bool exerciceEstClos)
        {
            this.BeforeCall("CreerListeNouveauCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.CreerListeNouveauCompte(dossierId, exerciceId, dossierCibleEstEtalon, tailleNumeroCompte, nbCaractRadical, dicoNumeroEtLibelleCompte, exerciceEstClos);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CreerListeNouveauCompte");
            }
        }
        /// <summary>
        /// Five arguments, with exerciceId last after two bools. estComptePresentSurExo and
        /// exerciceEstClos are both bool, so swapping them in a positional call compiles without
        /// any warning.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerSaisieCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte donneesSaisieCompte, bool estComptePresentSurExo, bool exerciceEstClos, System.Guid exerciceId)
        {
            this.BeforeCall("EnregistrerSaisieCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // On a retry the same SaisieCompte instance goes to the inner call again,
                        // carrying whatever state the failed attempt left in it.
                        return this.InnerInterface.EnregistrerSaisieCompte(niveauContenuCompte, donneesSaisieCompte, estComptePresentSurExo, exerciceEstClos, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EnregistrerSaisieCompte");
            }
        }
        /// <summary>
        /// Returns BusinessResult&lt;ResultatCreation&gt;. The target comes first as dossierCibleId
        /// and exerciceCreationCibleId, and the source follows as compteEtalonId, dossierEtalonId
        /// and domaineEtalonId. tailleNumeroCompteDossier is an int here, whereas the other
        /// creation methods take their size as a short.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceCreationCibleId, System.Guid compteEtalonId, System.Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier)
        {
            this.BeforeCall("CreerCompteDepuisEtalon");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.CreerCompteDepuisEtalon(dossierCibleId, exerciceCreationCibleId, compteEtalonId, dossierEtalonId, domaineEtalonId, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CreerCompteDepuisEtalon");
            }
        }
        /// <summary>
        /// Variant that finds the source account by numeroCompte instead of compteEtalonId.
        /// dossierEtalonParDefautId and domaineEtalonParDefautId are nullable and forwarded exactly
        /// as given, and no default is filled in here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalonParNumero(System.Guid dossierCibleId, System.Guid exerciceCreationCibleId, string numeroCompte, System.Nullable<System.Guid> dossierEtalonParDefautId, System.Nullable<int> domaineEtalonParDefautId, int tailleNumeroCompteDossier)
        {
            this.BeforeCall("CreerCompteDepuisEtalonParNumero");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.CreerCompteDepuisEtalonParNumero(dossierCibleId, exerciceCreationCibleId, numeroCompte, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CreerCompteDepuisEtalonParNumero");
            }
        }
        /// <summary>
        /// Returns a list of ComptePourCompteBancaire items, a different element type from the list
        /// returned by ChargerListeComptesComptablesParCompteBancaire. The arguments go in the
        /// order dossierId, exerciceId, compteBancaireId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptePourCompteBancaire>> ChargerListeComptesParCompteBancaire(System.Guid dossierId, System.Guid exerciceId, System.Guid compteBancaireId)
        {
            this.BeforeCall("ChargerListeComptesParCompteBancaire");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeComptesParCompteBancaire(dossierId, exerciceId, compteBancaireId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeComptesParCompteBancaire");
            }
        }
        /// <summary>
        /// Takes the same three Guid values as the method above but in a different order, with
        /// compteBancaireId first. All three are Guid, so the compiler cannot catch a caller that
        /// uses the other method's order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeComptesComptablesParCompteBancaire(System.Guid compteBancaireId, System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("ChargerListeComptesComptablesParCompteBancaire");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The inner call receives the arguments in this method's order,
                        // compteBancaireId first, not in the order of
                        // ChargerListeComptesParCompteBancaire.
                        return this.InnerInterface.ChargerListeComptesComptablesParCompteBancaire(compteBancaireId, dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeComptesComptablesParCompteBancaire");
            }
        }
        /// <summary>
        /// typeTauxDefaut is a string forwarded untouched, and the result is a plain
        /// BusinessResult. A retry sends the whole request again with the same dossierId,
        /// tvaDefautId and typeTauxDefaut.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ViderTypeTauxDefautCompteParamSaisieSelonTVA(System.Guid dossierId, System.Guid tvaDefautId, string typeTauxDefaut)
        {
            this.BeforeCall("ViderTypeTauxDefautCompteParamSaisieSelonTVA");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ViderTypeTauxDefautCompteParamSaisieSelonTVA(dossierId, tvaDefautId, typeTauxDefaut);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ViderTypeTauxDefautCompteParamSaisieSelonTVA");
            }
        }
        /// <summary>
        /// Reads an account through dossierEtalonId, an int domaineEtalonId and compteId. Unlike
        /// ChargerCompteParId, it takes no exerciceId and no niveauContenuCompte.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteDepuisEtalon(System.Guid dossierEtalonId, int domaineEtalonId, System.Guid compteId)
        {
            this.BeforeCall("ChargerCompteDepuisEtalon");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerCompteDepuisEtalon(dossierEtalonId, domaineEtalonId, compteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteDepuisEtalon");
            }
        }
        /// <summary>
        /// Returns BusinessResult&lt;bool&gt;, and the answer sits inside that result object. The
        /// adapter neither turns an unsuccessful BusinessResult into an exception nor turns an
        /// exception into a result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(System.Guid dossierId, System.Guid compteCentralisateurId)
        {
            this.BeforeCall("CompteCentralisateurAComptesAuxiliaires");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // An exception that is not retried surfaces as an exception, not as a
                        // result with false inside it, so callers have to deal with both outcomes.
                        return this.InnerInterface.CompteCentralisateurAComptesAuxiliaires(dossierId, compteCentralisateurId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CompteCentralisateurAComptesAuxiliaires");
            }
        }
        /// <summary>
        /// The List&lt;LibelleTraduit&gt; instance is forwarded without a copy, so every attempt
        /// sends the same list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCompteLibelleTraduit(System.Guid dossierId, System.Guid compteId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.LibelleTraduit> listeLibelleTraduit)
        {
            this.BeforeCall("EnregistrerCompteLibelleTraduit");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerCompteLibelleTraduit(dossierId, compteId, listeLibelleTraduit);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCompteLibelleTraduit");
            }
        }
        /// <summary>
        /// The only method here keyed by entrepriseId rather than dossierId. compteBancaireId is
        /// nullable, and a null is forwarded as null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteCptBancaireDansComptesCompta(System.Guid entrepriseId, System.Nullable<System.Guid> compteBancaireId)
        {
            this.BeforeCall("ExisteCptBancaireDansComptesCompta");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The bool inside the returned result comes straight from the inner call,
                        // with no default applied when compteBancaireId is null.
                        return this.InnerInterface.ExisteCptBancaireDansComptesCompta(entrepriseId, compteBancaireId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ExisteCptBancaireDansComptesCompta");
            }
        }
        /// <summary>
        /// Two account-number strings come before dossierId, numCompteOrigine first and
        /// numCompteDestinataire second. Both are strings, so swapping them compiles and would
        /// reverse the recoding.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierCompteDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, System.Guid dossierId)
        {
            this.BeforeCall("RecodifierCompteDepuisAppliExt");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // A retry sends the same origin and destination again, and the adapter
                        // does not check whether an earlier attempt had already recoded the
                        // account.
                        return this.InnerInterface.RecodifierCompteDepuisAppliExt(numCompteOrigine, numCompteDestinataire, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("RecodifierCompteDepuisAppliExt");
            }
        }
        /// <summary>
        /// Same argument order as RecodifierCompteDepuisAppliExt, with a nullable exerciceCourantId
        /// added at the end. That value is forwarded even when it is null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierCompteDepuisTortaLia(string noCompteOrigine, string noCompteDestinataire, System.Guid dossierId, System.Nullable<System.Guid> exerciceCourantId)
        {
            this.BeforeCall("RecodifierCompteDepuisTortaLia");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.RecodifierCompteDepuisTortaLia(noCompteOrigine, noCompteDestinataire, dossierId, exerciceCourantId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("RecodifierCompteDepuisTortaLia");
            }
        }
        /// <summary>
        /// Takes dossierId and compteId and returns BusinessResult&lt;bool&gt;. Each call reaches
        /// InnerInterface, since the adapter caches no earlier answer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstCompteMouvemente(System.Guid dossierId, System.Guid compteId)
        {
            this.BeforeCall("EstCompteMouvemente");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.EstCompteMouvemente(dossierId, compteId);
                    }
                    catch (System.Exception ex)
                    {
                        // A lookup like this one can be repeated with no change to the request,
                        // and OnExceptionCall receives num so it can limit how many times that
                        // happens.
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EstCompteMouvemente");
            }
        }
        /// <summary>
        /// Same shape as EstCompteMouvemente, except that the second Guid is a compteBancaireId.
        /// Both parameters are Guid, so passing a compteId by mistake compiles.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstCompteBancaireUtilise(System.Guid dossierId, System.Guid compteBancaireId)
        {
            this.BeforeCall("EstCompteBancaireUtilise");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.EstCompteBancaireUtilise(dossierId, compteBancaireId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EstCompteBancaireUtilise");
            }
        }
        /// <summary>
        /// Returns BusinessResult&lt;bool&gt;, while the other Supprimer methods here return a
        /// plain BusinessResult. listeComptesExclus holds strings and listeCompteATraiter holds
        /// Guids, so the compiler catches a swap of the two lists.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerComptesNonUtilises(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesExclus, System.Collections.Generic.List<System.Guid> listeCompteATraiter, bool epurerPC)
        {
            this.BeforeCall("SupprimerComptesNonUtilises");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // epurerPC is forwarded as given. A retry sends both lists again as the
                        // same instances.
                        return this.InnerInterface.SupprimerComptesNonUtilises(dossierId, listeComptesExclus, listeCompteATraiter, epurerPC);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("SupprimerComptesNonUtilises");
            }
        }
        /// <summary>
        /// The only method here whose single argument is a whole Compte. That instance is handed to
        /// every attempt, and the adapter does not read its id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte)
        {
            this.BeforeCall("SupprimerCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.SupprimerCompte(compte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("SupprimerCompte");
            }
        }
        /// <summary>
        /// listeNumeroCompte is an IEnumerable&lt;string&gt; passed on unevaluated, so any deferred
        /// query behind it runs inside the inner call, once for every attempt that enumerates it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeCompteNonUtilises(System.Guid dossierId, System.Collections.Generic.IEnumerable<string> listeNumeroCompte)
        {
            this.BeforeCall("SupprimerListeCompteNonUtilises");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.SupprimerListeCompteNonUtilises(dossierId, listeNumeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeCompteNonUtilises");
            }
        }
        /// <summary>
        /// tailleCpt comes first, then the list of dossier ids. The Dictionary&lt;Guid,
        /// List&lt;string&gt;&gt; result is returned exactly as the inner call built it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<string>>> RecupererDossiersNonTraitablesRetailleCpt(int tailleCpt, System.Collections.Generic.List<System.Guid> listeIdDossier)
        {
            this.BeforeCall("RecupererDossiersNonTraitablesRetailleCpt");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.RecupererDossiersNonTraitablesRetailleCpt(tailleCpt, listeIdDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("RecupererDossiersNonTraitablesRetailleCpt");
            }
        }
        /// <summary>
        /// tailleCpt is an int forwarded without any range check, so zero or a negative size
        /// reaches the inner call. A retry asks for the same resize of the same dossier again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RetaillerComptes(System.Guid dossierId, int tailleCpt)
        {
            this.BeforeCall("RetaillerComptes");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.RetaillerComptes(dossierId, tailleCpt);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("RetaillerComptes");
            }
        }
        /// <summary>
        /// Filters with a FiltrePlanComptable, a different type from the FiltreCompte used by
        /// ChargerListeCompte. chargerInfosEtalonEtTiers and tailleNumeroCompte are passed through
        /// as given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte>> ChargerListeSaisieCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltrePlanComptable filtre, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, bool chargerInfosEtalonEtTiers, short tailleNumeroCompte)
        {
            this.BeforeCall("ChargerListeSaisieCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The filter reference is reused on retries, in the same way as in the
                        // other list loaders.
                        return this.InnerInterface.ChargerListeSaisieCompte(filtre, niveauContenuCompte, chargerInfosEtalonEtTiers, tailleNumeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeSaisieCompte");
            }
        }
        /// <summary>
        /// List form of EnregistrerSaisieCompte, but without the estComptePresentSurExo flag.
        /// exerciceEstClos and exerciceId follow the list in that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeSaisieCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompte> listDonneesSaisieCompte, bool exerciceEstClos, System.Guid exerciceId)
        {
            this.BeforeCall("EnregistrerListeSaisieCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // A retry resubmits the whole list, including entries that the failed
                        // attempt may already have processed.
                        return this.InnerInterface.EnregistrerListeSaisieCompte(niveauContenuCompte, listDonneesSaisieCompte, exerciceEstClos, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeSaisieCompte");
            }
        }
        /// <summary>
        /// Here compte is a string, not a Compte object. The List&lt;LienDossierEtalon&gt; is
        /// forwarded as the same instance on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.LigneCtrlCptAnaActi>> ChargerListeLigneCtrlCptAnaActi(string compte, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon> listeLienDossierEtalon)
        {
            this.BeforeCall("ChargerListeLigneCtrlCptAnaActi");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeLigneCtrlCptAnaActi(compte, listeLienDossierEtalon);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeLigneCtrlCptAnaActi");
            }
        }
        /// <summary>
        /// Takes the same three arguments, in the same order, as RecodifierCompteDepuisAppliExt.
        /// Despite the Est prefix, it returns a plain BusinessResult with no bool payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EstRecodificationCptPossibleDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, System.Guid dossierId)
        {
            this.BeforeCall("EstRecodificationCptPossibleDepuisAppliExt");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.EstRecodificationCptPossibleDepuisAppliExt(numCompteOrigine, numCompteDestinataire, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EstRecodificationCptPossibleDepuisAppliExt");
            }
        }
        /// <summary>
        /// Keyed by numeroCompte and not by a Guid. nouveauLibelle and niveauContenu are forwarded
        /// unchanged, and none of the strings is checked here for null or length.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierLibelleCompte(System.Guid dossierId, string numeroCompte, string nouveauLibelle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenu)
        {
            this.BeforeCall("ModifierLibelleCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.ModifierLibelleCompte(dossierId, numeroCompte, nouveauLibelle, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ModifierLibelleCompte");
            }
        }
        /// <summary>
        /// Batch form keyed by account Guid, unlike ModifierLibelleCompte, which is keyed by the
        /// number string. The Dictionary&lt;Guid, string&gt; keys are unique, so each account gets
        /// at most one new label per call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeLibelleCompte(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, string> dicoLibelle)
        {
            this.BeforeCall("ModifierListeLibelleCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The dictionary instance is forwarded without a copy, and a retry sends
                        // the same instance again.
                        return this.InnerInterface.ModifierListeLibelleCompte(dossierId, dicoLibelle);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ModifierListeLibelleCompte");
            }
        }
        /// <summary>
        /// Both the key and the value of dicoCompteIdCategorieId are Guid. A dictionary built the
        /// wrong way round, with categories as keys, compiles without error.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourCategorieCompte(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoCompteIdCategorieId)
        {
            this.BeforeCall("MettreAJourCategorieCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.MettreAJourCategorieCompte(dossierId, dicoCompteIdCategorieId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("MettreAJourCategorieCompte");
            }
        }
        /// <summary>
        /// The parameter and the return payload have the same dictionary type. The adapter returns
        /// whatever object the inner call gives back, which is a different dictionary from the
        /// argument only if the inner call creates one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>>> ChargerListeParametrageBancaireExistant(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>> listeParametrageBancaireAVerifier)
        {
            this.BeforeCall("ChargerListeParametrageBancaireExistant");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // The argument dictionary is passed by reference, so a retry sees any
                        // change a failed attempt made to it.
                        return this.InnerInterface.ChargerListeParametrageBancaireExistant(listeParametrageBancaireAVerifier);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeParametrageBancaireExistant");
            }
        }
        /// <summary>
        /// Takes dossierId, an int domaineId and the flag estRetaillageBas. All three are forwarded
        /// in that order, and the result is a plain BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CtrlDoublonCptRetaillage(System.Guid dossierId, int domaineId, bool estRetaillageBas)
        {
            this.BeforeCall("CtrlDoublonCptRetaillage");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.CtrlDoublonCptRetaillage(dossierId, domaineId, estRetaillageBas);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("CtrlDoublonCptRetaillage");
            }
        }
        /// <summary>
        /// Takes a whole Compte together with estComptePresentSurExo and returns
        /// BusinessResult&lt;bool&gt;. The adapter does not read codeAlpha from the Compte itself.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierExistanceCodeAlpha(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte, bool estComptePresentSurExo)
        {
            this.BeforeCall("VerifierExistanceCodeAlpha");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.VerifierExistanceCodeAlpha(compte, estComptePresentSurExo);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("VerifierExistanceCodeAlpha");
            }
        }
        /// <summary>
        /// domaineId comes before dossierId here, the reverse of ChargerCompteIdParNumero. A swap
        /// is caught at compile time, because one is an int and the other a Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerFlagGCComptesDossier(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("SupprimerFlagGCComptesDossier");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // A retry sends the same domaineId and dossierId again.
                        return this.InnerInterface.SupprimerFlagGCComptesDossier(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("SupprimerFlagGCComptesDossier");
            }
        }
        /// <summary>
        /// Takes dossierId and compteBancaireId, both Guid, so the compiler cannot catch them being
        /// passed in the wrong order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerLienCompteBancaire(System.Guid dossierId, System.Guid compteBancaireId)
        {
            this.BeforeCall("SupprimerLienCompteBancaire");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.SupprimerLienCompteBancaire(dossierId, compteBancaireId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("SupprimerLienCompteBancaire");
            }
        }
        /// <summary>
        /// Three Guid arguments in the order dossierId, compteId, compteBancaireId. Their identical
        /// types leave the order to the caller, and the compiler cannot check it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCompteBancairePourCompte(System.Guid dossierId, System.Guid compteId, System.Guid compteBancaireId)
        {
            this.BeforeCall("EnregistrerCompteBancairePourCompte");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerCompteBancairePourCompte(dossierId, compteId, compteBancaireId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCompteBancairePourCompte");
            }
        }
        /// <summary>
        /// radicalNumeroCompte is a string forwarded untouched. The Compte inside the returned
        /// result comes from the inner call, and the adapter applies no matching of its own.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ObtenirCompteCentralisateurPlusProche(System.Guid dossierId, string radicalNumeroCompte)
        {
            this.BeforeCall("ObtenirCompteCentralisateurPlusProche");
            try
            {
                int num = 0;
                for (; ; )
                {
                    try
                    {
                        // As in every method here, the inner result is returned without
                        // inspection, so a result holding no Compte reaches the caller unchanged.
                        return this.InnerInterface.ObtenirCompteCentralisateurPlusProche(dossierId, radicalNumeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, num))
                        {
                            throw ;
                        }
                        // Else ignore and loop to try another time
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ObtenirCompteCentralisateurPlusProche");
            }
        }
    }
}
