/*
 * Exposes the ICompteEmpruntService operations to local callers and forwards each one to the
 * ICompteEmpruntServiceDynamic_ForWCF contract reached through the InnerInterface inherited from
 * ServiceProxyBase. Every method has the same shape. It calls BeforeCall with the operation name,
 * then runs a loop that retries the inner call for as long as OnExceptionCall answers true, then
 * calls AfterCall in a finally block. Arguments reach the inner call unchanged, and its return
 * value and out parameters come straight back to the caller. The class declares no fields, so
 * anything shared between calls lives in the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Adaptateur pour le contrat <see cref="ICompteEmpruntServiceDynamic_ForWCF"/>
    /// </summary>
    public class CompteEmpruntServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICompteEmpruntServiceDynamic_ForWCF>, ICompteEmpruntService
    {
        /// <summary>
        /// All four arguments go to the ServiceProxyBase constructor unchanged, and the adapter
        /// adds no setup of its own.
        /// </summary>
        public CompteEmpruntServiceDynamic_ForWCF_Adapter ( string endpointConfigurationName , string wcfFileConfig , Lanlavik.ServiceModel.ClientContextBase context , Lanlavik.ServiceModel.ServiceProvider serviceProvider )
            : base ( endpointConfigurationName , wcfFileConfig , context , serviceProvider ) { }

        /// <summary>
        /// Virtual like every operation here, so a subclass can replace the wrapping for one
        /// operation alone; comptesSupprimes and businessResult hold what the successful inner call
        /// wrote.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier ( EnumCriteresEtendueCompteEmprunt criteresEtendue , System.Guid dossierId , System.String typeDossierCode , out System.Boolean comptesSupprimes , out Lanlavik.Data.BusinessResult businessResult )
        {
            // Runs once per public call, before any attempt and outside the try, so if it throws,
            // neither the inner call nor AfterCall runs.
            this.BeforeCall ( "ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier" );
            // Counts the failed attempts so far and is handed to OnExceptionCall: the first
            // failure is reported with 0, the second with 1, and so on.
            int iRetry = 0;
            try
            {
                // Only a return or a rethrow leaves this loop, so the number of attempts is
                // bounded only by when OnExceptionCall returns false.
                while ( true )
                {
                    try
                    {
                        // On success the value is returned directly, and the finally block still
                        // runs AfterCall before control reaches the caller.
                        return InnerInterface.ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier ( criteresEtendue , dossierId , typeDossierCode , out comptesSupprimes , out businessResult );
                    }
                    catch ( System.Exception ex )
                    {
                        // Trace: attempt one throws and OnExceptionCall(ex, 0) returns true, so
                        // iRetry becomes 1 and the call is sent again; if attempt two throws and
                        // OnExceptionCall(ex, 1) returns false, that second exception reaches the
                        // caller.
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner failure itself rather than a
                            // wrapper.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Sits outside the retry loop, so it runs exactly once per public call however
                // many attempts were made, on both the success path and the rethrow path.
                this.AfterCall ( "ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier" );
            }
        }

        /// <summary>
        /// Same wrapping with a single out value; when the call ends in an exception, the caller
        /// receives no businessResult.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmprunt ( EnumCriteresEtendueCompteEmprunt criteresEtendue , System.Guid dossierId , out Lanlavik.Data.BusinessResult businessResult )
        {
            this.BeforeCall ( "ChargerListeCompteEmprunt" );
            int iRetry = 0;
            try
            {
                while ( true )
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompteEmprunt ( criteresEtendue , dossierId , out businessResult );
                    }
                    catch ( System.Exception ex )
                    {
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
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
                this.AfterCall ( "ChargerListeCompteEmprunt" );
            }
        }

        /// <summary>
        /// idCompteEmprunt and dossierId are forwarded exactly as given; nothing here inspects
        /// either Guid.
        /// </summary>
        public virtual CompteEmprunt ChargerCompteEmprunt ( EnumCriteresEtendueCompteEmprunt criteresEtendue , System.Guid idCompteEmprunt , System.Guid dossierId , out Lanlavik.Data.BusinessResult businessResult )
        {
            this.BeforeCall ( "ChargerCompteEmprunt" );
            int iRetry = 0;
            try
            {
                while ( true )
                {
                    try
                    {
                        return InnerInterface.ChargerCompteEmprunt ( criteresEtendue , idCompteEmprunt , dossierId , out businessResult );
                    }
                    catch ( System.Exception ex )
                    {
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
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
                this.AfterCall ( "ChargerCompteEmprunt" );
            }
        }

        /// <summary>
        /// Returns the inner call's result rather than the compteEmprunt argument, and each retry
        /// sends that same compteEmprunt reference again.
        /// </summary>
        public virtual CompteEmprunt EnregistrerCompteEmprunt ( CompteEmprunt compteEmprunt , EnumCriteresEtendueCompteEmprunt criteresEtendue , out Lanlavik.Data.BusinessResult businessResult )
        {
            this.BeforeCall ( "EnregistrerCompteEmprunt" );
            int iRetry = 0;
            try
            {
                while ( true )
                {
                    try
                    {
                        return InnerInterface.EnregistrerCompteEmprunt ( compteEmprunt , criteresEtendue , out businessResult );
                    }
                    catch ( System.Exception ex )
                    {
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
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
                this.AfterCall ( "EnregistrerCompteEmprunt" );
            }
        }

        /// <summary>
        /// With no return value, success shows only as returning without an exception, with
        /// businessResult from the last attempt.
        /// </summary>
        public virtual void SupprimerCompteEmprunt ( System.Guid idCompteEmprunt , System.Guid dossierId , out Lanlavik.Data.BusinessResult businessResult )
        {
            this.BeforeCall ( "SupprimerCompteEmprunt" );
            try
            {
                // Declared inside the try here rather than before it, which changes only its
                // scope: it still starts at 0 on every call.
                int iRetry = 0;
                while ( true )
                {
                    try
                    {
                        InnerInterface.SupprimerCompteEmprunt ( idCompteEmprunt , dossierId , out businessResult );
                        // This return is what ends the loop after a success; without it, a void
                        // call that succeeded would be sent again indefinitely.
                        return;
                    }
                    catch ( System.Exception ex )
                    {
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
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
                this.AfterCall ( "SupprimerCompteEmprunt" );
            }
        }

        /// <summary>
        /// The out parameter is named br here, but it passes through in the same way as
        /// businessResult in the other operations.
        /// </summary>
        public virtual System.Guid ObtenirCompteEmpruntAPartirCompteComptaGenerale ( System.Guid dossierId , System.String compteComptaGenerale , out Lanlavik.Data.BusinessResult br )
        {
            this.BeforeCall ( "ObtenirCompteEmpruntAPartirCompteComptaGenerale" );
            int iRetry = 0;
            try
            {
                while ( true )
                {
                    try
                    {
                        return InnerInterface.ObtenirCompteEmpruntAPartirCompteComptaGenerale ( dossierId , compteComptaGenerale , out br );
                    }
                    catch ( System.Exception ex )
                    {
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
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
                this.AfterCall ( "ObtenirCompteEmpruntAPartirCompteComptaGenerale" );
            }
        }

        /// <summary>
        /// domaineEtalonId is nullable and is passed on as is, so a null reaches the inner call
        /// unchanged; tailleCompte is forwarded without any range check.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntComplet ( EnumCriteresEtendueCompteEmprunt criteresEtendue , System.Guid idTiersEntreprise , System.Guid idEtalon , System.Nullable<int> domaineEtalonId , System.String typeDossierCode , System.Int32 tailleCompte , out Lanlavik.Data.BusinessResult businessResult )
        {
            this.BeforeCall ( "ChargerListeCompteEmpruntComplet" );
            int iRetry = 0;
            try
            {
                while ( true )
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompteEmpruntComplet ( criteresEtendue , idTiersEntreprise , idEtalon , domaineEtalonId , typeDossierCode , tailleCompte , out businessResult );
                    }
                    catch ( System.Exception ex )
                    {
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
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
                this.AfterCall ( "ChargerListeCompteEmpruntComplet" );
            }
        }

        /// <summary>
        /// The returned list, the three radical lists and businessResult all come from one inner
        /// call, so on success all five outputs belong to the same attempt.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntCompletAvecRetourRadicaux ( EnumCriteresEtendueCompteEmprunt criteresEtendue , System.Guid idTiersEntreprise , System.Guid idEtalon , System.Nullable<int> domaineEtalonId , System.String typeDossierCode , System.Int32 tailleCompte , out System.Collections.Generic.List<RadicalEmprunt> listRadicalDossier , out System.Collections.Generic.List<RadicalEmpruntEtalon> listRadicalEtalon , out System.Collections.Generic.List<RadicalEmpruntStandard> listRadicalStandard , out Lanlavik.Data.BusinessResult businessResult )
        {
            this.BeforeCall ( "ChargerListeCompteEmpruntCompletAvecRetourRadicaux" );
            int iRetry = 0;
            try
            {
                while ( true )
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompteEmpruntCompletAvecRetourRadicaux ( criteresEtendue , idTiersEntreprise , idEtalon , domaineEtalonId , typeDossierCode , tailleCompte , out listRadicalDossier , out listRadicalEtalon , out listRadicalStandard , out businessResult );
                    }
                    catch ( System.Exception ex )
                    {
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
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
                this.AfterCall ( "ChargerListeCompteEmpruntCompletAvecRetourRadicaux" );
            }
        }
    }
}
