using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public static class GEVersionBaseRules
    {
        /// <summary>
        /// Permet de retourner la version courante à afficher
        /// La priorité est la suivante : À partir d'une version brouillon, puis d'une version publiée et enfin à partir de la plus récemment modifiée quel que soit l'état
        /// </summary>
        /// <param name="listeVersion">La liste des versions</param>
        /// <returns>La version courrante à afficher</returns>
        public static TVersionBase DonnerVersionAAfficher<TVersionBase>(List<TVersionBase> listeVersion)
            where TVersionBase : GeVersionBase, new()
        {
            TVersionBase versionAAfficher = null;
            if (listeVersion != null && listeVersion.Count > 0)
            {
                List<TVersionBase> listeVersionBrouillons = listeVersion.Where(version => version.Statut == StatutVersion.Brouillon).ToList();
                if (listeVersionBrouillons.Count > 0)
                {
                    versionAAfficher = RechercherVersionPlusRecente(listeVersionBrouillons);
                }
                else
                {
                    // List position decides here, not the modification date, so the caller's
                    // ordering matters when several versions are published.
                    int indexRechercheVersionPublie = listeVersion.FindIndex(version => version.Statut == StatutVersion.Publie);
                    if (indexRechercheVersionPublie != -1)
                    {
                        versionAAfficher = listeVersion[indexRechercheVersionPublie];
                    }
                    else
                    {
                        int indexRechercheVersionArchive = listeVersion.FindIndex(version => version.Statut == StatutVersion.Archivee);
                        if (indexRechercheVersionArchive != -1)
                        {
                            versionAAfficher = listeVersion[indexRechercheVersionArchive];
                        }
                        else
                        {
                            // Reached only when no version is a draft, published or archived.
                            versionAAfficher = RechercherVersionPlusRecente(listeVersion);
                        }
                    }
                }
            }
            return versionAAfficher;
        }

        /// <summary>
        /// Méthode privée permettant de récupérer la version la plus récemment modifiée dans la liste de version passée en paramètre
        /// </summary>
        /// <param name="listeRecherche">Liste des versions à trier</param>
        /// <returns>La version la plus récemment modifiée</returns>
        private static TVersionBase RechercherVersionPlusRecente<TVersionBase>(List<TVersionBase> listeRecherche)
            where TVersionBase : GeVersionBase, new()
        {
            TVersionBase versionARecuperer = null;
            foreach (TVersionBase version in listeRecherche)
            {
                if (versionARecuperer == null || versionARecuperer.DateModification.IsLessThan(version.DateModification))
                {
                    versionARecuperer = version;
                }
            }
            return versionARecuperer;
        }

        /// <summary>
        /// Does nothing if either argument is null. Strings are copied, so the destination shares
        /// no string instance with the source.
        /// </summary>
        public static void CopierVersionBase(GeVersionBase source, GeVersionBase destination)
        {
            if (source != null && destination != null)
            {
                destination.NumeroVersion = source.NumeroVersion == null ? null : String.Copy(source.NumeroVersion);
                destination.Libelle = source.Libelle == null ? null : String.Copy(source.Libelle);
                destination.DateCreation = source.DateCreation;
                destination.DateModification = source.DateModification;
                destination.Statut = source.Statut;
            }
        }
    }
}
