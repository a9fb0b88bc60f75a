/*
 * Exposes the favourites operations of IFavorisService by forwarding each call, with the same
 * arguments, to the InnerInterface of type IFavorisServiceDynamic_ForWCF held by ServiceProxyBase.
 * Every method has one shape. It calls BeforeCall with the method's name, then loops over the
 * inner call, asking OnExceptionCall after each exception whether to try again. A finally block
 * then calls AfterCall with that same name. The inner result is returned untouched, so each
 * BusinessResult comes back as the inner contract produced it. The name strings are literals and
 * must be kept in step with the method names by hand.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    /// <summary>
    /// Adapter from the IFavorisService contract to the inner IFavorisServiceDynamic_ForWCF. It
    /// declares no fields, so InnerInterface and the BeforeCall, AfterCall and OnExceptionCall
    /// hooks all come from outside this class.
    /// </summary>
    public class FavorisServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IFavorisServiceDynamic_ForWCF>,
                                                        IFavorisService,
                                                        Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// All four values go straight to the base constructor and this class adds no setup of its
        /// own, so how the endpoint name and config file are used is up to ServiceProxyBase.
        /// </summary>
        public FavorisServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region Délégation des méthodes

        /// <summary>
        /// The favori argument is passed unchanged on every attempt. BeforeCall runs before the
        /// outer try, so if it throws, AfterCall is skipped for this call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFavori(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori favori)
        {
            this.BeforeCall("AjouterFavori");
            try
            {
                // Counts failed attempts: the first exception is reported to OnExceptionCall with
                // 0, the second with 1, and so on.
                int tryCounter = 0;
                // The loop is left only by the return or by the rethrow, so the number of attempts
                // depends entirely on OnExceptionCall returning false at some point.
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AjouterFavori(favori);
                    }
                    catch (Exception exc)
                    {
                        // True means try again. False rethrows with a bare throw, which keeps the
                        // original exception and stack trace. Example: two failures then a success
                        // gives OnExceptionCall(exc, 0) and OnExceptionCall(exc, 1), both true,
                        // and the third attempt returns.
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether the method returned or threw and however many
                // attempts were made; in the example above, BeforeCall and AfterCall each run
                // once.
                this.AfterCall("AjouterFavori");
            }
        }

        /// <summary>
        /// All four arguments, including the controlerLienSuppression flag, are forwarded in order,
        /// and the returned BusinessResult&lt;Favori&gt; is not inspected here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> ChargerFavorisParProvenance(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance, bool controlerLienSuppression)
        {
            this.BeforeCall("ChargerFavorisParProvenance");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerFavorisParProvenance(dossierId, lien, provenance, controlerLienSuppression);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerFavorisParProvenance");
            }
        }

        /// <summary>
        /// Same retry wrapper as AjouterFavori; the single favori reference is sent again unchanged
        /// on each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierFavori(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori favori)
        {
            this.BeforeCall("ModifierFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ModifierFavori(favori);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierFavori");
            }
        }

        /// <summary>
        /// Forwards dossierId, favoriId and provenance in that order. A retry after an exception
        /// repeats the whole delete request with identical values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerFavori(System.Guid dossierId, System.Guid favoriId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            this.BeforeCall("SupprimerFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerFavori(dossierId, favoriId, provenance);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerFavori");
            }
        }

        /// <summary>
        /// The listeFavoriId reference is handed to the inner call as is, so the same list object
        /// is used on every attempt. A null, empty or duplicate-laden list passes through without
        /// any check here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeFavori(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeFavoriId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            this.BeforeCall("SupprimerListeFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeFavori(dossierId, listeFavoriId, provenance);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeFavori");
            }
        }

        /// <summary>
        /// Sends the whole listeFavori in one inner call rather than item by item, so a retry
        /// resends all of it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerFavori(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> listeFavori)
        {
            this.BeforeCall("EnregistrerFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerFavori(listeFavori);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerFavori");
            }
        }

        /// <summary>
        /// The Nullable&lt;int&gt; inside the result is returned as the inner call produced it; a
        /// null maximum is not replaced by any default here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<int>> ChargerNumeroOrdreMax(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            this.BeforeCall("ChargerNumeroOrdreMax");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerNumeroOrdreMax(dossierId, provenance);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerNumeroOrdreMax");
            }
        }

        /// <summary>
        /// domaineId may be null and is forwarded as null. The returned list is passed back
        /// directly without filtering.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori>> ChargerListeFavoris(System.Nullable<int> domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeFavoris");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeFavoris(domaineId, dossierId);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFavoris");
            }
        }

        /// <summary>
        /// The uniquementFavorisActifs flag is only passed along; this method does no filtering of
        /// its own on the returned list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori>> ChargerListeFavorisParProvenance(System.Nullable<int> domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance, bool uniquementFavorisActifs)
        {
            this.BeforeCall("ChargerListeFavorisParProvenance");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeFavorisParProvenance(domaineId, dossierId, provenance, uniquementFavorisActifs);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFavorisParProvenance");
            }
        }

        /// <summary>
        /// Same forwarding as ModifierFavori, but for a list in a single call, so one exception
        /// retries the entire list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeFavori(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> listeFavori)
        {
            this.BeforeCall("ModifierListeFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ModifierListeFavori(listeFavori);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierListeFavori");
            }
        }

        /// <summary>
        /// Only the two ids are forwarded, dossierId then favoriId, with no target state, so the
        /// resulting activation state is decided by the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierEtatActivationFavori(System.Guid dossierId, System.Guid favoriId)
        {
            this.BeforeCall("ModifierEtatActivationFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ModifierEtatActivationFavori(dossierId, favoriId);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierEtatActivationFavori");
            }
        }

        /// <summary>
        /// The argument order domaineId, dossierId, lien, provenance differs from
        /// ChargerFavorisParProvenance, which puts dossierId first and has no domaineId; keep each
        /// order exact when calling either one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Favori> ChargerFavori(System.Nullable<int> domaineId, System.Guid dossierId, LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            this.BeforeCall("ChargerFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerFavori(domaineId, dossierId, lien, provenance);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerFavori");
            }
        }

        /// <summary>
        /// The BusinessResult&lt;bool&gt; is returned without its value being read. An exception
        /// from the check goes through the same OnExceptionCall retry decision as the write
        /// operations.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteFavori(System.Guid dossierId, LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            this.BeforeCall("ExisteFavori");
            try
            {
                int tryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ExisteFavori(dossierId, lien, provenance);
                    }
                    catch (Exception exc)
                    {
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteFavori");
            }
        }

        #endregion
    }
}
