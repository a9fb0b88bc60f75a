using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    [GeneratedCodeAttribute("Lanlavik.ServiceModel", "1.6.0.0")]
    public class CynebexFactService_Adapter : StandardServiceStubBase<ICynebexFactService>, ICynebexFactServiceDynamic_ForWCF
    {
        #region ICynebexFactServiceDynamic_ForWCF interface

        public virtual BusinessResult<string> DonnerEntrepriseCynebexFactIdLie(Guid idDossierCompta)
        {
            BeforeCall("DonnerEntrepriseCynebexFactIdLie");
            try
            {
				for (int i = 0; ; i++)
				{
		            try
		            {
		                return InnerInterface.DonnerEntrepriseCynebexFactIdLie(idDossierCompta);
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
		                return InnerInterface.ObtenirListeEntrepriseCynebexFact(identifiantsUtilisateur);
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
		                return InnerInterface.ObtenirNomEntrepriseCynebexFact(idEntrepriseCynebexFact);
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
		                return InnerInterface.LierDossierComptaAEntrepriseCynebexFact(idDossierCompta, idEntrepriseCynebexFact);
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
		                return InnerInterface.ObtenirDescriptionExportDisponibleEntrepriseCynebexFact(idDossierCompta, parametresExport);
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
		                return InnerInterface.IntegrerExportEntrepriseCynebexFact(idDossierCompta, idExportCynebexFact, codeUtilisateur);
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
		                return InnerInterface.ObtenirUrlCynebexFactSSOPourUtilisateur(idDossierCompta, utilisateurId);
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
