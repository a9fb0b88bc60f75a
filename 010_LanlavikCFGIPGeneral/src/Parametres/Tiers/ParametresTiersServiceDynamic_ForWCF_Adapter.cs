/*
 * Forwards each operation on third-party (tiers) parameter data to the channel exposed by
 * ServiceProxyBase as InnerInterface, and wraps every call in the same sequence. A method first
 * calls BeforeCall with its own name. It then calls the matching InnerInterface operation inside a
 * loop with no exit condition, where the counter i records how many attempts have already failed.
 * When an attempt throws, OnExceptionCall(ex, i) decides whether to try again or to rethrow.
 * AfterCall with the same name runs in a finally block, so it is paired with BeforeCall once per
 * public call, however many attempts were made and whether the last one returned or threw.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe proxy pour le service de paramétres tiers
    /// </summary>
    public class ParametresTiersServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParametresTiersServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Parametres.Tiers.IParametresTiersService, Lanlavik.ServiceModel.IServiceBase
    {

        /// <summary>
        /// Hands all four arguments to the ServiceProxyBase constructor and declares no fields of
        /// its own, so every method below depends entirely on the InnerInterface and call hooks
        /// that the base provides.
        /// </summary>
        public ParametresTiersServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Returns the list and businessResult just as the inner call produces them. This method
        /// sets the pattern that every other method in the class copies: a BeforeCall/AfterCall
        /// pair around a retry loop driven by OnExceptionCall.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.APE2> LireListeAPE2(out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs. Its string must be identical to the one passed to AfterCall below,
            // because that name is the only link between the two hooks for this operation.
            this.BeforeCall("LireListeAPE2");
            try
            {
                // i is 0 for the first attempt, 1 for the first retry, and so on. The for
                // statement has no condition, so the loop ends only through the return or the
                // throw.
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // The out parameter is filled only by the attempt that returns. The
                        // compiler does not require it on the failing path, because that path
                        // always ends in continue or throw.
                        return base.InnerInterface.LireListeAPE2(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        // Worked case: the first attempt throws and OnExceptionCall(ex, 0) returns
                        // true, so i becomes 1 and the call is repeated. If that second attempt
                        // throws and OnExceptionCall(ex, 1) returns false, the exception leaves
                        // the method. The loop has no upper bound of its own; only OnExceptionCall
                        // ends retrying.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        // A bare throw rethrows the same exception object with its original stack
                        // trace, so callers see the inner call's failure rather than a wrapper.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, after the final attempt. It fires whether
                // that attempt returned, or threw something that OnExceptionCall refused to retry.
                this.AfterCall("LireListeAPE2");
            }
        }

        /// <summary>
        /// Same retry shape as LireListeAPE2. The revenue-category list and businessResult come
        /// straight from the inner call, unchanged and without a local copy.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu> LireListeCategoriesRevenu(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("LireListeCategoriesRevenu");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        return base.InnerInterface.LireListeCategoriesRevenu(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        // Each failure of this read gets its own attempt number. The count
                        // restarts at 0 on every public call, because i is a local variable and
                        // not shared between calls.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeCategoriesRevenu");
            }
        }

        /// <summary>
        /// Forwards the fiscal-regime read. On a retried failure, the list from the later
        /// successful attempt is the one returned, and no partial result from the failed attempt is
        /// kept.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal> LireListeRegimeFiscal(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("LireListeRegimeFiscal");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Takes no input, so every retry repeats an identical request.
                        return base.InnerInterface.LireListeRegimeFiscal(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeRegimeFiscal");
            }
        }

        /// <summary>
        /// Forwards the country list read with the same BeforeCall, retry loop and AfterCall
        /// sequence as the other list readers.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Pays> LireListePays(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("LireListePays");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // If OnExceptionCall keeps returning true, this line keeps running with a
                        // growing i until an attempt succeeds.
                        return base.InnerInterface.LireListePays(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListePays");
            }
        }

        /// <summary>
        /// This is the only method here that pairs a nullable input id with a nullable out id.
        /// idAPartirDe goes to the inner call as given, including null, and idSuivant is whatever
        /// that call sets. The adapter does not interpret either value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Commune>> LireListeCommunes(System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant)
        {
            this.BeforeCall("LireListeCommunes");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // A retry resends the same idAPartirDe, so a repeated attempt asks for the
                        // same starting point as the failed one. idSuivant is taken only from the
                        // attempt that returns.
                        return base.InnerInterface.LireListeCommunes(idAPartirDe, out idSuivant);
                    }
                    catch (System.Exception ex)
                    {
                        // A BusinessResult that merely reports an error is returned normally; only
                        // a thrown exception reaches this retry decision.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeCommunes");
            }
        }

        /// <summary>
        /// Looks up one Commune from a City filter. The same filtre reference is handed to the
        /// inner call on every attempt, so any change made to it during a failed attempt is seen by
        /// the next one.
        /// </summary>
        public virtual Lanlavik.CFGIP.General.Parametres.Tiers.Commune LireCommune(Lanlavik.Progiciel.Data.PostalAddress.City filtre, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("LireCommune");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Returns the Commune and businessResult as the inner call produces them;
                        // a null Commune is passed back as is, without a check.
                        return base.InnerInterface.LireCommune(filtre, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireCommune");
            }
        }

        /// <summary>
        /// Forwards the title list read; the result and businessResult pass through untouched.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> LireListeTitres(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("LireListeTitres");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // No arguments, so retries are identical requests, and i only counts them.
                        return base.InnerInterface.LireListeTitres(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeTitres");
            }
        }

        /// <summary>
        /// Forwards the CPF list read, using the shared pattern with BeforeCall and AfterCall keyed
        /// by "LireListeCPF".
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CPF> LireListeCPF(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("LireListeCPF");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        return base.InnerInterface.LireListeCPF(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall receives both the exception and the attempt index, so
                        // any limit or per-exception rule lives there and not in this loop.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeCPF");
            }
        }

        /// <summary>
        /// Forwards the département list read with the common retry wrapper.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Departement> LireListeDepartements(out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("LireListeDepartements");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Returns on the first attempt that does not throw; later loop iterations
                        // never run after a success.
                        return base.InnerInterface.LireListeDepartements(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeDepartements");
            }
        }

        /// <summary>
        /// Sends added, modified and deleted titles together in one inner call and returns nothing
        /// of its own. The outcome is reported only through businessResult or an exception.
        /// </summary>
        public virtual void EnregistrerListeTitres(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> listeTitresAjoutes, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> listeTitresModifies, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> listeTitresSupprimes, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerListeTitres");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // All three lists go through as the same references on each attempt,
                        // including nulls or empty lists; the adapter does not check them.
                        base.InnerInterface.EnregistrerListeTitres(listeTitresAjoutes, listeTitresModifies, listeTitresSupprimes, out businessResult);
                        // This explicit return is required. A void call leaves nothing to return,
                        // so without it the for(;;) would call the save again after a success and
                        // run it in an endless loop.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        // Retrying a save resends all three lists in full. The adapter cannot tell
                        // whether the failed attempt had already been applied before the
                        // exception.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeTitres");
            }
        }

        /// <summary>
        /// Forwards the question of whether a title is in use. Both the bool and businessResult
        /// come from the same successful attempt.
        /// </summary>
        public virtual bool TitreEstUtilise(Lanlavik.CFGIP.General.Parametres.Tiers.Titre titre, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("TitreEstUtilise");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // The titre object is passed by reference to each attempt, without any
                        // null check in the adapter.
                        return base.InnerInterface.TitreEstUtilise(titre, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("TitreEstUtilise");
            }
        }
        #region P3.9 P3.9Context
        /// <summary>
        /// Lire la liste des codes NAFU
        /// </summary>
        /// <returns>Code NAFU existant</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.NAFU>> LireListeNAFU()
        {
            // Unlike the earlier readers, this one returns a BusinessResult wrapping the list
            // instead of using an out parameter. Errors carried inside that result pass through
            // without being treated as failures.
            this.BeforeCall("LireListeNAFU");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Only exceptions thrown here enter the retry path; a returned result is
                        // never inspected.
                        return base.InnerInterface.LireListeNAFU();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeNAFU");
            }
        }
        #endregion

        #region P52.3.3 P52.3.3Context
        /// <summary>
        /// Lire la liste des fonctions d'un interlocuteur
        /// </summary>
        /// <returns>Liste des fonctions d'un interlocuteur</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs()
        {
            // Reads the list of interlocutor functions as a wrapped BusinessResult, with the same
            // hooks and retry loop.
            this.BeforeCall("LireListeFonctionsInterlocuteurs");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // BeforeCall and AfterCall bracket every attempt made by this line, not
                        // each attempt separately.
                        return base.InnerInterface.LireListeFonctionsInterlocuteurs();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeFonctionsInterlocuteurs");
            }
        }

        /// <summary>
        /// Saves added, modified and deleted interlocutor functions in one inner call. Like
        /// EnregistrerListeTitres, it is void, with the outcome in businessResult.
        /// </summary>
        public virtual void EnregistrerListeFonctionsInterlocuteurs(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur> listeFonctionsAjoutees, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur> listeFonctionsModifiees, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur> listeFonctionsSupprimees, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerListeFonctionsInterlocuteurs");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // The three lists are sent as the same references on every attempt.
                        base.InnerInterface.EnregistrerListeFonctionsInterlocuteurs(listeFonctionsAjoutees, listeFonctionsModifiees, listeFonctionsSupprimees, out businessResult);
                        // Needed so that a successful void save leaves the loop instead of being
                        // sent again.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry repeats the whole save. Whether that is harmless depends on how
                        // the service handles a repeated request.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeFonctionsInterlocuteurs");
            }
        }

        /// <summary>
        /// Asks whether a function is in use; the bool and businessResult come from the one attempt
        /// that returned.
        /// </summary>
        public virtual bool FonctionEstUtilise(Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur fonction, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("FonctionEstUtilise");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // fonction goes through unchanged and without a null check.
                        return base.InnerInterface.FonctionEstUtilise(fonction, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FonctionEstUtilise");
            }
        }
        #endregion
        /// <summary>
        /// Lire la liste des catégories juridiques
        /// </summary>
        /// <returns>Liste des catégories juridiques</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>> LireListeCategorieJuridique()
        {
            // Reads all legal categories as a BusinessResult list; it takes no parameters.
            this.BeforeCall("LireListeCategorieJuridique");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // An empty or failed BusinessResult returns normally; only thrown
                        // exceptions lead to OnExceptionCall.
                        return base.InnerInterface.LireListeCategorieJuridique();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeCategorieJuridique");
            }
        }
        /// <summary>
        /// Lire le code d'une catégorie juridique
        /// </summary>
        /// <param name="code">Code de la catégorie juridique à lire</param>
        /// <returns>Informations de la catégorie juridique</returns>   
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique> LireCategorieJuridique(string code)
        {
            // Reads one legal category by code. code is forwarded as given, including null or
            // empty, and any validation happens beyond this adapter.
            this.BeforeCall("LireCategorieJuridique");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Every retry sends the same code, so repeated attempts are identical
                        // lookups.
                        return base.InnerInterface.LireCategorieJuridique(code);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireCategorieJuridique");
            }
        }
        /// <summary>
        /// Lire la liste des régimes fiscaux TVA
        /// </summary>
        /// <returns>Liste des régimes fiscaux TVA</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscalTVA>> LireListeRegimeFiscalTVA()
        {
            // Reads the VAT fiscal regimes through the same wrapper. The result type is a
            // BusinessResult list, as with the other newer readers.
            this.BeforeCall("LireListeRegimeFiscalTVA");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // The returned BusinessResult is passed back without being inspected.
                        return base.InnerInterface.LireListeRegimeFiscalTVA();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeRegimeFiscalTVA");
            }
        }
        /// <summary>
        /// Reads service categories with no input and returns the inner BusinessResult list as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>> LireListeCategorieService()
        {
            this.BeforeCall("LireListeCategorieService");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // An exception here is handed to OnExceptionCall along with the current
                        // attempt index.
                        return base.InnerInterface.LireListeCategorieService();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeCategorieService");
            }
        }
        
        /// <summary>
        /// Unlike the title and function save methods, this one returns a BusinessResult. It also
        /// takes deletions as Guid ids rather than whole objects, and uses IList parameters instead
        /// of List.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorieService(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService> listeCategorieServiceAjoutes, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService> listeCategorieServiceModifies, System.Collections.Generic.IList<System.Guid> listeIdCategorieServiceSupprimes)
        {
            this.BeforeCall("EnregistrerListeCategorieService");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Returns on the first attempt that completes. A retry resends all three
                        // collections, including the ids to delete.
                        return base.InnerInterface.EnregistrerListeCategorieService(listeCategorieServiceAjoutes, listeCategorieServiceModifies, listeIdCategorieServiceSupprimes);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCategorieService");
            }
        }

        /// <summary>
        /// Vérifier si une catégorie de service est utilisée
        /// </summary>
        /// <param name="id">Id de la catégorie de service</param>
        public virtual Lanlavik.Data.BusinessResult<bool> CategorieServiceEstUtilise(System.Guid id)
        {
            // Checks whether one service category, identified by id, is in use; the answer comes
            // wrapped in BusinessResult<bool>.
            this.BeforeCall("CategorieServiceEstUtilise");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // id is a non-nullable Guid, so an empty Guid would still be forwarded;
                        // the adapter does not filter it.
                        return base.InnerInterface.CategorieServiceEstUtilise(id);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CategorieServiceEstUtilise");
            }
        }

        /// <summary>
        /// P3.10 P3.10Context
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Activite>> LireListeActivite()
        {
            // Reads all activities as a BusinessResult list through the shared retry wrapper.
            this.BeforeCall("LireListeActivite");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // No inputs, so retries repeat the same read.
                        return base.InnerInterface.LireListeActivite();
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeActivite");
            }
        }

        /// <summary>
        /// Vérifie si une activité est utilisée.
        /// </summary> 
        public virtual Lanlavik.Data.BusinessResult<bool> VerifieUtilisationActivite(System.Guid idActivite)
        {
            // Checks whether the activity idActivite is in use and returns the inner
            // BusinessResult<bool> as is.
            this.BeforeCall("VerifieUtilisationActivite");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // The same idActivite is sent on every attempt.
                        return base.InnerInterface.VerifieUtilisationActivite(idActivite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifieUtilisationActivite");
            }


        }

        /// <summary>
        /// Enregistrer une liste d'activités
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeActivites(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.Activite> listeActivitesAjoutes, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.Activite> listeActivitesModifies, System.Collections.Generic.IList<System.Guid> listeActivitesSupprimes)
        {
            // Saves added, modified and deleted activities in one call. Deletions are given as
            // Guid ids, and the result is the inner BusinessResult.
            this.BeforeCall("EnregistrerListeActivites");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Because this returns a value, reaching the return ends the loop; no
                        // separate return statement is needed, unlike the void saves.
                        return base.InnerInterface.EnregistrerListeActivites(listeActivitesAjoutes, listeActivitesModifies, listeActivitesSupprimes);
                    }
                    catch (System.Exception ex)
                    {
                        // A retried save resends every collection. The adapter has no record of
                        // what a failed attempt may already have written.
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeActivites");
            }


        }

        /// <summary>
        /// Lire un titre à partir de son code et de son libellé
        /// </summary>
        /// <param name="titre">Le titre d'entrée</param>
        /// <returns>Le titre de sortie</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> LireTitre(Lanlavik.CFGIP.General.Parametres.Tiers.Titre titre)
        {
            // Forwards a title lookup that takes a Titre as its query and returns a wrapped Titre;
            // the input object is not modified here.
            this.BeforeCall("LireTitre");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // titre goes to every attempt as the same reference.
                        return base.InnerInterface.LireTitre(titre);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireTitre");
            }
        }

        #region Service de paramétres tiers - Types convention - IP79.3.2
        
        /// <summary>
        /// Fonction permettant de vérifier si le dossier correspondant est lié à ElreNex
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>OUI/NON</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ChargerDossierEstLieElreNex(int domaineId, System.Guid dossierId)
        {
            // Forwards the domain id and folder id to the inner check and returns its
            // BusinessResult<bool>. The adapter applies no rule of its own.
            this.BeforeCall("ChargerDossierEstLieElreNex");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Both identifiers are value types and are resent unchanged on each retry.
                        return base.InnerInterface.ChargerDossierEstLieElreNex(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerDossierEstLieElreNex");
            }
        }

        /// <summary>
        /// Fonction permettant de vérifier si le client génére ses factures au format Numérique et Papier ou uniquement au format Numérique
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>1-Edition des factures Numériques et Papiers, 2-Edition des Factures Numériques uniquement</returns>
        /// <remarks>IP79.3.2</remarks>
        public virtual Lanlavik.Data.BusinessResult<int> ChargerTypeFacturationElectroniqueClient(int domaineId, System.Guid dossierId)
        {
            // Returns the inner BusinessResult<int> as is. The adapter does not check that the
            // value is one of the codes listed in the documentation.
            this.BeforeCall("ChargerTypeFacturationElectroniqueClient");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Retries send the same domaineId and dossierId, so every attempt asks the
                        // same question.
                        return base.InnerInterface.ChargerTypeFacturationElectroniqueClient(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerTypeFacturationElectroniqueClient");
            }
        }
        
        /// <summary>
        /// Suppression d'un type de convention
        /// </summary>
        /// <param name="typeConventionId">identifiant du type de convention</param>
        /// <remarks>IP79.3.2</remarks>
        public virtual Lanlavik.Data.BusinessResult SupprimerTypeConvention(System.Guid typeConventionId)
        {
            // Deletion goes straight to the inner call. This method does not call
            // EstTypeConventionSupprimable first, so any such check is up to the caller or the
            // service.
            this.BeforeCall("SupprimerTypeConvention");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // A retry repeats the delete with the same typeConventionId.
                        return base.InnerInterface.SupprimerTypeConvention(typeConventionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerTypeConvention");
            }
        }
        
        /// <summary>
        /// Fonction permettant de vérifier si le type de convention peut être supprimer
        /// </summary>
        /// <param name="typeConventionId">identifiant du type de convention</param>
        /// <returns>Vrai si le type de convention peut être supprimé, Faux dans le cas contraire</returns>
        /// <remarks>IP79.3.2</remarks>
        public virtual Lanlavik.Data.BusinessResult<bool> EstTypeConventionSupprimable(System.Guid typeConventionId)
        {
            // Asks whether a convention type can be deleted and returns the inner
            // BusinessResult<bool> unchanged.
            this.BeforeCall("EstTypeConventionSupprimable");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // The answer reflects the moment the successful attempt ran; nothing here
                        // stops the state from changing before a later SupprimerTypeConvention
                        // call.
                        return base.InnerInterface.EstTypeConventionSupprimable(typeConventionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstTypeConventionSupprimable");
            }
        }

        /// <summary>
        /// Lire un type de convention à partir de son id et de son code
        /// </summary>
        /// <param name="typeConvention">Le type de convention d'entrée</param>
        /// <returns>Le type de convention de sortie</returns>
        /// <remarks>IP79.3.2</remarks>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> LireTypeConvention(Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention typeConvention)
        {
            // Looks up a convention type using the one passed in as the query, and returns the
            // wrapped result.
            this.BeforeCall("LireTypeConvention");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // typeConvention goes through as the same reference on every attempt.
                        return base.InnerInterface.LireTypeConvention(typeConvention);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireTypeConvention");
            }
        }
        
        /// <summary>
        ///  Lire la liste des types de convention existants
        /// </summary>
        /// <param name="filtre">critères de recherche à appliquer</param>
        /// <returns>liste des types de convention</returns>
        /// <remarks>IP79.3.2</remarks>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention>> LireListeTypeConvention(Lanlavik.CFGIP.General.Parametres.Tiers.FiltreTypeConvention filtre)
        {
            // Reads convention types matching filtre. The filter is forwarded as given, null
            // included, and applied by the inner service.
            this.BeforeCall("LireListeTypeConvention");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // The same filtre object is reused if an attempt is retried.
                        return base.InnerInterface.LireListeTypeConvention(filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeTypeConvention");
            }
        }

        /// <summary>
        /// Ajouter un ou plusieurs nouveau/nouveaux type(s) de convention à la base de données
        /// </summary>
        /// <param name="listeTypeConvention">liste des types de convention à ajouter</param>
        public virtual Lanlavik.Data.BusinessResult AjouterTypeConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeTypeConvention)
        {
            // Adds convention types through a single inner call. An IEnumerable is forwarded as
            // is, so a lazily built sequence is enumerated by the inner side, and again on each
            // retry.
            this.BeforeCall("AjouterTypeConvention");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Returns the inner BusinessResult on the first attempt that completes
                        // without throwing.
                        return base.InnerInterface.AjouterTypeConvention(listeTypeConvention);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterTypeConvention");
            }
        }

        /// <summary>
        /// Modifier un ou plusieurs type(s) de convention en base de données
        /// </summary>
        /// <param name="listeTypeConvention">liste des modifications à apporter sur un liste de type de convention</param>
        public virtual Lanlavik.Data.BusinessResult ModifierTypeConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeTypeConvention)
        {
            // Sends modified convention types as an IEnumerable. The same sequence object is
            // reused for every attempt.
            this.BeforeCall("ModifierTypeConvention");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // A retry repeats the whole batch of modifications.
                        return base.InnerInterface.ModifierTypeConvention(listeTypeConvention);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierTypeConvention");
            }
        }

        /// <summary>
        /// Enregistrer une liste de types de convention
        /// </summary>
        /// <param name="listeAjout">Liste des types de convention à ajouter</param>
        /// <param name="listeModif">Liste des types de convention à modifier</param>
        /// <param name="listeSuppr">Liste des types de convention à supprimer</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerTypeConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeAjout, System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeModif, System.Collections.Generic.IEnumerable<System.Guid> listeSuppr)
        {
            // Combines adds, modifications and deletion ids into one inner call, unlike
            // AjouterTypeConvention and ModifierTypeConvention, which each send a single
            // collection.
            this.BeforeCall("EnregistrerTypeConvention");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // All three sequences go through as the same references, each possibly
                        // enumerated again if an attempt is retried.
                        return base.InnerInterface.EnregistrerTypeConvention(listeAjout, listeModif, listeSuppr);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerTypeConvention");
            }
        }
        
        /// <summary>
        /// Méthode permettant de vérifier si le code du type de convention est déjé utilisé par un autre
        /// </summary>
        /// <param name="code">Code du type de convention</param>
        /// <returns>VRAI s'il existe déjé un type de convention avec le même code, FAUX dans le cas contraire</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteCodeTypeConvention(string code)
        {
            // Checks whether code is already used by a convention type. code is forwarded
            // unchanged, including null or empty, and the answer comes back as
            // BusinessResult<bool>.
            this.BeforeCall("ExisteCodeTypeConvention");
            try
            {
                int i = 0;
                for (; ; i = (i + 1))
                {
                    try
                    {
                        // Retries send the identical code, so the answer comes from whichever
                        // attempt first succeeds.
                        return base.InnerInterface.ExisteCodeTypeConvention(code);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the BeforeCall("ExisteCodeTypeConvention") opened above and runs once on
                // both the success and the failure path.
                this.AfterCall("ExisteCodeTypeConvention");
            }
        }

        #endregion
    }
}
