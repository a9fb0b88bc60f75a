/*
 * Implements the ICompteEmpruntServiceDynamic_ForWCF contract by forwarding each operation to an
 * ICompteEmpruntService reached through the InnerInterface of StandardServiceStubBase. This is the
 * reverse direction of the proxy adapter above. Each of the eight methods brackets the call with
 * BeforeCall and AfterCall using the operation name, retries a failing inner call while
 * OnExceptionCall returns true, and otherwise rethrows. The class declares no fields and its
 * constructor takes no arguments, so the inner service and the hook behaviour come entirely from
 * the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Adaptateur pour le contrat <see cref="ICompteEmpruntServiceDynamic_ForWCF"/>
    /// </summary>
    public class CompteEmpruntService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICompteEmpruntService>, ICompteEmpruntServiceDynamic_ForWCF
    {
        /// <summary>
        /// Passes nothing to the base, so the ICompteEmpruntService behind base.InnerInterface is
        /// not supplied through this constructor.
        /// </summary>
        public CompteEmpruntService_Adapter ( ) { }

        /// <summary>
        /// The base. prefix binds InnerInterface to the inherited member, even if this class later
        /// declares a member with the same name.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier ( EnumCriteresEtendueCompteEmprunt criteresEtendue , System.Guid dossierId , System.String typeDossierCode , out System.Boolean comptesSupprimes , out Lanlavik.Data.BusinessResult businessResult )
        {
            // The string must be kept equal to the operation name by hand; renaming the method
            // does not update it or the matching string passed to AfterCall.
            this.BeforeCall ( "ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier" );
            // Starts at 0 on every public call, so the retries of one request never carry over to
            // the next.
            int iRetry = 0;
            try
            {
                while ( true )
                {
                    try
                    {
                        // Returns straight out of the loop and the try; the outer finally then
                        // runs AfterCall exactly once.
                        return base.InnerInterface.ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier ( criteresEtendue , dossierId , typeDossierCode , out comptesSupprimes , out businessResult );
                    }
                    catch ( System.Exception ex )
                    {
                        // The decision to retry rests entirely with OnExceptionCall, which is
                        // given both the exception and how many retries have already been made.
                        if ( this.OnExceptionCall ( ex , iRetry ) )
                        {
                            iRetry ++;
                        }
                        else
                        {
                            // Rethrowing with a bare throw keeps the inner exception's stack trace
                            // for whoever called through the contract.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs whether the call returned or threw, but not if BeforeCall itself threw,
                // because BeforeCall sits before the try.
                this.AfterCall ( "ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier" );
            }
        }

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
                        // The inner call assigns businessResult; on the throw path the language
                        // does not require it to be set, and the caller never reads it.
                        return base.InnerInterface.ChargerListeCompteEmprunt ( criteresEtendue , dossierId , out businessResult );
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
                        // criteresEtendue, idCompteEmprunt and dossierId are resent unchanged on
                        // every attempt.
                        return base.InnerInterface.ChargerCompteEmprunt ( criteresEtendue , idCompteEmprunt , dossierId , out businessResult );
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
                        // A retry forwards the same compteEmprunt reference again, so any change a
                        // failed attempt made to that object is visible to the next attempt.
                        return base.InnerInterface.EnregistrerCompteEmprunt ( compteEmprunt , criteresEtendue , out businessResult );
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

        public virtual void SupprimerCompteEmprunt ( System.Guid idCompteEmprunt , System.Guid dossierId , out Lanlavik.Data.BusinessResult businessResult )
        {
            this.BeforeCall ( "SupprimerCompteEmprunt" );
            try
            {
                // Declared inside the outer try, unlike in the other methods; the behaviour is the
                // same because only the loop uses it.
                int iRetry = 0;
                while ( true )
                {
                    try
                    {
                        base.InnerInterface.SupprimerCompteEmprunt ( idCompteEmprunt , dossierId , out businessResult );
                        // Needed to leave the loop after a void call succeeds; removing it would
                        // repeat the deletion request forever.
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
                        // The out parameter br is forwarded under the same name and is set only by
                        // the inner call.
                        return base.InnerInterface.ObtenirCompteEmpruntAPartirCompteComptaGenerale ( dossierId , compteComptaGenerale , out br );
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
                        // A null domaineEtalonId and any tailleCompte value are forwarded without
                        // checks.
                        return base.InnerInterface.ChargerListeCompteEmpruntComplet ( criteresEtendue , idTiersEntreprise , idEtalon , domaineEtalonId , typeDossierCode , tailleCompte , out businessResult );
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
                        // The three radical lists and businessResult are filled by the same inner
                        // call that produces the returned list, so a successful return delivers
                        // all of them from one attempt.
                        return base.InnerInterface.ChargerListeCompteEmpruntCompletAvecRetourRadicaux ( criteresEtendue , idTiersEntreprise , idEtalon , domaineEtalonId , typeDossierCode , tailleCompte , out listRadicalDossier , out listRadicalEtalon , out listRadicalStandard , out businessResult );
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
                // Receives the same literal as BeforeCall, so the two hooks always see a matching
                // operation name for each call.
                this.AfterCall ( "ChargerListeCompteEmpruntCompletAvecRetourRadicaux" );
            }
        }
    }
}
