namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class CategorieNupleServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICategorieNupleServiceDynamic_ForWCF>, ICategorieNupleService, Lanlavik.ServiceModel.IServiceBase
    {
        
        public CategorieNupleServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> EnregistrerListeContenuMenuCategorie(System.Collections.Generic.IList<ContenuMenuCategorie> listeContenuMenuCategorieAjout, System.Collections.Generic.IList<ContenuMenuCategorie> listeContenuMenuCategorieModif, System.Collections.Generic.IList<ContenuMenuCategorie> listeContenuMenuCategorieSupp, System.Collections.Generic.IList<CategorieNuple> listeCategorieModif, System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeContenuMenuCategorie");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerListeContenuMenuCategorie(listeContenuMenuCategorieAjout, listeContenuMenuCategorieModif, listeContenuMenuCategorieSupp, listeCategorieModif, perimetreVersionId);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeContenuMenuCategorie");
            }            
        }
        
        public virtual Lanlavik.Data.BusinessResult AjouterPreferenceAffichage(PreferenceAffichageCategorie preferenceAffichageCategorie)
        {
            this.BeforeCall("AjouterPreferenceAffichage");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AjouterPreferenceAffichage(preferenceAffichageCategorie);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterPreferenceAffichage");
            }            
        }
        
        public virtual Lanlavik.Data.BusinessResult ModifierPreferenceAffichageCategorie(PreferenceAffichageCategorie preferenceAffichageCategorie)
        {
            this.BeforeCall("ModifierPreferenceAffichageCategorie");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ModifierPreferenceAffichageCategorie(preferenceAffichageCategorie);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierPreferenceAffichageCategorie");
            }            
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContenuMenuCategorie>> ObtenirListeContenuMenuCategorie(System.Collections.Generic.List<System.Guid> listePerimetreAutorise, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, string utilisateurId)
        {
            this.BeforeCall("ObtenirListeContenuMenuCategorie");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeContenuMenuCategorie(listePerimetreAutorise, perimetreVersionId, versionId, utilisateurId);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeContenuMenuCategorie");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<PreferenceAffichageCategorie> ObtenirPreferenceAffichage(string utilisateurId)
        {
            this.BeforeCall("ObtenirPreferenceAffichage");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirPreferenceAffichage(utilisateurId);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirPreferenceAffichage");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerEtatCategorie(System.Collections.Generic.List<EtatCategorie> listeEtatCategorie)
        {
            this.BeforeCall("EnregistrerEtatCategorie");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerEtatCategorie(listeEtatCategorie);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerEtatCategorie");
            }            
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieSimplifie>> ObtenirListeCategorieSimplifie(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeCategorieSimplifie");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeCategorieSimplifie(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeCategorieSimplifie");
            }            
        }
    }
}
