/*
 * Proxy for IDossierEtalonService. Each interface method packs its arguments into
 * SingleChannelCallParameter objects in signature order. It hands them, with the interface type
 * and the method name as a string, to the inherited CallMethod, then casts the returned object to
 * the method's declared result type. Every method follows the same sequence: BeforeCall once, a
 * retry loop around CallMethod, and AfterCall in a finally block. On an exception, the inherited
 * OnExceptionCall decides from the exception and the count of failed attempts whether to try again
 * or let the exception escape. The proxy keeps no state of its own.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Implements both IDossierEtalonService and IServiceBase, so callers can hold it through the
    /// service interface while the call machinery itself lives in SingleChannelProxyBase.
    /// </summary>
    public class IDossierEtalonService_Proxy : SingleChannelProxyBase, IDossierEtalonService, IServiceBase
    {
        /// <summary>
        /// Passes the caller, service provider and client context to the base unchanged and does
        /// nothing else; no call is made until a service method runs.
        /// </summary>
        public IDossierEtalonService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Loads one standard dossier by id and domain; the two values travel as p0 and p1 in that
        /// order, lining up with the signature of IDossierEtalonService.ChargerDossierEtalon.
        /// </summary>
        public virtual BusinessResult<DossierEtalon> ChargerDossierEtalon(Guid dossierEtalonId, Int32 domaineId)
        {
            // Runs once per public call, before any attempt; retries inside the loop do not call
            // it again.
            this.BeforeCall("ChargerDossierEtalon");
            // The outer try/finally wraps the whole loop rather than each attempt, which is why
            // AfterCall also runs only once.
            try
            {
                // Counts failed attempts: it is 0 when the first failure reaches OnExceptionCall,
                // 1 on the second, and so on.
                Int32 num = 0;
                // The loop has no exit of its own; it ends only when CallMethod returns or when
                // OnExceptionCall refuses a retry and the exception is rethrown.
                while (true)
                {
                    try
                    {
                        // The parameters are rebuilt on every pass through the loop, and each one
                        // carries its declared type explicitly rather than relying on the runtime
                        // type of the value.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        // The cast sits inside the try, so if CallMethod returns an object of
                        // another type the InvalidCastException goes to OnExceptionCall like any
                        // other failure; a null return passes the cast and is returned as null.
                        return (BusinessResult<DossierEtalon>)this.CallMethod(typeof(IDossierEtalonService), "ChargerDossierEtalon", (new SingleChannelCallParameter[]
                        {
                            p0,
                            p1
                        }));
                    }
                    catch (Exception ex)
                    {
                        // Example: the first attempt throws, OnExceptionCall(ex, 0) returns true,
                        // num becomes 1 and the loop tries again; if the second attempt throws and
                        // OnExceptionCall(ex, 1) returns false, that second exception is rethrown.
                        if (this.OnExceptionCall(ex, num))
                        {
                            // Incrementing only after OnExceptionCall has answered means num
                            // always equals the number of earlier failures at the moment of each
                            // decision.
                            num++;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace of the failed attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after a successful return and after a final rethrow alike, exactly once per
                // public call whatever the number of retries.
                this.AfterCall("ChargerDossierEtalon");
            }
        }

        /// <summary>
        /// Saves one standard dossier; the whole object is passed as a single parameter typed as
        /// DossierEtalon, and the result is the non-generic BusinessResult, so no data comes back
        /// through the return type.
        /// </summary>
        public virtual BusinessResult EnregistrerDossierEtalon(DossierEtalon dossierEtalon)
        {
            this.BeforeCall("EnregistrerDossierEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierEtalon, typeof(DossierEtalon), SingleChannelCallParameterModifier.None);
                        // The same literal appears in BeforeCall, CallMethod and AfterCall, so a
                        // change of the member name has to be made in all three places.
                        return (BusinessResult)this.CallMethod(typeof(IDossierEtalonService), "EnregistrerDossierEtalon", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        // A save that failed may be sent again if OnExceptionCall agrees, so the
                        // same dossierEtalon object can reach CallMethod more than once.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("EnregistrerDossierEtalon");
            }
        }

        /// <summary>
        /// Takes no arguments and returns a list of DossierEtalon.
        /// </summary>
        public virtual BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalon()
        {
            this.BeforeCall("ChargerListeDossierEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        // An empty parameter array is passed, not null, for a member with no
                        // arguments.
                        return (BusinessResult<List<DossierEtalon>>)this.CallMethod(typeof(IDossierEtalonService), "ChargerListeDossierEtalon", (new SingleChannelCallParameter[]
                        {
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeDossierEtalon");
            }
        }

        /// <summary>
        /// Takes a list of ids as one parameter; an empty or null list is handed on as is, and what
        /// it yields is decided by the called member, not here.
        /// </summary>
        public virtual BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalonParListe(List<Guid> listeACharger)
        {
            this.BeforeCall("ChargerListeDossierEtalonParListe");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        // Typed as List<Guid> explicitly, so a null list still carries its
                        // declared type.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(listeACharger, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<List<DossierEtalon>>)this.CallMethod(typeof(IDossierEtalonService), "ChargerListeDossierEtalonParListe", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeDossierEtalonParListe");
            }
        }

        /// <summary>
        /// Returns a dictionary keyed by Guid whose values are pairs of strings; the proxy does not
        /// inspect the pairs, it only casts the whole result.
        /// </summary>
        public virtual BusinessResult<Dictionary<Guid, Tuple<String, String>>> ChargerListeIdDossierEtalonRepcta()
        {
            this.BeforeCall("ChargerListeIdDossierEtalonRepcta");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        // The generic arguments of the cast must match the interface's return type
                        // exactly; a dictionary of another shape fails the cast and then goes
                        // through the retry rule.
                        return (BusinessResult<Dictionary<Guid, Tuple<String, String>>>)this.CallMethod(typeof(IDossierEtalonService), "ChargerListeIdDossierEtalonRepcta", (new SingleChannelCallParameter[]
                        {
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeIdDossierEtalonRepcta");
            }
        }

        /// <summary>
        /// Takes a single dossier id and returns a list of LienDossierEtalon.
        /// </summary>
        public virtual BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalon(Guid dossierId)
        {
            this.BeforeCall("ChargerListeLienDossierEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<List<LienDossierEtalon>>)this.CallMethod(typeof(IDossierEtalonService), "ChargerListeLienDossierEtalon", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeLienDossierEtalon");
            }
        }

        /// <summary>
        /// Same shape as ChargerListeLienDossierEtalon with one more argument: the RoleEtalon enum
        /// value goes as p1, after the dossier id.
        /// </summary>
        public virtual BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalonParRole(Guid dossierId, Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon role)
        {
            this.BeforeCall("ChargerListeLienDossierEtalonParRole");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(role, typeof(Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<List<LienDossierEtalon>>)this.CallMethod(typeof(IDossierEtalonService), "ChargerListeLienDossierEtalonParRole", (new SingleChannelCallParameter[]
                        {
                            p0,
                            p1
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeLienDossierEtalonParRole");
            }
        }

        /// <summary>
        /// Takes no arguments and returns a list of DossierEtalon, like ChargerListeDossierEtalon
        /// but through a different interface member.
        /// </summary>
        public virtual BusinessResult<List<DossierEtalon>> ChargerListeEtalonsAptesPourEnvoiPlateforme()
        {
            this.BeforeCall("ChargerListeEtalonsAptesPourEnvoiPlateforme");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        return (BusinessResult<List<DossierEtalon>>)this.CallMethod(typeof(IDossierEtalonService), "ChargerListeEtalonsAptesPourEnvoiPlateforme", (new SingleChannelCallParameter[]
                        {
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeEtalonsAptesPourEnvoiPlateforme");
            }
        }

        /// <summary>
        /// The widest call here: five values in signature order p0 to p4, from the standard dossier
        /// id to the list of roles, returning Dossier objects rather than DossierEtalon.
        /// </summary>
        public virtual BusinessResult<List<Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> ChargerListeDossierEnLienValideAvecEtalon(Guid dossierEtalonId, Int32 domaineEtalonId, Boolean traiterDomaineCommun, Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenuDossier, List<Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon> listeRoleEtalon)
        {
            this.BeforeCall("ChargerListeDossierEnLienValideAvecEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(domaineEtalonId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(traiterDomaineCommun, typeof(Boolean), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(niveauContenuDossier, typeof(Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p4 = new SingleChannelCallParameter(listeRoleEtalon, typeof(List<Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon>), SingleChannelCallParameterModifier.None);
                        // Nothing in this method checks the array order against the signature, so
                        // adding or reordering parameters means updating the signature, the p0 to
                        // p4 declarations and this array together.
                        return (BusinessResult<List<Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>)this.CallMethod(typeof(IDossierEtalonService), "ChargerListeDossierEnLienValideAvecEtalon", (new SingleChannelCallParameter[]
                        {
                            p0,
                            p1,
                            p2,
                            p3,
                            p4
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("ChargerListeDossierEnLienValideAvecEtalon");
            }
        }

        /// <summary>
        /// Takes one dossier id; the outcome comes back only as a non-generic BusinessResult.
        /// </summary>
        public virtual BusinessResult VerifierLienDossierEtalon(Guid dossierId)
        {
            this.BeforeCall("VerifierLienDossierEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierEtalonService), "VerifierLienDossierEtalon", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("VerifierLienDossierEtalon");
            }
        }

        /// <summary>
        /// Sends the list of links as p0 and the dossier id as p1, the reverse of the reading
        /// methods above, which put the dossier id first.
        /// </summary>
        public virtual BusinessResult EnregistrerListeLienDossierEtalon(List<LienDossierEtalon> listeLien, Guid dossierId)
        {
            this.BeforeCall("EnregistrerListeLienDossierEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(listeLien, typeof(List<LienDossierEtalon>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierEtalonService), "EnregistrerListeLienDossierEtalon", (new SingleChannelCallParameter[]
                        {
                            p0,
                            p1
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("EnregistrerListeLienDossierEtalon");
            }
        }

        /// <summary>
        /// Same as EnregistrerListeLienDossierEtalon without the dossier id, so only the list of
        /// links is sent.
        /// </summary>
        public virtual BusinessResult EnregistrerListeLienDossierEtalonMultiDossier(List<LienDossierEtalon> listeLien)
        {
            this.BeforeCall("EnregistrerListeLienDossierEtalonMultiDossier");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(listeLien, typeof(List<LienDossierEtalon>), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierEtalonService), "EnregistrerListeLienDossierEtalonMultiDossier", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("EnregistrerListeLienDossierEtalonMultiDossier");
            }
        }

        /// <summary>
        /// Takes one dossier id and returns its result typed as
        /// BusinessResult&lt;PropAutorisationEtalon&gt;.
        /// </summary>
        public virtual BusinessResult<PropAutorisationEtalon> DonnerAutorisationsEtalon(Guid dossierId)
        {
            this.BeforeCall("DonnerAutorisationsEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<PropAutorisationEtalon>)this.CallMethod(typeof(IDossierEtalonService), "DonnerAutorisationsEtalon", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("DonnerAutorisationsEtalon");
            }
        }

        /// <summary>
        /// Takes an id and a new code; nouveauCode is declared as String, so a null code is
        /// forwarded rather than rejected here.
        /// </summary>
        public virtual BusinessResult RecodifierDossierEtalon(Guid dossierEtalonId, String nouveauCode)
        {
            this.BeforeCall("RecodifierDossierEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(nouveauCode, typeof(String), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierEtalonService), "RecodifierDossierEtalon", (new SingleChannelCallParameter[]
                        {
                            p0,
                            p1
                        }));
                    }
                    catch (Exception ex)
                    {
                        // When a retry is allowed, the same id and code are sent again, built anew
                        // from the method's arguments.
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("RecodifierDossierEtalon");
            }
        }

        /// <summary>
        /// Takes only a dossier id and returns a non-generic BusinessResult; like the other calls
        /// it may be repeated when OnExceptionCall allows a retry.
        /// </summary>
        public virtual BusinessResult PurgerLiensNonValides(Guid dossierId)
        {
            this.BeforeCall("PurgerLiensNonValides");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierEtalonService), "PurgerLiensNonValides", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("PurgerLiensNonValides");
            }
        }

        /// <summary>
        /// Looks up by the code string rather than by id and returns a boolean wrapped in
        /// BusinessResult&lt;Boolean&gt;.
        /// </summary>
        public virtual BusinessResult<Boolean> EstDossierEtalonUtiliseParCode(String codeDossierEtalon)
        {
            this.BeforeCall("EstDossierEtalonUtiliseParCode");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(codeDossierEtalon, typeof(String), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<Boolean>)this.CallMethod(typeof(IDossierEtalonService), "EstDossierEtalonUtiliseParCode", (new SingleChannelCallParameter[]
                        {
                            p0
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                this.AfterCall("EstDossierEtalonUtiliseParCode");
            }
        }

        /// <summary>
        /// Takes both the id and the code of a standard dossier, in that order, as p0 and p1.
        /// </summary>
        public virtual BusinessResult SupprimerResidusDossierEtalon(Guid idDossierEtalon, String codeDossier)
        {
            this.BeforeCall("SupprimerResidusDossierEtalon");
            try
            {
                Int32 num = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(idDossierEtalon, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(codeDossier, typeof(String), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IDossierEtalonService), "SupprimerResidusDossierEtalon", (new SingleChannelCallParameter[]
                        {
                            p0,
                            p1
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, num))
                        {
                            num++;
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
                // Like every other member of this proxy, it closes the call through AfterCall in
                // finally.
                this.AfterCall("SupprimerResidusDossierEtalon");
            }
        }
    }
}
