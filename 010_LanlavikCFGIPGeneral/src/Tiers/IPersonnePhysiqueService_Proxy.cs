namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceModel Designer", "20.70.10.0")]
    public class IPersonnePhysiqueService_Proxy : SingleChannelProxyBase, IPersonnePhysiqueService
    {
        public IPersonnePhysiqueService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual void EnregistrerPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerPersonnePhysique");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(personnePhysique, typeof(global::Lanlavik.CFGIP.General.Tiers.PersonnePhysique), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "EnregistrerPersonnePhysique", param, param0);
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(param0.Value));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("EnregistrerPersonnePhysique");
            }
        }
        
        public virtual void SupprimerPhotoPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult)
        {
            this.BeforeCall("SupprimerPhotoPersonnePhysique");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(personnePhysique, typeof(global::Lanlavik.CFGIP.General.Tiers.PersonnePhysique), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "SupprimerPhotoPersonnePhysique", param, param0);
                        businessResult = ((global::Lanlavik.Data.BusinessResult)(param0.Value));
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("SupprimerPhotoPersonnePhysique");
            }
        }
        
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> LireUtilisateurDepuisPersonnePhysiqueId(System.Guid personnePhysiqueId)
        {
            this.BeforeCall("LireUtilisateurDepuisPersonnePhysiqueId");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(personnePhysiqueId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "LireUtilisateurDepuisPersonnePhysiqueId", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("LireUtilisateurDepuisPersonnePhysiqueId");
            }
        }
        
        public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(System.Guid personnePhysiqueId)
        {
            this.BeforeCall("LireUtilisateurDepuisPersonnePhysiqueIdSansApplication");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(personnePhysiqueId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur>)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "LireUtilisateurDepuisPersonnePhysiqueIdSansApplication", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("LireUtilisateurDepuisPersonnePhysiqueIdSansApplication");
            }
        }
        
        public virtual global::Lanlavik.Data.BusinessResult ReparerPersonnePhysique(int domaineId)
        {
            this.BeforeCall("ReparerPersonnePhysique");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "ReparerPersonnePhysique", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("ReparerPersonnePhysique");
            }
        }
        
        public virtual global::Lanlavik.Data.BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(System.Guid utilisateurId)
        {
            this.BeforeCall("LirePersonnePhysiqueParUtilisateurId");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysique>)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "LirePersonnePhysiqueParUtilisateurId", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("LirePersonnePhysiqueParUtilisateurId");
            }
        }
        
        public virtual global::Lanlavik.Data.BusinessResult ModifierNumeroFiscalAssocie(System.Collections.Generic.Dictionary<System.Guid, string> dicoAssocieIdNumeroFiscal)
        {
            this.BeforeCall("ModifierNumeroFiscalAssocie");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dicoAssocieIdNumeroFiscal, typeof(System.Collections.Generic.Dictionary<System.Guid, string>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "ModifierNumeroFiscalAssocie", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("ModifierNumeroFiscalAssocie");
            }
        }
        
        public virtual global::Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<PersonnePhysique>> LireListePersonnePhysique(System.Collections.Generic.IEnumerable<System.Guid> listeId)
        {
            this.BeforeCall("LireListePersonnePhysique");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<global::Lanlavik.CFGIP.General.Tiers.PersonnePhysique>>)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPersonnePhysiqueService), "LireListePersonnePhysique", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                this.AfterCall("LireListePersonnePhysique");
            }
        }
    }
}
