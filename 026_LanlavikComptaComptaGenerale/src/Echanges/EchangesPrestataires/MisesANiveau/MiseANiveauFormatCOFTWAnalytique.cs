using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.Common.Echanges.Commun;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;

    /// <summary>
    /// Classe de mise à niveau pour l'intégration des activités et structures analytiques.
    /// </summary>
    public class MiseANiveauFormatCOFTWAnalytique : MiseANiveauFormatCOFTWEchangePrestBase
    {
        #region Donnees membres
        /// <summary>
        /// Entité des activités analytiques.
        /// </summary>
        private readonly EchangeCOFTWAnaActivite _echangeCOFTWAnaActivite;

        /// <summary>
        /// Echange axe analytique.
        /// </summary>
        private readonly EchangeAnaAxe _echangeAnaAxe;

        /// <summary>
        /// Echange activité analytique.
        /// </summary>
        private readonly EchangeAnaActivite _echangeAnaActivite;
        #endregion

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="MiseANiveauFormatCOFTWAnalytique" /> class.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="definition">Le format</param>
        /// <param name="entrepotDonnees">Le paramétrage associé au format et au fournisseur</param>
        public MiseANiveauFormatCOFTWAnalytique(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees)
        {            
            _echangeCOFTWAnaActivite = new EchangeCOFTWAnaActivite();
            _echangeAnaAxe = new EchangeAnaAxe();
            _echangeAnaActivite = new EchangeAnaActivite();
        }
        #endregion

        #region Methodes protégées
        /// <summary>
        /// Méthode de mise au format métier d'un conteneur.
        /// </summary>
        /// <param name="conteneur">Le conteneur à mettre au format métier.</param>
        /// <returns>Résultat de la mise à niveau.</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Every container goes through the activity conversion; a null container yields an
            // empty successful result.
            return ConteneurAnaActiviteVersEntiteActivite(conteneur);
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Met dans le conteneur la version métier des entités analytique.
        /// </summary>
        /// <param name="conteneur">Le conteneur à mettre à niveau</param>
        /// <returns>Le résultat de la mise à niveau.</returns>
        private BusinessResult ConteneurAnaActiviteVersEntiteActivite(IDataTransferContainer conteneur)
        {
            // initialisation du résultat de traitement
            BusinessResult resultat = new BusinessResult();

            // si le conteneur est à null on ne travaille pas dessus
            if (conteneur != null)
            {
                // On prépare une liste de stockage pour les différents clés primaires qui ne pourront pas etre crées à cause d'erreur lors de la mise à niveau de l'objet.
                var ligneKeys = new List<EntityKey>();

                // On détermine si on doit charger l'axe analytique e dossier exo.
                Axe axe = null;

                var getListerAxeResult = Fournisseur.DonnerListeAxe(Definition.DossierId, Definition.Exercice1Id);

                resultat.Merge(getListerAxeResult);

                if (resultat.IsSuccess && !EnumerableHelper.IsNullOrEmpty(getListerAxeResult.Value))
                {
                    // The axis with the lowest Ordre becomes the target axis for every row; if the
                    // list is empty or the lookup failed, a default axis is created instead.
                    axe = getListerAxeResult.Value.OrderBy(a => a.Ordre).FirstOrDefault();
                }

                // On crée si besoin l'axe par défaut.
                if (axe == null)
                {
                    // Création de l'axe par défaut.
                    axe = AxeRules.CreerAxeDefaut(Definition.DossierId, Definition.Exercice1Id);
                    // A newly created default axis is added to the container, so the activities
                    // below refer to an axis id that is saved with them.
                    conteneur.AddRow(_echangeAnaAxe.NomEntite, axe);
                }

                // On charge les activités de l'axe structure.
                var resultChargerListeActiviteParExo = Fournisseur.DonnerListeActivites(Definition.DossierId, Definition.Exercice1Id, axe.Id);
                resultat.Merge(resultChargerListeActiviteParExo);

                // On charge toutes les activités de référentiel.
                var resultChargerActiviteRef = Fournisseur.ChargerListeActiviteReference(Definition.DossierId);
                resultat.Merge(resultChargerActiviteRef);

                var resultListerQuantite = Fournisseur.DonnerListeQuantite(Definition.DossierId, Definition.Exercice1Id, false);
                resultat.Merge(resultListerQuantite);

                // Counts rows that were cloned from a reference activity instead of being built
                // from the file; those rows are not added to the container.
                int nbActiviteClonee = 0;

                // on ne traite pas le résultat si le résultat est en erreur
                if (resultat.IsSuccess)
                {
                    // Null or empty provider lists are replaced by empty lists, so the lookups
                    // below never run on null.
                    var activiteParExobase = !EnumerableHelper.IsNullOrEmpty(resultChargerListeActiviteParExo.Value) ? resultChargerListeActiviteParExo.Value : new List<Activite>();
                    var activiteRef = !EnumerableHelper.IsNullOrEmpty(resultChargerActiviteRef.Value) ? resultChargerActiviteRef.Value : new List<ActiviteReference>();
                    var quantites = !EnumerableHelper.IsNullOrEmpty(resultListerQuantite.Value) ? resultListerQuantite.Value : new List<Quantite>();

                    // préfixe des messages d'erreur
                    var strLib = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PrefixeErreurAnalytiqueEchPrest", System.Globalization.CultureInfo.CurrentUICulture);

                    // Each row is handled with its own result, so a failing row is rejected by its
                    // key without stopping the other rows.
                    foreach (var rowMigration in conteneur[_echangeCOFTWAnaActivite.NomTable])
                    {
                        BusinessResult resultTraitementLigne = new BusinessResult();
                        bool creerActiCOFTW = true;

                        // instanciation de l'activité métier provenance Copie de celle de COFTW
                        var activiteMetier = new Activite();

                        // A new id is used unless an existing activity with the same file, year,
                        // axis and code is found, in which case its id is reused.
                        activiteMetier.Id = Guid.NewGuid();
                        activiteMetier.DossierId = Definition.DossierId;
                        activiteMetier.ExerciceId = Definition.Exercice1Id;
                        activiteMetier.AxeAnalytiqueId = axe.Id;
                        activiteMetier.EstStructure = axe.EstStructure;

                        // le code activité
                        string codeActiCOFTW = rowMigration.Field<string>(_echangeCOFTWAnaActivite.CodeActi.InfosChamp.ColumnName);
                        activiteMetier.CodeActivite = new CodeActivite
                        {
                            Code = codeActiCOFTW,
                            Decoupe = rowMigration.Field<string>(_echangeCOFTWAnaActivite.DecoupeActi.InfosChamp.ColumnName),
                        };

                        // contrôles à blanc de code activité
                        resultTraitementLigne.Merge(ActiviteRules.ControlerCodeActivite(activiteMetier.CodeActivite));

                        // si OK à blanc
                        if (resultTraitementLigne.IsSuccess)
                        {
                            // Erratum : l'activité est toujours une activité de l'axe 1 pour COFTW, peu importe si elle est dans le référentiel compta ou non.
                            activiteMetier.EstStructure = false;

                            // on vérifie si activité existe déjà correspondant à (dossier,exercice, axe, code acti découpé) et on modifie si besoin
                            var resultGetActi = Fournisseur.DonnerActiviteAnalytique(activiteMetier.DossierId, activiteMetier.ExerciceId, activiteMetier.AxeAnalytiqueId, activiteMetier.CodeActivite);
                            // A failed lookup takes the else branch as if the activity did not
                            // exist, but the row result stays in error and the row is rejected.
                            resultTraitementLigne.Merge(resultGetActi);

                            if (resultTraitementLigne.IsSuccess && resultGetActi.Value != null)
                            {
                                // An existing activity keeps its own structure flag, id and
                                // quantity links, so the values read below update it instead of
                                // replacing it.
                                activiteMetier.EstStructure = resultGetActi.Value.EstStructure;
                                activiteMetier.Id = resultGetActi.Value.Id;
                                activiteMetier.ListeActiviteQuantite = resultGetActi.Value.ListeActiviteQuantite;
                                creerActiCOFTW = false;
                            }
                            else
                            {
                                // When the analytical setup is not modifiable, a reference
                                // activity with the same code is cloned first, and a successful
                                // clone skips the rest of the row.
                                if (!Definition.EstParametrageAnalytiqueModifiable)
                                {
                                    // On essaie de cloner l'étalon par le code s'il existe.
                                    var resultCloneActivite = Fournisseur.CreerActiviteDepuisEtalonParCode(Definition.DossierId, Definition.Exercice1Id, axe.Id, activiteMetier.CodeActivite);
                                    resultTraitementLigne.Merge(resultCloneActivite);

                                    if (resultTraitementLigne.IsSuccess && resultCloneActivite.Value != null)
                                    {
                                        ++nbActiviteClonee;
                                        // A cloned row is neither added to the container nor
                                        // checked for errors; the clone is only counted for the
                                        // notification.
                                        continue;
                                    }
                                }

                                // A new activity starts with an empty link list, which the helper
                                // fills from the year's activities before the file values are
                                // applied.
                                activiteMetier.ListeActiviteQuantite = new List<ActiviteQuantite>();
                                MiseANiveauFormatCOFTWHelper.RepriseActiviteQuantite(activiteMetier, activiteParExobase);
                            }

                            // lots de champs saisis sur la fiche
                            activiteMetier.Libelle = rowMigration.Field<string>(_echangeCOFTWAnaActivite.Libelle.InfosChamp.ColumnName);
                            activiteMetier.EstAffectable = rowMigration.Field<bool>(_echangeCOFTWAnaActivite.EstAffectable.InfosChamp.ColumnName);
                            activiteMetier.EstCreationSousActivitePossible = rowMigration.Field<bool>(_echangeCOFTWAnaActivite.SousActivite.InfosChamp.ColumnName);
                            activiteMetier.EstRepriseResultatGroupeSousActivite = rowMigration.Field<bool>(_echangeCOFTWAnaActivite.RepriseGroupesSousActivites.InfosChamp.ColumnName);

                            var codeActiRef = rowMigration.Field<string>(_echangeCOFTWAnaActivite.ActiviteReference.InfosChamp.ColumnName);
                            // Ordinal comparison: a code differing only in case matches no
                            // reference, and the activity then has no reference code assigned.
                            var refAct = activiteRef.FirstOrDefault(a => string.Equals(a.Code, codeActiRef));

                            if (refAct != null)
                            {
                                activiteMetier.ActiRefCode = refAct.Code;
                            }

                            activiteMetier.ListeLigneGroupeActivite = new List<LigneGroupeActivite>();

                            // Group lines are loaded with the final id, so an existing activity
                            // keeps its lines and a new one gets an empty list.
                            var ligneActi = Fournisseur.ChargerListeLigneGroupeActivite(Definition.DossierId, activiteMetier.AxeAnalytiqueId, Definition.Exercice1Id, activiteMetier.Id);
                            resultTraitementLigne.Merge(ligneActi);
                            if (ligneActi.IsSuccess && ligneActi.Value != null)
                            {
                                activiteMetier.ListeLigneGroupeActivite = ligneActi.Value;
                            }

                            // Quantités.
                            // Quantité n°1.
                            var uniteQuantite1 = rowMigration.Field<string>(_echangeCOFTWAnaActivite.Unite1.InfosChamp.ColumnName);
                            var nbUniteQuantite1 = rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUnite1.InfosChamp.ColumnName);
                            // Only links already on the activity are updated; a quantity number
                            // without a link is ignored, and the unit read from the file is not
                            // used.
                            GererLienQuantite(activiteMetier.ListeActiviteQuantite, nbUniteQuantite1, 1, quantites, uniteQuantite1, null);

                            // Quantité n°2.
                            var uniteQuantite2 = rowMigration.Field<string>(_echangeCOFTWAnaActivite.Unite2.InfosChamp.ColumnName);
                            var nbUniteQuantite2 = rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUnite2.InfosChamp.ColumnName);
                            GererLienQuantite(activiteMetier.ListeActiviteQuantite, nbUniteQuantite2, 2, quantites, uniteQuantite2, null);

                            // Quantité supplémentaire 1 à 18.
                            // Pas d'unités pour les quantités supplémentaires
                            var listeValeurQuantiteSuppl = new List<decimal?>();
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl1.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl2.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl3.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl4.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl5.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl6.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl7.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl8.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl9.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl10.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl11.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl12.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl13.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl14.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl15.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl16.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl17.InfosChamp.ColumnName));
                            listeValeurQuantiteSuppl.Add(rowMigration.Field<decimal?>(_echangeCOFTWAnaActivite.NbUniteQuantiteSuppl18.InfosChamp.ColumnName));
                            // Supplementary quantities are numbered from 3, after the two main
                            // quantities, so the 18 values map to numbers 3 to 20.
                            int numero = 2;
                            foreach (var numExo in listeValeurQuantiteSuppl)
                            {
                                numero++;
                                // A missing supplementary value leaves its link untouched, while a
                                // null main quantity sets its link to 0.
                                if (numExo.HasValue)
                                {
                                    GererLienQuantite(activiteMetier.ListeActiviteQuantite, numExo.Value, numero, quantites, null, null);
                                }
                            }

                            // ajoute préfixe message
                            Fournisseur.AjouterPrefixeMessageErreurAnalytique(resultTraitementLigne, strLib, codeActiCOFTW);

                            // ajoute resultat traitement au resultat général
                            resultat.Merge(resultTraitementLigne);

                            // On ajoute l'activité, ou on la modifie si le paramétrage analytique est modifiable
                            if (creerActiCOFTW || (!creerActiCOFTW && Definition.EstParametrageAnalytiqueModifiable))
                            {
                                // Existing activities are written only when the setup is
                                // modifiable; the last argument tells the container whether this
                                // is a creation or an update.
                                conteneur.AddRow(_echangeAnaActivite.NomEntite, activiteMetier, creerActiCOFTW);
                            }
                        }

                        // on vérifie si le traitement de la ligne est en erreur
                        if (!resultTraitementLigne.IsSuccess)
                        {
                            // on crée la clé de la ligne
                            ligneKeys.Add(EntityKey.Create(new IdFonctionnelActiviteAnaCOFTW() { Code = activiteMetier.CodeActivite.Code, DecoupeActif = activiteMetier.CodeActivite.Decoupe }));
                        }
                    }

                    // notification du nombre d'activités clonées depuis l'étalon
                    if (nbActiviteClonee > 0)
                    {
                        var notification = NotificationEchangeHelper.Initialiser();
                        // The count is stored under the entity name followed by the first-year
                        // suffix, for example 3 cloned activities give that key the value 3.
                        notification.DetailRapportConcept.DicoExoCompteur.Add(_echangeAnaActivite.NomEntite + CstEchangePrest.TraitementExo1, nbActiviteClonee);
                        Notifiable.OnNext(notification);
                    }

                    // positions des lignes rejetées
                    if (ligneKeys.HasElement())
                    {
                        // Keys built from code and split let the helper find the original
                        // positions of the rejected rows in the container.
                        EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesAnalytique(conteneur, ligneKeys));
                    }
                }
            }

            return resultat;
        }
        #endregion

        #region Méthodes statiques privées

        /// <summary>
        /// Gérer le lien quantité.
        /// </summary>
        /// <param name="liensExistants">Les liens quantités existants.</param>
        /// <param name="valeur">La valeur.</param>
        /// <param name="numero">Le numéro.</param>
        /// <param name="quantites">Liste des quantités.</param>
        /// <param name="unite">L'unité.</param>
        /// <param name="cumulSousActi">Le cumul sur les sous-activités.</param>
        /// <returns>Indique si le lien est présent dans l'activité.</returns>
        private static bool GererLienQuantite(List<ActiviteQuantite> liensExistants, decimal? valeur, int numero, List<Quantite> quantites, string unite, bool? cumulSousActi)
        {
            // The number is converted to the quantity enum; the links are matched against
            // quantities with both this number and the link's quantity id.
            var numeroQte = EnumHelper.GetValueOfEnum<NumeroQuantite>(numero);

            bool liantExiste = false;

            foreach (var lien in liensExistants)
            {
                // On cherche le lien existant.
                if (quantites.FirstOrDefault(q => q.NumeroQuantite == numeroQte && GuidHelper.IsEqual(q.Id, lien.QuantiteId)) != null)
                {
                    // Only the first matching link is updated; a null value is written as 0
                    // instead of being skipped.
                    lien.Valeur = valeur.HasValue ? valeur.Value : 0;
                    liantExiste = true;
                    break;
                }
            }

            return liantExiste;
        }
        #endregion
    }
}
