using Lanlavik;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Règles de gestion associées à la catégorie
    /// </summary>
    public static class CategorieRules
    {
        /// <summary>
        /// Duplication d'une catégorie vers un autre dossier
        /// </summary>
        /// <returns>Catégorie dupliquée</returns>
        public static Categorie DupliquerVersAutreDossier(
            int domaineId,
            Guid dossierId,
            Categorie categorie)
        {
            // The copy gets a fresh technical Id in the target file but keeps IdFonctionnel, so
            // ObtenirCategorie can still match it against the source category.
            Categorie categorieDupliquee = new Categorie
            {
                DomaineId = domaineId,
                DossierId = dossierId,
                Id = Guid.NewGuid(),
                IdFonctionnel = categorie.IdFonctionnel,
                Libelle = categorie.Libelle,
                EstSupprime = categorie.EstSupprime,
                RubriqueId = categorie.RubriqueId,
                NomIcone = categorie.NomIcone,
                TauxLibre = categorie.TauxLibre,
                CodeTypeTauxTVA = categorie.CodeTypeTauxTVA,
                EstCategorieConsultation = categorie.EstCategorieConsultation,
                EstCategorieReleveBancaire = categorie.EstCategorieReleveBancaire
            };

            if (categorie.Favori != null)
            {
                // The Favori is copied, so the Id, DossierId and LienFortId set below only change
                // the duplicated category's Favori.
                categorieDupliquee.Favori = Dupliquer(categorie).Favori;
                categorieDupliquee.Favori.Id = Guid.NewGuid();
                categorieDupliquee.Favori.DossierId = dossierId;
                // LienProvenanceFavori is updated only when present.
                if (categorieDupliquee.Favori.LienProvenanceFavori != null)
                {
                    categorieDupliquee.Favori.LienProvenanceFavori.LienFortId = categorieDupliquee.Id;
                }
            }

            return categorieDupliquee;
        }

        /// <summary>
        /// Duplique la catégorie
        /// </summary>
        /// <param name="categorieSource">Catégorie source</param>
        public static Categorie Dupliquer(Categorie categorieSource)
        {
            // Unlike DupliquerVersAutreDossier, this copy keeps every identifier, including Id, so
            // it stands for the same category in the same file.
            Categorie categorieDupliquee = new Categorie()
            {
                DomaineId = categorieSource.DomaineId,
                DossierId = categorieSource.DossierId,
                Id = categorieSource.Id,
                IdFonctionnel = categorieSource.IdFonctionnel,
                Libelle = categorieSource.Libelle,
                EstSupprime = categorieSource.EstSupprime,
                RubriqueId = categorieSource.RubriqueId,
                NomIcone = categorieSource.NomIcone,
                TauxLibre = categorieSource.TauxLibre,
                CodeTypeTauxTVA = categorieSource.CodeTypeTauxTVA,
                EstCategorieConsultation = categorieSource.EstCategorieConsultation,
                EstCategorieReleveBancaire = categorieSource.EstCategorieReleveBancaire
            };
            if (categorieSource.Favori != null)
            {
                // A new Favori is built field by field, so changes made to the copy's Favori never
                // reach the source.
                categorieDupliquee.Favori = new Favoris.Favori();
                categorieDupliquee.Favori.DossierId = categorieSource.Favori.DossierId;
                categorieDupliquee.Favori.EstComparaison = categorieSource.Favori.EstComparaison;
                categorieDupliquee.Favori.Id = categorieSource.Favori.Id;
                // The provenance link is copied only when present and left null otherwise, so a
                // source without a link does not throw.
                if (categorieSource.Favori.LienProvenanceFavori != null)
                {
                    categorieDupliquee.Favori.LienProvenanceFavori = new Favoris.LienProvenanceFavori
                    {
                        Code = categorieSource.Favori.LienProvenanceFavori.Code,
                        PerimetreId = categorieSource.Favori.LienProvenanceFavori.PerimetreId,
                        LienFortId = categorieSource.Favori.LienProvenanceFavori.LienFortId
                    };
                }
                categorieDupliquee.Favori.NoOrdre = categorieSource.Favori.NoOrdre;
                categorieDupliquee.Favori.ProvenanceFavori = categorieSource.Favori.ProvenanceFavori;
                categorieDupliquee.Favori.EstActif = categorieSource.Favori.EstActif;
            }

            return categorieDupliquee;
        }

        /// <summary>
        /// Compare les proriétés d'une catégorie à une autre à l'exception des identifiants
        /// </summary>
        /// <param name="categorie1">Catégorie 1</param>
        /// <param name="categorie2">Catégorie 2</param>
        /// <returns>true si les propriétés sont identiques, false sinon</returns>
        public static bool ComparerHorsIdentifiants(Categorie categorie1, Categorie categorie2)
        {
            // Ids, DossierId, RubriqueId, IdFonctionnel and the consultation and bank statement
            // flags are not compared, nor is Favori. string.Equals is ordinal and case sensitive,
            // and two null strings count as equal.
            return string.Equals(categorie1.Libelle, categorie2.Libelle)
                && categorie1.EstSupprime == categorie2.EstSupprime
                && string.Equals(categorie1.NomIcone, categorie2.NomIcone)
                && categorie1.TauxLibre == categorie2.TauxLibre
                && string.Equals(categorie1.CodeTypeTauxTVA, categorie2.CodeTypeTauxTVA);
        }

        /// <summary>
        /// Obtient la catégorie d'une liste de catégories à partir de l'identifiant
        /// </summary>
        /// <param name="categorieRecherchee">Catégorie recherchée</param>
        /// <param name="listeCategorie">Liste de catégories dans laquelle on recherche</param>
        /// <returns>Catégorie correspondante à l'identifiant</returns>
        public static Categorie ObtenirCategorie(Categorie categorieRecherchee, List<Categorie> listeCategorie)
        {
            // Matching is on IdFonctionnel, so it works across files where Id differs. A null list
            // gives null, no match gives null, and two matches throw from SingleOrDefault.
            return listeCategorie?.SingleOrDefault(c => GuidHelper.IsEqual(c.IdFonctionnel, categorieRecherchee.IdFonctionnel));
        }
    }
}
