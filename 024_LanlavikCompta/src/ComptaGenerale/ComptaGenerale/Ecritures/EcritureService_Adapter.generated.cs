/*
 * Forwards every member of the adapter to an inner service implementation held by the
 * StandardServiceStubBase<IEcritureService> base, and wraps each forward in the same call
 * envelope. Each public method first calls BeforeCall with its method name. It then loops: it
 * invokes the matching InnerInterface member with its arguments unchanged and returns that result
 * directly. If the call throws, it asks OnExceptionCall, passing the number of retries already
 * granted, whether to try again, and rethrows when the answer is no. AfterCall with the same name
 * runs in a finally block once per public call. The preference members reach the inner object
 * through casts to generic preference service interfaces instead of IEcritureService.
 */
#region Imports

using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Lanlavik.Data;
using System.Runtime.InteropServices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Periodes;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Sits between callers and the object the base exposes as InnerInterface, and serves as the
    /// IEcritureServiceDynamic_ForWCF implementation. It has no fields of its own. The retry
    /// counter is a local in each method, so concurrent calls never share an attempt count;
    /// whatever the hooks record lives in the base. Every member is virtual, so a subclass can
    /// replace one forward without affecting the envelope of the others.
    /// </summary>
    public class EcritureService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEcritureService>, IEcritureServiceDynamic_ForWCF
    {
        /// <summary>
        /// Forwards an Ecriture, its two content-level enums and the ModuleAppelant value to the
        /// four-argument inner AjouterEcriture, and hands back its BusinessResult&lt;DateTime&gt;
        /// untouched. This overload and the next one report the same literal, "AjouterEcriture", to
        /// BeforeCall and AfterCall, so the hooks cannot tell the two apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall happens. Once it returns, the finally block guarantees that AfterCall is
            // paired with it.
            this.BeforeCall("AjouterEcriture");
            // Counts retries granted, not calls made. After the first failure OnExceptionCall sees
            // 0; if it approves, the counter becomes 1 and the second failure is reported with 1.
            // After two approved retries the inner method has been called three times.
            int nbTentatives = 0;
            try
            {
                // The loop has no exit condition of its own. It ends only through the return on
                // success or the rethrow when OnExceptionCall declines.
                while (true)
                {
                    try
                    {
                        // The result is returned as soon as the inner call completes without
                        // throwing, whatever the BusinessResult holds. A failure reported inside
                        // the result rather than as an exception is therefore never retried here.
                        return this.InnerInterface.AjouterEcriture(ecriture, niveauContenuEcriture, niveauContenuMouvement, appelant);
                    }
                    catch (System.Exception ex)
                    {
                        // Every exception type reaches OnExceptionCall, not just transport errors,
                        // together with the current counter. A true answer bumps the counter and
                        // sends control back to the top of the loop. False falls to the bare
                        // throw, which keeps the original stack trace.
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after the return value has been produced, or while the final rethrow
                // propagates. It runs exactly once per public call, however many retries happened.
                this.AfterCall("AjouterEcriture");
            }
        }

        /// <summary>
        /// Second AjouterEcriture overload. It passes the Ecriture, the ModuleAppelant and a
        /// NumeroOrdreEcriture, in that order, to the matching three-argument inner overload. It
        /// shares its hook literal with the overload above, so any per-name tracking in the hooks
        /// merges both.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.NumeroOrdreEcriture numeroOrdre)
        {
            this.BeforeCall("AjouterEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The adapter passes the caller's own ecriture and numeroOrdre references,
                        // not copies, on every attempt.
                        return this.InnerInterface.AjouterEcriture(ecriture, appelant, numeroOrdre);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterEcriture");
            }
        }

        /// <summary>
        /// Variant that takes a SaisieEcrituresInfosAnnexes next to the Ecriture. The five
        /// arguments go to the inner AjouterEcritureAvecInfosAnnexes in signature order, and its
        /// BusinessResult&lt;DateTime&gt; is the return value. A null infosAnnexe is not checked
        /// here and reaches the inner service as null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcritureAvecInfosAnnexes(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresInfosAnnexes infosAnnexe, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            this.BeforeCall("AjouterEcritureAvecInfosAnnexes");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.AjouterEcritureAvecInfosAnnexes(ecriture, infosAnnexe, niveauContenuEcriture, niveauContenuMouvement, appelant);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterEcritureAvecInfosAnnexes");
            }
        }

        /// <summary>
        /// Forwards a List&lt;Ecriture&gt; with the two content levels, the ModuleAppelant and the
        /// estSynchro flag. The whole list goes in one inner call, so a retry resends every
        /// element. The adapter never splits or inspects the list, and an empty or null list passes
        /// through as it is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterListeEcriture(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture> listeEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, bool estSynchro)
        {
            this.BeforeCall("AjouterListeEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The estSynchro flag is only passed through; the adapter applies the same
                        // retry and hook handling whether it is true or false.
                        return this.InnerInterface.AjouterListeEcriture(listeEcriture, niveauContenuEcriture, niveauContenuMouvement, appelant, estSynchro);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeEcriture");
            }
        }

        /// <summary>
        /// List variant that returns BusinessResult&lt;int&gt; instead of a date. Only the list and
        /// the ModuleAppelant are forwarded; no content-level arguments exist on this member.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> AjouterListeEcriturePourDuplication(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture> listeEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            this.BeforeCall("AjouterListeEcriturePourDuplication");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.AjouterListeEcriturePourDuplication(listeEcriture, appelant);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeEcriturePourDuplication");
            }
        }

        /// <summary>
        /// Forwards the Ecriture together with three separate change collections: added Mouvement
        /// objects, modified Mouvement objects and the Guid list of removed ones. The content
        /// levels and ModuleAppelant follow. The BusinessResult&lt;RetourModifierEcriture&gt; comes
        /// back exactly as the inner call produced it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourModifierEcriture> ModifierEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvementAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvementModifies, System.Collections.Generic.List<System.Guid> listeMouvementIdSupprimes, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            this.BeforeCall("ModifierEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Seven arguments are forwarded in signature order. The two Mouvement
                        // lists share one type, so swapping them at a call site would still
                        // compile; the adapter neither merges them nor checks them for overlap.
                        return this.InnerInterface.ModifierEcriture(ecriture, listeMouvementAjoutes, listeMouvementModifies, listeMouvementIdSupprimes, niveauContenuEcriture, niveauContenuMouvement, appelant);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierEcriture");
            }
        }

        /// <summary>
        /// Forwards dossierId, ecritureId and the ModuleAppelant to the inner SupprimerEcriture.
        /// The non-generic BusinessResult it returns carries no payload and is returned as
        /// received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerEcriture(System.Guid dossierId, System.Guid ecritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            this.BeforeCall("SupprimerEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerEcriture(dossierId, ecritureId, appelant);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerEcriture");
            }
        }

        /// <summary>
        /// Forwards dossierId with a List&lt;Guid&gt; named listeEcritureId and the ModuleAppelant,
        /// and returns the inner BusinessResult&lt;int&gt; unchanged. When OnExceptionCall approves
        /// a retry, the complete list is sent again in one call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> SupprimerListeEcritureSupprimable(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeEcritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            this.BeforeCall("SupprimerListeEcritureSupprimable");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerListeEcritureSupprimable(dossierId, listeEcritureId, appelant);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeEcritureSupprimable");
            }
        }

        /// <summary>
        /// Single-argument forward of an EcritureSupprimee object; the result is a plain
        /// BusinessResult with no payload type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterEcriSupprimee(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureSupprimee ecriSupprimee)
        {
            this.BeforeCall("AjouterEcriSupprimee");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.AjouterEcriSupprimee(ecriSupprimee);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterEcriSupprimee");
            }
        }

        /// <summary>
        /// Forwards a FiltreEcriture, the two content levels and an EcritureContexteReprise. It
        /// returns a PaginatedBusinessResult whose first type argument is also
        /// EcritureContexteReprise, so a context from one result has the right type to pass to a
        /// later call. The adapter makes one inner call per invocation and never pages on its own.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>> ChargerListeEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreEcriture filtreEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise ecritureContexteReprise)
        {
            this.BeforeCall("ChargerListeEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // ecritureContexteReprise is forwarded as the caller supplied it and is
                        // not reset between retries.
                        return this.InnerInterface.ChargerListeEcriture(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, ecritureContexteReprise);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcriture");
            }
        }

        /// <summary>
        /// Same forward as ChargerListeEcriture, with a trailing ModuleAppelant. It goes to the
        /// inner ChargerListeEcritureV2 and is reported to the hooks under its own literal, so the
        /// two loaders are tracked separately.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>> ChargerListeEcritureV2(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreEcriture filtreEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise ecritureContexteReprise, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            this.BeforeCall("ChargerListeEcritureV2");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEcritureV2(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, ecritureContexteReprise, appelant);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcritureV2");
            }
        }

        /// <summary>
        /// Unlike the paginated loaders, this takes an explicit List&lt;Guid&gt; inside one
        /// dossierId. It returns BusinessResult&lt;List&lt;Ecriture&gt;&gt; in a single piece, and
        /// forwards the content levels unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>> ChargerListeEcritures(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeEcritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement)
        {
            this.BeforeCall("ChargerListeEcritures");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEcritures(dossierId, listeEcritureId, niveauContenuEcriture, niveauContenuMouvement);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcritures");
            }
        }

        /// <summary>
        /// Forwards a FiltreSuppressionPrealableEcriture and returns the inner
        /// BusinessResult&lt;List&lt;Guid&gt;&gt;. The same filter type is also an argument of
        /// SupprimerListeEcritureAvecControle further down.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEcritureId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreSuppressionPrealableEcriture filtre)
        {
            this.BeforeCall("ChargerListeEcritureId");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEcritureId(filtre);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcritureId");
            }
        }

        /// <summary>
        /// Forwards dossierId, exerciceId and journalId and returns a BusinessResult&lt;string&gt;;
        /// the adapter neither parses nor formats that string.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> DonnerDernierNoPieceJournal(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            this.BeforeCall("DonnerDernierNoPieceJournal");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerDernierNoPieceJournal(dossierId, exerciceId, journalId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDernierNoPieceJournal");
            }
        }

        /// <summary>
        /// Two-Guid counterpart of the member above, with no journalId, and the same string result
        /// type. ModifierDernierNoPieceExercice further down takes these same two Guids plus a
        /// string.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> DonnerDernierNoPieceExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("DonnerDernierNoPieceExercice");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerDernierNoPieceExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDernierNoPieceExercice");
            }
        }

        /// <summary>
        /// Forwards dossierId, exerciceId, utilisateurId and a MasqueSaisieEcriture value. The
        /// result wraps a Nullable&lt;Guid&gt;, so the inner service can answer with no identifier;
        /// the adapter passes that through without substituting a default.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> DonnerDernierJournalPourMasque(System.Guid dossierId, System.Guid exerciceId, System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture masque)
        {
            this.BeforeCall("DonnerDernierJournalPourMasque");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerDernierJournalPourMasque(dossierId, exerciceId, utilisateurId, masque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDernierJournalPourMasque");
            }
        }

        /// <summary>
        /// Forwards five values, among them a nullable journalId and the noPiece string, and
        /// returns the inner BusinessResult&lt;bool&gt;. A null journalId or a null noPiece is not
        /// rejected at this level.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ControlerUniciteNoPiece(System.Guid dossierId, System.Guid exerciceId, System.Nullable<System.Guid> journalId, System.Guid ecritureId, string noPiece)
        {
            this.BeforeCall("ControlerUniciteNoPiece");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ControlerUniciteNoPiece(dossierId, exerciceId, journalId, ecritureId, noPiece);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerUniciteNoPiece");
            }
        }

        /// <summary>
        /// Takes the same three Guids as DonnerDernierNoPieceJournal, but its result holds a
        /// Nullable&lt;DateTime&gt;, returned without conversion.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> DonnerDatePieceDerniereEcriture(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            this.BeforeCall("DonnerDatePieceDerniereEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerDatePieceDerniereEcriture(dossierId, exerciceId, journalId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDatePieceDerniereEcriture");
            }
        }

        /// <summary>
        /// Also keyed by dossierId, exerciceId and journalId. It returns a BusinessResult wrapping
        /// a Nullable&lt;Guid&gt; straight from the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ChargerCptContrepartieIdDerniereEcriJnl(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            this.BeforeCall("ChargerCptContrepartieIdDerniereEcriJnl");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerCptContrepartieIdDerniereEcriJnl(dossierId, exerciceId, journalId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCptContrepartieIdDerniereEcriJnl");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId and returns a
        /// BusinessResult&lt;List&lt;Periode&gt;&gt;; Periode comes from the Periodes namespace
        /// imported above, not from this one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Periode>> ChargerListePeriode(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("ChargerListePeriode");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListePeriode(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePeriode");
            }
        }

        /// <summary>
        /// Forwards dossierId and idUtilisateur. The result wraps a nullable MasqueSaisieEcriture,
        /// the same enum that DonnerDernierJournalPourMasque takes as input.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>> DonneSaisieParDefaut(System.Guid dossierId, System.Guid idUtilisateur)
        {
            this.BeforeCall("DonneSaisieParDefaut");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonneSaisieParDefaut(dossierId, idUtilisateur);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonneSaisieParDefaut");
            }
        }

        /// <summary>
        /// Two-Guid check that returns BusinessResult&lt;bool&gt;. As everywhere in this adapter, a
        /// returned false is an ordinary result and triggers no retry; only a thrown exception
        /// does.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ControlerEcritureLettree(System.Guid dossierId, System.Guid ecritureId)
        {
            this.BeforeCall("ControlerEcritureLettree");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ControlerEcritureLettree(dossierId, ecritureId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerEcritureLettree");
            }
        }

        /// <summary>
        /// Forwards dossierId and ecritureId and returns a BusinessResult&lt;List&lt;Guid&gt;&gt;
        /// as received; an empty list in the result is handed up like any other.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeMvtLettreEcri(System.Guid dossierId, System.Guid ecritureId)
        {
            this.BeforeCall("DonnerListeMvtLettreEcri");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeMvtLettreEcri(dossierId, ecritureId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeMvtLettreEcri");
            }
        }

        /// <summary>
        /// Same shape as DonnerListeMvtLettreEcri: two Guids in, List&lt;Guid&gt; out. It is routed
        /// to its own inner member and logged by the hooks under its own literal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeMvtPointeEcri(System.Guid dossierId, System.Guid ecritureId)
        {
            this.BeforeCall("DonnerListeMvtPointeEcri");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeMvtPointeEcri(dossierId, ecritureId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeMvtPointeEcri");
            }
        }

        /// <summary>
        /// Forwards the dossier and entry Guids to a single inner member and returns its
        /// BusinessResult&lt;bool&gt;. The adapter does not combine this answer with the two list
        /// members above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EcritureContientMvtPointeOuVentileStock(System.Guid dossierId, System.Guid ecritureId)
        {
            this.BeforeCall("EcritureContientMvtPointeOuVentileStock");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EcritureContientMvtPointeOuVentileStock(dossierId, ecritureId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EcritureContientMvtPointeOuVentileStock");
            }
        }

        /// <summary>
        /// Keyed by dossierId, exerciceId and journalId, and returns BusinessResult&lt;string&gt;.
        /// It takes exactly the same parameters as ChargerLibelleDerniereEcriJnl below; the two
        /// differ only in which inner member receives them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDerniereEcriJnlParNoPiece(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            this.BeforeCall("ChargerLibelleDerniereEcriJnlParNoPiece");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerLibelleDerniereEcriJnlParNoPiece(dossierId, exerciceId, journalId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerLibelleDerniereEcriJnlParNoPiece");
            }
        }

        /// <summary>
        /// Sibling of the member above, with the same three Guids and the same string result type,
        /// but a separate inner member and hook literal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDerniereEcriJnl(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            this.BeforeCall("ChargerLibelleDerniereEcriJnl");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerLibelleDerniereEcriJnl(dossierId, exerciceId, journalId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerLibelleDerniereEcriJnl");
            }
        }

        /// <summary>
        /// Forwards dossierId, exerciceId and the dernierNumeroPiece string. The string is neither
        /// validated nor trimmed here, and each retry sends the identical value again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDernierNoPieceExercice(System.Guid dossierId, System.Guid exerciceId, string dernierNumeroPiece)
        {
            this.BeforeCall("ModifierDernierNoPieceExercice");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierDernierNoPieceExercice(dossierId, exerciceId, dernierNumeroPiece);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierDernierNoPieceExercice");
            }
        }

        /// <summary>
        /// Takes the Mouvement collection as an IList rather than a List, unlike the other
        /// list-taking members, and forwards it with dossierId. Whatever IList&lt;Mouvement&gt; the
        /// caller passes, a single-dimensional array included, reaches the inner service as that
        /// same object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SauverDonneesExtraComptable(System.Guid dossierId, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMvtExtraComptable)
        {
            this.BeforeCall("SauverDonneesExtraComptable");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SauverDonneesExtraComptable(dossierId, listeMvtExtraComptable);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SauverDonneesExtraComptable");
            }
        }

        /// <summary>
        /// Widest creation call. It forwards dossierId, exerciceId, four List&lt;string&gt;
        /// arguments, a List&lt;CodeActivite&gt; and the int tailleNoCompteDossier in signature
        /// order. It returns BusinessResult&lt;ResultatCreation&gt; as received, and none of the
        /// lists is checked for null or emptiness here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerElementsLiesParCode(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<string> listecodesComptes, System.Collections.Generic.List<string> listeCodesJournaux, System.Collections.Generic.List<string> listeCodesTVA, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite> listeCodesActivites, System.Collections.Generic.List<string> listeCodesQuantites, int tailleNoCompteDossier)
        {
            this.BeforeCall("CreerElementsLiesParCode");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.CreerElementsLiesParCode(dossierId, exerciceId, listecodesComptes, listeCodesJournaux, listeCodesTVA, listeCodesActivites, listeCodesQuantites, tailleNoCompteDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerElementsLiesParCode");
            }
        }

        /// <summary>
        /// Forwards dossierId with a FiltreEchangesPrest from the EchangesPrestataires namespace
        /// and returns BusinessResult&lt;bool&gt;. The filter object is passed by reference and
        /// never read by the adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteEcriturePourDossierIntervalleDate(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.FiltreEchangesPrest filtreEchangesPrest)
        {
            this.BeforeCall("ExisteEcriturePourDossierIntervalleDate");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ExisteEcriturePourDossierIntervalleDate(dossierId, filtreEchangesPrest);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteEcriturePourDossierIntervalleDate");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceId and returns a
        /// BusinessResult&lt;List&lt;StatJournal&gt;&gt;; StatJournal comes from the imported
        /// ParametresGeneraux.Journaux namespace.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.StatJournal>> DonnerStatJournal(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("DonnerStatJournal");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerStatJournal(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerStatJournal");
            }
        }

        /// <summary>
        /// Forwards dossierId, periodeId and a List&lt;Guid&gt; named listeCompteId. The result is
        /// a Dictionary keyed by Guid whose values are List&lt;CptPerioVisa&gt;. The adapter does
        /// not check that every requested Guid appears as a key.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>>> ChargerDicoListeVisaPrListeCpt(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCompteId)
        {
            this.BeforeCall("ChargerDicoListeVisaPrListeCpt");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerDicoListeVisaPrListeCpt(dossierId, periodeId, listeCompteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerDicoListeVisaPrListeCpt");
            }
        }

        /// <summary>
        /// Forwards dossierId, a dateDebut/dateFin pair and a compteDebut/compteFin string pair.
        /// The adapter neither orders nor validates the bounds, so an inverted range reaches the
        /// inner service as given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerrouillerMouvements(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compteDebut, string compteFin)
        {
            this.BeforeCall("VerrouillerMouvements");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.VerrouillerMouvements(dossierId, dateDebut, dateFin, compteDebut, compteFin);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerrouillerMouvements");
            }
        }

        /// <summary>
        /// Takes exactly the five arguments of VerrouillerMouvements, in the same order, and
        /// forwards them to the separate inner DeverrouillerMouvements. Both return a plain
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DeverrouillerMouvements(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compteDebut, string compteFin)
        {
            this.BeforeCall("DeverrouillerMouvements");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DeverrouillerMouvements(dossierId, dateDebut, dateFin, compteDebut, compteFin);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DeverrouillerMouvements");
            }
        }

        /// <summary>
        /// Forwards dossierId, exerciceId, a date range and the List&lt;Guid&gt; named
        /// listeJournauxId, and returns BusinessResult&lt;List&lt;EcritureNonValidable&gt;&gt;
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureNonValidable>> ChargerListeEcrituresNonValidable(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId)
        {
            this.BeforeCall("ChargerListeEcrituresNonValidable");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEcrituresNonValidable(dossierId, exerciceId, dateDebut, dateFin, listeJournauxId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcrituresNonValidable");
            }
        }

        /// <summary>
        /// Same five parameters as ChargerListeEcrituresNonValidable, but the result wraps a single
        /// EcritureNonValidable instead of a list. Whatever the inner call returns is handed up
        /// without inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureNonValidable> ExisteEcritureNonValidable(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId)
        {
            this.BeforeCall("ExisteEcritureNonValidable");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ExisteEcritureNonValidable(dossierId, exerciceId, dateDebut, dateFin, listeJournauxId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteEcritureNonValidable");
            }
        }

        /// <summary>
        /// Extends the same five-parameter shape with two flags, appelDepuisCloture and
        /// doitControlerEtatExoNMoinsUn, forwarded last and in that order. Both are bool, so
        /// swapping them at a call site would compile without warning.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ValiderEcritures(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId, bool appelDepuisCloture, bool doitControlerEtatExoNMoinsUn)
        {
            this.BeforeCall("ValiderEcritures");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ValiderEcritures(dossierId, exerciceId, dateDebut, dateFin, listeJournauxId, appelDepuisCloture, doitControlerEtatExoNMoinsUn);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ValiderEcritures");
            }
        }

        /// <summary>
        /// Forwards only dossierId and a single dateDeclaration, and returns a plain
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ValiderEcrituresDeclaration(System.Guid dossierId, System.DateTime dateDeclaration)
        {
            this.BeforeCall("ValiderEcrituresDeclaration");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ValiderEcrituresDeclaration(dossierId, dateDeclaration);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ValiderEcrituresDeclaration");
            }
        }

        /// <summary>
        /// Forwards dossierId, the List&lt;Guid&gt; named listeJournalId, a required
        /// dateDebutEcriture/dateFinEcriture pair and an optional pair of nullable dates. Nulls in
        /// the optional pair are passed as nulls; no default is filled in here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ReinitialiserEcritures(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeJournalId, System.DateTime dateDebutEcriture, System.DateTime dateFinEcriture, System.Nullable<System.DateTime> dateDebutSaisie, System.Nullable<System.DateTime> dateFinSaisie)
        {
            this.BeforeCall("ReinitialiserEcritures");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // dateDebutSaisie and dateFinSaisie stay Nullable<DateTime> all the way
                        // through, so only the caller decides whether each has a value.
                        return this.InnerInterface.ReinitialiserEcritures(dossierId, listeJournalId, dateDebutEcriture, dateFinEcriture, dateDebutSaisie, dateFinSaisie);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ReinitialiserEcritures");
            }
        }

        /// <summary>
        /// Returns BusinessResult&lt;int[]&gt; straight from the inner service. The adapter checks
        /// neither the array length nor what each slot holds, so callers depend on the inner member
        /// for the layout.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int[]> DonnerNombreEcritureEtMouvementExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("DonnerNombreEcritureEtMouvementExercice");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerNombreEcritureEtMouvementExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerNombreEcritureEtMouvementExercice");
            }
        }

        /// <summary>
        /// Forwards dossierId and a List&lt;Guid&gt; named listePeriodeId. It returns a Dictionary
        /// from Guid to int[] in one call, however many Guids are in the list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, int[]>> DonnerNombreEcritureEtMouvementPourListePeriode(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listePeriodeId)
        {
            this.BeforeCall("DonnerNombreEcritureEtMouvementPourListePeriode");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerNombreEcritureEtMouvementPourListePeriode(dossierId, listePeriodeId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerNombreEcritureEtMouvementPourListePeriode");
            }
        }

        /// <summary>
        /// Paged loader whose key type and item type are both AffAnaMvtPourInterop. firstKey comes
        /// first, then the dossier and exercice Guids, a compte string range, a date range, the
        /// page size nbLignesARamener and tailleCompte. Each invocation makes one inner call and
        /// does not advance firstKey.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop>> ChargerListeMvtAffAnaParPage(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop firstKey, System.Guid dossierId, System.Guid exerciceId, string compteDebut, string compteFin, System.DateTime dateDebut, System.DateTime dateFin, int nbLignesARamener, int tailleCompte)
        {
            this.BeforeCall("ChargerListeMvtAffAnaParPage");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // nbLignesARamener and tailleCompte are passed as given; a zero or
                        // negative value is not corrected here.
                        return this.InnerInterface.ChargerListeMvtAffAnaParPage(firstKey, dossierId, exerciceId, compteDebut, compteFin, dateDebut, dateFin, nbLignesARamener, tailleCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeMvtAffAnaParPage");
            }
        }

        /// <summary>
        /// Forwards dossierId, compteId and exoId, in that order, and returns a plain
        /// BusinessResult. Here the exercise Guid is the third argument, whereas in most other
        /// members exerciceId directly follows dossierId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerEcheancesMvt(System.Guid dossierId, System.Guid compteId, System.Guid exoId)
        {
            this.BeforeCall("SupprimerEcheancesMvt");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerEcheancesMvt(dossierId, compteId, exoId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerEcheancesMvt");
            }
        }

        /// <summary>
        /// Forwards an Ecriture, a List&lt;Mouvement&gt; named listeMouvementModifies and
        /// tailleNumeroCompte, and returns BusinessResult&lt;DateTime&gt;. The size parameter is a
        /// short here, while CreerElementsLiesParCode and ChargerListeMvtAffAnaParPage take an int.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> ModifierEcritureInfosExtraComptable(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvementModifies, short tailleNumeroCompte)
        {
            this.BeforeCall("ModifierEcritureInfosExtraComptable");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierEcritureInfosExtraComptable(ecriture, listeMouvementModifies, tailleNumeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierEcritureInfosExtraComptable");
            }
        }

        /// <summary>
        /// Forwards dossierId, ExerciceId, CompteId and the int nbLibelleMax, and returns
        /// BusinessResult&lt;List&lt;string&gt;&gt;. The adapter does not cut the returned list
        /// down to nbLibelleMax itself.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeLibelleMvtPourCptId(System.Guid dossierId, System.Guid ExerciceId, System.Guid CompteId, int nbLibelleMax)
        {
            this.BeforeCall("ChargerListeLibelleMvtPourCptId");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeLibelleMvtPourCptId(dossierId, ExerciceId, CompteId, nbLibelleMax);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeLibelleMvtPourCptId");
            }
        }

        /// <summary>
        /// Forwards a date range, a three-state filtreEcritureValidee (true, false or null) and a
        /// List&lt;ProvenanceEcriture&gt;. Both filters reach the inner service unchanged, so
        /// whatever null means is decided there.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteEcritureDansIntervalle(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<bool> filtreEcritureValidee, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> filtreListeProvenanceEcriture)
        {
            this.BeforeCall("ExisteEcritureDansIntervalle");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ExisteEcritureDansIntervalle(dossierId, dateDebut, dateFin, filtreEcritureValidee, filtreListeProvenanceEcriture);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteEcritureDansIntervalle");
            }
        }

        /// <summary>
        /// Forwards a DefinitionFormatCOFTWEchangePrest object alone and returns a plain
        /// BusinessResult. The same retry rule applies here as everywhere else: only
        /// OnExceptionCall decides whether a failed call is made again with the same definition.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult IncrementerNumeroTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.DefinitionFormatCOFTWEchangePrest definition)
        {
            this.BeforeCall("IncrementerNumeroTransfert");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.IncrementerNumeroTransfert(definition);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("IncrementerNumeroTransfert");
            }
        }

        /// <summary>
        /// Forwards seven arguments: dossierId, a DateTime end bound, a nullable exerciceId, the
        /// estPeriodeSuppressionSituation flag, a List&lt;ProvenanceEcriture&gt;, the
        /// ModuleAppelant (named moduleAppelant here) and a List&lt;ClasseEcriture&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeEcritureModule(System.Guid dossierId, System.DateTime dateFinPeriodeSuppression, System.Nullable<System.Guid> exerciceId, bool estPeriodeSuppressionSituation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> listeProvenanceEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant moduleAppelant, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture)
        {
            this.BeforeCall("SupprimerListeEcritureModule");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // exerciceId stays Nullable<Guid> in the call, so the caller can omit it;
                        // the adapter substitutes nothing, and neither list is checked for null.
                        return this.InnerInterface.SupprimerListeEcritureModule(dossierId, dateFinPeriodeSuppression, exerciceId, estPeriodeSuppressionSituation, listeProvenanceEcriture, moduleAppelant, listeClasseEcriture);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeEcritureModule");
            }
        }

        /// <summary>
        /// Largest forward in the adapter, with nine arguments: traitementId, a
        /// TypeAppelantEchange, a utilisateur string, the FiltreSuppressionPrealableEcriture also
        /// used by ChargerListeEcritureId, four bool flags and a
        /// List&lt;DeclarationTVAEchangesPrest&gt;. Three flags sit together before the list and
        /// one comes last, so positional order must match the signature exactly.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeEcritureAvecControle(System.Guid traitementId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange typeAppelant, string utilisateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreSuppressionPrealableEcriture filtre, bool estVersionPrestataire, bool estRecuperationEcriANouveauExtournesExo1Coche, bool estRecuperationEcriANouveauExtournesExo2Coche, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.DeclarationTVAEchangesPrest> listeDeclarationTvaSelectionnees, bool estAlimentationTableEcriSup)
        {
            this.BeforeCall("SupprimerListeEcritureAvecControle");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The filter, the utilisateur string and the declaration list are the
                        // caller's own references, reused unchanged on every attempt.
                        return this.InnerInterface.SupprimerListeEcritureAvecControle(traitementId, typeAppelant, utilisateur, filtre, estVersionPrestataire, estRecuperationEcriANouveauExtournesExo1Coche, estRecuperationEcriANouveauExtournesExo2Coche, listeDeclarationTvaSelectionnees, estAlimentationTableEcriSup);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeEcritureAvecControle");
            }
        }

        /// <summary>
        /// Forwards one dossierId and one ecritureId and returns BusinessResult&lt;bool&gt;.
        /// LeverPannesEcriture below takes only the dossierId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> LeverPanneEcriture(System.Guid dossierId, System.Guid ecritureId)
        {
            this.BeforeCall("LeverPanneEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LeverPanneEcriture(dossierId, ecritureId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LeverPanneEcriture");
            }
        }

        /// <summary>
        /// Dossier-wide counterpart of LeverPanneEcriture: one Guid in, BusinessResult&lt;bool&gt;
        /// out, under its own hook literal.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> LeverPannesEcriture(System.Guid dossierId)
        {
            this.BeforeCall("LeverPannesEcriture");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LeverPannesEcriture(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LeverPannesEcriture");
            }
        }

        /// <summary>
        /// Returns BusinessResult&lt;int&gt; rather than a bool result, and the integer goes back
        /// to the caller without being turned into a flag.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> EstEcriturePanneALever(System.Guid dossierId)
        {
            this.BeforeCall("EstEcriturePanneALever");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EstEcriturePanneALever(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstEcriturePanneALever");
            }
        }

        /// <summary>
        /// Like EstEcriturePanneALever, with an added nullable exerciceId. A null is forwarded as
        /// null, and the int result is returned unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> EstEcriturePanneExiste(System.Guid dossierId, System.Nullable<System.Guid> exerciceId)
        {
            this.BeforeCall("EstEcriturePanneExiste");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EstEcriturePanneExiste(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstEcriturePanneExiste");
            }
        }

        /// <summary>
        /// Forwards dossierId and exerciceANId and returns BusinessResult&lt;Guid&gt;. Unlike the
        /// Nullable&lt;Guid&gt; members above, this payload type cannot itself carry null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> DonnerIdEcritureANouveauPourHarmoCompteTiers(System.Guid dossierId, System.Guid exerciceANId)
        {
            this.BeforeCall("DonnerIdEcritureANouveauPourHarmoCompteTiers");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerIdEcritureANouveauPourHarmoCompteTiers(dossierId, exerciceANId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerIdEcritureANouveauPourHarmoCompteTiers");
            }
        }

        /// <summary>
        /// Forwards three Guids, the compte string and collaId, and returns
        /// BusinessResult&lt;bool[]&gt;. The adapter never reads the array, so its length and slot
        /// meanings come only from the inner member.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool[]> ControlerCompteAutoriseEnSaisie(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId, string compte, System.Guid collaId)
        {
            this.BeforeCall("ControlerCompteAutoriseEnSaisie");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ControlerCompteAutoriseEnSaisie(dossierId, exerciceId, journalId, compte, collaId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerCompteAutoriseEnSaisie");
            }
        }

        /// <summary>
        /// First of the preference members. InnerInterface is cast to
        /// IPreferenceValeurService&lt;CO_PrefEcritureDossier&gt; on each attempt. The cast sits
        /// inside the inner try, so if the inner object does not implement that interface, the
        /// resulting InvalidCastException goes to OnExceptionCall like any other exception.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The cast is evaluated again on every pass of the loop, so each retry
                        // repeats it before calling the preference member.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Same cast and envelope, with a trailing nullable idMasque. Both overloads report
        /// "ChargerAggregatPreferenceValeur" to the hooks, and a null idMasque still goes to the
        /// three-argument inner overload rather than the two-argument one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Four overloads follow that share the hook literal ChargerSynthesePreferenceValeur. This
        /// one takes only idConcept; the next adds idMasque, the third puts a ContextePreference
        /// first, and the fourth takes all three. Each forwards to the inner overload of identical
        /// shape.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Forwards idConcept and the nullable idMasque to the matching inner overload, and returns
        /// the BusinessResult&lt;CO_PrefEcritureDossier&gt; unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Takes the ContextePreference first, then idConcept. Because no idMasque is given, the
        /// inner two-argument overload with a context is the one called.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Full form: contexte, idConcept and idMasque, all forwarded in that order through the
        /// same cast.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Forwards a ContextePreference, idConcept and a CO_PrefEcritureDossier entity through the
        /// IPreferenceValeurService cast, and returns a plain BusinessResult. The entity is the
        /// caller's own reference and is resent as it is on a retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Overload that inserts the nullable idMasque before the entity. Both overloads share the
        /// hook literal EnregistrerPreferenceValeur.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// The only member routed through
        /// IPreferenceComptaService&lt;TypeSaisieEcrituresPrefDossier&gt;, so the inner object must
        /// also implement this second interface. A failing cast again goes to OnExceptionCall. It
        /// forwards idCategorie and returns a list of PreferenceCompta of that enum type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisieEcrituresPrefDossier>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int nbTentatives = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // This cast targets a different generic interface from the
                        // IPreferenceValeurService casts above, so the inner object must implement
                        // both for all preference members to work.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisieEcrituresPrefDossier>)(this.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbTentatives))
                            nbTentatives = nbTentatives + 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // As in every member, the hook name is a string literal. Renaming a method without
                // updating both its BeforeCall and AfterCall literals would leave the hooks
                // reporting the old name.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
