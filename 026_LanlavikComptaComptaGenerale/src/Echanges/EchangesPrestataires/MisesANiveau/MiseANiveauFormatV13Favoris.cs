/*
 * Converts the favourite rows of a V13 provider exchange container into Favori entities added to
 * the same container. Account, section and category favourites are each resolved to a technical id
 * through the data provider, then AjouteFavoriAConteneur checks whether a favourite already exists
 * for that link and adds the Favori row. MettreANiveauConteneur runs the three passes in that
 * order and stops at the first failure. The EchangeFavori instance supplies every table and column
 * name used.
 */
using System.Linq;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Classe de mise à niveau des échanges de favoris prestataires
    /// </summary>
    public class MiseANiveauFormatV13Favoris : MiseANiveauFormatV13EchangePrestBase
    {
        /// <summary>
        /// Récupère l'échange favori.
        /// </summary>
        /// <value>The echange favori.</value>
        private EchangeFavori EchangeFavori
        {
            // Getter-only, so it is assigned only in the constructor and holds the table and
            // column names for every pass.
            get;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13Favoris"/>.
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données des échanges.</param>
        /// <param name="definition">Paramétrage de l'échange.</param>
        public MiseANiveauFormatV13Favoris(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition)
            : base(fournisseur, definition)
        {
            EchangeFavori = new EchangeFavori();
        }

        /// <summary>
        /// Effectue la mise à niveau d'un conteneur V13
        /// </summary>
        /// <param name="conteneur">Entité métier à mettre à niveau.</param>
        /// <returns>Succès ou erreur.</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Each pass runs only while the merged result is still a success, so a failed account
            // lookup skips the section and category passes entirely.
            var resultat = new BusinessResult();

            resultat.Merge(ConteneurFavoriCompteVersEntitFavori(conteneur));
            if (resultat.IsSuccess)
            {
                resultat.Merge(ConteneurFavoriRubriqueVersEntiteFavori(conteneur));
            }
            if (resultat.IsSuccess)
            {
                resultat.Merge(ConteneurFavoriCategorieVersEntiteFavori(conteneur));
            }

            return resultat;
        }

        /// <summary>
        /// Conteneurs the favori compte vers entit favori.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <returns>BusinessResult.</returns>
        private BusinessResult ConteneurFavoriCompteVersEntitFavori(IDataTransferContainer conteneur)
        {
            var resultat = new BusinessResult();

            // Account rows are resolved one provider call per row, unlike the section and category
            // passes, which batch their lookups.
            foreach (var ligne in conteneur[EchangeFavori.NomTableCompte])
            {
                var numeroCompte = ligne.Field<string>(EchangeFavori.NumeroCompte.ColumnName);
                // The stored integer is converted to TypeCompte through EnumHelper before the
                // lookup.
                var typeCompte = EnumHelper.GetValueOfEnum<TypeCompte>(ligne.Field<int>(EchangeFavori.TypeCompte.ColumnName));

                // Fournisseur is cast to IFournisseurDonneesEchanges to reach DonnerCompteId, so a
                // provider without that interface throws InvalidCastException here.
                var resultatIdTechnique = ((IFournisseurDonneesEchanges)Fournisseur).DonnerCompteId(Definition.DossierId, numeroCompte, Definition.TailleNumeroCompte, typeCompte);
                resultat.Merge(resultatIdTechnique);

                // The check is on the merged result, so a failure from this lookup, or from the
                // previous row's add, ends the loop while rows already added stay in the
                // container.
                if (!resultat.IsSuccess)
                {
                    break;
                }

                // A null or empty id means the account was not found, and the row is skipped
                // without any error.
                if (!GuidHelper.IsNullOrEmpty(resultatIdTechnique.Value))
                {
                    var favoriCompte = new LienProvenanceFavori
                    {
                        LienFortId = resultatIdTechnique.Value
                    };

                    resultat.Merge(AjouteFavoriAConteneur(conteneur, ligne, favoriCompte, ProvenanceFavoris.Compte));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Conteneurs the favori rubrique vers entite favori.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <returns>BusinessResult.</returns>
        private BusinessResult ConteneurFavoriRubriqueVersEntiteFavori(IDataTransferContainer conteneur)
        {
            var resultat = new BusinessResult();

            // With no section rows the provider is not called and an empty success is returned.
            var resultatRubrique = conteneur[EchangeFavori.NomTableRubrique];
            if (resultatRubrique.HasElement())
            {
                // All functional ids go to the provider in one call, which returns a dictionary
                // from functional id to technical id.
                var resultatIdTechnique = Fournisseur.ChargerListeIdTechniqueRubrique(Definition.DossierId, resultatRubrique.Select(ligne => ligne.Field<System.Guid>(EchangeFavori.IdFonctionnelRubrique.ColumnName)).ToList());
                resultat.Merge(resultatIdTechnique);
                if (resultat.IsSuccess)
                {
                    foreach (var favoriExterne in resultatRubrique)
                    {
                        // Rows whose functional id is absent from the dictionary are skipped.
                        // Success is not rechecked per row, so later rows are still processed
                        // after a failed add.
                        if (resultatIdTechnique.Value.TryGetValue(favoriExterne.Field<System.Guid>(EchangeFavori.IdFonctionnelRubrique.ColumnName), out var idTechniqueRubrique))
                        {
                            var favoriRubrique = new LienProvenanceFavori
                            {
                                LienFortId = idTechniqueRubrique
                            };

                            resultat.Merge(AjouteFavoriAConteneur(conteneur, favoriExterne, favoriRubrique, (ProvenanceFavoris.Rubrique)));
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Conteneurs the favori categorie vers entite favori.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <returns>BusinessResult.</returns>
        private BusinessResult ConteneurFavoriCategorieVersEntiteFavori(IDataTransferContainer conteneur)
        {
            var resultat = new BusinessResult();

            var resultatCategorie = conteneur[EchangeFavori.NomTableCategorie];
            if (resultatCategorie.HasElement())
            {
                var resultatIdTechnique = Fournisseur.ChargerListeIdTechniqueCategorie(Definition.DossierId, resultatCategorie.Select(ligne => ligne.Field<System.Guid>(EchangeFavori.IdFonctionnelCategorie.ColumnName)).ToList());
                resultat.Merge(resultatIdTechnique);
                if (resultat.IsSuccess)
                {
                    foreach (var favoriExterne in resultatCategorie)
                    {
                        // Unlike the section pass, success is rechecked for each row, so the first
                        // failed add stops the remaining categories from being added.
                        if (resultat.IsSuccess && resultatIdTechnique.Value.TryGetValue(favoriExterne.Field<System.Guid>(EchangeFavori.IdFonctionnelCategorie.ColumnName), out var idTechniqueCategorie))
                        {
                            var favoriCategorie = new LienProvenanceFavori
                            {
                                LienFortId = idTechniqueCategorie
                            };

                            resultat.Merge(AjouteFavoriAConteneur(conteneur, favoriExterne, favoriCategorie, (ProvenanceFavoris.Categorie)));
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Ajoutes the favori a conteneur.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <param name="ligne">La ligne.</param>
        /// <param name="lien">The LienId.</param>
        /// <param name="provenance">La provenance.</param>
        /// <returns>BusinessResult.</returns>
        private BusinessResult AjouteFavoriAConteneur(IDataTransferContainer conteneur, IDataTransferContainerRow ligne, LienProvenanceFavori lien, ProvenanceFavoris provenance)
        {
            // Looks up an existing favourite for this link and provenance in the dossier. A null
            // value means none exists yet.
            var idFavori = Fournisseur.ChargerIdTechniqueFavori(Definition.DossierId, lien, provenance);

            if (idFavori.IsSuccess)
            {
                // Built only when the lookup succeeds; on failure nothing is added and the failure
                // reaches the caller through the returned result.
                var favoriAAjouter = new Favori
                {
                    DossierId = Definition.DossierId,
                    Id = idFavori.Value ?? System.Guid.NewGuid(),
                    LienProvenanceFavori = lien,
                    EstComparaison = ligne.Field<bool>(EchangeFavori.EstComparaison.ColumnName),
                    NoOrdre = ligne.Field<int>(EchangeFavori.NoOrdre.ColumnName),
                    ProvenanceFavori = provenance,
                    EstActif = true
                };

                // The row goes under the entity table name, alongside the source tables that were
                // read.
                conteneur.AddRow(EchangeFavori.NomEntite, favoriAAjouter);
            }

            // The lookup result is returned, so its success alone decides whether the caller's
            // merged result stays successful.
            return idFavori;
        }
    }
}
