using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// The IService proxy, used by the ServiceProxyCache class to generate runtime proxies 
    /// </summary>
    [Lanlavik.ServiceModel.Runtime.Proxies.ProxyInterfaceAttribute(typeof(ICommunApplicationParametreeService), false)]
    public partial class ICommunApplicationParametreeService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.ApplicationParametree.Commun.ICommunApplicationParametreeService
    {

        /// <summary>
        /// Passes the caller, the service provider and the client context to the base unchanged.
        /// Every operation below goes through the base's CallMethod and its call hooks.
        /// </summary>
        public ICommunApplicationParametreeService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Pour obtenir un périmètre
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> ObtenirPerimetre(System.Guid perimetreId)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run. Once it has
            // returned, AfterCall runs exactly once, however many attempts follow and whether the
            // call ends by returning or by throwing.
            this.BeforeCall("ObtenirPerimetre");
            try
            {
                // Counts the retries already made. The first failure reaches OnExceptionCall with
                // 0, the second with 1, and so on. The only limit on attempts is OnExceptionCall
                // returning false.
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {				
					// The parameter is built inside the try, so each attempt wraps the same
					// perimetreId anew.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The operation is named by a string together with the contract type. The
					// compiler does not tie this string to the interface member, so renaming one
					// requires renaming the other. The cast also sits inside the try, so a result
					// of another type raises InvalidCastException, which goes through
					// OnExceptionCall like any other failure.
					return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirPerimetre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    // OnExceptionCall decides from the exception and the retry count whether to
                    // try again. It sees every exception type, including a failed cast.
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        // Jumps back to rebuild the parameters and call again. BeforeCall is not
                        // repeated, so the hooks see one call however many attempts are made.
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        // A bare throw keeps the original stack trace. The finally still runs
                        // AfterCall before the exception leaves the method.
                        throw;
                    }
                }
            }
            finally
            {
                // Uses the same name string as BeforeCall, so the two hooks can be paired per
                // operation.
                this.AfterCall("ObtenirPerimetre");
            }
        }
        
        /// <summary>
        /// Pour obtenir l'identifiant du périmètre attribué à un domaine
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirPerimetreIdPourDomaineId(int domaineId)
        {
            this.BeforeCall("ObtenirPerimetreIdPourDomaineId");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {				
					// The int goes to the service unchanged; 0 and negative values are not
					// filtered here.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The result value is a nullable Guid, so a successful result may still carry
					// no identifier. Callers must check HasValue before using it.
					return ((Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirPerimetreIdPourDomaineId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirPerimetreIdPourDomaineId");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> ObtenirListePerimetre()
        {
            this.BeforeCall("ObtenirListePerimetre");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {
					// This operation takes no arguments, so an empty array is passed rather than
					// null.
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirListePerimetre", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListePerimetre");
            }
        }
        
        /// <summary>
        /// Pour obtenir la liste des périmètres autorisés c'est à dire les périmètres autorisés sur le domaine
        /// et les périmètres associés à ce domaine
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> ObtenirListePerimetreAutorisePourDomaineId(int domaineId)
        {
            this.BeforeCall("ObtenirListePerimetreAutorisePourDomaineId");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {				
					// The int domaineId is sent as is; this proxy does no range check.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirListePerimetreAutorisePourDomaineId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListePerimetreAutorisePourDomaineId");
            }
        }

        /// <summary>
        /// A write operation. On a retry the same version object is sent again, and only
        /// OnExceptionCall decides whether a write is retried.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterVersion(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version)
        {
            this.BeforeCall("AjouterVersion");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {				
					// The declared type is passed next to the value because a null version has no
					// runtime type to read it from.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(version, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICommunApplicationParametreeService), "AjouterVersion", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterVersion");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionPourPerimetre(System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId)
        {
            this.BeforeCall("ObtenirListeVersionPourPerimetre");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {
					// The declared type is IEnumerable<Guid>, matching the contract signature
					// rather than the runtime collection the caller passes. If the interface
					// parameter type changes, this typeof must change with it.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirListeVersionPourPerimetre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeVersionPourPerimetre");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionActivePourPerimetre(System.Guid perimetreId)
        {
            this.BeforeCall("ObtenirListeVersionActivePourPerimetre");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {				
					// A single scope id is sent here, unlike the list taken by
					// ObtenirListeVersionPourPerimetre.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirListeVersionActivePourPerimetre", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeVersionActivePourPerimetre");
            }
        }
        
        /// <summary>
        /// Retourne la liste des version qui contienne l'element versionne et pour le périmètre associé
        /// Cette méthode peut retourner nul si aucun version ne contienne l'élément versionné 
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionPourElementVersionnee(System.Guid elementVersionneId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeElement, System.Guid perimetreId)
        {
            this.BeforeCall("ObtenirListeVersionPourElementVersionnee");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(elementVersionneId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeElement, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The array order must follow the contract's parameter order: element id,
					// element type, then scope id. The two Guids share a type, so swapping them
					// would compile and run without any error.
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirListeVersionPourElementVersionnee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3,
								methodCallParam4,
								methodCallParam5})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeVersionPourElementVersionnee");
            }
        }
        
        /// <summary>
        /// Pour vérifier s'il existe déjà un champs bô livrée qui contient l'élément versionné
        /// spécifié dans les arguments
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierLivraisonPourElementVersionne(System.Guid elementVersionneId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeElement)
        {
            this.BeforeCall("VerifierLivraisonPourElementVersionne");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(elementVersionneId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					// The enum value travels with its own enum type. A value outside the declared
					// members still passes through this proxy unchanged.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeElement, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// BusinessResult<System.Boolean> is the same type as the declared
					// BusinessResult<bool>, so this cast matches the return type.
					return ((Lanlavik.Data.BusinessResult<System.Boolean>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "VerifierLivraisonPourElementVersionne", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3,
								methodCallParam4})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierLivraisonPourElementVersionne");
            }
        }
        
        /// <summary>
        /// Pour obtenir la version active à partir du périmètre et versions livrées dans le processus bô
        /// dans le domaine processus
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> ObtenirVersionLivreeActive(System.Guid perimetreId, System.Guid processusId)
        {
            this.BeforeCall("ObtenirVersionLivreeActive");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(processusId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// Both arguments are Guids: scope id first, then process id. Reversing them
					// would compile and go unnoticed.
					return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirVersionLivreeActive", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3,
								methodCallParam4})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirVersionLivreeActive");
            }
        }
        
        /// <summary>
        /// Pour obtenir les entêtes des versions sans le contenu
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage>> ObtenirListeEnteteVersionParametrage(System.Collections.Generic.List<System.Guid> listePerimetreId)
        {
            this.BeforeCall("ObtenirListeEnteteVersionParametrage");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {					
					// This operation takes List<Guid>, unlike the IEnumerable<Guid> of
					// ObtenirListeVersionPourPerimetre. Each typeof must follow its own contract
					// signature.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirListeEnteteVersionParametrage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeEnteteVersionParametrage");
            }
        }
        
        /// <summary>
        /// Pour obtenir l'entête d'une version à partir du libellé dans la liste de périmètre
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage> ObtenirEnteteVersionParametrageParLibelle(string libelle, System.Collections.Generic.List<System.Guid> listePerimetreId)
        {
            this.BeforeCall("ObtenirEnteteVersionParametrageParLibelle");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {					
					// libelle may be null; the explicit string type lets it travel without a
					// runtime type.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(libelle, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The order is label first, then the scope list, as in the method signature.
					return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirEnteteVersionParametrageParLibelle", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3,
								methodCallParam4})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirEnteteVersionParametrageParLibelle");
            }
        }
        
        /// <summary>
        /// Pour ajouter un entête de version de paramètrage
        /// </summary>
        /// <param name="entete">Le nouveau entête</param>
        /// <returns>Si OK BizError = false et la valeur retournée que s'il y a un BizError</returns>
        public virtual Lanlavik.Data.BusinessResult AjouterEnteteVersionParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage entete)
        {
            this.BeforeCall("AjouterEnteteVersionParametrage");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {				
					// A null header still carries its declared type. Like AjouterVersion, this
					// write is resent on every retry that OnExceptionCall allows.
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entete, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICommunApplicationParametreeService), "AjouterEnteteVersionParametrage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterEnteteVersionParametrage");
            }
        }

        /// <summary>
        /// Sends no argument, so nothing in this proxy chooses which version or domain the service
        /// uses. A retry repeats the whole request.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ActiverVersionSurDomaineCourantPourFAHIndiv()
        {
            this.BeforeCall("ActiverVersionSurDomaineCourantPourFAHIndiv");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {
					// Empty argument array, as for the other operation that takes no parameters.
					return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ActiverVersionSurDomaineCourantPourFAHIndiv", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ActiverVersionSurDomaineCourantPourFAHIndiv");
            }
        }

        /// <summary>
        /// The five arguments go out in signature order. Both flags are bools, so swapping them
        /// would compile without complaint.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.ParametrageGenerique.ElementBrameRio>>> ObtenirListeCompletionFormule(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion typeElementFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool estPourAdministration, bool utiliserVersionTest)
        {
            this.BeforeCall("ObtenirListeCompletionFormule");
            try
            {
                int innerRetryCount = 0;
            Label_RetryInnerCall:
                try
                {					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeElementFormule, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPourAdministration, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);					
					Lanlavik.ServiceModel.SingleChannelCallParameter methodCallParam7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(utiliserVersionTest, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
					// The order must be completion type, scope list, scope-version id,
					// estPourAdministration, then utiliserVersionTest. A mix-up between the two
					// bools, or a cast to a differently keyed dictionary, shows up only at run
					// time.
					return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.ParametrageGenerique.ElementBrameRio>>>)(this.CallMethod(typeof(ICommunApplicationParametreeService), "ObtenirListeCompletionFormule", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
								methodCallParam3,
								methodCallParam4,
								methodCallParam5,
								methodCallParam6,
								methodCallParam7})));
                }
                catch (Exception ex)
                {
                    if (this.OnExceptionCall(ex, innerRetryCount))
                    {
                        innerRetryCount++;
                        goto Label_RetryInnerCall;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeCompletionFormule");
            }
        }
    }
}
