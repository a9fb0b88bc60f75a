/*
 * Forwards each IParametrerDonneesService operation to the inner interface held by
 * ServiceProxyBase, wrapping every call in the same sequence. A method first calls BeforeCall with
 * its own name, then calls the matching inner method with its arguments in their original order.
 * It returns the BusinessResult it gets back without inspecting it. When the inner call throws,
 * OnExceptionCall gets the exception and the number of retries made so far, and decides whether to
 * try again or to let the exception propagate. AfterCall, given the same name, runs in a finally
 * block once the call has returned or has finally thrown.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;
	using System.ServiceModel;
	using System.Collections.Generic;
	using System.Collections;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using Lanlavik.Data;
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;

    /// <summary>
    /// Adapts the WCF contract named in the base class's type argument to
    /// IParametrerDonneesService. The class declares no fields, so any state shared between calls
    /// lives in the base proxy. Every operation is virtual, so a derived class can replace one of
    /// them without touching the others.
    /// </summary>
    public class ParametrerDonneesServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParametrerDonneesServiceDynamic_ForWCF>, IParametrerDonneesService
    {
        /// <summary>
        /// Passes the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider to the base constructor unchanged, and does nothing else.
        /// </summary>
        public ParametrerDonneesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<Nuple>> ObtenirListeNuple(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            // BeforeCall sits outside the try block, so if it throws, neither the inner call nor
            // AfterCall runs. The same literal is passed to AfterCall below, and nothing ties
            // either string to the method name, so renaming the operation means updating both.
            this.BeforeCall("ObtenirListeNuple");
             // This outer try exists only so that AfterCall runs however the retry loop ends,
             // whether by a return or by a rethrown exception.
             try 
             {
                // Counts retries already made, not attempts: the first failure is reported with 0,
                // the second with 1, and so on.
                int _countTry = 0;
                // The loop has no bound of its own. It ends only through the return or the
                // rethrow, so the number of attempts is set entirely by what OnExceptionCall
                // returns.
                for (;;)
                {
                    try
                    {
                        // Arguments go through exactly as received, including a null versionId or
                        // a null or empty listePerimetreId. The adapter adds no validation and
                        // returns the inner BusinessResult unchanged.
                        return this.InnerInterface.ObtenirListeNuple(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        // Trace: the first attempt throws, OnExceptionCall(exc, 0) returns true,
                        // _countTry becomes 1 and the loop calls again. If that attempt throws and
                        // OnExceptionCall(exc, 1) returns false, the bare throw rethrows the
                        // second exception with its stack trace intact. Every exception type
                        // reaches this check, not only communication failures.
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Runs once per method call, not once per attempt, whether a result was returned
                // or an exception escaped.
                this.AfterCall("ObtenirListeNuple");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeNupleValoriseId(System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeNupleValoriseId");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Unlike ObtenirListeNuple, this call takes no perimeter list. Only
                        // perimetreVersionId and the optional versionId reach the inner call, and
                        // the Guid list in the result is passed back untouched.
                        return this.InnerInterface.ObtenirListeNupleValoriseId(perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        // OnExceptionCall decides for each failure on its own. Because _countTry
                        // is still 0 at the first failure, a handler that refuses a retry at 0
                        // turns this into a single-attempt call.
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeNupleValoriseId");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult EnregistrerListeNuple(System.Collections.Generic.IList<Nuple> listeNupleAjout, System.Collections.Generic.IList<Nuple> listeNupleModification, System.Collections.Generic.IList<Nuple> listeNupleSuppression, System.Collections.Generic.IList<RelationNuple> listeRelationNupleAjout, System.Collections.Generic.IList<RelationNuple> listeRelationNupleModification, System.Collections.Generic.IList<RelationNuple> listeRelationNupleSuppression, System.Collections.Generic.List<System.Guid> listeNupleIdPourSuppressionParametrage, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Collections.Generic.List<ClasseMetierDonneeDefinition> listeClasseMetierDonneeDefinitionAjout, System.Collections.Generic.List<NupleDonneeDefinition> listeNupleDonneeDefinitionAjout, System.Collections.Generic.List<System.Guid> listeDonneeDefinitionIdSuppression, System.Guid perimetreVersionId)
        {
            // The label string is all that BeforeCall and AfterCall receive; none of the twelve
            // arguments reaches either hook.
            this.BeforeCall("EnregistrerListeNuple");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // All twelve arguments are passed by position in declaration order.
                        // Several share a type: three IList<Nuple>, three IList<RelationNuple> and
                        // three List<Guid>. Swapping two of them would still compile but send
                        // additions as deletions, so keep this call aligned with the signature
                        // when editing either.
                        return this.InnerInterface.EnregistrerListeNuple(listeNupleAjout, listeNupleModification, listeNupleSuppression, listeRelationNupleAjout, listeRelationNupleModification, listeRelationNupleSuppression, listeNupleIdPourSuppressionParametrage, listePerimetreId, listeClasseMetierDonneeDefinitionAjout, listeNupleDonneeDefinitionAjout, listeDonneeDefinitionIdSuppression, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        // A retry resends the same list objects and the same perimetreVersionId as
                        // the failed attempt. Nothing here records what the failed attempt did
                        // before it threw.
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeNuple");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> VerifierNupleValorise(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierNupleValorise");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Passes the BusinessResult<bool> straight back from the inner call. The
                        // adapter neither reads the flag nor turns an unsuccessful result into an
                        // exception, so only thrown exceptions go through OnExceptionCall.
                        return this.InnerInterface.VerifierNupleValorise(nupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierNupleValorise");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<int> ObtenirOrdreColonneMaxPourNupleId(System.Guid nupleId, System.Guid perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirOrdreColonneMaxPourNupleId");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Four identifiers go through in order: nupleId, perimetreId,
                        // perimetreVersionId, then the nullable versionId. The first three are all
                        // Guid, so the compiler cannot catch a reordering. The int inside the
                        // result is returned as the inner call produced it, with no default
                        // applied here.
                        return this.InnerInterface.ObtenirOrdreColonneMaxPourNupleId(nupleId, perimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirOrdreColonneMaxPourNupleId");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<ClasseMetier>> ObtenirListeClasseMetier(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            // Takes the same three arguments as ObtenirListeNuple and
            // ObtenirListeRelationClasseMetier: a list of perimeter ids, the perimeter version and
            // an optional version. A null versionId is forwarded as null.
            this.BeforeCall("ObtenirListeClasseMetier");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirListeClasseMetier(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        // An exception thrown by OnExceptionCall itself is not caught by this
                        // handler. It leaves the loop at once, and AfterCall still runs through
                        // the finally block.
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeClasseMetier");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult EnregistrerListeClasseMetier(ParametreEnregistrerClasseMetier parametres)
        {
            this.BeforeCall("EnregistrerListeClasseMetier");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // All inputs travel inside one ParametreEnregistrerClasseMetier object, so
                        // the same instance is handed over on every attempt. A null parametres is
                        // forwarded, not rejected, because this method has no check of its own.
                        return this.InnerInterface.EnregistrerListeClasseMetier(parametres);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeClasseMetier");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<RelationClasseMetier>> ObtenirListeRelationClasseMetier(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeRelationClasseMetier");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Because each operation carries its own hooks and retry loop, an override
                        // that does not call the base method also drops BeforeCall, AfterCall and
                        // the retries for this call.
                        return this.InnerInterface.ObtenirListeRelationClasseMetier(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeRelationClasseMetier");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<RelationClasseMetier>> ObtenirListeRelationClasseMetierPourClasseMetierEnfant(System.Guid classeMetierId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeRelationClasseMetierPourClasseMetierEnfant");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // classeMetierId comes first, ahead of the shared perimeter arguments.
                        // classeMetierId and perimetreVersionId are both Guid, so their positions
                        // must match the inner signature exactly.
                        return this.InnerInterface.ObtenirListeRelationClasseMetierPourClasseMetierEnfant(classeMetierId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeRelationClasseMetierPourClasseMetierEnfant");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<RelationClasseMetier>> ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(System.Collections.Generic.IEnumerable<System.Guid> listeRelationClasseMetierId)
        {
            // Takes only an IEnumerable of relation ids, with no perimeter or version arguments.
            // The adapter never enumerates the sequence; it hands the same object to the inner
            // call on each attempt.
            this.BeforeCall("ObtenirDerniereVersionLivreeDeListeRelationClasseMetier");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(listeRelationClasseMetierId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirDerniereVersionLivreeDeListeRelationClasseMetier");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<RelationNuple>> ObtenirListeRelationNuple(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            // BeforeCall and AfterCall both receive the literal "ObtenirListeRelationNuple".
            // Copying this block for a new operation without changing both strings would report
            // the new call under this name.
            this.BeforeCall("ObtenirListeRelationNuple");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirListeRelationNuple(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeRelationNuple");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltree(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeRelationClasseMetierFiltree");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirListeRelationClasseMetierFiltree(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        // The catch covers System.Exception, so argument errors raised by the
                        // inner call are offered to OnExceptionCall as well. Whether they are
                        // retried rests on its decision alone.
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeRelationClasseMetierFiltree");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> RelationClasseMetierFiltreeExisteSurRelationClasseMetier(System.Guid relationClasseMetierId)
        {
            this.BeforeCall("RelationClasseMetierFiltreeExisteSurRelationClasseMetier");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // A single-argument check returning BusinessResult<bool>. With no version
                        // arguments, relationClasseMetierId is the whole request, and a retry
                        // resends it as is.
                        return this.InnerInterface.RelationClasseMetierFiltreeExisteSurRelationClasseMetier(relationClasseMetierId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RelationClasseMetierFiltreeExisteSurRelationClasseMetier");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree> ObtenirClasseParametree(string perimetre, string codeClasse, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool estPourAdministration, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirClasseParametree");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Seven arguments in declaration order: two strings, perimetre then
                        // codeClasse; the perimeter id sequence; perimetreVersionId; the optional
                        // versionId; then two bools, estPourAdministration then
                        // utiliserVersionTest. Both adjacent pairs share a type, so a swap
                        // compiles without any warning.
                        return this.InnerInterface.ObtenirClasseParametree(perimetre, codeClasse, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirClasseParametree");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<DonneeDefinition> ObtenirDonneeDefinitionPourDonneeDefinitionId(System.Guid donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirDonneeDefinitionPourDonneeDefinitionId");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // listePerimetreAutoriseId is taken as an IEnumerable and forwarded
                        // without being materialised. Null and empty sequences reach the inner
                        // call unchanged.
                        return this.InnerInterface.ObtenirDonneeDefinitionPourDonneeDefinitionId(donneeDefinitionId, listePerimetreAutoriseId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirDonneeDefinitionPourDonneeDefinitionId");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<DonneeDefinition>> ObtenirListeDonneeDefinitionPourDonneeDefinitionId(System.Collections.Generic.HashSet<System.Guid> listeDonneeDefinitionId, bool estRenseignerExpressionMetier, bool estRenseignerSurcharge, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionPourDonneeDefinitionId");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // The ids arrive as a HashSet<Guid>, so the request carries each id at
                        // most once. The two bools, estRenseignerExpressionMetier and
                        // estRenseignerSurcharge, sit side by side and go through in that order.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionPourDonneeDefinitionId(listeDonneeDefinitionId, estRenseignerExpressionMetier, estRenseignerSurcharge, listePerimetreAutoriseId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionPourDonneeDefinitionId");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage, DonneeDefinition>> ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(System.Guid donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Takes no versionId, unlike the single-definition lookup above. The
                        // result is a dictionary keyed by VersionParametrage and is returned
                        // exactly as the inner call built it.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(donneeDefinitionId, listePerimetreAutoriseId, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<int> ObtenirNombreDonneeDefinition(FiltreDonneeDefinition filtre, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("ObtenirNombreDonneeDefinition");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Takes the same filtre, perimeter list and perimetreVersionId as
                        // ObtenirListeDonneeDefinitionParPage below. The two are separate calls
                        // here, each with its own BeforeCall, retry loop and AfterCall.
                        return this.InnerInterface.ObtenirNombreDonneeDefinition(filtre, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirNombreDonneeDefinition");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<DonneeDefinition>> ObtenirListeDonneeDefinitionParPage(FiltreDonneeDefinition filtre, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Nullable<System.Guid> donneeDefinitionIdDebut, int nombreElement, System.Guid perimetreVersionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionParPage");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // donneeDefinitionIdDebut may be null and nombreElement may be zero or
                        // negative. The adapter checks neither and forwards both in their place
                        // between the perimeter list and perimetreVersionId.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionParPage(filtre, listePerimetreId, donneeDefinitionIdDebut, nombreElement, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionParPage");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult AjouterDonneeDefinition(DonneeDefinition donneeDefinition, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("AjouterDonneeDefinition");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Returns the non-generic BusinessResult, so success or failure is
                        // reported only through that object or an exception. A retry after a
                        // thrown exception sends the same DonneeDefinition instance again.
                        return this.InnerInterface.AjouterDonneeDefinition(donneeDefinition, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterDonneeDefinition");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult ModifierDonneeDefinition(ParametreModifierDonneeDefinition parametre)
        {
            this.BeforeCall("ModifierDonneeDefinition");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // As in EnregistrerListeClasseMetier, every input is packed into one
                        // parameter object, and this adapter never looks inside
                        // ParametreModifierDonneeDefinition.
                        return this.InnerInterface.ModifierDonneeDefinition(parametre);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierDonneeDefinition");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> VerifierSuppressionListeDonneeDefinition(System.Collections.Generic.List<DonneeDefinition> listeDonneeDefinition, System.Guid perimetreVersionId)
        {
            this.BeforeCall("VerifierSuppressionListeDonneeDefinition");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Returns a list of Guids from the inner check. The adapter does not link
                        // this call to SupprimerListeDonneeDefinition, so a caller that wants the
                        // check first must make both calls, in that order, itself.
                        return this.InnerInterface.VerifierSuppressionListeDonneeDefinition(listeDonneeDefinition, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierSuppressionListeDonneeDefinition");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult SupprimerListeDonneeDefinition(System.Collections.Generic.IList<DonneeDefinition> listeDonneeDefinition)
        {
            this.BeforeCall("SupprimerListeDonneeDefinition");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Takes an IList<DonneeDefinition> with no perimeter version, whereas the
                        // verification call above also needs perimetreVersionId.
                        return this.InnerInterface.SupprimerListeDonneeDefinition(listeDonneeDefinition);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeDonneeDefinition");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult AjouterSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition)
        {
            this.BeforeCall("AjouterSurchargeDonneeDefinition");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Adding and modifying a SurchargeDonneeDefinition have identical
                        // signatures and bodies here; only the inner method called and the label
                        // string differ.
                        return this.InnerInterface.AjouterSurchargeDonneeDefinition(surchargeDonneeDefinition);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterSurchargeDonneeDefinition");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult ModifierSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition)
        {
            this.BeforeCall("ModifierSurchargeDonneeDefinition");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // When editing, check this label and the inner method name against each
                        // other. With two identical signatures side by side, calling
                        // AjouterSurchargeDonneeDefinition here would still compile.
                        return this.InnerInterface.ModifierSurchargeDonneeDefinition(surchargeDonneeDefinition);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierSurchargeDonneeDefinition");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<ClasseLie> ObtenirRelationPourClasseOuNupleIdEtCodeRelation(string nomRelation, System.Guid classeOuNupleId, System.Guid perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirRelationPourClasseOuNupleIdEtCodeRelation");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Five arguments: the string nomRelation, then three Guids
                        // (classeOuNupleId, perimetreId and perimetreVersionId), then the optional
                        // versionId. A null or empty nomRelation is forwarded unchecked.
                        return this.InnerInterface.ObtenirRelationPourClasseOuNupleIdEtCodeRelation(nomRelation, classeOuNupleId, perimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirRelationPourClasseOuNupleIdEtCodeRelation");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> VerifierDonneeDefinitionUtilisantClasseMetier(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierDonneeDefinitionUtilisantClasseMetier");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // This check and the next two share the shape (Guid, Guid, Guid?) and
                        // return BusinessResult<bool>. Each passes its own label to BeforeCall and
                        // AfterCall.
                        return this.InnerInterface.VerifierDonneeDefinitionUtilisantClasseMetier(classeMetierId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierDonneeDefinitionUtilisantClasseMetier");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> VerifierClasseMetierUtiliseeDansEcran(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierClasseMetierUtiliseeDansEcran");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Takes the same kind of classeMetierId as the check above and differs
                        // only in the inner method it reaches and its label.
                        return this.InnerInterface.VerifierClasseMetierUtiliseeDansEcran(classeMetierId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierClasseMetierUtiliseeDansEcran");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> VerifierDonneeDefinitionUtilisantNuple(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierDonneeDefinitionUtilisantNuple");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Here the first Guid is a nupleId rather than a classeMetierId. The types
                        // cannot tell them apart, so the caller must pass the right one.
                        return this.InnerInterface.VerifierDonneeDefinitionUtilisantNuple(nupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierDonneeDefinitionUtilisantNuple");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> VerifierDonneeDefinitionDoublon(System.Guid donneeDefinitionId, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> nupleId, string codeMetier, System.Guid perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierDonneeDefinitionDoublon");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Seven arguments, with two nullable Guids, classeMetierId then nupleId,
                        // next to each other. The adapter forwards whatever combination of nulls
                        // it receives and checks none of them. codeMetier may also be null and is
                        // passed as is.
                        return this.InnerInterface.VerifierDonneeDefinitionDoublon(donneeDefinitionId, classeMetierId, nupleId, codeMetier, perimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierDonneeDefinitionDoublon");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeDonneeDefinitionIdDansNupleValorise(System.Collections.Generic.IEnumerable<System.Guid> listeDonneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionIdDansNupleValorise");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Both id collections are IEnumerable<Guid> placed side by side,
                        // definition ids first and perimeter ids second; swapping them would still
                        // compile.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionIdDansNupleValorise(listeDonneeDefinitionId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionIdDansNupleValorise");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<string>> ObtenirListeModificateur(System.Guid perimetreId)
        {
            this.BeforeCall("ObtenirListeModificateur");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Sends only perimetreId, and the list of strings in the result comes back
                        // unchanged.
                        return this.InnerInterface.ObtenirListeModificateur(perimetreId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeModificateur");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, string>> EnregistrerListeDonneeCalculeeParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee typeDonnee, System.Collections.Generic.List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageAjout, System.Collections.Generic.List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageModification, System.Collections.Generic.List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageSuppression, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeDonneeCalculeeParametrage");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Eight arguments: the EnumTypeDonnee, three lists of one type for add,
                        // modify and delete, two nullable Guids, the perimeter ids and
                        // perimetreVersionId. The three lists and the two nullable ids must keep
                        // their order, because neither group can be told apart by type. The
                        // Dictionary<Guid, string> in the result is returned without being read.
                        return this.InnerInterface.EnregistrerListeDonneeCalculeeParametrage(typeDonnee, listeDonneeCalculeeParametrageAjout, listeDonneeCalculeeParametrageModification, listeDonneeCalculeeParametrageSuppression, classeMetierId, donneeDefinitionId, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        // If OnExceptionCall allows a retry, all three lists go out again
                        // together; the loop never splits them into smaller calls.
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeDonneeCalculeeParametrage");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.Dictionary<System.Guid, string>> EnregistrerListeDonneeSaisieParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee typeDonnee, System.Collections.Generic.List<DonneeSaisieParametrage> listeDonneeSaisieParametrageAjout, System.Collections.Generic.List<DonneeSaisieParametrage> listeDonneeSaisieParametrageModification, System.Collections.Generic.List<DonneeSaisieParametrage> listeDonneeSaisieParametrageSuppression, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeDonneeSaisieParametrage");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Matches the calculated-data save above argument for argument, with
                        // DonneeSaisieParametrage lists in place of DonneeCalculeeParametrage
                        // ones. It reaches its own inner method under its own label.
                        return this.InnerInterface.EnregistrerListeDonneeSaisieParametrage(typeDonnee, listeDonneeSaisieParametrageAjout, listeDonneeSaisieParametrageModification, listeDonneeSaisieParametrageSuppression, classeMetierId, donneeDefinitionId, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeDonneeSaisieParametrage");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeDonneeFormuleIdPourElementReferenceId(System.Guid elementReferenceId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeFormuleIdPourElementReferenceId");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Sends one reference id plus the perimeter version and the optional
                        // version, and passes the Guid list in the result back as received.
                        return this.InnerInterface.ObtenirListeDonneeFormuleIdPourElementReferenceId(elementReferenceId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeFormuleIdPourElementReferenceId");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult EnregistrerListeInstanceNuple(System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleAjout, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleModif, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleSuppr)
        {
            this.BeforeCall("EnregistrerListeInstanceNuple");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Three IList<InstanceNuple> arguments, for add, modify and delete, are
                        // forwarded in that order with no perimeter version. Since all three share
                        // one type, their order here must match the inner signature.
                        return this.InnerInterface.EnregistrerListeInstanceNuple(ListeInstanceNupleAjout, ListeInstanceNupleModif, ListeInstanceNupleSuppr);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeInstanceNuple");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<InstanceNuple>> ObtenirListeInstanceNupleAvecValeur(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeInstanceNupleAvecValeur");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirListeInstanceNupleAvecValeur(nupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Runs after the return value has been computed but before the caller receives it.
                // It also runs when the last failure is rethrown.
                this.AfterCall("ObtenirListeInstanceNupleAvecValeur");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Guid> ObtenirNupleIdPourRelationNupleId(System.Guid relationNupleId)
        {
            this.BeforeCall("ObtenirNupleIdPourRelationNupleId");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Maps one Guid to another through the inner call. The Guid inside the
                        // result is not compared with Guid.Empty or otherwise checked here.
                        return this.InnerInterface.ObtenirNupleIdPourRelationNupleId(relationNupleId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirNupleIdPourRelationNupleId");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DescriptionDependanceFormule>> ObtenirListeDonneeFormuleDependance(System.Collections.Generic.IEnumerable<System.Guid> listeDonneeFormuleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeFormuleDependance");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Takes formula ids as IEnumerable<Guid> and returns
                        // DescriptionDependanceFormule items. The adapter hands the sequence over
                        // without enumerating or copying it.
                        return this.InnerInterface.ObtenirListeDonneeFormuleDependance(listeDonneeFormuleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeFormuleDependance");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.RelationClasseMetierPourUtilisation> ObtenirRelationClasseMetier(System.Guid relationClasseMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirRelationClasseMetier");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Looks up one relation by relationClasseMetierId for the given perimeter
                        // version and optional version. It returns a
                        // RelationClasseMetierPourUtilisation rather than the RelationClasseMetier
                        // type used by the list methods.
                        return this.InnerInterface.ObtenirRelationClasseMetier(relationClasseMetierId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirRelationClasseMetier");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<CleRelation>> ObtenirListeCleRelation(System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeCleRelation");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Needs no perimeter list, only perimetreVersionId and the optional
                        // versionId.
                        return this.InnerInterface.ObtenirListeCleRelation(perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeCleRelation");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> VerifierDonneeOuRelationNupleCleRelative(System.Guid donneeDefinitionOuRelationNupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierDonneeOuRelationNupleCleRelative");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // The single Guid is forwarded as is, and the adapter does not check which
                        // kind of id it holds.
                        return this.InnerInterface.VerifierDonneeOuRelationNupleCleRelative(donneeDefinitionOuRelationNupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierDonneeOuRelationNupleCleRelative");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult EnregistrerListeCleRelation(System.Collections.Generic.List<CleRelation> listeCleRelationAjoutees, System.Collections.Generic.List<CleRelation> listeCleRelationModifiees, System.Collections.Generic.List<CleRelation> listeCleRelationSupprimees, System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeCleRelation");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Three List<CleRelation> arguments (added, modified, deleted, in that
                        // order) come before perimetreVersionId. Reordering the lists would still
                        // compile because they share one type.
                        return this.InnerInterface.EnregistrerListeCleRelation(listeCleRelationAjoutees, listeCleRelationModifiees, listeCleRelationSupprimees, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCleRelation");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeDonneeDefinitionIdDansCleRelation(System.Collections.Generic.IEnumerable<System.Guid> listeDonneeDefinitionId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionIdDansCleRelation");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Takes definition ids and returns a Guid list. The next call does the
                        // same for relation-nuple ids, and this adapter never combines the two
                        // into one request.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionIdDansCleRelation(listeDonneeDefinitionId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionIdDansCleRelation");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeRelationNupleIdDansCleRelation(System.Collections.Generic.IEnumerable<System.Guid> listeRelationNupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeRelationNupleIdDansCleRelation");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Has the same shape as the call above, with relationNuple ids in place of
                        // definition ids.
                        return this.InnerInterface.ObtenirListeRelationNupleIdDansCleRelation(listeRelationNupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeRelationNupleIdDansCleRelation");
            }
        }

        /// <inheritdoc />
        public virtual BusinessResult<bool> VerifierDonneeUtiliseeDansNupleAffichage(System.Guid donneeDefinitionId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("VerifierDonneeUtiliseeDansNupleAffichage");
             try 
             {
                int _countTry = 0;
                for (;;)
                {
                    try
                    {
                        // Takes only donneeDefinitionId and perimetreVersionId, with no versionId
                        // argument.
                        return this.InnerInterface.VerifierDonneeUtiliseeDansNupleAffichage(donneeDefinitionId, perimetreVersionId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, _countTry)) _countTry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // As in every other operation, AfterCall sits in a finally block, so it runs once
                // for each call that got past BeforeCall.
                this.AfterCall("VerifierDonneeUtiliseeDansNupleAffichage");
            }
        }
    }
}
