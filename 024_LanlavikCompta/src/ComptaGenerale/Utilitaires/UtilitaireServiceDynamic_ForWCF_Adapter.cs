/*
 * Implements IUtilitaireService on a ServiceProxyBase configured from an endpoint configuration
 * name and a WCF configuration file, forwarding each operation unchanged to InnerInterface, the
 * IUtilitaireServiceDynamic_ForWCF contract. The operations take dossier and exercise Guids, lists
 * of dossier ids, schema names or Exercice objects, a request string, or nothing at all. Every
 * method wraps its forward the same way: BeforeCall with the operation name, then a loop that
 * repeats the call while OnExceptionCall returns true and rethrows otherwise, then AfterCall in a
 * finally block. Three methods return extra data through out parameters, which the inner call
 * fills on each attempt.
 */
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    
    /// <summary>
    /// Generic proxy
    /// </summary>

    public class UtilitaireServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IUtilitaireServiceDynamic_ForWCF>, IUtilitaireService
    {
        /// <summary>
        /// The constructor only forwards its arguments; InnerInterface and the call-bracketing
        /// helpers come from ServiceProxyBase.
        /// </summary>
        public UtilitaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IUtilitaireService Members

        /// <copydoc cref="IUtilitaireService.SupprimerEcritureExercice"/>
        public virtual Lanlavik.Data.BusinessResult SupprimerEcritureExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            // BeforeCall runs outside the try, so AfterCall pairs with it only once BeforeCall has
            // returned normally.
            BeforeCall("SupprimerEcritureExercice");
            try
            {
                // The loop has no exit test, so the return below and the rethrow are its only ways
                // out, and the number of attempts is bounded only by OnExceptionCall.
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // Both Guids are forwarded unchecked and unchanged on every pass.
                        return InnerInterface.SupprimerEcritureExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("SupprimerEcritureExercice"); }
        }

        /// <copydoc cref="IUtilitaireService.HarmoniserANouveauxClientPrestataire"/>
        public virtual Lanlavik.Data.BusinessResult<string> HarmoniserANouveauxClientPrestataire(ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, System.Guid ecriANId)
        {
            // Each method below repeats this structure; only the name string and the forwarded
            // call change.
            BeforeCall("HarmoniserANouveauxClientPrestataire");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // Both arguments are forwarded as received, and any retry reuses the same
                        // Guid and the same parameter object.
                        return InnerInterface.HarmoniserANouveauxClientPrestataire(paramHarmoANouveauClientPrest, ecriANId);
                    }
                    catch (System.Exception ex)
                    {
                        // Passing the count lets the decision depend on how many attempts preceded
                        // this failure: 0 the first time, 1 after one retry, and so on.
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("HarmoniserANouveauxClientPrestataire"); }
        }

        /// <copydoc cref="IUtilitaireService.JouerRequeteCoInitSQL"/>
        public virtual Lanlavik.Data.BusinessResult<string> JouerRequeteCoInitSQL(string requete)
        {
            BeforeCall("JouerRequeteCoInitSQL");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // The request string reaches InnerInterface exactly as received, on every
                        // pass.
                        return InnerInterface.JouerRequeteCoInitSQL(requete);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("JouerRequeteCoInitSQL"); }
        }

        /// <copydoc cref="IUtilitaireService.CorrigerDoublonRapprochementBancaire"/>
        public virtual Lanlavik.Data.BusinessResult CorrigerDoublonRapprochementBancaire(string codeUtilisateur, List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport)
        {
            BeforeCall("CorrigerDoublonRapprochementBancaire");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // The out variables are the caller's own storage, so each pass writes into
                        // them directly and a retry overwrites whatever a failed pass left there.
                        // The compiler accepts the method because every normal exit goes through
                        // this assignment.
                        return InnerInterface.CorrigerDoublonRapprochementBancaire(codeUtilisateur, listeIdDossier, out texteRapport, out etatRapport);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("CorrigerDoublonRapprochementBancaire"); }
        }

        /// <copydoc cref="IUtilitaireService.DetecterDossierDoublonRapprochementBancaire"/>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> DetecterDossierDoublonRapprochementBancaire(List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport)
        {
            BeforeCall("DetecterDossierDoublonRapprochementBancaire");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // Out handling is the same as in the previous method, and the list of
                        // dossier ids is passed as the same reference on every pass.
                        return InnerInterface.DetecterDossierDoublonRapprochementBancaire(listeIdDossier, out texteRapport, out etatRapport);
                    }
                    catch (System.Exception ex)
                    {
                        // If OnExceptionCall returns false, the bare throw rethrows the caught
                        // exception with its stack trace intact, and the finally block still calls
                        // AfterCall.
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("DetecterDossierDoublonRapprochementBancaire"); }
        }

        /// <copydoc cref="IUtilitaireService.NettoyerRolesParasites"/>
        public virtual void NettoyerRolesParasites()
        {
            BeforeCall("NettoyerRolesParasites");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // Nothing is returned, so a successful call has to leave the loop
                        // explicitly.
                        InnerInterface.NettoyerRolesParasites();
                        // Without this break, the loop would call NettoyerRolesParasites again
                        // after every success and never stop.
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("NettoyerRolesParasites"); }
        }

        /// <copydoc cref="IUtilitaireService.ObtienVersionBaseSQL"/>
        public virtual Lanlavik.Data.BusinessResult<System.Version> ObtienVersionBaseSQL(out string nomInsatanceSql)
        {
            // The only parameter is an out parameter, so a retry carries no input over from the
            // failed pass.
            BeforeCall("ObtienVersionBaseSQL");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // nomInsatanceSql is filled by the inner call, and the System.Version
                        // result travels inside the BusinessResult.
                        return InnerInterface.ObtienVersionBaseSQL(out nomInsatanceSql);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ObtienVersionBaseSQL"); }
        }

        /// <copydoc cref="IUtilitaireService.ObtienVersionSchema"/>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Version>> ObtienVersionSchema(System.Collections.Generic.List<string> nomsSchemas)
        {
            BeforeCall("ObtienVersionSchema");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // The list of schema names is passed as the same reference on each pass,
                        // and the Dictionary result is returned just as InnerInterface produced
                        // it.
                        return InnerInterface.ObtienVersionSchema(nomsSchemas);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ObtienVersionSchema"); }
        }

        /// <copydoc cref="IUtilitaireService.ObtienNombreJrnxExo"/>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreJrnxExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices)
        {
            BeforeCall("ObtienNombreJrnxExo");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // Each pass hands the same list of Exercice objects to InnerInterface and
                        // returns its BusinessResult<List<int>> unchanged.
                        return InnerInterface.ObtienNombreJrnxExo(listeExercices);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ObtienNombreJrnxExo"); }
        }

        /// <copydoc cref="IUtilitaireService.ObtienNombreCompteExo"/>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreCompteExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices)
        {
            BeforeCall("ObtienNombreCompteExo");
            try
            {
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        // This mirrors ObtienNombreJrnxExo with the same argument and result type;
                        // only the operation name used for the bracketing and the inner call
                        // differs.
                        return InnerInterface.ObtienNombreCompteExo(listeExercices);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            // After the increment, the next pass calls ObtienNombreCompteExo again
                            // with the same list.
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ObtienNombreCompteExo"); }
        }

        #endregion
    }
}
