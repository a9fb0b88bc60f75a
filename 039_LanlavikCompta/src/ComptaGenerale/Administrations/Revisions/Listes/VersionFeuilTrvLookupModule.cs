using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes
{
    /// <summary>
    /// Module de lookup correspondant aux <see cref="VersionFeuilTrv"/>
    /// </summary>
    public class VersionFeuilTrvLookupModule : UICustomLookupModule<VersionFeuilTrvLookupModule, VersionFeuilTrv, ParamFeuilTrv.VersionFeuilTrvView, Guid, VersionFeuilTrvLookupParam>
    {
        /// <summary>
        /// Module de gestion des versions de feuille de travail
        /// </summary>
        private ParamFeuilTrvDataProvider FeuilTrvDataProvider => this.InstanceFor(ParamFeuilTrvDataProvider.Description);

        /// <summary>
        /// Fournit la liste des entités du lookup
        /// </summary>
        /// <returns>Liste de <see cref="VersionFeuilTrv"/></returns>
        protected override IEnumerable<VersionFeuilTrv> LoadEntities()
        {
            // A worksheet id takes precedence; the supplied version list is used only when no
            // worksheet id is set.
            if (!GuidHelper.IsNullOrEmpty(this.Params.Entity.FeuilTrvId))
            {
                // Versions are loaded for one worksheet within the given domain, so the same
                // worksheet can list differently per domain.
                BusinessResult<List<VersionFeuilTrv>> result = this.FeuilTrvDataProvider.ChargerListeVersion(this.Params.Entity.FeuilTrvId, this.Params.Entity.DomaineId);
                // The check result is ignored, so Value is returned even after a failure and may
                // then be null.
                this.CheckBusinessResult(result);
                return result.Value;
            }
            else
            {
                if(Params.Entity.ListeVersionFeuilTrv != null)
                {
                    // Versions are rebuilt from the caller's list instead of being fetched by
                    // worksheet.
                    return this.FeuilTrvDataProvider.ChargerListeVersionDepuisListeVersion(this.Params.Entity.ListeVersionFeuilTrv);
                }
                else
                {
                    // Neither a worksheet id nor a version list: nothing to offer.
                    return new List<VersionFeuilTrv>();
                }
            }
        }

        /// <summary>
        /// Résoud une clé en une entité d'objet métier associée
        /// </summary>
        /// <param name="key">Clé de type quelqconque</param>
        /// <returns>L'instance de VersionFeuilTrv correspondant à la clé <paramref name="key"/></returns>
        protected override VersionFeuilTrv KeyToEntity(Guid key)
        {
            return this.FeuilTrvDataProvider.GuidToVersion(key);
        }

        /// <summary>
        /// Convertisseur d'une vue en texte
        /// </summary>
        /// <param name="view">La vue à convertir</param>
        /// <returns>La propriété <see cref="ParamFeuilTrv.VersionFeuilTrvView.Numero"/> de la vue</returns>
        protected override string ViewToText(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv.VersionFeuilTrvView view)
        {
            return view.Numero;
        }
    }
}
