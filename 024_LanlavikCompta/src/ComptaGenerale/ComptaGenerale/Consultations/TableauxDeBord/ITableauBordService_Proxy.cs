/*
 * Client-side proxy that implements ITableauBordService by forwarding each operation as a named
 * remote call through the SingleChannelProxyBase machinery, and returns whatever BusinessResult
 * that call yields. Every method follows the same sequence: BeforeCall with the operation name,
 * then a loop that wraps the arguments in SingleChannelCallParameter objects and invokes
 * CallMethod, then AfterCall in a finally block. A failed attempt goes to OnExceptionCall along
 * with the number of retries made so far. A true answer repeats the attempt and a false one
 * rethrows. Retry state is a local counter in each method call, and the constructor only hands its
 * three dependencies to the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;


    /// <summary>
    /// No method here inspects, validates or changes its arguments or the returned result. Each one
    /// only wraps the arguments, names the operation, casts the reply and delegates failure
    /// handling to the base class.
    /// </summary>
    public class ITableauBordService_Proxy : SingleChannelProxyBase, ITableauBordService
    {
        /// <summary>
        /// The caller, service provider and client context go to the base constructor unchanged. No
        /// field of this class keeps them.
        /// </summary>
        public ITableauBordService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends the filter as the only argument. Its declared type travels with it, so a null
        /// filtre still reaches CallMethod typed as FiltreTableauBord.
        /// </summary>
        public virtual BusinessResult<List<TableauBord>> ObtenirListeTableauxBord(FiltreTableauBord filtre)
        {
            // Runs once per public call and sits outside the try block. Retries therefore never
            // repeat it, and an exception thrown here skips the AfterCall in the finally block.
            base.BeforeCall("ObtenirListeTableauxBord");
            try
            {
                // Counts failed attempts so far. The first failure reaches OnExceptionCall with 0
                // and the second with 1. Example: two failures followed by a success produce calls
                // with 0 and then 1, and the third attempt returns the result.
                int retryCount = 0;
                
                // The loop has no bound of its own. It ends only when an attempt returns or when
                // OnExceptionCall declines a retry and the exception is rethrown.
                while (true)
                {
                    try
                    {
                        // Built inside the inner try, so every attempt creates a fresh parameter
                        // object. The wrapped value is the same filtre reference each time,
                        // because nothing here reassigns it.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(filtre, typeof(FiltreTableauBord), SingleChannelCallParameterModifier.None);
                        // The cast is inside the try. A reply of another type raises
                        // InvalidCastException, which is routed to OnExceptionCall like any
                        // transport failure. A null reply passes the cast and is returned as null.
                        return ((BusinessResult<List<TableauBord>>)(base.CallMethod(typeof(ITableauBordService), "ObtenirListeTableauxBord", new SingleChannelCallParameter[] {p0})));
                    }
                    catch (Exception __innerException)
                    {
                        // A true return from the base class means another attempt; the caught
                        // exception is then discarded. A false return falls through to the
                        // rethrow.
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            // Jumps straight back to rebuilding the parameters; BeforeCall is not
                            // run again.
                            continue;
                        }
                        else
                        {
                            // A bare throw keeps the stack trace of the failed attempt rather than
                            // starting a new one here.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Reached exactly once per call that got past BeforeCall, whether the call
                // returned or threw. It uses the same operation name string as BeforeCall.
                base.AfterCall("ObtenirListeTableauxBord");
            }
        }

        /// <summary>
        /// Four arguments go out in signature order: domaineId, the dashboard Guid, the optional
        /// dossierCourantId and niveauContenu. The result is cast to a single TableauBord wrapped
        /// in BusinessResult.
        /// </summary>
        public virtual BusinessResult<TableauBord> ObtenirTableauBordParId(int domaineId, Guid tableauBordId, Nullable<Guid> dossierCourantId, NiveauContenuTableauBord niveauContenu)
        {
            base.BeforeCall("ObtenirTableauBordParId");
            try
            {
                // Starts at zero on every call, so a count from an earlier call never carries over
                // into this one.
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(tableauBordId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Wrapped with typeof(Nullable<Guid>), so a missing dossierCourantId is
                        // sent as a null that still carries its declared type.
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(dossierCourantId, typeof(Nullable<Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuTableauBord), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<TableauBord>)(base.CallMethod(typeof(ITableauBordService), "ObtenirTableauBordParId", new SingleChannelCallParameter[] {p0, p1, p2, p3})));
                    }
                    catch (Exception __innerException)
                    {
                        // On a true answer the four parameters are rebuilt from the same argument
                        // values and the call is sent again.
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
                        }
                        else
                        {
                            // The exception that escapes is the one from the last attempt, not the
                            // first.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                base.AfterCall("ObtenirTableauBordParId");
            }
        }

        /// <summary>
        /// Seven arguments, the most of any method here. tableauBordDomaineId and domaineId are
        /// both ints, and tableauBordId and dossierId are both Guids. The array below must follow
        /// the signature order exactly, because swapping two of them would still compile.
        /// </summary>
        public virtual BusinessResult<List<DonneesPeriodeTableauBord>> ObtenirDonneesTableauBord(int tableauBordDomaineId, Guid tableauBordId, int domaineId, Guid dossierId, List<PeriodeCalculTbb> listePeriodeATraiter, int longueurCompte, Nullable<DateTime> dateValidation)
        {
            base.BeforeCall("ObtenirDonneesTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        // The parameter objects carry a value and a type but no name, so position
                        // in the array is the only thing linking each one to its place in the
                        // signature.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(tableauBordDomaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(tableauBordId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The list is wrapped by reference; this method makes no copy of it. An
                        // empty or null list is forwarded as given.
                        SingleChannelCallParameter p4 = new SingleChannelCallParameter(listePeriodeATraiter, typeof(List<PeriodeCalculTbb>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p5 = new SingleChannelCallParameter(longueurCompte, typeof(int), SingleChannelCallParameterModifier.None);
                        // dateValidation may be null and keeps its Nullable<DateTime> type in the
                        // parameter.
                        SingleChannelCallParameter p6 = new SingleChannelCallParameter(dateValidation, typeof(Nullable<DateTime>), SingleChannelCallParameterModifier.None);
                        // The array order p0 to p6 mirrors the method signature; adding an
                        // argument means updating both the signature and this array.
                        return ((BusinessResult<List<DonneesPeriodeTableauBord>>)(base.CallMethod(typeof(ITableauBordService), "ObtenirDonneesTableauBord", new SingleChannelCallParameter[] {p0, p1, p2, p3, p4, p5, p6})));
                    }
                    catch (Exception __innerException)
                    {
                        // Retries resend all seven parameters, including the same list reference.
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ObtenirDonneesTableauBord");
            }
        }

        /// <summary>
        /// The add, modify and delete calls return the plain BusinessResult rather than a typed
        /// one. The cast below uses that non-generic type.
        /// </summary>
        public virtual BusinessResult AjouterTableauBord(TableauBord tableau)
        {
            base.BeforeCall("AjouterTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        // The whole TableauBord object is the only argument and is wrapped by
                        // reference.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(tableau, typeof(TableauBord), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(base.CallMethod(typeof(ITableauBordService), "AjouterTableauBord", new SingleChannelCallParameter[] {p0})));
                    }
                    catch (Exception __innerException)
                    {
                        // Each retry sends the same tableau object again through CallMethod.
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("AjouterTableauBord");
            }
        }

        /// <summary>
        /// Same shape as AjouterTableauBord. Only the operation name string differs, and that
        /// string is what CallMethod receives to identify the target.
        /// </summary>
        public virtual BusinessResult ModifierTableauBord(TableauBord tableau)
        {
            // This method repeats its name in BeforeCall, CallMethod and AfterCall; the three
            // strings match here and have to be changed together.
            base.BeforeCall("ModifierTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(tableau, typeof(TableauBord), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(base.CallMethod(typeof(ITableauBordService), "ModifierTableauBord", new SingleChannelCallParameter[] {p0})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ModifierTableauBord");
            }
        }

        /// <summary>
        /// The dashboard is identified by its Guid and then the domain int, and the array below
        /// keeps that order.
        /// </summary>
        public virtual BusinessResult SupprimerTableauBord(Guid tableauId, int domaineId)
        {
            base.BeforeCall("SupprimerTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(tableauId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // Two parameters of different types, so a swapped order would not compile
                        // at the call site but would still be accepted here if the array order
                        // changed.
                        return ((BusinessResult)(base.CallMethod(typeof(ITableauBordService), "SupprimerTableauBord", new SingleChannelCallParameter[] {p0, p1})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("SupprimerTableauBord");
            }
        }

        /// <summary>
        /// Five arguments mixing an int, a Guid, a string that may be null, an optional perimeter
        /// Guid and the validation kind. Each is wrapped with its declared type, so null values
        /// stay typed.
        /// </summary>
        public virtual BusinessResult ValiderTableauBord(int tBordDomaineId, Guid tBordId, string tBordCode, Nullable<Guid> tBordPerimetreId, TypeValidation typeValidation)
        {
            base.BeforeCall("ValiderTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(tBordDomaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(tBordId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // A null tBordCode is forwarded as null with typeof(string); no check is
                        // made here.
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(tBordCode, typeof(string), SingleChannelCallParameterModifier.None);
                        // tBordPerimetreId is nullable in this method, unlike the perimeter Guid
                        // taken by DupliquerTableauBord.
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(tBordPerimetreId, typeof(Nullable<Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p4 = new SingleChannelCallParameter(typeValidation, typeof(TypeValidation), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(base.CallMethod(typeof(ITableauBordService), "ValiderTableauBord", new SingleChannelCallParameter[] {p0, p1, p2, p3, p4})));
                    }
                    catch (Exception __innerException)
                    {
                        // Same retry rule as the other operations: the current retryCount goes to
                        // OnExceptionCall, and only a true answer leads to another attempt.
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ValiderTableauBord");
            }
        }

        /// <summary>
        /// Describes a source dashboard by Guid and domain, then a target by libelle, code,
        /// perimeter Guid and domain. The two target strings are adjacent and share a type, so
        /// their order in the array matters and a swap would not be caught by the compiler. The
        /// reply is cast to a single TableauBord.
        /// </summary>
        public virtual BusinessResult<TableauBord> DupliquerTableauBord(Guid ancienTableauBordId, int ancienTableauBordDomaineId, string tableauBordCibleLibelle, string tableauBordCibleCode, Guid tableauBordCiblePerimetreId, int tableauBordCibleDomaineId)
        {
            base.BeforeCall("DupliquerTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(ancienTableauBordId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(ancienTableauBordDomaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(tableauBordCibleLibelle, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(tableauBordCibleCode, typeof(string), SingleChannelCallParameterModifier.None);
                        // The target perimeter is a plain Guid here, so it is always sent with a
                        // value.
                        SingleChannelCallParameter p4 = new SingleChannelCallParameter(tableauBordCiblePerimetreId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p5 = new SingleChannelCallParameter(tableauBordCibleDomaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        // Six parameters in signature order, p0 to p5.
                        return ((BusinessResult<TableauBord>)(base.CallMethod(typeof(ITableauBordService), "DupliquerTableauBord", new SingleChannelCallParameter[] {p0, p1, p2, p3, p4, p5})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("DupliquerTableauBord");
            }
        }

        /// <summary>
        /// Two bools follow each other, estVisualisable then estActif. Swapping them compiles, so
        /// the array order must stay tied to the signature. dtModif is a non-nullable DateTime and
        /// is always sent.
        /// </summary>
        public virtual BusinessResult ModifierVisualisationDomaine(int domaineId, int tableauBordDomaineId, Guid tableauBordId, bool estVisualisable, bool estActif, DateTime dtModif)
        {
            base.BeforeCall("ModifierVisualisationDomaine");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(tableauBordDomaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(tableauBordId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(estVisualisable, typeof(bool), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p4 = new SingleChannelCallParameter(estActif, typeof(bool), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p5 = new SingleChannelCallParameter(dtModif, typeof(DateTime), SingleChannelCallParameterModifier.None);
                        // The plain BusinessResult cast applies, with no typed payload.
                        return ((BusinessResult)(base.CallMethod(typeof(ITableauBordService), "ModifierVisualisationDomaine", new SingleChannelCallParameter[] {p0, p1, p2, p3, p4, p5})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ModifierVisualisationDomaine");
            }
        }

        /// <summary>
        /// Like ModifierVisualisationDomaine, but keyed by dossierId and a perimeter Guid plus code
        /// rather than the dashboard's own domain and id. It takes a single bool.
        /// </summary>
        public virtual BusinessResult ModifierVisualisationDossier(int domaineId, Guid dossierId, Guid tbBordPerimetreId, string tbBordCode, bool estVisualisable, DateTime dtModif)
        {
            base.BeforeCall("ModifierVisualisationDossier");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(tbBordPerimetreId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // tbBordCode is a string and may be forwarded as null.
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(tbBordCode, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p4 = new SingleChannelCallParameter(estVisualisable, typeof(bool), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p5 = new SingleChannelCallParameter(dtModif, typeof(DateTime), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult)(base.CallMethod(typeof(ITableauBordService), "ModifierVisualisationDossier", new SingleChannelCallParameter[] {p0, p1, p2, p3, p4, p5})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ModifierVisualisationDossier");
            }
        }

        /// <summary>
        /// Takes two lists, the periods and the dashboards, and returns balance lines.
        /// longeurCompte is forwarded under that spelling; only its position and type reach
        /// CallMethod, not its name.
        /// </summary>
        public virtual BusinessResult<List<LigneBalanceTableauBord>> CalculerBalanceTableauBord(int domaineId, Guid dossierId, List<PeriodeCalculTbb> periodes, List<TableauBord> tableaux, int longeurCompte)
        {
            base.BeforeCall("CalculerBalanceTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(periodes, typeof(List<PeriodeCalculTbb>), SingleChannelCallParameterModifier.None);
                        // Both lists are wrapped by reference and nothing here alters them.
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(tableaux, typeof(List<TableauBord>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p4 = new SingleChannelCallParameter(longeurCompte, typeof(int), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<List<LigneBalanceTableauBord>>)(base.CallMethod(typeof(ITableauBordService), "CalculerBalanceTableauBord", new SingleChannelCallParameter[] {p0, p1, p2, p3, p4})));
                    }
                    catch (Exception __innerException)
                    {
                        // A retry resends both list references as they are at the moment of the
                        // retry.
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("CalculerBalanceTableauBord");
            }
        }

        /// <summary>
        /// Sends a dossierId and a list of TableauBord and receives a list of the same element
        /// type. The proxy does not compare the two lists.
        /// </summary>
        public virtual BusinessResult<List<TableauBord>> FiltrerListeTDBSurConditions(Guid dossierId, List<TableauBord> listeTableauBord)
        {
            base.BeforeCall("FiltrerListeTDBSurConditions");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(listeTableauBord, typeof(List<TableauBord>), SingleChannelCallParameterModifier.None);
                        // The reply is cast to BusinessResult<List<TableauBord>>; a mismatched
                        // type goes through the retry handling like any other exception.
                        return ((BusinessResult<List<TableauBord>>)(base.CallMethod(typeof(ITableauBordService), "FiltrerListeTDBSurConditions", new SingleChannelCallParameter[] {p0, p1})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("FiltrerListeTDBSurConditions");
            }
        }

        /// <summary>
        /// Parameterless operations pass an empty array rather than null, so CallMethod receives an
        /// array on every call made from this class.
        /// </summary>
        public virtual BusinessResult<List<Activite>> ChargerListeActivite()
        {
            base.BeforeCall("ChargerListeActivite");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        // Nothing is built per attempt here, so a retry only repeats the
                        // CallMethod invocation and the cast.
                        return ((BusinessResult<List<Activite>>)(base.CallMethod(typeof(ITableauBordService), "ChargerListeActivite", new SingleChannelCallParameter[0])));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ChargerListeActivite");
            }
        }

        /// <summary>
        /// Same parameterless pattern as ChargerListeActivite, cast to a list of CategorieRevenu.
        /// </summary>
        public virtual BusinessResult<List<CategorieRevenu>> ChargerListeCategoriesRevenu()
        {
            base.BeforeCall("ChargerListeCategoriesRevenu");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        // The operation name string is the only thing distinguishing this remote
                        // call from the other parameterless loaders.
                        return ((BusinessResult<List<CategorieRevenu>>)(base.CallMethod(typeof(ITableauBordService), "ChargerListeCategoriesRevenu", new SingleChannelCallParameter[0])));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ChargerListeCategoriesRevenu");
            }
        }

        /// <summary>
        /// Parameterless loader whose reply is cast to a list of CategorieService.
        /// </summary>
        public virtual BusinessResult<List<CategorieService>> ChargerListeCategorieService()
        {
            base.BeforeCall("ChargerListeCategorieService");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<List<CategorieService>>)(base.CallMethod(typeof(ITableauBordService), "ChargerListeCategorieService", new SingleChannelCallParameter[0])));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ChargerListeCategorieService");
            }
        }

        /// <summary>
        /// Parameterless loader whose reply is cast to a list of CategorieJuridique.
        /// </summary>
        public virtual BusinessResult<List<CategorieJuridique>> ChargerListeCategoriesJuridiques()
        {
            base.BeforeCall("ChargerListeCategoriesJuridiques");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<List<CategorieJuridique>>)(base.CallMethod(typeof(ITableauBordService), "ChargerListeCategoriesJuridiques", new SingleChannelCallParameter[0])));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ChargerListeCategoriesJuridiques");
            }
        }

        /// <summary>
        /// Parameterless loader whose reply is cast to a list of RegimeFiscal.
        /// </summary>
        public virtual BusinessResult<List<RegimeFiscal>> ChargerListeRegimeFiscal()
        {
            base.BeforeCall("ChargerListeRegimeFiscal");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<List<RegimeFiscal>>)(base.CallMethod(typeof(ITableauBordService), "ChargerListeRegimeFiscal", new SingleChannelCallParameter[0])));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ChargerListeRegimeFiscal");
            }
        }

        /// <summary>
        /// The payload type is itself nullable. A BusinessResult whose Nullable&lt;DateTime&gt;
        /// value is null is different from a null BusinessResult returned by the cast.
        /// </summary>
        public virtual BusinessResult<Nullable<DateTime>> ChargerDateValidationTableauBord(Guid dossierId)
        {
            base.BeforeCall("ChargerDateValidationTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The only argument is dossierId, wrapped as a Guid.
                        return ((BusinessResult<Nullable<DateTime>>)(base.CallMethod(typeof(ITableauBordService), "ChargerDateValidationTableauBord", new SingleChannelCallParameter[] {p0})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("ChargerDateValidationTableauBord");
            }
        }

        /// <summary>
        /// Pairs with ChargerDateValidationTableauBord on the same dossierId. Passing null for
        /// dateValidationTableauBord sends a null typed as Nullable&lt;DateTime&gt;.
        /// </summary>
        public virtual BusinessResult ModifierDateValidationTableauBord(Guid dossierId, Nullable<DateTime> dateValidationTableauBord)
        {
            base.BeforeCall("ModifierDateValidationTableauBord");
            try
            {
                int retryCount = 0;
                
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(dateValidationTableauBord, typeof(Nullable<DateTime>), SingleChannelCallParameterModifier.None);
                        // Two parameters in signature order, cast to the plain BusinessResult.
                        return ((BusinessResult)(base.CallMethod(typeof(ITableauBordService), "ModifierDateValidationTableauBord", new SingleChannelCallParameter[] {p0, p1})));
                    }
                    catch (Exception __innerException)
                    {
                        if (base.OnExceptionCall(__innerException, retryCount))
                        {
                            retryCount++;
                            continue;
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
                // As in every method here, this finally block runs after the last attempt, whether
                // it succeeded or was rethrown.
                base.AfterCall("ModifierDateValidationTableauBord");
            }
        }
    }
}
