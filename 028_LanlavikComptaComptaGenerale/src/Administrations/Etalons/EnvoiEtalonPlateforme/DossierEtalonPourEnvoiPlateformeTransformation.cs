using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme
{
    /// <summary>
    /// Transformation d'objet <see cref="DossierEtalon"/> pour l'envoi des étalons sur la plateforme.
    /// </summary>
    public static class DossierEtalonPourEnvoiPlateformeTransformation
    {
        /// <summary>
        /// Convertir une liste de <see cref="DossierEtalon"/> en liste de <see cref="DossierEtalonPourEnvoiPlateformeUI"/>.
        /// </summary>
        /// <param name="dossiersEtalon">Liste des dossiers étalons.</param>
        /// <returns>Retourne la liste de <see cref="DossierEtalonPourEnvoiPlateformeUI"/>.</returns>
        public static List<DossierEtalonPourEnvoiPlateformeUI> DossiersEtalonVersDossiersPourEnvoiPlateforme(List<DossierEtalon> dossiersEtalon)
        {
            // A new list is always returned, even when nothing is converted, so the caller never
            // gets the input list back.
            List<DossierEtalonPourEnvoiPlateformeUI> dossiersEtalonPourEnvoiPlateforme = new List<DossierEtalonPourEnvoiPlateformeUI>();

            // An empty input gives an empty result. A null input makes the foreach throw.
            foreach (var dossierEtalon in dossiersEtalon)
            {
                // One output per input, in the same order, so positions in both lists match.
                dossiersEtalonPourEnvoiPlateforme.Add(DossierEtalonVersDossierPourEnvoiPlateforme(dossierEtalon));
            }

            return dossiersEtalonPourEnvoiPlateforme;
        }

        /// <summary>
        /// Convertir un <see cref="DossierEtalon"/> en <see cref="DossierEtalonPourEnvoiPlateformeUI"/>.
        /// </summary>
        /// <param name="dossierEtalon">Dossier étalon.</param>
        /// <returns>Retourne un <see cref="DossierEtalonPourEnvoiPlateformeUI"/>.</returns>
        public static DossierEtalonPourEnvoiPlateformeUI DossierEtalonVersDossierPourEnvoiPlateforme(DossierEtalon dossierEtalon)
        {
            // Only Code and Libelle are copied. A null element throws here.
            return new DossierEtalonPourEnvoiPlateformeUI
            {
                Code = dossierEtalon.Code,
                Libelle = dossierEtalon.Libelle
            };
        }
    }
}
