using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    [GeneratedCodeAttribute("Lanlavik.ServiceModel", "1.6.0.0")]
    public class ICynebexFactService_Proxy : SingleChannelProxyBase, ICynebexFactService
    {
        #region Constructors
        
        public ICynebexFactService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        #endregion

        #region ICynebexFactService interface

        public virtual BusinessResult<string> DonnerEntrepriseCynebexFactIdLie(Guid idDossierCompta)
        {
            BeforeCall("DonnerEntrepriseCynebexFactIdLie");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                var _param_idDossierCompta = new SingleChannelCallParameter(idDossierCompta, typeof(Guid));
		                return ((BusinessResult<string>)CallMethod(typeof(ICynebexFactService), "DonnerEntrepriseCynebexFactIdLie", new SingleChannelCallParameter[] {_param_idDossierCompta}));
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("DonnerEntrepriseCynebexFactIdLie");
            }
        }

        public virtual BusinessResult<System.Collections.Generic.List<EntrepriseCynebexFact>> ObtenirListeEntrepriseCynebexFact(IdentifiantCynebexFact identifiantsUtilisateur)
        {
            BeforeCall("ObtenirListeEntrepriseCynebexFact");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                var _param_identifiantsUtilisateur = new SingleChannelCallParameter(identifiantsUtilisateur, typeof(IdentifiantCynebexFact));
		                return ((BusinessResult<System.Collections.Generic.List<EntrepriseCynebexFact>>)CallMethod(typeof(ICynebexFactService), "ObtenirListeEntrepriseCynebexFact", new SingleChannelCallParameter[] {_param_identifiantsUtilisateur}));
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("ObtenirListeEntrepriseCynebexFact");
            }
        }

        public virtual BusinessResult<string> ObtenirNomEntrepriseCynebexFact(string idEntrepriseCynebexFact)
        {
            BeforeCall("ObtenirNomEntrepriseCynebexFact");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                var _param_idEntrepriseCynebexFact = new SingleChannelCallParameter(idEntrepriseCynebexFact, typeof(string));
		                return ((BusinessResult<string>)CallMethod(typeof(ICynebexFactService), "ObtenirNomEntrepriseCynebexFact", new SingleChannelCallParameter[] {_param_idEntrepriseCynebexFact}));
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("ObtenirNomEntrepriseCynebexFact");
            }
        }

        public virtual BusinessResult LierDossierComptaAEntrepriseCynebexFact(Guid idDossierCompta, string idEntrepriseCynebexFact)
        {
            BeforeCall("LierDossierComptaAEntrepriseCynebexFact");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                var _param_idDossierCompta = new SingleChannelCallParameter(idDossierCompta, typeof(Guid));
		                var _param_idEntrepriseCynebexFact = new SingleChannelCallParameter(idEntrepriseCynebexFact, typeof(string));
		                return ((BusinessResult)CallMethod(typeof(ICynebexFactService), "LierDossierComptaAEntrepriseCynebexFact", new SingleChannelCallParameter[] {_param_idDossierCompta, _param_idEntrepriseCynebexFact}));
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("LierDossierComptaAEntrepriseCynebexFact");
            }
        }

        public virtual BusinessResult<DescriptionExportCynebexFact> ObtenirDescriptionExportDisponibleEntrepriseCynebexFact(Guid idDossierCompta, ParametresExportCynebexFact parametresExport)
        {
            BeforeCall("ObtenirDescriptionExportDisponibleEntrepriseCynebexFact");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                var _param_idDossierCompta = new SingleChannelCallParameter(idDossierCompta, typeof(Guid));
		                var _param_parametresExport = new SingleChannelCallParameter(parametresExport, typeof(ParametresExportCynebexFact));
		                return ((BusinessResult<DescriptionExportCynebexFact>)CallMethod(typeof(ICynebexFactService), "ObtenirDescriptionExportDisponibleEntrepriseCynebexFact", new SingleChannelCallParameter[] {_param_idDossierCompta, _param_parametresExport}));
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("ObtenirDescriptionExportDisponibleEntrepriseCynebexFact");
            }
        }

        public virtual BusinessResult<Guid> IntegrerExportEntrepriseCynebexFact(Guid idDossierCompta, string idExportCynebexFact, string codeUtilisateur)
        {
            BeforeCall("IntegrerExportEntrepriseCynebexFact");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                var _param_idDossierCompta = new SingleChannelCallParameter(idDossierCompta, typeof(Guid));
		                var _param_idExportCynebexFact = new SingleChannelCallParameter(idExportCynebexFact, typeof(string));
		                var _param_codeUtilisateur = new SingleChannelCallParameter(codeUtilisateur, typeof(string));
		                return ((BusinessResult<Guid>)CallMethod(typeof(ICynebexFactService), "IntegrerExportEntrepriseCynebexFact", new SingleChannelCallParameter[] {_param_idDossierCompta, _param_idExportCynebexFact, _param_codeUtilisateur}));
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("IntegrerExportEntrepriseCynebexFact");
            }
        }

        public virtual BusinessResult<string> ObtenirUrlCynebexFactSSOPourUtilisateur(Guid idDossierCompta, Guid utilisateurId)
        {
            BeforeCall("ObtenirUrlCynebexFactSSOPourUtilisateur");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                var _param_idDossierCompta = new SingleChannelCallParameter(idDossierCompta, typeof(Guid));
		                var _param_utilisateurId = new SingleChannelCallParameter(utilisateurId, typeof(Guid));
		                return ((BusinessResult<string>)CallMethod(typeof(ICynebexFactService), "ObtenirUrlCynebexFactSSOPourUtilisateur", new SingleChannelCallParameter[] {_param_idDossierCompta, _param_utilisateurId}));
		            }
		            catch (Exception ex)
		            {
		                if (OnExceptionCall(ex, i))
		                {
			                continue;
		                }

		                throw;
		            }
	            }
            }
            finally
            {
                AfterCall("ObtenirUrlCynebexFactSSOPourUtilisateur");
            }
        }

        #endregion
    }
}
