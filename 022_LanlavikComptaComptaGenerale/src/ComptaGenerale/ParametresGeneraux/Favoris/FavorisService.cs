namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des favoris instancié par les services externes : chaque opération est passée au service
    /// <see cref="IFavorisService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class FavorisService
    {
        /// <summary>
        /// Service des favoris du contexte courant.
        /// </summary>
        private static IFavorisService Service
        {
            get { return ServiceProviderHelper<IFavorisService>.Instance; }
        }

        /// <summary>
        /// Favoris du dossier.
        /// </summary>
        public BusinessResult<List<Favori>> ChargerListeFavoris(int? domaineId, Guid dossierId)
        {
            return Service.ChargerListeFavoris(domaineId, dossierId);
        }

        /// <summary>
        /// Favori du dossier de la provenance donnée.
        /// </summary>
        public BusinessResult<Favori> ChargerFavori(int? domaineId, Guid dossierId, LienProvenanceFavori lien, ProvenanceFavoris provenance)
        {
            return Service.ChargerFavori(domaineId, dossierId, lien, provenance);
        }

        /// <summary>
        /// Indique si le favori de la provenance donnée existe.
        /// </summary>
        public BusinessResult<bool> ExisteFavori(Guid dossierId, LienProvenanceFavori lien, ProvenanceFavoris provenance)
        {
            return Service.ExisteFavori(dossierId, lien, provenance);
        }

        /// <summary>
        /// Ajoute le favori.
        /// </summary>
        public BusinessResult AjouterFavori(Favori favori)
        {
            return Service.AjouterFavori(favori);
        }

        /// <summary>
        /// Modifie le favori.
        /// </summary>
        public BusinessResult ModifierFavori(Favori favori)
        {
            return Service.ModifierFavori(favori);
        }

        /// <summary>
        /// Modifie les favoris.
        /// </summary>
        public BusinessResult ModifierListeFavori(List<Favori> listeFavori)
        {
            return Service.ModifierListeFavori(listeFavori);
        }

        /// <summary>
        /// Active ou désactive le favori.
        /// </summary>
        public BusinessResult ModifierEtatActivationFavori(Guid dossierId, Guid favoriId)
        {
            return Service.ModifierEtatActivationFavori(dossierId, favoriId);
        }
    }
}
