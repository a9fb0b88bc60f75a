/*
 * Implements the IUtilitaireServiceDynamic_ForWCF contract by forwarding each operation to an
 * IUtilitaireService, held as InnerInterface by StandardServiceStubBase. By contrast,
 * IUtilitaireService_Proxy implements IUtilitaireService by packing calls into parameter objects
 * for CallMethod. Arguments, including out arguments, are passed straight to the inner method, so
 * nothing has to be copied back afterwards. Every method still brackets the call with BeforeCall
 * and AfterCall under the operation name. It lets OnExceptionCall choose between another attempt
 * and a rethrow, passing the zero-based attempt count.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    
    
    ///<summary>
    /// This class is an adapter that provides a 'IUtilitaireService_Dynamic_ForWCF' from a client object implementing the 'IUtilitaireService' interface, through a simple cast.
    ///</summary>
    public class UtilitaireService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IUtilitaireService>, IUtilitaireServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.Data.BusinessResult SupprimerEcritureExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("SupprimerEcritureExercice");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Both ids reach the inner service in the order they arrive.
                        return this.InnerInterface.SupprimerEcritureExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception exc)
                    {
                        // A first failure passes try_i 0; if the hook returns true, the second
                        // attempt runs with 1, and so on.
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerEcritureExercice");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<string> HarmoniserANouveauxClientPrestataire(ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, System.Guid ecriANId)
        {
            this.BeforeCall("HarmoniserANouveauxClientPrestataire");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // A retry passes the same ParamHarmoANouveauClientPrest instance again,
                        // not a copy.
                        return this.InnerInterface.HarmoniserANouveauxClientPrestataire(paramHarmoANouveauClientPrest, ecriANId);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("HarmoniserANouveauxClientPrestataire");
            }
        }

        public virtual Lanlavik.Data.BusinessResult CorrigerDoublonRapprochementBancaire(string codeUtilisateur, System.Collections.Generic.List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport)
        {
            this.BeforeCall("CorrigerDoublonRapprochementBancaire");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The out arguments are handed straight to the inner method, which assigns
                        // them. If it throws, C# requires no assignment on that path, and a retry
                        // passes them again.
                        return this.InnerInterface.CorrigerDoublonRapprochementBancaire(codeUtilisateur, listeIdDossier, out texteRapport, out etatRapport);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CorrigerDoublonRapprochementBancaire");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> DetecterDossierDoublonRapprochementBancaire(System.Collections.Generic.List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport)
        {
            this.BeforeCall("DetecterDossierDoublonRapprochementBancaire");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Unlike the proxy, no placeholder assignment is needed, because the out
                        // variables go directly to the inner method as out arguments.
                        return this.InnerInterface.DetecterDossierDoublonRapprochementBancaire(listeIdDossier, out texteRapport, out etatRapport);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DetecterDossierDoublonRapprochementBancaire");
            }
        }

        public virtual void NettoyerRolesParasites()
        {
            this.BeforeCall("NettoyerRolesParasites");
            try
            {
                int try_i = 0;
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The void call returns nothing, so the following return is the only way
                        // out of the loop on success.
                        this.InnerInterface.NettoyerRolesParasites();
                        return;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("NettoyerRolesParasites");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Version> ObtienVersionBaseSQL(out string nomInsatanceSql)
        {
            this.BeforeCall("ObtienVersionBaseSQL");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The inner method writes the instance name through the out argument, so
                        // the caller has it as soon as this returns.
                        return this.InnerInterface.ObtienVersionBaseSQL(out nomInsatanceSql);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienVersionBaseSQL");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Version>> ObtienVersionSchema(System.Collections.Generic.List<string> nomsSchemas)
        {
            this.BeforeCall("ObtienVersionSchema");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The schema list is passed on as received, with no check here for null or
                        // duplicate names.
                        return this.InnerInterface.ObtienVersionSchema(nomsSchemas);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienVersionSchema");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreJrnxExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices)
        {
            this.BeforeCall("ObtienNombreJrnxExo");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The List of int inside the result comes from the inner service
                        // unchanged.
                        return this.InnerInterface.ObtienNombreJrnxExo(listeExercices);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienNombreJrnxExo");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreCompteExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices)
        {
            this.BeforeCall("ObtienNombreCompteExo");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Differs from ObtienNombreJrnxExo only in which inner member it calls.
                        return this.InnerInterface.ObtienNombreCompteExo(listeExercices);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienNombreCompteExo");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<string> JouerRequeteCoInitSQL(string requete)
        {
            this.BeforeCall("JouerRequeteCoInitSQL");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The request string reaches the inner service exactly as received.
                        return this.InnerInterface.JouerRequeteCoInitSQL(requete);
                    }
                    catch (System.Exception exc)
                    {
                        // If OnExceptionCall returns true, the request is forwarded again. The
                        // loop itself never stops, so this hook alone limits the number of
                        // attempts.
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs after the final attempt, so the hooks see one BeforeCall and one AfterCall
                // per call to this method, however many retries happened.
                this.AfterCall("JouerRequeteCoInitSQL");
            }
        }
    }
}

#pragma warning restore 1591
