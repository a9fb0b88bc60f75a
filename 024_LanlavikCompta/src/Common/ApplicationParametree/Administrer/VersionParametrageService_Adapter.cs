/*
 * Wraps each operation of IVersionParametrageService, reached through the base class's
 * InnerInterface, in one call pattern. Each method calls BeforeCall with its own name, forwards
 * its arguments unchanged, and returns the inner BusinessResult as it comes. If the inner call
 * throws, OnExceptionCall decides whether to try again or let the exception escape. AfterCall runs
 * in a finally block. The only state here is a retry counter local to each call, so concurrent or
 * nested calls share only what the base class keeps. The loop itself sets no limit on attempts.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// The service allows to use all the business rules needed for the management of the version.
    /// </summary>
    public class VersionParametrageService_Adapter : StandardServiceStubBase<IVersionParametrageService>, IVersionParametrageServiceDynamic_ForWCF
    {
/// <summary>
/// Forwards domaineId to the inner ObtenirListePackager and returns its list result unchanged.
/// Every other method here repeats the same pattern with a different name and argument list, so a
/// change to the retry or hook handling must be made in all of them.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.List<Packager>> ObtenirListePackager(int domaineId)
        {
            // Called once per public call, not once per attempt. It sits before the try, so if it
            // throws, the finally block is never entered and AfterCall is not called for this
            // request.
            this.BeforeCall("ObtenirListePackager");
            // Counts the retries OnExceptionCall has approved so far. The first failure reports 0,
            // the second reports 1, and so on. The counter is never reset inside the loop.
            Int32 __lanlavikCallCounter = 0;
            // This try covers only the loop, so its finally pairs each BeforeCall that returned
            // normally with exactly one AfterCall.
            try
            {
                // The loop ends only by a successful return or by rethrowing. It has no bound of
                // its own, so OnExceptionCall alone limits how many times the inner call is
                // repeated.
                while(true)
                {
                    try
                    {
                        // A successful result leaves at once. The finally still runs AfterCall
                        // before the caller receives the value.
                        return base.InnerInterface.ObtenirListePackager(domaineId);
                    }
                    catch(Exception e)
                    {
                        // Example: the first attempt fails and OnExceptionCall(e, 0) returns true,
                        // so the counter becomes 1. The second attempt fails and
                        // OnExceptionCall(e, 1) returns true, so the counter becomes 2. The third
                        // attempt succeeds and returns. BeforeCall and AfterCall each ran once. If
                        // OnExceptionCall returns false, the bare throw rethrows the caught
                        // exception with its original stack trace.
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once whether the call succeeded on the first try, succeeded after retries,
                // or ended in a rethrown exception. The string must match the one given to
                // BeforeCall so the two hooks see the same operation name.
                this.AfterCall("ObtenirListePackager");
            }
        }

/// <summary>
/// Forwards a VersionParametrage together with a sequence of Guid ids to the inner
/// AjouterVersionParametrage.
/// </summary>
public virtual BusinessResult AjouterVersionParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, System.Collections.Generic.IEnumerable<System.Guid> listeProcessusId)
        {
            // The name literal is written out by hand in each method, so renaming a method means
            // updating both this string and the one in the finally block.
            this.BeforeCall("AjouterVersionParametrage");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The same version reference and the same listeProcessusId sequence object
                        // are handed to every attempt. Nothing is copied or re-read between
                        // retries.
                        return base.InnerInterface.AjouterVersionParametrage(version, listeProcessusId);
                    }
                    catch(Exception e)
                    {
                        // A false answer from OnExceptionCall ends the loop by rethrowing. The
                        // exception is never wrapped or turned into a failed BusinessResult here.
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall at the top of this method, whatever the outcome.
                this.AfterCall("AjouterVersionParametrage");
            }
        }

/// <summary>
/// Forwards the version, the package destination type, the creator perimeter id and the network
/// flag to the inner LivrerVersion. It returns the untyped BusinessResult.
/// </summary>
public virtual BusinessResult LivrerVersion(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, EnumTypeDestinationPackage typeDestinationPackage, System.Guid perimetreCreateurId, bool estSurReseauLanlavik)
        {
            this.BeforeCall("LivrerVersion");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // A retry repeats this whole call with identical arguments. The adapter
                        // does not tell operations that change data apart from ones that only
                        // read. Whether repeating is acceptable is left to OnExceptionCall, which
                        // receives only the exception and the counter.
                        return base.InnerInterface.LivrerVersion(version, typeDestinationPackage, perimetreCreateurId, estSurReseauLanlavik);
                    }
                    catch(Exception e)
                    {
                        // Only exceptions thrown by the inner call or by OnExceptionCall reach the
                        // caller. A BusinessResult that itself reports failure is returned, not
                        // retried.
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LivrerVersion");
            }
        }

/// <summary>
/// Takes the version plus five VersionElement sequences and forwards all six in the declared order.
/// </summary>
public virtual BusinessResult ModifierVersionParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementAjouter, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementSupprimer, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementAjouter, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementSupprimer, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeElementEnConflitASupprimer)
        {
            this.BeforeCall("ModifierVersionParametrage");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // Each argument goes straight to the inner call. An empty or null sequence
                        // is passed on as it is, with no check or replacement at this level.
                        return base.InnerInterface.ModifierVersionParametrage(version, listeModificationElementAjouter, listeModificationElementSupprimer, listeVersionElementAjouter, listeVersionElementSupprimer, listeElementEnConflitASupprimer);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierVersionParametrage");
            }
        }

/// <summary>
/// Forwards a perimeter Guid to the inner ObtenirListeDomaineDestinatairePourPerimetre and returns
/// its list of Int32 values unchanged.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.List<System.Int32>> ObtenirListeDomaineDestinatairePourPerimetre(System.Guid perimetreId)
        {
            this.BeforeCall("ObtenirListeDomaineDestinatairePourPerimetre");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // Retried like the others, with the same perimetreId on every attempt.
                        return base.InnerInterface.ObtenirListeDomaineDestinatairePourPerimetre(perimetreId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDomaineDestinatairePourPerimetre");
            }
        }

/// <summary>
/// Forwards a sequence of element ids and a perimeter version id. It returns the inner list of Guid
/// ids.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeElementIdDansVersionEnCours(System.Collections.Generic.IEnumerable<System.Guid> listeElementVersionneId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("ObtenirListeElementIdDansVersionEnCours");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The listeElementVersionneId argument is the caller's own sequence
                        // object, passed again as-is on each retry.
                        return base.InnerInterface.ObtenirListeElementIdDansVersionEnCours(listeElementVersionneId, perimetreVersionId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeElementIdDansVersionEnCours");
            }
        }

/// <summary>
/// Forwards two VersionParametrage sequences, a perimeter id and two flags to the inner
/// ActiverDesactiverListeVersion.
/// </summary>
public virtual BusinessResult ActiverDesactiverListeVersion(System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionActiver, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionADesactiver, System.Guid perimetreId, System.Boolean forcerActivation, bool estSurReseauLanlavik)
        {
            this.BeforeCall("ActiverDesactiverListeVersion");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // Argument order matters: the list to activate comes before the list to
                        // deactivate, and forcerActivation precedes estSurReseauLanlavik, exactly
                        // as in the inner signature.
                        return base.InnerInterface.ActiverDesactiverListeVersion(listeVersionActiver, listeVersionADesactiver, perimetreId, forcerActivation, estSurReseauLanlavik);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ActiverDesactiverListeVersion");
            }
        }

/// <summary>
/// Forwards perimetreVersionId to the inner ObtenirListeVersionIdActive and returns its list of
/// Guid ids.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeVersionIdActive(System.Guid perimetreVersionId)
        {
            this.BeforeCall("ObtenirListeVersionIdActive");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // A retry sends the identical perimetreVersionId again. The counter is the
                        // only value that changes between attempts.
                        return base.InnerInterface.ObtenirListeVersionIdActive(perimetreVersionId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeVersionIdActive");
            }
        }

/// <summary>
/// Forwards an element id and a perimeter version id. It returns a BusinessResult wrapping a single
/// Guid.
/// </summary>
public virtual BusinessResult<System.Guid> ObtenirVersionIdPourElementId(System.Guid elementAVersionnerId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("ObtenirVersionIdPourElementId");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // Any result, including one holding Guid.Empty, is returned as received.
                        // This method makes no check on the value.
                        return base.InnerInterface.ObtenirVersionIdPourElementId(elementAVersionnerId, perimetreVersionId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirVersionIdPourElementId");
            }
        }

/// <summary>
/// Forwards versionId to the inner SupprimerVersionParametrage and returns its Boolean result
/// wrapper unchanged.
/// </summary>
public virtual BusinessResult<System.Boolean> SupprimerVersionParametrage(System.Guid versionId)
        {
            this.BeforeCall("SupprimerVersionParametrage");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The Boolean inside the result comes from the inner call. The adapter
                        // does not read it and does not retry on a false value.
                        return base.InnerInterface.SupprimerVersionParametrage(versionId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerVersionParametrage");
            }
        }

/// <summary>
/// Forwards versionParametrageId and returns the inner list of ProcessusConcerne.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.List<ProcessusConcerne>> ObtenirListeProcessusConcerne(System.Guid versionParametrageId)
        {
            this.BeforeCall("ObtenirListeProcessusConcerne");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // Same forwarding step. Only an exception from this line can start another
                        // attempt.
                        return base.InnerInterface.ObtenirListeProcessusConcerne(versionParametrageId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeProcessusConcerne");
            }
        }

/// <summary>
/// Forwards versionParametrageId to the inner VersionEstActiveMultiDomaine and returns the wrapped
/// Boolean.
/// </summary>
public virtual BusinessResult<System.Boolean> VersionEstActiveMultiDomaine(System.Guid versionParametrageId)
        {
            this.BeforeCall("VersionEstActiveMultiDomaine");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.VersionEstActiveMultiDomaine(versionParametrageId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VersionEstActiveMultiDomaine");
            }
        }

/// <summary>
/// Forwards perimetreId and returns the inner ParametrageVersionDomaine wrapper.
/// </summary>
public virtual BusinessResult<ParametrageVersionDomaine> ObtenirParametrageVersionDomaine(System.Guid perimetreId)
        {
            this.BeforeCall("ObtenirParametrageVersionDomaine");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The returned object is passed straight back. The adapter keeps no cached
                        // copy between calls.
                        return base.InnerInterface.ObtenirParametrageVersionDomaine(perimetreId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirParametrageVersionDomaine");
            }
        }

/// <summary>
/// Sends a ParametrageVersionDomaine to the inner EnregistrerParametrageVersionDomaine and returns
/// the untyped result.
/// </summary>
public virtual BusinessResult EnregistrerParametrageVersionDomaine(ParametrageVersionDomaine parametrageVersionDomaine)
        {
            this.BeforeCall("EnregistrerParametrageVersionDomaine");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The same parametrageVersionDomaine reference is reused for every attempt
                        // this loop makes.
                        return base.InnerInterface.EnregistrerParametrageVersionDomaine(parametrageVersionDomaine);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerParametrageVersionDomaine");
            }
        }

/// <summary>
/// Forwards a version id, a sequence of perimeter ids and a perimeter version id to the inner
/// CalculerProcessusDependant.
/// </summary>
public virtual BusinessResult CalculerProcessusDependant(System.Guid versionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("CalculerProcessusDependant");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The result carries no value type. Callers learn the outcome only from
                        // the returned BusinessResult or from a rethrown exception.
                        return base.InnerInterface.CalculerProcessusDependant(versionId, listePerimetreId, perimetreVersionId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerProcessusDependant");
            }
        }

/// <summary>
/// Takes no arguments, so each retry repeats the bare inner call. It returns the inner list of
/// PackageElement.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.PackageElement>> ObtenirListePackageElement()
        {
            this.BeforeCall("ObtenirListePackageElement");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // With nothing to forward, each attempt differs only in the counter later
                        // given to OnExceptionCall.
                        return base.InnerInterface.ObtenirListePackageElement();
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListePackageElement");
            }
        }

/// <summary>
/// Forwards a sequence of display-name ids. It returns a dictionary keyed by EnumTypeElement whose
/// values are Guid lists, as built by the inner call.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement, System.Collections.Generic.List<System.Guid>>> ObtenirListeTypeElementPourNomAffiche(System.Collections.Generic.IEnumerable<System.Guid> listeNomAfficheId)
        {
            this.BeforeCall("ObtenirListeTypeElementPourNomAffiche");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The dictionary is returned as received. Its keys and lists are not
                        // filtered or merged here.
                        return base.InnerInterface.ObtenirListeTypeElementPourNomAffiche(listeNomAfficheId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeTypeElementPourNomAffiche");
            }
        }

/// <summary>
/// Forwards a perimeter id and a sequence of perimeter ids. It returns the inner list of Processus.
/// </summary>
public virtual BusinessResult<System.Collections.Generic.List<Processus>> ObtenirListeProcessusEnCoursDeModification(System.Guid perimetreId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId)
        {
            this.BeforeCall("ObtenirListeProcessusEnCoursDeModification");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // Both arguments keep their positions: the single perimetreId first, then
                        // listePerimetreId.
                        return base.InnerInterface.ObtenirListeProcessusEnCoursDeModification(perimetreId, listePerimetreId);
                    }
                    catch(Exception e)
                    {
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeProcessusEnCoursDeModification");
            }
        }

/// <summary>
/// Forwards a sequence of VersionElement to the inner SupprimerListeElementVersionne and returns
/// the untyped result.
/// </summary>
public virtual BusinessResult SupprimerListeElementVersionne(System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElement)
        {
            this.BeforeCall("SupprimerListeElementVersionne");
            Int32 __lanlavikCallCounter = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The whole sequence is sent in one call per attempt, never split into
                        // smaller batches.
                        return base.InnerInterface.SupprimerListeElementVersionne(listeVersionElement);
                    }
                    catch(Exception e)
                    {
                        // The counter given here is the number of retries already approved for
                        // this one call, starting from 0.
                        if(this.OnExceptionCall(e, __lanlavikCallCounter))
                            __lanlavikCallCounter++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // The last AfterCall of the class. Like the others, it runs once per call, after
                // the final attempt.
                this.AfterCall("SupprimerListeElementVersionne");
            }
        }
    }
}
