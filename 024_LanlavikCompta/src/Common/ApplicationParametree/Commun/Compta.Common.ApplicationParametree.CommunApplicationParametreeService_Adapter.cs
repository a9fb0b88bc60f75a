/*
 * Forwards each call on the parameterisation service contract to an inner implementation and wraps
 * it in the same retry envelope. Every public method first calls BeforeCall with its own name. It
 * then calls the member of the same name on base.InnerInterface, passing the arguments unchanged,
 * and returns that result as received. When the inner call throws, OnExceptionCall gets the
 * exception and the number of attempts that have already failed, and decides whether to try again
 * or let the exception escape. AfterCall with the same name runs in a finally block around the
 * whole retry loop, so once the try is entered it fires once per outer call, whatever the outcome.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun {
    
    
    /// <summary>
    /// The class declares no fields of its own. InnerInterface, BeforeCall, AfterCall and
    /// OnExceptionCall are all reached through the StandardServiceStubBase base, which is typed on
    /// ICommunApplicationParametreeService. Every member is virtual, so a subclass can override a
    /// single operation and leave the envelope of the others as it is.
    /// </summary>
    public class CommunApplicationParametreeService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.ICommunApplicationParametreeService>, ICommunApplicationParametreeServiceDynamic_ForWCF {
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> ObtenirPerimetre(System.Guid perimetreId) {
            // BeforeCall sits outside the try. If it throws, no attempt is made and AfterCall is
            // skipped for this call.
            this.BeforeCall("ObtenirPerimetre");
            // num counts the attempts that have failed so far. It is 0 on the first try and grows
            // by one each time OnExceptionCall asks for a retry. It is the only value that lets
            // OnExceptionCall tell a first failure from a later one.
            int num = 0;
            try {
                // The loop has no exit condition of its own. It ends only when the inner call
                // returns, when OnExceptionCall returns false, or when OnExceptionCall itself
                // throws. Example: the attempt with num 0 throws and the hook returns true, so num
                // becomes 1; that attempt throws too and the hook returns false, so the second
                // exception is rethrown.
                for (; (true); num = (num + 1)) {
                    try {
                        // The inner result goes back unchanged. A BusinessResult that reports a
                        // business failure is not an exception, so it is never retried here.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> retour = base.InnerInterface.ObtenirPerimetre(perimetreId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        // Comparing with true adds nothing to the plain bool. continue jumps to
                        // the loop increment, so the next attempt runs with num raised by one.
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the exception raised by the current attempt
                            // and keeps its original stack trace. Exceptions from earlier attempts
                            // are not kept or reported.
                            throw;
                        }
                    }
                }
            }
            finally {
                // This sits in a finally around the whole loop. AfterCall therefore fires once per
                // outer call, after the last attempt, whether that attempt returned or threw, and
                // not once per retry.
                this.AfterCall("ObtenirPerimetre");
            }
        }
        
        /// <summary>
        /// Uses the same envelope as ObtenirPerimetre. The same domaineId reaches every attempt,
        /// and the nullable Guid inside the result is neither checked nor unwrapped here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirPerimetreIdPourDomaineId(int domaineId) {
            this.BeforeCall("ObtenirPerimetreIdPourDomaineId");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> retour = base.InnerInterface.ObtenirPerimetreIdPourDomaineId(domaineId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirPerimetreIdPourDomaineId");
            }
        }
        
        /// <summary>
        /// Takes no arguments, so every retry is an identical inner call. The list in the result is
        /// returned exactly as the inner implementation built it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> ObtenirListePerimetre() {
            this.BeforeCall("ObtenirListePerimetre");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> retour = base.InnerInterface.ObtenirListePerimetre();
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListePerimetre");
            }
        }
        
        /// <summary>
        /// Each retry passes the same domaineId. The name given to BeforeCall and AfterCall is a
        /// string literal written twice, so renaming the operation means changing both literals and
        /// the inner call together.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> ObtenirListePerimetreAutorisePourDomaineId(int domaineId) {
            this.BeforeCall("ObtenirListePerimetreAutorisePourDomaineId");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> retour = base.InnerInterface.ObtenirListePerimetreAutorisePourDomaineId(domaineId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListePerimetreAutorisePourDomaineId");
            }
        }
        
        /// <summary>
        /// When OnExceptionCall asks for a retry, AjouterVersion is called again on the inner
        /// interface with the same version argument. This happens whatever the failed attempt did
        /// before it threw.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterVersion(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version) {
            this.BeforeCall("AjouterVersion");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.AjouterVersion(version);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterVersion");
            }
        }
        
        /// <summary>
        /// listePerimetreId is an IEnumerable that is passed through as is. Nothing here turns it
        /// into a list, so the same sequence object reaches every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionPourPerimetre(System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId) {
            this.BeforeCall("ObtenirListeVersionPourPerimetre");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> retour = base.InnerInterface.ObtenirListeVersionPourPerimetre(listePerimetreId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeVersionPourPerimetre");
            }
        }
        
        /// <summary>
        /// Takes a single perimetreId, where ObtenirListeVersionPourPerimetre takes a sequence of
        /// them. The envelope and the retry rules are the same.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionActivePourPerimetre(System.Guid perimetreId) {
            this.BeforeCall("ObtenirListeVersionActivePourPerimetre");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> retour = base.InnerInterface.ObtenirListeVersionActivePourPerimetre(perimetreId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeVersionActivePourPerimetre");
            }
        }
        
        /// <summary>
        /// The three arguments reach the inner call in the same order on every attempt. The
        /// typeElement enum value is not validated at this layer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionPourElementVersionnee(System.Guid elementVersionneId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeElement, System.Guid perimetreId) {
            this.BeforeCall("ObtenirListeVersionPourElementVersionnee");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> retour = base.InnerInterface.ObtenirListeVersionPourElementVersionnee(elementVersionneId, typeElement, perimetreId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeVersionPourElementVersionnee");
            }
        }
        
        // Méthode permettant de savoir s'il existe une version livré nécessaire au paramétrage 
        // d'un élément versionnée
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierLivraisonPourElementVersionne(System.Guid elementVersionneId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeElement) {
            // Returns the inner BusinessResult of bool as it is. An exception is either retried or
            // rethrown, and is never turned into a false result.
            this.BeforeCall("VerifierLivraisonPourElementVersionne");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<bool> retour = base.InnerInterface.VerifierLivraisonPourElementVersionne(elementVersionneId, typeElement);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierLivraisonPourElementVersionne");
            }
        }
        
        /// <summary>
        /// Both Guids are forwarded unchanged. When retries end in failure, the caller receives the
        /// exception from the final attempt only.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> ObtenirVersionLivreeActive(System.Guid perimetreId, System.Guid processusId) {
            this.BeforeCall("ObtenirVersionLivreeActive");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> retour = base.InnerInterface.ObtenirVersionLivreeActive(perimetreId, processusId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirVersionLivreeActive");
            }
        }

        /// <summary>
        /// Unlike the IEnumerable parameters above, this one is a concrete List. The same list
        /// instance is handed to each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage>> ObtenirListeEnteteVersionParametrage(System.Collections.Generic.List<System.Guid> listePerimetreId) {
            this.BeforeCall("ObtenirListeEnteteVersionParametrage");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage>> retour = base.InnerInterface.ObtenirListeEnteteVersionParametrage(listePerimetreId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeEnteteVersionParametrage");
            }
        }

        /// <summary>
        /// libelle is forwarded with no trimming or null check here. Any such handling happens, if
        /// at all, in the inner implementation. The list of périmètre ids is passed alongside it
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage> ObtenirEnteteVersionParametrageParLibelle(string libelle, System.Collections.Generic.List<System.Guid> listePerimetreId) {
            this.BeforeCall("ObtenirEnteteVersionParametrageParLibelle");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage> retour = base.InnerInterface.ObtenirEnteteVersionParametrageParLibelle(libelle, listePerimetreId);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirEnteteVersionParametrageParLibelle");
            }
        }

        /// <summary>
        /// As with AjouterVersion, a retried attempt submits the same entete argument to the inner
        /// interface again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterEnteteVersionParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage entete) {
            this.BeforeCall("AjouterEnteteVersionParametrage");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.AjouterEnteteVersionParametrage(entete);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterEnteteVersionParametrage");
            }
        }
        
        /// <summary>
        /// Has no parameters, so the adapter passes nothing to the inner call. Whatever the
        /// operation acts on comes from the inner implementation's own context.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ActiverVersionSurDomaineCourantPourFAHIndiv() {
            this.BeforeCall("ActiverVersionSurDomaineCourantPourFAHIndiv");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.ActiverVersionSurDomaineCourantPourFAHIndiv();
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ActiverVersionSurDomaineCourantPourFAHIndiv");
            }
        }


        /// <summary>
        /// Méthode permettant d'ontenir la liste des éléments de la formule, regroupés par type.
        /// </summary>
        /// <param name="typeElementFormule">Type des elements formule à retourner, si null tous les types sont retournés</param>
        /// <param name="listePerimetreId">liste des périmètres sur lesquels la recherche doit se faire</param>
        /// <param name="perimetreVersionId">Id du périmère de la version en cours</param>
        /// <param name="estPourAdministration">indique que l'on souhaite récupérer les formules nécessaires pour l'administration.</param>
        /// <param name="utiliserVersionTest">indique que l'on utilise la version de test</param>
        /// <returns>Dictionnaire contenant la liste des éléments de formule regorupés par type</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementBrameRio>>> ObtenirListeCompletionFormule(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion typeElementFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool estPourAdministration, bool utiliserVersionTest) {
            // The same literal appears here and in the AfterCall below. The five documented
            // arguments are passed through in order, and none of them is interpreted at this
            // layer.
            this.BeforeCall("ObtenirListeCompletionFormule");
            int num = 0;
            try {
                for (; (true); num = (num + 1)) {
                    try {
                        // The arguments are forwarded in declaration order, including the two
                        // flags. The dictionary of lists inside the result is returned as
                        // received, with no regrouping or filtering here.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementBrameRio>>> retour = base.InnerInterface.ObtenirListeCompletionFormule(typeElementFormule, listePerimetreId, perimetreVersionId, estPourAdministration, utiliserVersionTest);
                        return retour;
                    }
                    catch (System.Exception exc) {
                        if ((this.OnExceptionCall(exc, num) == true)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // This is the closing step of the envelope for the last operation. It runs after
                // the final attempt, even when that attempt's exception is being rethrown to the
                // caller.
                this.AfterCall("ObtenirListeCompletionFormule");
            }
        }
    }
}
