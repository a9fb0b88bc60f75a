/*
 * Converts the analytic part of a v13 exchange container into entity rows for axes, quantities,
 * activities and activity distributions. Each step reads its source table filtered by exercise
 * date and adds entity rows back to the same container, flagged as an addition or an update.
 * References to exercises, axes, quantities and activities are resolved through lookup helpers
 * that search the instance lists filled by earlier steps and fall back to the data provider,
 * caching what it returns. Later steps depend on what earlier ones cached, so
 * MettreANiveauConteneur runs the four steps in a fixed order. A record already stored under the
 * same code keeps its stored Id and is added as an update.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    ///     Classe de gestion de la mise à niveau des fichiers EDI (v13) lors d'un échange prestataire partie analytique
    /// </summary>
    public class MiseANiveauFormatV13Analytique : MiseANiveauFormatV13EchangePrestBase
    {
        /// <summary>
        /// Exchange table descriptors, created once in the constructor, supplying the table names,
        /// entity names and column names used to read source rows and add entity rows.
        /// </summary>
        private readonly EchangeAnaAxe anaAxe;
        private readonly EchangeAnaActivite anaActivite;
        private readonly EchangeAnaQuantite anaQuantite;
        private readonly EchangeAnaActiQte anaActiQte;
        private readonly EchangeAnaLigneGpeActi anaActiGpe;
        private readonly EchangeAnaRepartitionActi anaRepartitionActi;
        private readonly EchangeAnaLigneAffActi anaAffectationActi;
        /// <summary>
        /// Lookup caches shared by the Donner* helpers across all four steps; the exercise, axis
        /// and activity lists are only ever appended to.
        /// </summary>
        private readonly List<Exercice> _listeExercices = new List<Exercice>();
        private readonly List<Axe> _listeAxes = new List<Axe>();
        /// <summary>
        /// Not readonly because ConteneurQteVersEntiteQte replaces it with the quantities it built;
        /// DonnerQuantiteId then appends any quantity it gets from the provider.
        /// </summary>
        private List<Quantite> _listeQuantites = new List<Quantite>();
        private readonly List<Activite> _listeActivites = new List<Activite>();
        /// <summary>
        /// When true, an activity already in the database keeps its stored quantity links, which
        /// are added before the file's links.
        /// </summary>
        private readonly Boolean _conserverValeurQuantiteAnalytique;

        /// <summary>
        /// Creates the descriptors up front so the conversion steps can read column names without
        /// null checks failing in practice.
        /// </summary>
        public MiseANiveauFormatV13Analytique(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, Boolean conserverValeursDesQuantitesAnalytiques)
            : base(fournisseur, definition)
        {
            anaAxe = new EchangeAnaAxe();
            anaActivite = new EchangeAnaActivite();
            anaQuantite = new EchangeAnaQuantite();
            anaActiQte = new EchangeAnaActiQte();
            anaActiGpe = new EchangeAnaLigneGpeActi();
            anaRepartitionActi = new EchangeAnaRepartitionActi();
            anaAffectationActi = new EchangeAnaLigneAffActi();
            _conserverValeurQuantiteAnalytique = conserverValeursDesQuantitesAnalytiques;
        }

        /// <summary>
        /// Same as the main constructor, with stored quantity values not kept.
        /// </summary>
        public MiseANiveauFormatV13Analytique(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : this(fournisseur, definition, false) { }

        /// <summary>
        ///     Met à niveau les données analytiques de la version 13
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult result = new BusinessResult();

            // Axes run first so every later lookup finds them in _listeAxes; quantities precede
            // activities because activity-quantity links need quantity ids; activities precede
            // distributions because a distribution points at the activity it distributes. Each
            // step's messages are merged, and a failing step does not stop the next one.
            result.Merge(ConteneurAxeVersEntiteAxe(conteneur));
            result.Merge(ConteneurQteVersEntiteQte(conteneur));
            result.Merge(ConteneurActiVersEntiteActi(conteneur));
            result.Merge(ConteneurRepartitionActiVersEntiteRepartitionActi(conteneur));

            return result;
        }

        /// <summary>
        /// Builds one Axe per filtered axis row. A row whose exercise dates match no exercise is
        /// skipped silently, and this step never merges any message, so its result carries no
        /// errors.
        /// </summary>
        private BusinessResult ConteneurAxeVersEntiteAxe(IDataTransferContainer conteneur)
        {
            BusinessResult result = new BusinessResult();

            if (conteneur == null || anaAxe == null)
            {
                return result;
            }

            foreach (IDataTransferContainerRow ligneAxe in conteneur.Select(anaAxe.NomTable, DonnerFiltreSurDateExercice()))
            {
                DateTime dateDebutExercice = ligneAxe.Field<DateTime>(anaAxe.DtDebutExo.ColumnName);
                DateTime dateFinExercice = ligneAxe.Field<DateTime>(anaAxe.DtFinExo.ColumnName);
                // Starts with a new Guid; it is replaced by the stored Id when the code already
                // exists for this exercise.
                Axe axe = new Axe
                {
                    DossierId = this.Definition.DossierId,
                    Id = Guid.NewGuid(),
                    Code = ligneAxe.Field<String>(anaAxe.Code.ColumnName)
                };
                Exercice exercice = DonnerExercice(axe.DossierId, dateDebutExercice, dateFinExercice);
                if (exercice == null)
                {
                    continue;
                }

                axe.ExerciceId = exercice.Id;
                // Searches _listeAxes first, then the provider. Because each built axe is cached
                // below, a second file row with the same code and exercise finds the first one,
                // reuses its Id and is added as an update.
                Axe axeBdd = DonnerAxe(axe.DossierId, axe.ExerciceId, axe.Code);
                Boolean estAjout = true;
                if (axeBdd != null)
                {
                    axe.Id = axeBdd.Id;
                    estAjout = false;
                }
                axe.Libelle = ligneAxe.Field<String>(anaAxe.Libelle.ColumnName);
                axe.Ordre = ligneAxe.Field<Int32>(anaAxe.Ordre.ColumnName);
                axe.CodeActiNonAffecte = ligneAxe.Field<String>(anaAxe.CodeActNonAffecte.ColumnName);
                axe.EstAffectableMvt = ligneAxe.Field<Boolean>(anaAxe.EstAffectationMvt.ColumnName);
                axe.EstStructure = ligneAxe.Field<Boolean>(anaAxe.EstStructure.ColumnName);

                // Cached so activity, distribution and affectation rows resolve this axis without
                // a provider call.
                _listeAxes.Add(axe);

                conteneur.AddRow(anaAxe.NomEntite, axe, estAjout);
            }
            return result;
        }

        /// <summary>
        /// A quantity can name another quantity it carries over from (reprise code), and it can
        /// only be built once that target exists in listeQteCree, so the rows are scanned in
        /// passes. Example: rows B (reprise A) then A (no reprise); pass 1 skips B and builds A,
        /// pass 2 builds B with QuantiteReportId = A.Id, the entity row count reaches 2 and the
        /// loop ends.
        /// </summary>
        private BusinessResult ConteneurQteVersEntiteQte(IDataTransferContainer conteneur)
        {
            BusinessResult result = new BusinessResult();

            if (conteneur == null || anaQuantite == null)
            {
                return result;
            }

            List<Quantite> listeQteCree = new List<Quantite>();

            // Target count of entity rows. Rows whose exercise is unknown, or whose reprise target
            // never gets built, are never added, so the count is then never reached and the
            // no-progress check at the end of a pass ends the loop.
            Int32 nbQteV13 = conteneur.Select(anaQuantite.NomTable, DonnerFiltreSurDateExercice()).Count();

            while (conteneur.RowCount(anaQuantite.NomEntite) != nbQteV13)
            {
                Int32 nbQteAvantPassage = listeQteCree.Count;

                foreach (IDataTransferContainerRow ligneQte in conteneur.Select(anaQuantite.NomTable, DonnerFiltreSurDateExercice()))
                {
                    // Stops in the middle of a pass once every source row has its entity row.
                    if (conteneur.RowCount(anaQuantite.NomEntite) == nbQteV13)
                    {
                        break;
                    }

                    DateTime dateDebutExercice = ligneQte.Field<DateTime>(anaQuantite.DtDebutExo.ColumnName);
                    DateTime dateFinExercice = ligneQte.Field<DateTime>(anaQuantite.DtFinExo.ColumnName);

                    Exercice exercice = DonnerExercice(Definition.DossierId, dateDebutExercice, dateFinExercice);

                    if (exercice == null)
                    {
                        continue;
                    }

                    String codeQte = ligneQte.Field<String>(anaQuantite.Code.ColumnName);

                    // Skips quantities built in an earlier pass, so each exercise and code pair is
                    // added at most once, even when the file repeats it.
                    if (listeQteCree.FirstOrDefault(q => q.ExerciceId.IsEqual(exercice.Id) && String.Equals(q.Code, codeQte)) != null)
                    {
                        continue;
                    }

                    // No reprise code, or a reprise onto itself, means the quantity has no
                    // prerequisite and can be built on the first pass.
                    String codeQteReprise = ligneQte.Field<String>(anaQuantite.CodeQteReprise.ColumnName);

                    if (codeQteReprise.IsNullOrEmpty() || codeQteReprise.Equals(codeQte))
                    {
                        Quantite qte = InitQuantite(ligneQte);
                        // A non-empty Guid means the code is already stored and the row becomes an
                        // update with that Id. On failure the messages are merged and the row is
                        // not built; it is retried on a later pass only if some other row makes
                        // progress.
                        BusinessResult< Guid> getQteIdResult = Fournisseur.DonnerQuantiteAnalytiqueId(qte.DossierId, qte.ExerciceId, qte.Code);
                        result.Merge(getQteIdResult);
                        if (getQteIdResult.IsSuccess)
                        {
                            Boolean estAjout = true;
                            if (!Guid.Empty.IsEqual(getQteIdResult.Value))
                            {
                                qte.Id = getQteIdResult.Value;
                                estAjout = false;
                            }
                            // A quantity that carries over into itself points at its own final Id,
                            // which is why this comes after the stored Id is applied.
                            if (!codeQteReprise.IsNullOrEmpty() && codeQteReprise.Equals(codeQte))
                            {
                                qte.QuantiteReportId = qte.Id;
                            }
                            listeQteCree.Add(qte);
                            conteneur.AddRow(anaQuantite.NomEntite, qte, estAjout);
                        }
                    }
                    else if (!codeQteReprise.IsNullOrEmpty() && !codeQteReprise.Equals(codeQte))
                    {
                        // The target is looked up only among quantities built in this run; if it
                        // is not there yet, the row is left for a later pass.
                        Quantite qteReprendue = listeQteCree.FirstOrDefault(q => String.Equals(q.Code, codeQteReprise) && q.ExerciceId.IsEqual(exercice.Id));
                        if (qteReprendue != null)
                        {
                            Quantite qte = InitQuantite(ligneQte);

                            BusinessResult<Guid> getQteIdResult = Fournisseur.DonnerQuantiteAnalytiqueId(qte.DossierId, qte.ExerciceId, qte.Code);

                            result.Merge(getQteIdResult);
                            if (getQteIdResult.IsSuccess)
                            {
                                Boolean estAjout = true;
                                if (!Guid.Empty.IsEqual(getQteIdResult.Value))
                                {
                                    qte.Id = getQteIdResult.Value;
                                    estAjout = false;
                                }
                                // The target's Id is already final (stored or new), because it was
                                // settled before the target was added to listeQteCree.
                                qte.QuantiteReportId = qteReprendue.Id;
                                listeQteCree.Add(qte);
                                conteneur.AddRow(anaQuantite.NomEntite, qte, estAjout);
                            }
                        }
                    }
                }

                if (listeQteCree.Count == nbQteAvantPassage)
                {
                    break;
                }
            }

            // Replaces the cache so DonnerQuantiteId finds every quantity built here without a
            // provider call.
            _listeQuantites = listeQteCree;

            return result;
        }

        /// <summary>
        /// Fills a Quantite from a source row with a new Guid as Id; callers overwrite it with the
        /// stored Id when one exists. It returns null when the row's exercise cannot be resolved.
        /// </summary>
        private Quantite InitQuantite(IDataTransferContainerRow ligneQte)
        {
            Quantite qte = new Quantite();
            DateTime dateDebutExercice = ligneQte.Field<DateTime>(anaQuantite.DtDebutExo.ColumnName);
            DateTime dateFinExercice = ligneQte.Field<DateTime>(anaQuantite.DtFinExo.ColumnName);
            qte.DossierId = Definition.DossierId;
            qte.Id = Guid.NewGuid();
            qte.Code = ligneQte.Field<String>(anaQuantite.Code.ColumnName);

            Exercice exercice = DonnerExercice(qte.DossierId, dateDebutExercice, dateFinExercice);
            if (exercice == null)
            {
                return null;
            }

            qte.ExerciceId = exercice.Id;
            qte.Libelle = ligneQte.Field<String>(anaQuantite.Libelle.ColumnName);
            qte.UniteCode = ligneQte.Field<String>(anaQuantite.Unite.ColumnName);
            qte.Format = ligneQte.Field<String>(anaQuantite.Format.ColumnName);
            qte.EstCumulable = ligneQte.Field<Boolean>(anaQuantite.EstCumulable.ColumnName);
            Int32? numeroQteV12 = ligneQte.Field<Int32?>(anaQuantite.NoQteV12.ColumnName);
            // A missing or zero v12 number leaves NumeroQuantite unset; a positive one is
            // converted to the enum through EnumHelper.
            if (numeroQteV12 != null && numeroQteV12.Value > 0)
            {
                qte.NumeroQuantite = (NumeroQuantite?)EnumHelper.GetValueOfEnum<NumeroQuantite>(numeroQteV12.Value);

            }
            return qte;
        }

        /// <summary>
        /// Builds an Activite from an activity row. The returned Value stays null, with estEnAjout
        /// true, when the exercise or axis cannot be resolved or when the provider lookup fails;
        /// callers only add a row when Value is set.
        /// </summary>
        private BusinessResult<Activite> InitActivite(IDataTransferContainerRow ligneActi, String prefixe, List<ActiviteReference> listeActiRef, out Boolean estEnAjout)
        {
            BusinessResult<Activite> controle = new BusinessResult<Activite>();
            Activite activite = new Activite();
            estEnAjout = true;
            DateTime dateDebutExercice = ligneActi.Field<DateTime>(anaActivite.DtDebutExo.ColumnName);
            DateTime dateFinExercice = ligneActi.Field<DateTime>(anaActivite.DtFinExo.ColumnName);
            Exercice exercice = DonnerExercice(Definition.DossierId, dateDebutExercice, dateFinExercice);
            if (exercice == null)
            {
                return controle;
            }

            Axe axe = DonnerAxe(Definition.DossierId, exercice.Id, ligneActi.Field<String>(anaActivite.CodeAxe.ColumnName));
            if (axe == null)
            {
                return controle;
            }

            // Dossier, exercise and axis must be set before the lookup below, which reads them
            // back from the activity.
            ActiviteRules.Initialiser(activite, Definition.DossierId, exercice.Id, axe);
            activite.CodeActivite.Code = ligneActi.Field<String>(anaActivite.Code.ColumnName);
            activite.CodeActivite.Decoupe = ligneActi.Field<String>(anaActivite.Decoupe.ColumnName);

            // Looks up a stored activity on the same axis with the same code and decoupe. Its
            // error messages are prefixed with the localized prefix and the activity code, so a
            // failure can be traced to a row.
            BusinessResult<Activite> dbResult = Fournisseur.DonnerActiviteAnalytique(activite.DossierId, activite.ExerciceId, activite.AxeAnalytiqueId, activite.CodeActivite);

            Fournisseur.AjouterPrefixeMessageErreurAnalytique(dbResult, prefixe, activite.CodeActivite.Code);
            controle.Merge(dbResult);

            if (dbResult.IsSuccess)
            {
                // A stored activity keeps its Id and, when configured, its stored quantity links;
                // the file values below overwrite its other fields either way.
                if (dbResult.Value != null)
                {
                    estEnAjout = false;
                    activite.Id = dbResult.Value.Id;
                    AjouterQuantiteSurActiviteSiBesoin(activite, dbResult.Value.ListeActiviteQuantite);
                }

                activite.Libelle = ligneActi.Field<String>(anaActivite.Libelle.ColumnName);
                activite.EstStructure = ligneActi.Field<Boolean>(anaActivite.EstStructure.ColumnName);
                activite.EstAffectable = ligneActi.Field<Boolean>(anaActivite.EstAffectable.ColumnName);
                activite.EstCreationSousActivitePossible = ligneActi.Field<Boolean>(anaActivite.CreationSousActiviteAutorisee.ColumnName);
                activite.EstRepriseResultatGroupeSousActivite = ligneActi.Field<Boolean>(anaActivite.RepriseGroupesSousActivites.ColumnName);

                String codeActiRef = ligneActi.Field<String>(anaActivite.CodeActiRef.ColumnName);

                // The reference code is only copied when it matches a reference activity loaded
                // for the dossier; an unknown code leaves ActiRefCode as Initialiser set it.
                ActiviteReference actiRef = listeActiRef.FirstOrDefault(a => String.Equals(a.Code, codeActiRef));
                if (actiRef != null)
                {
                    activite.ActiRefCode = actiRef.Code;
                }

                controle.Value = activite;
            }

            return controle;
        }

        /// <summary>
        ///     Rajoute les quantités d'une ancienne activite si la mise à niveau est configurée pour
        /// </summary>
        private void AjouterQuantiteSurActiviteSiBesoin(Activite acti, List<ActiviteQuantite> listeActiviteQuantites)
        {
            // Runs before the file's quantity links are added, and those are skipped when their
            // quantity id is already present, so a stored link wins over a file link to the same
            // quantity.
            if (_conserverValeurQuantiteAnalytique && listeActiviteQuantites != null)
            {
                foreach (ActiviteQuantite aq in listeActiviteQuantites)
                {
                    acti.ListeActiviteQuantite.Add(aq);
                }
            }
        }

        /// <summary>
        /// Alimente la liste des quantités de l'activité à partir de la liste des quantités issues du format v.13 du fichier
        /// </summary>
        private void EntiteActi_AjoutListeActiviteQuantite(IDataTransferContainer conteneur, IDataTransferContainerRow ligneActi, Activite activite)
        {
            // Reads the child rows of this activity row in the activity-quantity table.
            foreach (IDataTransferContainerRow ligneQte in conteneur.GetChildRows(ligneActi, anaActiQte.NomTable))
            {
                String codeQte = ligneQte.Field<String>(anaActiQte.CodeQte.ColumnName);
                // Resolves the quantity code through the cache, then the provider; an unknown code
                // gives Guid.Empty and the link is dropped.
                Guid qteId = DonnerQuantiteId(activite.DossierId, activite.ExerciceId, codeQte);
                // Skips a quantity already linked, whether by a stored link or an earlier child
                // row.
                if (!qteId.IsNullOrEmpty() && !activite.ListeActiviteQuantite.Any(a => a.QuantiteId.Equals(qteId)))
                {
                    ActiviteQuantite aq = new ActiviteQuantite()
                    {
                        DossierId = activite.DossierId,
                        ExerciceId = activite.ExerciceId,
                        ActiviteId = activite.Id,
                        AxeId = activite.AxeAnalytiqueId,
                        EstCumulAutoSousActivite = ligneQte.Field<Boolean>(anaActiQte.CalculAutoSousActi.ColumnName),
                        Ordre = ligneQte.Field<Int32>(anaActiQte.Ordre.ColumnName),
                        Valeur = ligneQte.Field<Decimal?>(anaActiQte.Quantite.ColumnName).GetValueOrDefault(),
                        QuantiteId = qteId
                    };
                    activite.ListeActiviteQuantite.Add(aq);
                }
            }
        }

        /// <summary>
        /// Alimente la liste des groupes d'activités de l'activité à partir de la liste des groupes d'activités issues du format V13
        /// </summary>
        private void EntiteActi_AjoutListeActiviteGroupe(IDataTransferContainer conteneur, IDataTransferContainerRow ligneActi, Activite activite)
        {
            // Each group child row becomes a LigneGroupeActivite holding only percentage, order
            // and an empty radical code.
            foreach (IDataTransferContainerRow actiGrp in conteneur.GetChildRows(ligneActi, anaActiGpe.NomTable))
            {
                LigneGroupeActivite ligneGpeActi = new LigneGroupeActivite()
                {
                    Pourcentage = actiGrp.Field<Decimal>(anaActiGpe.Pourcentage.ColumnName),
                    Ordre = actiGrp.Field<Int32>(anaActiGpe.Ordre.ColumnName),
                    RadicalCodeActivite = new CodeActivite()
                };

                String codeGpe = actiGrp.Field<String>(anaActiGpe.CodeGpe.ColumnName);
                // The group code is not stored on the line; a separate link row keyed by dossier,
                // exercise, axis, activity Id and line order carries the group code and decoupe. A
                // blank code gives a line without a link row.
                if (!String.IsNullOrWhiteSpace(codeGpe))
                {
                    conteneur.AddRow(anaActiGpe.NomEntiteLienGroupe, activite.DossierId, activite.ExerciceId, activite.AxeAnalytiqueId, activite.Id, ligneGpeActi.Ordre, 
                        codeGpe, actiGrp.Field<String>(anaActiGpe.DecoupeGpe.ColumnName));
                }

                activite.ListeLigneGroupeActivite.Add(ligneGpeActi);
            }
        }

        /// <summary>
        /// Builds one Activite per filtered activity row, attaches its quantity links and group
        /// lines, then adds it as an entity row.
        /// </summary>
        private BusinessResult ConteneurActiVersEntiteActi(IDataTransferContainer conteneur)
        {
            BusinessResult result = new BusinessResult();

            if (conteneur == null || anaActivite == null || anaActiQte == null || anaActiGpe == null)
            {
                return result;
            }

            // Loaded once for the whole step; a failure or an empty result leaves an empty list,
            // so no activity gets a reference code, while the failure is merged into the result.
            BusinessResult<List<ActiviteReference>> getListeActiviteReference = Fournisseur.ChargerListeActiviteReference(Definition.DossierId);
            result.Merge(getListeActiviteReference);
            List<ActiviteReference> listeActiviteReferences = getListeActiviteReference.IsSuccess && !getListeActiviteReference.Value.IsNullOrEmpty()
                                    ? getListeActiviteReference.Value
                                    : new List<ActiviteReference>();

            // The localized error prefix is read once and passed to every InitActivite call.
            String prefixe = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PrefixeErreurAnalytiqueEchPrest", System.Globalization.CultureInfo.CurrentUICulture);
            foreach (IDataTransferContainerRow ligneActi in conteneur.Select(anaActivite.NomTable, DonnerFiltreSurDateExercice()))
            {
                BusinessResult<Activite> result2 = InitActivite(ligneActi, prefixe, listeActiviteReferences, out Boolean estAjout);
                result.Merge(result2);
                if (result2.IsSuccess && result2.Value != null)
                {
                    // Quantities and groups are attached before AddRow so the added entity already
                    // carries them.
                    EntiteActi_AjoutListeActiviteQuantite(conteneur, ligneActi, result2.Value);
                    EntiteActi_AjoutListeActiviteGroupe(conteneur, ligneActi, result2.Value);

                    // Cached so distribution and affectation lookups find this activity without a
                    // provider call.
                    _listeActivites.Add(result2.Value);

                    conteneur.AddRow(anaActivite.NomEntite, result2.Value, estAjout);
                }

            }

            return result;
        }

        /// <summary>
        /// Builds a RepartitionActivite from a distribution row. Value stays null, with estEnAjout
        /// true, when the exercise, the distribution axis or the activity to distribute cannot be
        /// resolved.
        /// </summary>
        private BusinessResult<RepartitionActivite> InitRepartitionActivite(IDataTransferContainerRow ligneRepartActi, out Boolean estEnAjout)
        {
            BusinessResult<RepartitionActivite> controle = new BusinessResult<RepartitionActivite>();
            RepartitionActivite repartition = new RepartitionActivite();
            estEnAjout = true;

            repartition.DossierId = Definition.DossierId;
            repartition.EstReporteeExerciceSuivant = ligneRepartActi.Field<Boolean>(anaRepartitionActi.EstReporteeExerciceSuivant.ColumnName);
            repartition.Libelle = ligneRepartActi.Field<String>(anaRepartitionActi.Libelle.ColumnName);
            repartition.Ordre = ligneRepartActi.Field<Int32>(anaRepartitionActi.Ordre.ColumnName);

            DateTime dateDebutExercice = ligneRepartActi.Field<DateTime>(anaRepartitionActi.DtDebutExo.ColumnName);
            DateTime dateFinExercice = ligneRepartActi.Field<DateTime>(anaRepartitionActi.DtFinExo.ColumnName);

            Exercice exercice = DonnerExercice(Definition.DossierId, dateDebutExercice, dateFinExercice);

            if (exercice == null)
            {
                return controle;
            }

            repartition.ExerciceId = exercice.Id;

            Axe axeRepartition = DonnerAxe(Definition.DossierId, exercice.Id, ligneRepartActi.Field<String>(anaRepartitionActi.CodeAxe.ColumnName));
            if (axeRepartition == null)
            {
                return controle;
            }

            repartition.AxeRepartitionId = axeRepartition.Id;

            // A missing decoupe becomes an empty string, while a missing code is kept as is.
            repartition.CodeActivite = new CodeActivite
            {
                Code = ligneRepartActi.Field<String>(anaRepartitionActi.CodeActi.ColumnName),
                Decoupe = ligneRepartActi.Field<String>(anaRepartitionActi.DecoupeActi.ColumnName) ?? ""
            };

            // The activity to distribute is looked up on its own axis column, which can differ
            // from the distribution axis.
            String codeAxeActivite = ligneRepartActi.Field<String>(anaRepartitionActi.CodeAxeActi.ColumnName);

            Activite activiteARepartir = DonnerActivite(Definition.DossierId, exercice.Id, codeAxeActivite, repartition.CodeActivite);
            if (activiteARepartir == null)
            {
                return controle;
            }

            repartition.ActiviteARepartirId = activiteARepartir.Id;
            // New Id by default; it is replaced below when a stored distribution matches.
            repartition.Id = Guid.NewGuid();

            // All stored distributions of the exercise are loaded again for each row. If this
            // fails, Value is still set at the end, so the row is added as an addition with its
            // new Id and the failure is merged.
            BusinessResult<List<RepartitionActivite>> dbResult = Fournisseur.DonnerListeRepartitionActivite(Definition.DossierId, exercice.Id);
            controle.Merge(dbResult);
            if (dbResult.IsSuccess && !dbResult.Value.IsNullOrEmpty())
            {
                // A stored distribution matches on distribution axis and activity to distribute
                // only; label and order are not compared.
                RepartitionActivite repartitionBdd = dbResult.Value.FirstOrDefault(r => 
                r.AxeRepartitionId.IsEqual(repartition.AxeRepartitionId) 
                && r.ActiviteARepartirId.IsEqual(repartition.ActiviteARepartirId));
                if (repartitionBdd != null)
                {
                    estEnAjout = false;
                    repartition.Id = repartitionBdd.Id;
                }
            }

            controle.Value = repartition;

            return controle;
        }

        /// <summary>
        /// Alimente la liste des lignes d'affectation analytique de la répartition d'activité à partir de la liste des lignes d'affectation analytique issues du format V.13
        /// </summary>
        private void RepartitionActivite_AjoutListeLigneAffectationAnalytique(IDataTransferContainer conteneur, IDataTransferContainerRow ligneRepartActi, RepartitionActivite repartition)
        {
            // The list is replaced, so the entity holds only the file's affectation lines.
            repartition.ListeLigneAffectationAnalytique = new List<LigneAffectationAnalytique>();
            foreach (IDataTransferContainerRow ligneAff in conteneur.GetChildRows(ligneRepartActi, anaAffectationActi.NomTable))
            {
                LigneAffectationAnalytique aff = new LigneAffectationAnalytique()
                {
                    RadicalCodeActivite = new CodeActivite()
                    {
                        Code = ligneAff.Field<String>(anaAffectationActi.RadActivite.ColumnName),
                        Decoupe = ligneAff.Field<String>(anaAffectationActi.RadDecoupe.ColumnName)
                    }
                };

                String codeAxe = ligneAff.Field<String>(anaAffectationActi.CodeAxe.ColumnName);
                Axe axe = DonnerAxe(Definition.DossierId, repartition.ExerciceId, codeAxe);
                // An unknown axis code leaves AxeAnalytiqueId unset; the line is still added, as
                // it is for an unknown activity or quantity below.
                if (axe != null)
                {
                    aff.AxeAnalytiqueId = axe.Id;
                }

                String codeActi = ligneAff.Field<String>(anaAffectationActi.CodeActi.ColumnName);
                if (!codeActi.IsNullOrEmpty())
                {
                    String codeActiDecoupe = ligneAff.Field<String>(anaAffectationActi.CodeDecoupe.ColumnName);

                    CodeActivite codeActiCourante = new CodeActivite()
                    {
                        Code = codeActi,
                        Decoupe = codeActiDecoupe
                    };

                    // The activity is resolved on the affectation's own axis code, not on the
                    // distribution axis.
                    Activite activite = DonnerActivite(Definition.DossierId, repartition.ExerciceId, codeAxe, codeActiCourante);
                    if (activite != null)
                    {
                        aff.ActiviteId = activite.Id;
                    }
                }

                String codeQte = ligneAff.Field<String>(anaAffectationActi.CodeQte.ColumnName);
                if (!codeQte.IsNullOrEmpty())
                {
                    // Guid.Empty from the lookup means the quantity code is unknown and
                    // QteAnalytiqueId stays unset.
                    Guid qteId = DonnerQuantiteId(Definition.DossierId, repartition.ExerciceId, codeQte);
                    if (!qteId.IsNullOrEmpty())
                    {
                        aff.QteAnalytiqueId = qteId;
                    }
                }

                aff.EstRepartitionProrata = ligneAff.Field<Boolean>(anaAffectationActi.EstRepartitionProrata.ColumnName);
                aff.Pourcentage = ligneAff.Field<Decimal?>(anaAffectationActi.Prc.ColumnName);
                aff.Ordre = ligneAff.Field<Int32>(anaAffectationActi.Ordre.ColumnName);

                repartition.ListeLigneAffectationAnalytique.Add(aff);
            }
        }

        /// <summary>
        /// Alimente le contener avec les répartitions d'activité du format V.13
        /// </summary>
        private BusinessResult ConteneurRepartitionActiVersEntiteRepartitionActi(IDataTransferContainer conteneur)
        {
            // Builds one distribution per filtered row, attaches its affectation lines, then adds
            // it to the container.
            BusinessResult result = new BusinessResult();

            if (conteneur == null || anaRepartitionActi == null)
            {
                return result;
            }

            foreach (IDataTransferContainerRow ligneRepartActi in conteneur.Select(anaRepartitionActi.NomTable, DonnerFiltreSurDateExercice()))
            {
                BusinessResult<RepartitionActivite> controle2 = InitRepartitionActivite(ligneRepartActi, out Boolean estAjout);
                result.Merge(controle2);
                // Only Value is tested, not success, so a row whose stored-distribution lookup
                // failed is still added.
                if (controle2.Value != null)
                {
                    RepartitionActivite_AjoutListeLigneAffectationAnalytique(conteneur, ligneRepartActi, controle2.Value);
                    conteneur.AddRow(anaRepartitionActi.NomEntite, controle2.Value, estAjout);
                }
            }

            return result;
        }

        /// <summary>
        /// Matches on dossier and on start and end dates compared by date only, so a time part in
        /// the file does not matter. A provider failure or null result caches nothing, and the next
        /// call asks the provider again.
        /// </summary>
        private Exercice DonnerExercice(Guid dossierId, DateTime dateDebut, DateTime dateFin)
        {
            Exercice exercice = _listeExercices.FirstOrDefault(e =>  e.DossierId.IsEqual(dossierId) && e.DtDeb.IsEqualTo(dateDebut, DateComparisonType.DateOnly) && e.DtFin.IsEqualTo(dateFin, DateComparisonType.DateOnly));
            if (exercice == null)
            {
                BusinessResult<Exercice> result = Fournisseur.DonnerExercice(dossierId, dateDebut, dateFin);
                if (result.IsSuccess && result.Value != null)
                {
                    exercice = result.Value;
                    _listeExercices.Add(exercice);
                }
            }

            return exercice;
        }

        /// <summary>
        /// On a cache miss, loads every axis of the exercise from the provider but caches only the
        /// one with the requested code; a miss or a provider failure returns null.
        /// </summary>
        private Axe DonnerAxe(Guid dossierId, Guid exerciceId, String codeAxe)
        {
            Axe axe = _listeAxes.FirstOrDefault(a => a.DossierId.IsEqual(dossierId) && a.ExerciceId.IsEqual(exerciceId) && String.Equals(a.Code, codeAxe));
            if (axe == null)
            {
                BusinessResult<List<Axe>> result = Fournisseur.DonnerListeAxe(dossierId, exerciceId);
                if (result.IsSuccess)
                {
                    axe = result.Value.FirstOrDefault(a => String.Equals(a.Code, codeAxe));
                    if (axe != null)
                    {
                        _listeAxes.Add(axe);

                    }
                }
            }

            return axe;
        }

        /// <summary>
        /// Returns Guid.Empty when the code is found neither in the cache nor through the provider;
        /// a quantity found by the provider is appended to the cache.
        /// </summary>
        private Guid DonnerQuantiteId(Guid dossierId, Guid exerciceId, String codeQte)
        {
            Quantite qte = _listeQuantites.FirstOrDefault(a => a.DossierId.IsEqual(dossierId)
                        && a.ExerciceId.IsEqual(exerciceId)
                        && String.Equals(a.Code, codeQte));
            if (qte == null)
            {
                BusinessResult<Quantite> result = Fournisseur.DonnerQuantiteAnalytique(dossierId, exerciceId, codeQte, false);
                if (result.IsSuccess && result.Value != null)
                {
                    qte = result.Value;
                    _listeQuantites.Add(qte);
                }
            }
            return qte != null ? qte.Id : Guid.Empty;
        }

        /// <summary>
        /// Resolves the axis first because activities are matched on axis Id, then compares code
        /// and decoupe with CodeActiviteRules.AreEquals. It returns null when the axis or the
        /// activity cannot be found.
        /// </summary>
        private Activite DonnerActivite(Guid dossierId, Guid exerciceId, String codeAxe, CodeActivite codeActi)
        {
            Axe axe = DonnerAxe(dossierId, exerciceId, codeAxe);

            if (axe == null)
            {
                return null;
            }

            Activite activite = _listeActivites.FirstOrDefault(a => a.DossierId.IsEqual(dossierId)
                                                            && a.ExerciceId.IsEqual(exerciceId)
                                                            && a.AxeAnalytiqueId.IsEqual(axe.Id)
                                                            && CodeActiviteRules.AreEquals(a.CodeActivite, codeActi));
            if (activite == null)
            {
                BusinessResult<Activite> result = Fournisseur.DonnerActiviteAnalytique(dossierId, exerciceId, axe.Id, codeActi);
                if (result.IsSuccess && result.Value != null)
                {
                    activite = result.Value;
                    _listeActivites.Add(activite);
                }
            }

            return activite;
        }
    }
}
