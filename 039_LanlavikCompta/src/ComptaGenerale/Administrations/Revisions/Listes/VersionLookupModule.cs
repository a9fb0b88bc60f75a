using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes
{
    /// <summary>
    /// Module de lookup correspondant aux <see cref="VersionProgTravail"/>
    /// </summary>
    public class VersionLookupModule : UICustomLookupModule<VersionLookupModule, VersionProgTravail, ParamProgTravail.VersionProgTravailView, Guid, VersionACopierLookupParam>
    {
        /// <summary>
        /// Module de gestion des versions de programme de travail
        /// </summary>
        private ParamProgTravailDataProvider DataProvider => this.InstanceFor(ParamProgTravailDataProvider.Description);

        /// <summary>
        /// Fournit la liste des entités du lookup
        /// </summary>
        /// <returns>Liste de <see cref="VersionProgTravail"/></returns>
        protected override IEnumerable<VersionProgTravail> LoadEntities()
        {
            // Versions are fetched for the programme within its domain, then narrowed to those
            // that may be copied.
            BusinessResult<List<VersionProgTravail>> result = this.DataProvider.ChargerListeVersion(this.Params.Entity.ProgTravailId, this.Params.Entity.ProgTravailDomaineId);
            if (this.CheckBusinessResult(result) && result.Value != null)
            {
                // The copy filter compares the current user's scope with the programme's scope.
                return ProgTravailRules.FiltrerListeVersionACopier(
                    result.Value,
                    this.Params.Entity.UtilisateurCourantPerimetreId,
                    this.Params.Entity.ProgTravailPerimetreId);
            }

            // A failed or empty provider result gives an empty list rather than null.
            return new List<VersionProgTravail>();
        }

        /// <summary>
        /// Résoud une clé en une entité d'objet métier associée
        /// </summary>
        /// <param name="key">Clé de type quelqconque</param>
        /// <returns>L'instance de VersionProgTravail correspondant à la clé <paramref name="key"/></returns>
        protected override VersionProgTravail KeyToEntity(Guid key)
        {
            // Resolving one key reloads and refilters the whole list, so a version outside the
            // copy filter resolves to null.
            return this.LoadEntities().FirstOrDefault(x => Guid.Equals(x.Id, key));
        }

        /// <summary>
        /// Convertisseur d'une vue en texte
        /// </summary>
        /// <param name="view">La vue à convertir</param>
        /// <returns>Le numéro et la date de modification de la version</returns>
        protected override string ViewToText(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.VersionProgTravailView view)
        {
            // Shows the number and short date, for example "3 - 12/05/2021" depending on the
            // current culture's date format.
            return view.Entity.Numero + " - " + view.Entity.DateModification.ToShortDateString();
        }
    }
}
