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
    public class PersonnePhysiqueService_Adapter : StandardServiceStubBase<IPersonnePhysiqueService>, IPersonnePhysiqueServiceDynamic_ForWCF
    {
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
                        this.InnerInterface.EnregistrerPersonnePhysique(personnePhysique, out businessResult);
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
                        this.InnerInterface.SupprimerPhotoPersonnePhysique(personnePhysique, out businessResult);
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
                        return this.InnerInterface.LireUtilisateurDepuisPersonnePhysiqueId(personnePhysiqueId);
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
                        return this.InnerInterface.LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(personnePhysiqueId);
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
                        return this.InnerInterface.ReparerPersonnePhysique(domaineId);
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
                        return this.InnerInterface.LirePersonnePhysiqueParUtilisateurId(utilisateurId);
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
                        return this.InnerInterface.ModifierNumeroFiscalAssocie(dicoAssocieIdNumeroFiscal);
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
                        return this.InnerInterface.LireListePersonnePhysique(listeId);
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
