/*
 * Client-facing adapter that exposes ITiersService and forwards each of its eight operations to an
 * inner ITiersServiceDynamic_ForWCF. The base class builds that inner interface from an endpoint
 * configuration name and a WCF configuration file. Arguments go through unchanged, including
 * lists, criteria and the account-number search flags, and results come back just as the inner
 * call returned them; nothing is checked or converted here. Each call is framed by BeforeCall, a
 * loop that repeats the inner call while OnExceptionCall allows it, and AfterCall in a finally.
 * The two void operations report through a ref BusinessResult instead of a return value and leave
 * the loop with break.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    
    
    public class TiersServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITiersServiceDynamic_ForWCF>, ITiersService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Only forwards its four arguments to the base constructor.
        /// </summary>
        public TiersServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// The identifier list is passed as is, so an empty or null list reaches the inner service
        /// unchanged. The dictionary it returns is not examined here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, string>> LireListeEmailsTiers(System.Collections.Generic.List<System.Guid> listeIdTiers) {
            this.BeforeCall("LireListeEmailsTiers");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.LireListeEmailsTiers(listeIdTiers);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("LireListeEmailsTiers");
            }
        }
        
        /// <summary>
        /// The criteria object goes through untouched; any filtering is left to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeTiersPourCarnetAdresses(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteres) {
            this.BeforeCall("LireListeTiersPourCarnetAdresses");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.LireListeTiersPourCarnetAdresses(criteres);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("LireListeTiersPourCarnetAdresses");
            }
        }
        
        /// <summary>
        /// Unlike in the methods that return a value, retryCount is declared inside the try here.
        /// The effect is the same, since it starts at 0 for each call.
        /// </summary>
        public virtual void RecodifierDossier(System.Guid idTiers, string nouveauCode, ref Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("RecodifierDossier");
            try {
                int retryCount = 0;
                while (true) {
                    try {
                        // businessResult is the caller's own variable, passed by reference on
                        // every attempt. Whatever a failed attempt left in it is what the next
                        // attempt receives.
                        base.InnerInterface.RecodifierDossier(idTiers, nouveauCode, ref businessResult);
                        // Without this break the loop would call the inner service again after a
                        // success, since nothing else ends an attempt that returns no value.
                        break;
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        // When a retry is refused, the exception is rethrown and businessResult
                        // keeps whatever value it held at that moment.
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("RecodifierDossier");
            }
        }
        
        public virtual void SupprimeTiers(System.Guid tiersId, Lanlavik.CFGIP.Common.Application application, ref Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("SupprimeTiers");
            try {
                int retryCount = 0;
                while (true) {
                    try {
                        // Same by-reference pattern as RecodifierDossier: every attempt reuses the
                        // caller's businessResult along with the same tiersId and application.
                        base.InnerInterface.SupprimeTiers(tiersId, application, ref businessResult);
                        break;
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("SupprimeTiers");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistreTiers(Tiers unTiers) {
            this.BeforeCall("EnregistreTiers");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // A retry sends the same unTiers instance again.
                        return base.InnerInterface.EnregistreTiers(unTiers);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistreTiers");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Collections.Generic.KeyValuePair<System.Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>>> ObtenirTiersIdNumeroCompte(System.Guid entrepriseId, bool estVersionIndividuelle, string numeroCompte, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee) {
            this.BeforeCall("ObtenirTiersIdNumeroCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // The five search arguments are forwarded in their declared order, and a
                        // result holding a null KeyValuePair is returned as is.
                        return base.InnerInterface.ObtenirTiersIdNumeroCompte(entrepriseId, estVersionIndividuelle, numeroCompte, rolePrioritaire, estRechercheAutreRoleDemandee);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirTiersIdNumeroCompte");
            }
        }
        
        /// <summary>
        /// Takes the same arguments as ObtenirTiersIdNumeroCompte, but the inner call returns a
        /// dictionary of identifiers to roles rather than a single optional pair.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>> ObtenirListeTiersIdNumeroCompte(System.Guid entrepriseId, bool estVersionIndividuelle, string numeroCompte, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee) {
            this.BeforeCall("ObtenirListeTiersIdNumeroCompte");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirListeTiersIdNumeroCompte(entrepriseId, estVersionIndividuelle, numeroCompte, rolePrioritaire, estRechercheAutreRoleDemandee);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirListeTiersIdNumeroCompte");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerLogoTiers(System.Guid idTiers, TypeLogoTiers typeLogoTiers) {
            this.BeforeCall("SupprimerLogoTiers");
            int retryCount = 0;
            try {
                while (true) {
                    try {
                        // Forwards the identifier and the logo type unchanged and returns the
                        // inner BusinessResult.
                        return base.InnerInterface.SupprimerLogoTiers(idTiers, typeLogoTiers);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retryCount)) {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs once per call, either after a success or after the final rethrow.
                this.AfterCall("SupprimerLogoTiers");
            }
        }
    }
}
