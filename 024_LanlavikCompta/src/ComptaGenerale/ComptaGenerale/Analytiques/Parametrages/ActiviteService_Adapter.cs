/*
 * Routes every activity-service operation through entry and exit hooks and an exception-driven
 * retry loop before it reaches the inner service. Each method follows the same path. It calls
 * BeforeCall with the operation name, then calls InnerInterface with unchanged arguments until one
 * attempt returns or OnExceptionCall declines a retry, and finally calls AfterCall in a finally
 * block. The hooks, the retry decision and the inner instance all come from
 * StandardServiceStubBase; this class holds no fields. The value handed back is the object the
 * successful inner call returned, with nothing added or checked.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages {
    using System;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    /// <summary>
    /// The adapter satisfies IActiviteServiceDynamic_ForWCF by forwarding to the IActiviteService
    /// it holds through the base class. Every member is virtual, so a subclass can replace the
    /// wrapping of a single operation without touching the others.
    /// </summary>
    public class ActiviteService_Adapter : StandardServiceStubBase<IActiviteService>, IActiviteServiceDynamic_ForWCF {
        
        /// <summary>
        /// This overload filters by axeAnalytiqueId and pages from firstKey. The key type of the
        /// paginated result is a nullable Guid, which suggests a caller passes a key back as
        /// firstKey to read the next page; that hand-off is not done here.
        /// </summary>
        public virtual PaginatedBusinessResult<Nullable<System.Guid>, System.Collections.Generic.List<Activite>> ChargerListeActiviteParPage(Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid axeAnalytiqueId, Nullable<System.Guid> firstKey) {
            // BeforeCall runs outside the try block. If it throws, no attempt is made and
            // AfterCall is not called for this operation.
            this.BeforeCall("ChargerListeActiviteParPage");
            // retryCount counts the failed attempts so far. It starts at 0, so the first failure
            // is reported to OnExceptionCall with 0, the second with 1, and so on.
            int retryCount = 0;
            PaginatedBusinessResult<Nullable<System.Guid>, System.Collections.Generic.List<Activite>> returnValue;
            try {
              // The loop has no limit of its own. It ends only on a successful call followed by
              // break, or when OnExceptionCall returns false and the exception is rethrown.
              for (;;) {
                try {
                    // The same arguments are sent on every attempt. The assignment plus break is
                    // the only normal exit from the loop, which is why returnValue is definitely
                    // assigned at the return.
                    returnValue = this.InnerInterface.ChargerListeActiviteParPage(domaineId, dossierId, exerciceId, axeAnalytiqueId, firstKey);
                    break;
                }
                catch (System.Exception e) {
                    // OnExceptionCall decides the policy. Returning true means try again, and the
                    // count goes up by one. Returning false rethrows the original exception with a
                    // bare throw, which keeps its stack trace. For example, if the first two
                    // attempts fail and OnExceptionCall returns true twice (with 0, then 1), the
                    // third attempt's result is returned.
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                // The finally block makes AfterCall run exactly once per call, after the last
                // attempt. It runs whether that attempt succeeded or the exception escaped, and no
                // matter how many retries came before it.
                this.AfterCall("ChargerListeActiviteParPage");
            }
            // The result is returned as produced. Any business-level failure it carries is left
            // for the caller to inspect, because only thrown exceptions trigger retries.
            return returnValue;
        }
        
        /// <summary>
        /// This overload has no axe filter, but it reports the same name to BeforeCall and
        /// AfterCall as the one above. Those hooks therefore cannot tell the two overloads apart by
        /// the string they receive.
        /// </summary>
        public virtual PaginatedBusinessResult<Nullable<System.Guid>, System.Collections.Generic.List<Activite>> ChargerListeActiviteParPage(Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, Nullable<System.Guid> firstKey) {
            this.BeforeCall("ChargerListeActiviteParPage");
            int retryCount = 0;
            PaginatedBusinessResult<Nullable<System.Guid>, System.Collections.Generic.List<Activite>> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ChargerListeActiviteParPage(domaineId, dossierId, exerciceId, firstKey);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ChargerListeActiviteParPage");
            }
            return returnValue;
        }
        
        /// <summary>
        /// This method loads one activity by its Guid within a dossier and exercice. The wrapping
        /// is the same as above: hooks around a retried inner call.
        /// </summary>
        public virtual BusinessResult<Activite> ChargerActiviteParId(System.Guid dossierId, System.Guid exerciceId, System.Guid activiteId) {
            this.BeforeCall("ChargerActiviteParId");
            int retryCount = 0;
            BusinessResult<Activite> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ChargerActiviteParId(dossierId, exerciceId, activiteId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ChargerActiviteParId");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Resolves an activity code to its Guid. codeActivite is typed as the interface
        /// ICodeActivite here, while other methods in this class take the concrete CodeActivite.
        /// </summary>
        public virtual BusinessResult<System.Guid> ChargerActiviteId(System.Guid dossierId, System.Guid exerciceId, ICodeActivite codeActivite) {
            this.BeforeCall("ChargerActiviteId");
            int retryCount = 0;
            BusinessResult<System.Guid> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ChargerActiviteId(dossierId, exerciceId, codeActivite);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ChargerActiviteId");
            }
            return returnValue;
        }
        
        /// <summary>
        /// This method is a write operation returning a non-generic BusinessResult. If an attempt
        /// fails, OnExceptionCall can have the same activite object sent again in full.
        /// </summary>
        public virtual BusinessResult MettreAJourGroupeActivite(Activite activite) {
            this.BeforeCall("MettreAJourGroupeActivite");
            int retryCount = 0;
            BusinessResult returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.MettreAJourGroupeActivite(activite);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("MettreAJourGroupeActivite");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Loads several activities at once from a sequence of Guids. The IEnumerable is passed
        /// through as-is, so each retry hands the same sequence object to the inner service.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Activite>> ChargerListeActiviteParId(Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<System.Guid> listeActiviteId) {
            this.BeforeCall("ChargerListeActiviteParId");
            int retryCount = 0;
            BusinessResult<System.Collections.Generic.List<Activite>> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ChargerListeActiviteParId(domaineId, dossierId, exerciceId, listeActiviteId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ChargerListeActiviteParId");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Sends additions, modifications and deleted ids in a single call, along with two flags,
        /// avecLesValeurs and reportN1. These go to the inner service together rather than as
        /// separate calls.
        /// </summary>
        public virtual BusinessResult EnregistrerListeActivite(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Collections.Generic.List<Activite> activiteAjoutees, System.Collections.Generic.List<Activite> activiteModifiees, System.Collections.Generic.List<System.Guid> activiteIdSupprimees, bool avecLesValeurs, bool reportN1) {
            this.BeforeCall("EnregistrerListeActivite");
            int retryCount = 0;
            BusinessResult returnValue;
            try {
              for (;;) {
                try {
                    // On a retry, all three lists are the same instances as on the first attempt.
                    // Anything that alters them between attempts is seen by the next one.
                    returnValue = this.InnerInterface.EnregistrerListeActivite(dossierId, exerciceId, axeId, activiteAjoutees, activiteModifiees, activiteIdSupprimees, avecLesValeurs, reportN1);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("EnregistrerListeActivite");
            }
            return returnValue;
        }
        
        /// <summary>
        /// The parameter named exercieId is forwarded in the exercice position of the inner call.
        /// Its spelling differs from the other methods, but its role does not.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<LigneGroupeActivite>> ChargerListeLigneGroupeActivite(System.Guid dossierId, System.Guid anaAxeId, System.Guid exercieId, System.Guid anaActiviteId) {
            this.BeforeCall("ChargerListeLigneGroupeActivite");
            int retryCount = 0;
            BusinessResult<System.Collections.Generic.List<LigneGroupeActivite>> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ChargerListeLigneGroupeActivite(dossierId, anaAxeId, exercieId, anaActiviteId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ChargerListeLigneGroupeActivite");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Asks the inner service whether an activity may be deleted, and returns the answer inside
        /// a BusinessResult&lt;bool&gt;. Nothing is removed here.
        /// </summary>
        public virtual BusinessResult<bool> VerifierActiviteSupprimable(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Guid activiteId) {
            this.BeforeCall("VerifierActiviteSupprimable");
            int retryCount = 0;
            BusinessResult<bool> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.VerifierActiviteSupprimable(dossierId, exerciceId, axeId, activiteId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("VerifierActiviteSupprimable");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Creates an activity in a target dossier and exercice from a code. The master dossier and
        /// domain are optional nullable values, and they are forwarded unchanged, including null.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerActiviteDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceCibleId, CodeActivite codeActivite, Nullable<System.Guid> dossierEtalonMaitreId, Nullable<int> domaineEtalonMaitreId) {
            this.BeforeCall("CreerActiviteDepuisEtalonParCode");
            int retryCount = 0;
            BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.CreerActiviteDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeActivite, dossierEtalonMaitreId, domaineEtalonMaitreId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("CreerActiviteDepuisEtalonParCode");
            }
            return returnValue;
        }
        
        /// <summary>
        /// This variant identifies the source activity fully by Guids, plus a non-nullable domain
        /// id. It returns the same ResultatCreation type as the code-based variant above.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerActiviteDepuisEtalon(System.Guid axeCibleId, System.Guid exerciceCibleId, System.Guid dossierCibleId, System.Guid activiteEtalonId, System.Guid axeEtalonId, System.Guid dossierEtalonId, int domaineEtalonId) {
            this.BeforeCall("CreerActiviteDepuisEtalon");
            int retryCount = 0;
            BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.CreerActiviteDepuisEtalon(axeCibleId, exerciceCibleId, dossierCibleId, activiteEtalonId, axeEtalonId, dossierEtalonId, domaineEtalonId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("CreerActiviteDepuisEtalon");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Lists activities of type ActiviteEtalon for a single dossier. This is the only method in
        /// the class taking one argument.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<ActiviteEtalon>> ChargerListeActiviteEtalon(System.Guid dossierId) {
            this.BeforeCall("ChargerListeActiviteEtalon");
            int retryCount = 0;
            BusinessResult<System.Collections.Generic.List<ActiviteEtalon>> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ChargerListeActiviteEtalon(dossierId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ChargerListeActiviteEtalon");
            }
            return returnValue;
        }
        
        /// <summary>
        /// decoupeACreer is a plain string passed through without checks. An empty or null value
        /// reaches the inner service unchanged.
        /// </summary>
        public virtual BusinessResult DupliquerDecoupe(System.Guid dossierId, System.Guid exerciceId, System.Guid axeAnalytiqueId, CodeActivite masqueActivites, string decoupeACreer, bool repriseValeur, bool reportN1) {
            this.BeforeCall("DupliquerDecoupe");
            int retryCount = 0;
            BusinessResult returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.DupliquerDecoupe(dossierId, exerciceId, axeAnalytiqueId, masqueActivites, decoupeACreer, repriseValeur, reportN1);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("DupliquerDecoupe");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Triggers a computation over a whole dossier and exercice. Only success or failure comes
        /// back as a BusinessResult, not the computed data.
        /// </summary>
        public virtual BusinessResult CalculerActivitesCumulees(System.Guid dossierId, System.Guid exerciceId) {
            this.BeforeCall("CalculerActivitesCumulees");
            int retryCount = 0;
            BusinessResult returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.CalculerActivitesCumulees(dossierId, exerciceId);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("CalculerActivitesCumulees");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Carries one activity over to the exercice given by exerciceN1Id. The result is the same
        /// ResultatCreation type used by the creation methods.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Guid activiteId, System.Guid exerciceN1Id) {
            this.BeforeCall("ReporterSurN1");
            int retryCount = 0;
            BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ReporterSurN1(dossierId, exerciceId, axeId, activiteId, exerciceN1Id);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ReporterSurN1");
            }
            return returnValue;
        }
        
        /// <summary>
        /// This is the list form of the carry-over. Activities are named by code rather than by
        /// Guid, and no axe id is passed, unlike ReporterSurN1.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterListeSurN1(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<CodeActivite> listeCodeActivite, System.Guid exerciceN1Id) {
            this.BeforeCall("ReporterListeSurN1");
            int retryCount = 0;
            BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> returnValue;
            try {
              for (;;) {
                try {
                    returnValue = this.InnerInterface.ReporterListeSurN1(dossierId, exerciceId, listeCodeActivite, exerciceN1Id);
                    break;
                }
                catch (System.Exception e) {
                    if (OnExceptionCall(e, retryCount)) retryCount++;
                    else throw;
                }
              }
            }
            finally {
                this.AfterCall("ReporterListeSurN1");
            }
            return returnValue;
        }
    }
}
