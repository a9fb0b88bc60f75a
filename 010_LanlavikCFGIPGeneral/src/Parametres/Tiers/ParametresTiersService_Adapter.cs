using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Base;
using Lanlavik.Progiciel.Data.PostalAddress;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Every member forwards to InnerInterface with the same shape: BeforeCall, a retry loop around
    /// the inner call, then AfterCall in a finally. The loop has no bound of its own. It ends only
    /// when the inner call returns or OnExceptionCall returns false, so the whole retry limit lives
    /// in that policy. When adding a member, copy this shape and pass the same name string to
    /// BeforeCall and AfterCall.
    /// </summary>
    public class ParametresTiersService_Adapter : StandardServiceStubBase<IParametresTiersService>, IParametresTiersServiceDynamic_ForWCF
    {
        public virtual List<APE2> LireListeAPE2(out BusinessResult businessResult)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall does not run. Every call
            // that gets past it is paired with exactly one AfterCall, however many attempts
            // follow.
            BeforeCall("LireListeAPE2");
            try
            {
                int iTentative;
                // iTentative is 0 on the first failure, 1 on the second, and so on. For example, a
                // policy that returns true for 0, 1 and 2 and false for 3 lets the inner call run
                // four times in all before the fourth exception escapes.
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        // businessResult is assigned only through this call. When the policy gives
                        // up, the method throws instead of returning.
                        return InnerInterface.LireListeAPE2(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        // Every exception type reaches the policy, not only communication
                        // failures. True starts another attempt with the same arguments; false
                        // rethrows. The bare throw keeps the original stack trace, which "throw
                        // ex" would reset.
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the last attempt, whether that attempt returned
                // or its exception is escaping.
                AfterCall("LireListeAPE2");
            }
        }

        /// <summary>
        /// Same retry shape as LireListeAPE2. Each retry issues the whole request again.
        /// </summary>
        public virtual List<CategorieRevenu> LireListeCategoriesRevenu(out BusinessResult businessResult)
        {
            BeforeCall("LireListeCategoriesRevenu");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeCategoriesRevenu(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeCategoriesRevenu");
            }
        }

        /// <summary>
        /// The status returns through the out BusinessResult, as in LireListeAPE2.
        /// </summary>
        public virtual List<RegimeFiscal> LireListeRegimeFiscal(out BusinessResult businessResult)
        {
            BeforeCall("LireListeRegimeFiscal");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeRegimeFiscal(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeRegimeFiscal");
            }
        }

        /// <summary>
        /// Same out-parameter form as LireListeAPE2.
        /// </summary>
        public virtual List<Pays> LireListePays(out BusinessResult businessResult)
        {
            BeforeCall("LireListePays");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListePays(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListePays");
            }
        }

        /// <summary>
        /// idAPartirDe is resent unchanged on every attempt, so a retried call asks from the same
        /// starting id. idSuivant is set only by an attempt that returns. The status travels inside
        /// the returned BusinessResult, not in an out parameter.
        /// </summary>
        public virtual BusinessResult<List<Commune>> LireListeCommunes(Nullable<Guid> idAPartirDe, out Nullable<Guid> idSuivant)
        {
            BeforeCall("LireListeCommunes");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeCommunes(idAPartirDe, out idSuivant);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeCommunes");
            }
        }

        /// <summary>
        /// The City filter object is passed unchanged to every attempt.
        /// </summary>
        public virtual Commune LireCommune(Lanlavik.Progiciel.Data.PostalAddress.City filtre, out BusinessResult businessResult)
        {
            BeforeCall("LireCommune");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireCommune(filtre, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireCommune");
            }
        }

        /// <summary>
        /// The status is reported through the out BusinessResult, not a wrapped return value.
        /// </summary>
        public virtual List<Titre> LireListeTitres(out BusinessResult businessResult)
        {
            BeforeCall("LireListeTitres");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeTitres(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeTitres");
            }
        }

        /// <summary>
        /// Same out-parameter form as LireListeAPE2.
        /// </summary>
        public virtual List<CPF> LireListeCPF(out BusinessResult businessResult)
        {
            BeforeCall("LireListeCPF");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeCPF(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeCPF");
            }
        }

        /// <summary>
        /// Same out-parameter form as LireListeAPE2. Only an attempt that returns sets
        /// businessResult.
        /// </summary>
        public virtual List<Departement> LireListeDepartements(out BusinessResult businessResult)
        {
            BeforeCall("LireListeDepartements");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeDepartements(out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeDepartements");
            }
        }

        /// <summary>
        /// Added, modified and deleted titles travel together in one call. A retry resends all
        /// three lists unchanged. If a failed attempt had already been applied by the service, the
        /// outcome of the repeat depends on how the service treats a change it has already made.
        /// </summary>
        public virtual void EnregistrerListeTitres(List<Titre> listeTitresAjoutes, List<Titre> listeTitresModifies, List<Titre> listeTitresSupprimes, out BusinessResult businessResult)
        {
            BeforeCall("EnregistrerListeTitres");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        InnerInterface.EnregistrerListeTitres(listeTitresAjoutes, listeTitresModifies, listeTitresSupprimes, out businessResult);
                        // This return is required because the loop has no exit condition. Without
                        // it, a successful save would fall through to the next iteration and be
                        // sent to the service again.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeTitres");
            }
        }

        /// <summary>
        /// The bool and businessResult come only from an attempt that returns. If the policy gives
        /// up, the exception propagates and no answer is produced.
        /// </summary>
        public virtual bool TitreEstUtilise(Titre titre, out BusinessResult businessResult)
        {
            BeforeCall("TitreEstUtilise");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.TitreEstUtilise(titre, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("TitreEstUtilise");
            }
        }

        /// <summary>
        /// No parameters and no out value. The list and the call status both travel in the returned
        /// BusinessResult.
        /// </summary>
        public virtual BusinessResult<List<NAFU>> LireListeNAFU()
        {
            BeforeCall("LireListeNAFU");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeNAFU();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeNAFU");
            }
        }

        /// <summary>
        /// The status comes back inside the returned BusinessResult, not through an out parameter.
        /// </summary>
        public virtual BusinessResult<List<FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs()
        {
            BeforeCall("LireListeFonctionsInterlocuteurs");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeFonctionsInterlocuteurs();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeFonctionsInterlocuteurs");
            }
        }

        /// <summary>
        /// Same three-list save as EnregistrerListeTitres, with the same point about a retry
        /// resending changes that may already have been applied.
        /// </summary>
        public virtual void EnregistrerListeFonctionsInterlocuteurs(List<FonctionInterlocuteur> listeFonctionsAjoutees, List<FonctionInterlocuteur> listeFonctionsModifiees, List<FonctionInterlocuteur> listeFonctionsSupprimees, out BusinessResult businessResult)
        {
            BeforeCall("EnregistrerListeFonctionsInterlocuteurs");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        InnerInterface.EnregistrerListeFonctionsInterlocuteurs(listeFonctionsAjoutees, listeFonctionsModifiees, listeFonctionsSupprimees, out businessResult);
                        // As in EnregistrerListeTitres, this return is the only way out after a
                        // successful save. Removing it would repeat the call indefinitely.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeFonctionsInterlocuteurs");
            }
        }

        /// <summary>
        /// Same shape as TitreEstUtilise: a bool answer plus an out BusinessResult, both from the
        /// successful attempt only.
        /// </summary>
        public virtual bool FonctionEstUtilise(FonctionInterlocuteur fonction, out BusinessResult businessResult)
        {
            BeforeCall("FonctionEstUtilise");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.FonctionEstUtilise(fonction, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FonctionEstUtilise");
            }
        }

        /// <summary>
        /// Returns the list and its status together, as LireListeNAFU does.
        /// </summary>
        public virtual BusinessResult<List<CategorieJuridique>> LireListeCategorieJuridique()
        {
            BeforeCall("LireListeCategorieJuridique");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeCategorieJuridique();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeCategorieJuridique");
            }
        }

        /// <summary>
        /// code is passed as is to every attempt.
        /// </summary>
        public virtual BusinessResult<CategorieJuridique> LireCategorieJuridique(string code)
        {
            BeforeCall("LireCategorieJuridique");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireCategorieJuridique(code);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireCategorieJuridique");
            }
        }

        /// <summary>
        /// Same wrapped-result form as LireListeNAFU.
        /// </summary>
        public virtual BusinessResult<List<RegimeFiscalTVA>> LireListeRegimeFiscalTVA()
        {
            BeforeCall("LireListeRegimeFiscalTVA");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeRegimeFiscalTVA();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeRegimeFiscalTVA");
            }
        }

        /// <summary>
        /// The status comes back with the list in the returned BusinessResult.
        /// </summary>
        public virtual BusinessResult<List<CategorieService>> LireListeCategorieService()
        {
            BeforeCall("LireListeCategorieService");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeCategorieService();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeCategorieService");
            }
        }

        /// <summary>
        /// Deletions are sent as Guid ids, while additions and modifications carry whole objects.
        /// The outcome comes back as the returned BusinessResult rather than through an out
        /// parameter.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCategorieService(IList<CategorieService> listeCategorieServiceAjoutes, IList<CategorieService> listeCategorieServiceModifies, IList<Guid> listeIdCategorieServiceSupprimes)
        {
            BeforeCall("EnregistrerListeCategorieService");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeCategorieService(listeCategorieServiceAjoutes, listeCategorieServiceModifies, listeIdCategorieServiceSupprimes);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeCategorieService");
            }
        }

        /// <summary>
        /// Unlike TitreEstUtilise, the answer and its status come back together in
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual BusinessResult<bool> CategorieServiceEstUtilise(Guid id)
        {
            BeforeCall("CategorieServiceEstUtilise");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.CategorieServiceEstUtilise(id);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CategorieServiceEstUtilise");
            }
        }

        /// <summary>
        /// Same wrapped-result form as the other parameterless list readers.
        /// </summary>
        public virtual BusinessResult<List<Activite>> LireListeActivite()
        {
            BeforeCall("LireListeActivite");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeActivite();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeActivite");
            }
        }

        /// <summary>
        /// The answer is wrapped in BusinessResult&lt;bool&gt;; idActivite is resent unchanged on
        /// every attempt.
        /// </summary>
        public virtual BusinessResult<bool> VerifieUtilisationActivite(Guid idActivite)
        {
            BeforeCall("VerifieUtilisationActivite");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.VerifieUtilisationActivite(idActivite);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifieUtilisationActivite");
            }
        }

        /// <summary>
        /// Same split as EnregistrerListeCategorieService: objects for additions and modifications,
        /// Guid ids for deletions. A retry resends all three lists.
        /// </summary>
        public virtual BusinessResult EnregistrerListeActivites(IList<Activite> listeActivitesAjoutes, IList<Activite> listeActivitesModifies, IList<Guid> listeActivitesSupprimes)
        {
            BeforeCall("EnregistrerListeActivites");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeActivites(listeActivitesAjoutes, listeActivitesModifies, listeActivitesSupprimes);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeActivites");
            }
        }

        /// <summary>
        /// The Titre passed in is sent as the lookup argument; the result comes back as a
        /// BusinessResult&lt;Titre&gt;.
        /// </summary>
        public virtual BusinessResult<Titre> LireTitre(Titre titre)
        {
            BeforeCall("LireTitre");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireTitre(titre);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireTitre");
            }
        }

        /// <summary>
        /// domaineId and dossierId are resent unchanged on each attempt.
        /// </summary>
        public virtual BusinessResult<bool> ChargerDossierEstLieElreNex(int domaineId, System.Guid dossierId)
        {
            BeforeCall("ChargerDossierEstLieElreNex");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.ChargerDossierEstLieElreNex(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerDossierEstLieElreNex");
            }
        }

        /// <summary>
        /// Same arguments and retry behaviour as ChargerDossierEstLieElreNex. The value comes
        /// back as BusinessResult&lt;int&gt;.
        /// </summary>
        public virtual BusinessResult<int> ChargerTypeFacturationElectroniqueClient(int domaineId, System.Guid dossierId)
        {
            BeforeCall("ChargerTypeFacturationElectroniqueClient");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.ChargerTypeFacturationElectroniqueClient(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerTypeFacturationElectroniqueClient");
            }
        }

        /// <summary>
        /// A retry repeats the delete for the same typeConventionId. The result of a repeat after a
        /// delete that already took effect is decided by the service.
        /// </summary>
        public virtual BusinessResult SupprimerTypeConvention(Guid typeConventionId)
        {
            BeforeCall("SupprimerTypeConvention");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.SupprimerTypeConvention(typeConventionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerTypeConvention");
            }
        }

        /// <summary>
        /// This check and SupprimerTypeConvention are separate round trips. Nothing here keeps the
        /// answer valid until the delete is sent.
        /// </summary>
        public virtual BusinessResult<bool> EstTypeConventionSupprimable(Guid typeConventionId)
        {
            BeforeCall("EstTypeConventionSupprimable");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.EstTypeConventionSupprimable(typeConventionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstTypeConventionSupprimable");
            }
        }

        /// <summary>
        /// The TypeConvention argument is sent as the lookup value, and the result comes back
        /// wrapped in BusinessResult&lt;TypeConvention&gt;.
        /// </summary>
        public virtual BusinessResult<TypeConvention> LireTypeConvention(TypeConvention typeConvention)
        {
            BeforeCall("LireTypeConvention");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireTypeConvention(typeConvention);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireTypeConvention");
            }
        }

        /// <summary>
        /// The same filter object is sent on every attempt.
        /// </summary>
        public virtual BusinessResult<List<TypeConvention>> LireListeTypeConvention(FiltreTypeConvention filtre)
        {
            BeforeCall("LireListeTypeConvention");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.LireListeTypeConvention(filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeTypeConvention");
            }
        }

        /// <summary>
        /// The same sequence object is handed to every attempt. A retry after a partly applied
        /// insert sends every entry again.
        /// </summary>
        public virtual BusinessResult AjouterTypeConvention(IEnumerable<TypeConvention> listeTypeConvention)
        {
            BeforeCall("AjouterTypeConvention");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.AjouterTypeConvention(listeTypeConvention);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("AjouterTypeConvention");
            }
        }

        /// <summary>
        /// Like AjouterTypeConvention, each attempt receives the same sequence, including entries a
        /// failed attempt may already have changed.
        /// </summary>
        public virtual BusinessResult ModifierTypeConvention(IEnumerable<TypeConvention> listeTypeConvention)
        {
            BeforeCall("ModifierTypeConvention");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.ModifierTypeConvention(listeTypeConvention);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierTypeConvention");
            }
        }

        /// <summary>
        /// Additions and modifications are objects and deletions are ids. Each attempt receives the
        /// same three sequence objects, so a lazily built sequence can be enumerated again on
        /// retry.
        /// </summary>
        public virtual BusinessResult EnregistrerTypeConvention(IEnumerable<TypeConvention> listeAjout, IEnumerable<TypeConvention> listeModif, IEnumerable<Guid> listeSuppr)
        {
            BeforeCall("EnregistrerTypeConvention");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.EnregistrerTypeConvention(listeAjout, listeModif, listeSuppr);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerTypeConvention");
            }
        }

        /// <summary>
        /// The answer comes back in BusinessResult&lt;bool&gt;. Nothing here reserves the code
        /// between this check and a later save.
        /// </summary>
        public virtual BusinessResult<bool> ExisteCodeTypeConvention(string code)
        {
            BeforeCall("ExisteCodeTypeConvention");
            try
            {
                int iTentative;
                for (iTentative = 0; ; iTentative++)
                {
                    try
                    {
                        return InnerInterface.ExisteCodeTypeConvention(code);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, iTentative))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteCodeTypeConvention");
            }
        }
    }
}
