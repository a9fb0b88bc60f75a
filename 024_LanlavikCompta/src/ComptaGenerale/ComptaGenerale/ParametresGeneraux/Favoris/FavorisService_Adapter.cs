/*
 * Mirrors the other adapter in the opposite direction: it implements IFavorisServiceDynamic_ForWCF
 * and forwards each call to an InnerInterface of type IFavorisService held by
 * StandardServiceStubBase. Because each adapter implements the contract that the other forwards
 * to, with matching signatures, the two can sit on either side of one call. Every method uses the
 * same sequence: BeforeCall, then a retry loop governed by OnExceptionCall, then AfterCall in a
 * finally block. Arguments and results pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    /// <summary>
    /// Adapter from the IFavorisServiceDynamic_ForWCF contract to an inner IFavorisService. It has
    /// no fields, and InnerInterface and the call hooks are not defined in this class.
    /// </summary>
    public class FavorisService_Adapter : StandardServiceStubBase<IFavorisService>, IFavorisServiceDynamic_ForWCF
    {
        /// <summary>
        /// Does nothing beyond the implicit base constructor call; nothing here sets
        /// InnerInterface.
        /// </summary>
        public FavorisService_Adapter()
        {
        }

        #region Délégation des méthodes

        /// <summary>
        /// Brackets the inner call with BeforeCall and AfterCall under a literal name equal to its
        /// own, so renaming the method means editing both strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFavori(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori favori)
        {
            this.BeforeCall("AjouterFavori");
            try
            {
                // Zero on the first failure; it grows by one only when OnExceptionCall asks for
                // another attempt.
                int tryCounter = 0;
                // No upper bound is written here: the loop stops at the first successful return,
                // or when OnExceptionCall returns false and the exception is rethrown.
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AjouterFavori(favori);
                    }
                    catch (Exception exc)
                    {
                        // The counter passed is the number of earlier failures. Three failures in
                        // a row, with false returned on the third, call OnExceptionCall with 0, 1
                        // and 2, and the bare throw then hands the caller the third exception with
                        // its stack trace intact.
                        if (this.OnExceptionCall(exc, tryCounter)) tryCounter++; else throw;
                    }
                }
            }
            finally
            {
                // Placed in finally so that it also runs when the rethrow leaves the method. It is
                // not reached if BeforeCall itself throws, because that call sits before the try.
                this.AfterCall("AjouterFavori");
            }
        }

        /// <summary>
        /// Takes the same four arguments as the proxy side, in the same order, and hands back the
        /// result as the inner service produced it.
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
        /// favori goes to the inner service as the same reference on each attempt; nothing is
        /// copied between attempts.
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
        /// A retried attempt calls the inner delete again with identical ids and provenance.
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
        /// listeFavoriId is not checked for null, empty or duplicate ids before it is forwarded.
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
        /// The whole list goes in one inner call, so a retry resends every item, including any that
        /// an earlier attempt handled.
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
        /// Returns the inner result directly; a null maximum inside it is passed on as null.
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
        /// The nullable domaineId is forwarded as given, null included, together with dossierId.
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
        /// Forwards the four arguments in order; the active-only flag is not applied by this
        /// method.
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
        /// Same forwarding as ModifierFavori, but for a list in a single call.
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
        /// Only ids are forwarded, with no new state, so the inner service decides what the
        /// activation state becomes.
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
        /// Unlike ChargerFavorisParProvenance, this method takes domaineId first and has no
        /// controlerLienSuppression flag; the argument order must match the inner IFavorisService
        /// signature.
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
        /// A retry repeats the existence check, and the boolean inside the result is not looked at
        /// here.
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
