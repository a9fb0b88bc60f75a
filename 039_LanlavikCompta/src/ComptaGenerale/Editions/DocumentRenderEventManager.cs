using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Printing;

using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.PDF;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Reporting.Data;
using Lanlavik.Reporting.Data.Behaviors;
using Lanlavik.Reporting.Data.Behaviors.Provide;
using Lanlavik.Reporting.Data.Behaviors.Request;
using Lanlavik.Reporting.Data.ReportDescription;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;
using Lanlavik.Reporting.ReportDescription;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Rendering.NativeInterop;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Manager des événements du DocumentRender
    /// </summary>
    public class DocumentRenderEventManager : IDisposable
    {
        #region Attributs

        /// <summary>
        /// DocumentRender
        /// </summary>
        private readonly DocumentRender _render;

        /// <summary>
        /// Sommaire
        /// </summary>
        private SommaireEdition _sommaire;

        /// <summary>
        /// Critères
        /// </summary>
        private readonly CriteresEditionBase _criteres;

        /// <summary>
        /// Filtres
        /// </summary>
        private readonly FiltresEdition _filtres;

        /// <summary>
        /// Etat et ses formes
        /// </summary>
        private readonly IFournisseurEditionsEtatEtFormes _fournisseurEditions;

        /// <summary>
        /// Valeurs des jokers
        /// </summary>
        private readonly ValeurJokers _valeursJokers;

        /// <summary>
        /// Index de la forme courante
        /// </summary>
        private int _indexFormeCourante;

        /// <summary>
        /// Action en cours pour le moteur d'impression
        /// </summary>
        private readonly NativeGenerateAction _nativeGenerateAction;

        /// <summary>
        /// Paramètres de l'édition
        /// </summary>
        private ParametresEdition _parametresEdition;

        /// <summary>
        /// Paramètres de l'exportation de l'édition
        /// </summary>
        private readonly ParametresExportationEdition _parametresExportation;

        /// <summary>
        /// Paramètres du rendu de l'édition
        /// </summary>
        private readonly ParametresRenduEdition _parametresRendu;

        /// <summary>
        /// Type Graphique de rendu
        /// </summary>
        private readonly TypeRenduGraphique? _typeRenduGraphique;

        /// <summary>
        /// Méthode permettant de mettre à jour les infos utiles au backend (dossierId, ...)
        /// </summary>
        private readonly Func<ParametresEdition, Administrations.GenerateurEtats.EtatForme, ParametresEdition> _methodeMiseAjourContexte;

        /// <summary>
        /// Vaut true si l'itération courante a une itération parente.
        /// </summary>
        private bool _iterationAUneIterationParenteSauvegarde;

        /// <summary>
        /// Vaut true si le dossier est un dossier de test
        /// </summary>
        private readonly bool _estDossierTest;

        /// <summary>
        /// Le chemin de l'entête
        /// </summary>
        private readonly string _hautDocument;

        /// <summary>
        /// Le chemin du bande de fin de document
        /// </summary>
        private readonly string _basDocument;

        /// <summary>
        /// Abstraction d'accès au service chargé de la gestion de l'annulation de la génération de l'édition.
        /// </summary>
        private ObjectContext _objetContexte;

        #endregion Attributs

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe DocumentRenderEventManager.
        /// </summary>
        /// <param name="criteres">Les criteres.</param>
        /// <param name="filtres">Les filtres.</param>
        /// <param name="fournisseurEditions">Le fournisseur editions.</param>
        /// <param name="valeursJokers">Les valeurs des jokers.</param>
        /// <param name="typeRenduGraphique">Le type de rendu graphique.</param>
        /// <param name="parametresExportation">Le parametres d'exportation.</param>
        /// <param name="parametresRendu">Le parametres de rendu.</param>
        /// <param name="methodeMiseAjourContexte">La methode de mise à jour du contexte..</param>
        /// <param name="methodeRecupCriteres">Le methode de recup des criteres.</param>
        /// <param name="indexFormeAEditer">L'index de la forme à editer.</param>
        /// <param name="nativeGenerateAction">l'action native de generation.</param>
        public DocumentRenderEventManager(CriteresEditionBase criteres, FiltresEdition filtres, IFournisseurEditionsEtatEtFormes fournisseurEditions, ValeurJokers valeursJokers, TypeRenduGraphique typeRenduGraphique, ParametresExportationEdition parametresExportation, ParametresRenduEdition parametresRendu, Func<ParametresEdition, Administrations.GenerateurEtats.EtatForme, ParametresEdition> methodeMiseAjourContexte, EventHandler<GenerateCriteresEditionFormeEventArgs> methodeRecupCriteres, int indexFormeAEditer, NativeGenerateAction nativeGenerateAction)
            : this(null, criteres, filtres, fournisseurEditions, valeursJokers, typeRenduGraphique, parametresExportation, parametresRendu, methodeMiseAjourContexte, methodeRecupCriteres, indexFormeAEditer, nativeGenerateAction, null, null)
        {
            /* NOP */
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe DocumentRenderEventManager.
        /// </summary>
        /// <param name="documentRenderForRenderAdapter">Le document render envoye par le RenderAdaper UI en cas de direct imprimante sans impression du process (sous forme d'export dans un fichier .fpf pour etre rejouable).</param>
        /// <param name="criteres">Les criteres.</param>
        /// <param name="filtres">Les filtres.</param>
        /// <param name="fournisseurEditions">Le fournisseur editions.</param>
        /// <param name="valeursJokers">Les valeurs des jokers.</param>
        /// <param name="typeRenduGraphique">Le type de rendu graphique.</param>
        /// <param name="parametresExportation">Le parametres d'exportation.</param>
        /// <param name="parametresRendu">Le parametres de rendu.</param>
        /// <param name="methodeMiseAjourContexte">La methode de mise à jour du contexte..</param>
        /// <param name="methodeRecupCriteres">Le methode de recup des criteres.</param>
        /// <param name="indexFormeAEditer">L'index de la forme à editer.</param>
        /// <param name="nativeGenerateAction">l'action native de generation.</param>
        /// <param name="hautDocument">haut document.</param>
        /// <param name="basDocument">bas document</param>
        public DocumentRenderEventManager(DocumentRender documentRenderForRenderAdapter, CriteresEditionBase criteres, FiltresEdition filtres, IFournisseurEditionsEtatEtFormes fournisseurEditions, ValeurJokers valeursJokers, TypeRenduGraphique? typeRenduGraphique, ParametresExportationEdition parametresExportation, ParametresRenduEdition parametresRendu, Func<ParametresEdition, Administrations.GenerateurEtats.EtatForme, ParametresEdition> methodeMiseAjourContexte, EventHandler<GenerateCriteresEditionFormeEventArgs> methodeRecupCriteres, int indexFormeAEditer, NativeGenerateAction nativeGenerateAction, string hautDocument, string basDocument)
        {
            this._criteres = criteres;
            this._filtres = filtres;
            this._fournisseurEditions = fournisseurEditions;
            this._valeursJokers = valeursJokers;
            this._typeRenduGraphique = typeRenduGraphique;
            this._parametresExportation = parametresExportation;
            this._parametresRendu = parametresRendu;
            this._methodeMiseAjourContexte = methodeMiseAjourContexte;
            this._indexFormeCourante = indexFormeAEditer;
            this.OnNeedCriteresEditionForme = methodeRecupCriteres;
            this._nativeGenerateAction = nativeGenerateAction;
            this._hautDocument = hautDocument;
            this._basDocument = basDocument;

            // Read once at construction and reused for every form loaded for the background.
            this._estDossierTest = this.DeterminerEstDossierDeTest();

            // The render passed in by the render adapter is reused as is. It is wired with the
            // same behaviors below and disposed by this manager like one created here.
            if (documentRenderForRenderAdapter is null)
            {
                this._render = new DocumentRender();
            }
            else
            {
                this._render = documentRenderForRenderAdapter;
            }

            this.CablerBehaviors();
        }

        #endregion Constructeur

        #region Méthodes privées

        /// <summary>
        /// Déterminer si le dossier est un dossier de test
        /// </summary>
        /// <returns>Vrai si le dossier est un dossier de test</returns>
        private bool DeterminerEstDossierDeTest()
        {
            bool? estDossierDeTest = this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DossierEntreprise.EstDossierDeTest;
            // A missing value counts as not a test dossier.
            return estDossierDeTest.HasValue && estDossierDeTest.Value;
        }

        /* Propriétés */

        /// <summary>
        /// Obtient le render.
        /// </summary>
        public DocumentRender Render
        {
            get
            {
                return this._render;
            }
        }

        /// <summary>
        /// Occurs when [on need criteres edition forme].
        /// </summary>
        public event EventHandler<GenerateCriteresEditionFormeEventArgs> OnNeedCriteresEditionForme;

        /* Méthode IDisposable */

        /// <summary>
        /// Dispose des ressources natives.
        /// </summary>
        /// <param name="disposing">si à true enlève les ressources managées également.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the render is released. The class holds nothing unmanaged of its own.
            if (disposing)
            {
                if (this._render is not null)
                {
                    this._render.Dispose();
                }
            }
        }

        /// <summary>
        /// Libère les ressources utilisées par l'instance (méthode à appeler explicitement).
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion Méthodes privées

        /// <summary>
        /// Mettre à jour l'index de la forme a éditer
        /// </summary>
        /// <param name="indexFormeAEditer">Nouvelle valeur.</param>
        public void MettreAJourIndexForAEditer(int indexFormeAEditer)
        {
            // A non-preview generation restarts at 0 anyway when no report is loaded yet, so this
            // value mainly drives preview.
            this._indexFormeCourante = indexFormeAEditer;
        }

        /// <summary>
        /// Câbler les behaviors du render
        /// </summary>
        private void CablerBehaviors()
        {
            // A fresh table of contents per manager. It is filled by the provide handlers and read
            // by the SOMMAIRE iteration.
            this._sommaire = new SommaireEdition();
            PartialDocumentPackageRequestBehavior behaviorPackageRequest = new PartialDocumentPackageRequestBehavior();
            behaviorPackageRequest.NeedDocumentPackage += this.behavior_NeedDocumentPackage;

            DataSourceRequestBehavior behaviorDataSourceRequest = new DataSourceRequestBehavior();
            behaviorDataSourceRequest.NeedUniqueFieldsData += this.DSRBehavior_NeedUniqueFieldsData;
            behaviorDataSourceRequest.ReportLoaded += this.DSRBehavior_ReportLoaded;
            behaviorDataSourceRequest.NeedDisplayFormatStyle += this.DSRBehavior_NeedDisplayFormatStyle;
            behaviorDataSourceRequest.NeedGraphicStyle += this.DSRBehavior_NeedGraphicStyle;
            behaviorDataSourceRequest.NeedIterationData += this.DSRBehavior_NeedIterationData;
            behaviorDataSourceRequest.NeedBackground += this.DSRBehavior_NeedBackground;

            RenderProvideBehavior behaviorProvide = new RenderProvideBehavior();
            behaviorProvide.FormNotGenerated += this.RPBehavior_FormNotGenerated;
            behaviorProvide.ProvidePageNumber += this.RPBehavior_ProvidePageNumber;
            behaviorProvide.GenerationStep += RPBehavior_GenerationStep;

            EtapeGenerationBehavior etapeGenerationBehavior = new EtapeGenerationBehavior();

            this._render.RequestBehaviors.Add(behaviorPackageRequest);
            this._render.RequestBehaviors.Add(behaviorDataSourceRequest);
            this._render.ProvideBehaviors.Add(behaviorProvide);
            this._render.ProvideBehaviors.Add(etapeGenerationBehavior);
        }

        /// <summary>
        /// Déterminer si un chemin de fichier pointe sur une image existante
        /// </summary>
        /// <param name="pathImage">le chemin du fichier image</param>
        /// <returns>true si l'image existe</returns>
        private static bool EstImageExistante(string pathImage)
        {
            // A null or empty path counts as missing without touching the file system.
            return !EnumerableHelper.IsNullOrEmpty(pathImage) && File.Exists(pathImage);
        }

        /// <summary>
        /// Travaille un nom d'image (Upper, Trim, ...)
        /// </summary>
        /// <param name="nomImage">Le nom de l'image</param>
        /// <returns>Le nom de l'image travaillé</returns>
        private static string TravaillerNomImage(string nomImage)
        {
            // Null becomes an empty string. The invariant culture makes the upper-casing the same
            // whatever the user's culture.
            return nomImage is not null ? nomImage.Trim().ToUpper(CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// Obtient le contexte d'objets, créé à la première utilisation.
        /// </summary>
        private ObjectContext ObjetContexte
        {
            get
            {
                // Created on first use; the constructor already needs it to read the current
                // dossier.
                if (this._objetContexte is null)
                {
                    this._objetContexte = new ObjectContext(null);
                }

                return this._objetContexte;
            }
        }

        /// <summary>
        /// Action a effectuer lors que l'on doit charger le fond d'impression
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Argument de l'événement</param>
        private void DSRBehavior_NeedBackground(object sender, NeedBackgroundEventArgs e)
        {
            // The counter is advanced in TraitementsFinGeneration as soon as the last package of a
            // form arrives, so by the time its background is requested it already points one past
            // that form. Subtracting one recovers the form being drawn: after form 0 completes the
            // counter is 1 and index 0 is used. A counter still at 0 stays at 0.
            int index = this._indexFormeCourante == 0 ? 0 : this._indexFormeCourante - 1;
            e.HasNextImage = true;
            // The current directory is process-wide. It is pointed at the program folder so that
            // relative image names resolve there, and it is put back in the finally block even
            // when loading the form or the image throws.
            string save = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(ApplicationHelper.ProgramPath);
            try
            {
                Forme version = null;
                // With no loaded Formes, the form is fetched through its état-forme. TypeFormeId
                // and PerimetreIdForme must have values, or .Value throws.
                if (EnumerableHelper.IsNullOrEmpty(this._fournisseurEditions.Formes))
                {
                    IdentifiantForme identFormeAUtiliser = new IdentifiantForme
                    {
                        Code = this._fournisseurEditions.EtatFormes[index].CodeForme,
                        TypeForme = this._fournisseurEditions.EtatFormes[index].TypeFormeId.Value,
                        PerimetreId = this._fournisseurEditions.EtatFormes[index].PerimetreIdForme.Value
                    };

                    BusinessResult<Forme> boToReturn = this._fournisseurEditions.ChargerFormeCorrespondantEtatForme(identFormeAUtiliser, this._estDossierTest);
                    e.BusinessResult.Merge(boToReturn);
                    if (boToReturn.IsSuccess)
                    {
                        version = boToReturn.Value;
                    }
                }
                else
                {
                    version = this._fournisseurEditions.Formes[index];
                }

                if (version is null)
                {
                    return;
                }

                bool etatNull = this._fournisseurEditions.Etat is null;
                // Only image indexes 1 and 2 are served; any other index leaves ImageStream
                // untouched. When there is no état, the état-forme and état names are passed as
                // empty strings.
                if (e.ImageIndex == 1)
                {
                    e.ImageStream = DonnerImage(TravaillerNomImage(version.Version.Image1), etatNull ? string.Empty : TravaillerNomImage(this._fournisseurEditions.EtatFormes[index].Image1), etatNull ? string.Empty : TravaillerNomImage(this._fournisseurEditions.Etat.Version.Image1), this._valeursJokers);
                }
                else if (e.ImageIndex == 2)
                {
                    e.ImageStream = DonnerImage(TravaillerNomImage(version.Version.Image2), etatNull ? string.Empty : TravaillerNomImage(this._fournisseurEditions.EtatFormes[index].Image2), etatNull ? string.Empty : TravaillerNomImage(this._fournisseurEditions.Etat.Version.Image2), this._valeursJokers);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(save);
            }
        }

        /// <summary>
        /// Donner l'image
        /// </summary>
        /// <param name="imageForme">Image de la forme</param>
        /// <param name="imageEtatForme">Image de l'état forme</param>
        /// <param name="imageEtat">Image de l'état</param>
        /// <param name="valeursJokers">Les valeurs des jokers</param>
        /// <returns>Le flux de l'image</returns>
        private Stream DonnerImage(string imageForme, string imageEtatForme, string imageEtat, ValeurJokers valeursJokers)
        {
            BusinessResult boToReturn = new BusinessResult();
            string cheminImage = string.Empty;
            // Names are tried in the order form, état-forme, then état. A level is consulted only
            // when the previous path is not an existing file, and the fallback happens only when
            // an état exists. A failed name resolution stops the cascade.
            BusinessResult<string> nomImageResult = this._fournisseurEditions.Parametrages.DetermineNomImage(valeursJokers, imageForme);
            boToReturn.Merge(nomImageResult);
            if (boToReturn.IsSuccess)
            {
                cheminImage = nomImageResult.Value;
                if (!EstImageExistante(cheminImage) && (this._fournisseurEditions.Etat is not null))
                {
                    nomImageResult = this._fournisseurEditions.Parametrages.DetermineNomImage(valeursJokers, imageEtatForme);
                    boToReturn.Merge(nomImageResult);
                    if (boToReturn.IsSuccess)
                    {
                        cheminImage = nomImageResult.Value;
                        if (!EstImageExistante(cheminImage))
                        {
                            nomImageResult = this._fournisseurEditions.Parametrages.DetermineNomImage(valeursJokers, imageEtat);
                            boToReturn.Merge(nomImageResult);
                            if (boToReturn.IsSuccess)
                            {
                                cheminImage = nomImageResult.Value;
                            }
                        }
                    }
                }
            }

            // If the last path tried does not exist, or any resolution failed, no stream is
            // returned and the background is left empty.
            if (boToReturn.IsSuccess && EstImageExistante(cheminImage))
            {
                // The image is copied to a uniquely named temporary file with the same extension.
                // The stream is opened on that copy, so the source image file is never held open
                // by the renderer.
                string pathImageELIChemin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + Path.GetExtension(cheminImage));
                File.Copy(cheminImage, pathImageELIChemin);
                FileStream flux = new FileStream(pathImageELIChemin, FileMode.Open);
                return flux;
            }

            return null;
        }

        /// <summary>
        /// Initialiser les parametres.
        /// </summary>
        /// <param name="contexte">Contexte actuel</param>
        /// <returns>Le résultat métier</returns>
        private BusinessResult InitialiserParametres(ContexteEditionBase contexte)
        {
            BusinessResult boToReturn = new BusinessResult();

            // A request with no ReportId begins a new generation, so every non-preview run
            // restarts at the first form. Preview keeps the index given to the constructor or to
            // MettreAJourIndexForAEditer.
            if (this._render.ReportId is null && this._nativeGenerateAction is not NativeGenerateAction.Preview)
            {
                this._indexFormeCourante = 0;
            }

            // A context whose FinGeneration is set only signals that the previous form has
            // completed. It is dropped so that the block below prepares the next form rather than
            // continuing the old one. FinGeneration.Value throws InvalidOperationException if it
            // has no value.
            if (contexte is not null)
            {
                if (contexte.FinGeneration.Value)
                {
                    contexte = null;
                }
            }

            if (contexte is null)
            {
                // The parameters are created once and reused for every form. Identifiers, criteria
                // and report id are overwritten form by form.
                if (this._parametresEdition is null)
                {
                    this.CreerParametresEdition();
                }

                if (this._fournisseurEditions.Etat is not null)
                {
                    boToReturn.Merge(this.InitialiserParametresEditionSelonEtatForme());
                }
                else if (!EnumerableHelper.IsNullOrEmpty(this._fournisseurEditions.Formes))
                {
                    boToReturn.Merge(this.InitialiserParametresEditionSelonFormesSeules());
                }

                // Rupture size and time depend on the form type, so IdentForme must have been set
                // by one of the calls above.
                this._parametresEdition.RuptureTaille = EditionsUIRules.DeterminerParametreRuptureTaille(ParametresEditions.Default.RuptureTaille, this._parametresEdition.IdentForme.TypeForme);
                this._parametresEdition.RuptureTemps = EditionsUIRules.DeterminerParametreRuptureTemps(ParametresEditions.Default.RuptureTemps, this._parametresEdition.IdentForme.TypeForme);
            }

            // A null context asks the back end to start the current form. A non-null one is the
            // context returned by the previous response, passed back to continue the same form.
            this._parametresEdition.Contexte = contexte;
            return boToReturn;
        }

        /// <summary>
        /// créer les paramètres d'édition
        /// </summary>
        private void CreerParametresEdition()
        {
            this._parametresEdition = new ParametresEdition();
            this._parametresEdition.Criteres = this._criteres;
            this._parametresEdition.Filtres = this._filtres;
            this._parametresEdition.EstAncienParametrageEtatForme = this._fournisseurEditions.EstAncienParametrageEtatForme;
            if (this._fournisseurEditions.Etat is not null)
            {
                this._parametresEdition.IdentEtat = new IdentifiantEtat
                {
                    Code = this._fournisseurEditions.Etat.Code,
                    TypeEtat = this._fournisseurEditions.Etat.TypeEtat,
                    PerimetreId = this._fournisseurEditions.Etat.PerimetreId
                };
            }

            this._parametresEdition.HautDocument = this._hautDocument;
            this._parametresEdition.BasDocument = this._basDocument;
        }

        /// <summary>
        /// Initialiser les paramètres d'édition selon l'état et sa forme
        /// </summary>
        /// <returns>Le résultat métier</returns>
        private BusinessResult InitialiserParametresEditionSelonEtatForme()
        {
            BusinessResult boToReturn = new BusinessResult();
            // An index past the last état-forme leaves the parameters as they were for the
            // previous form.
            if (this._indexFormeCourante < this._fournisseurEditions.EtatFormes.Count)
            {
                /* 22245 & 23190 => Renseignement du code forme au lieu du code etat */
                this._parametresEdition.IdentForme = new IdentifiantForme
                {
                    Code = this._fournisseurEditions.EtatFormes[this._indexFormeCourante].CodeForme,
                    TypeForme = this._fournisseurEditions.EtatFormes[this._indexFormeCourante].TypeFormeId.Value,
                    PerimetreId = this._fournisseurEditions.EtatFormes[this._indexFormeCourante].PerimetreIdForme.Value
                };

                // A new NomReportId is drawn for each form. The back end's temporary tables are
                // identified by it, and they are deleted with this same id when a response fails.
                this._parametresEdition.NomReportId = Guid.NewGuid();
                BusinessResult<CriteresEditionBase> boCriteresForme = this.DetermineCriteresFormeAPrendreEnCompte(this._criteres, this._parametresEdition.IdentEtat, this._parametresEdition.IdentForme, this._fournisseurEditions.EtatFormes[this._indexFormeCourante].Ordre, this._indexFormeCourante, this._fournisseurEditions.EtatFormes[this._indexFormeCourante].Id);
                boToReturn.Merge(boCriteresForme);
                if (boToReturn.IsSuccess)
                {
                    this._parametresEdition.Criteres = boCriteresForme.Value;
                    // The callback's return value replaces the parameters, so it may hand back a
                    // different instance.
                    this._parametresEdition = this._methodeMiseAjourContexte(this._parametresEdition, this._fournisseurEditions.EtatFormes[this._indexFormeCourante]);

                    // Business classes iterable over several periods are known only with the newer
                    // setup. The form is fetched again from the back end for the current dossier,
                    // and the first form returned is used.
                    if (!this._parametresEdition.EstAncienParametrageEtatForme)
                    {
                        List<IdentifiantForme> formesAObtenir = new List<IdentifiantForme>() { this._parametresEdition.IdentForme };
                        FormeEditionDataProvider dataProvider = this.ObjetContexte.InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription);
                        BusinessResult<List<Forme>> listeFormesResult = dataProvider.ObtenirListeForme(formesAObtenir, this.ObjetContexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, false, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur, false);
                        boToReturn.Merge(listeFormesResult);
                        if (boToReturn.IsSuccess && listeFormesResult.Value is not null && listeFormesResult.Value.Count > 0)
                        {
                            this._parametresEdition.ListeCheminClasseMetierIterableMultiPeriode = ObtenirListeClasseMetierIterableMultiPeriode(listeFormesResult.Value[0]);
                        }
                    }
                }
            }

            return boToReturn;
        }

        /// <summary>
        /// Récupérer la liste des classes métier qui sont marquées en iterable multi période
        /// </summary>
        /// <param name="forme">la forme à traiter</param>
        /// <returns>la liste des chemins de classes métier iterable multiperiode</returns>
        private static List<string> ObtenirListeClasseMetierIterableMultiPeriode(Forme forme)
        {
            List<string> listeCheminClasseMetierIterableMultiPeriode = new List<string>();

            if (forme.Version is not null && !EnumerableHelper.IsNullOrEmpty(forme.Version.ClasseMetier))
            {
                foreach (VersionFormeClasseMetier classeMetier in forme.Version.ClasseMetier)
                {
                    if (classeMetier.EstIterableMultiPeriode)
                    {
                        listeCheminClasseMetierIterableMultiPeriode.Add(classeMetier.ClasseMetier);
                    }
                }
            }

            return listeCheminClasseMetierIterableMultiPeriode;
        }

        /// <summary>
        /// Initialiser les paramètres d'édition selon les formes super unitaires
        /// </summary>
        /// <returns>Le résultat métier</returns>
        private BusinessResult InitialiserParametresEditionSelonFormesSeules()
        {
            BusinessResult boToReturn = new BusinessResult();
            // An index past the last form leaves the parameters as they were for the previous
            // form.
            if (this._indexFormeCourante < this._fournisseurEditions.Formes.Count)
            {
                this._parametresEdition.IdentForme = new IdentifiantForme
                {
                    Code = this._fournisseurEditions.Formes[this._indexFormeCourante].Code,
                    TypeForme = this._fournisseurEditions.Formes[this._indexFormeCourante].TypeForme,
                    PerimetreId = this._fournisseurEditions.Formes[this._indexFormeCourante].PerimetreId
                };

                this._parametresEdition.NomReportId = Guid.NewGuid();
                // Without an état, the position is 0 and no état-forme id is sent.
                BusinessResult<CriteresEditionBase> boCriteresForme = this.DetermineCriteresFormeAPrendreEnCompte(this._criteres, null, this._parametresEdition.IdentForme, 0, this._indexFormeCourante);
                boToReturn.Merge(boCriteresForme);
                if (boCriteresForme.IsSuccess)
                {
                    this._parametresEdition.Criteres = boCriteresForme.Value;
                }

                // Unlike the état path, the context update and the multi-period list run even when
                // criteria resolution failed. In that case the criteria keep their previous value,
                // while the error is still merged into the result.
                this._parametresEdition = this._methodeMiseAjourContexte(this._parametresEdition, null);
                this._parametresEdition.ListeCheminClasseMetierIterableMultiPeriode = ObtenirListeClasseMetierIterableMultiPeriode(this._fournisseurEditions.Formes[this._indexFormeCourante]);
            }

            return boToReturn;
        }

        /// <summary>
        /// Déterminer si les critères de la forme doivent être traités
        /// </summary>
        /// <param name="criteres">Les critères, lors qu'il n'y a pas de traitement en amont</param>
        /// <param name="identEtat">Ident e l'état, si existant</param>
        /// <param name="identForme">Ident de la forme</param>
        /// <param name="position">Position des formes</param>
        /// <param name="index">Index de la forme courante</param>
        /// <param name="etatFormeId">Identifiant de l'état forme à éditer, si existant</param>
        /// <returns>Le résultat métier</returns>
        private BusinessResult<CriteresEditionBase> DetermineCriteresFormeAPrendreEnCompte(CriteresEditionBase criteres, IdentifiantEtat identEtat, IdentifiantForme identForme, int position, int index, Guid? etatFormeId = null)
        {
            BusinessResult<CriteresEditionBase> boToReturn = new BusinessResult<CriteresEditionBase>();
            GenerateCriteresEditionFormeEventArgs args = new GenerateCriteresEditionFormeEventArgs();
            args.GenerateCriteresFormeEditionArgs(criteres, identEtat, identForme, position, index, etatFormeId);

            // With no subscriber, the criteria pass through unchanged. With one, its business
            // result decides, and on failure Value is left unset.
            if (this.OnNeedCriteresEditionForme is not null)
            {
                this.OnNeedCriteresEditionForme(this, args);
                boToReturn.Merge(args.BusinessResult);
                if (boToReturn.IsSuccess)
                {
                    boToReturn.Value = args.Criteres;
                }
            }
            else
            {
                boToReturn.Value = criteres;
            }

            return boToReturn;
        }

        /// <summary>
        /// Déclenche l'action dans le RenderProvideBehavior de progression de l'édition
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="args">Arguments de l'événement</param>
        private void RPBehavior_GenerationStep(object sender, GenerationStepEventArgs args)
        {
            if (this._fournisseurEditions.EtatFormes is not null && args.Step == GenerationStep.EndForm)
            {
                BusinessResult<VuePerimetre> resultPerimetre = this.ObjetContexte.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).ObtenirPerimetreParId(this._parametresEdition.IdentForme.PerimetreId);
                args.BusinessResult.Merge(resultPerimetre);
                if (args.BusinessResult.IsSuccess)
                {
                    // The table of contents line records whether the form's perimeter is standard
                    // or user-defined, along with the start page number at the end of the form.
                    TypePropriete typeProprieteForme = VuePerimetresRules.EstPerimetreStandard(resultPerimetre.Value.TypePerimetre) ? TypePropriete.IS : TypePropriete.UT;
                    this._sommaire.MettreAJourLigneSommaire(this._fournisseurEditions.EtatFormes, this._indexFormeCourante, this._render.PrintSettings.StartPageNumber, this._parametresEdition.IdentForme.Code, this._parametresEdition.IdentForme.TypeForme, typeProprieteForme);
                }
            }
        }

        /// <summary>
        /// Déclenche l'action dans le RenderProvideBehavior de mise à jour du nombre de page
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="args">Arguments de l'événement</param>
        private void RPBehavior_ProvidePageNumber(object sender, ProvidePageNumberEventArgs args)
        {
            if (this._fournisseurEditions.EtatFormes is not null)
            {
                this._sommaire.MettreAJourNoPages(this._fournisseurEditions.EtatFormes, this._indexFormeCourante, args.PageNumber, args.TotalPageCount, args.ReportNumber);
            }
        }

        /// <summary>
        /// Déclenche l'action dans le RenderProvideBehavior de récupération des formes non généré
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="args">Arguments de l'événement</param>
        private void RPBehavior_FormNotGenerated(object sender, FormNotGeneratedEventArgs args)
        {
            if (this._fournisseurEditions.EtatFormes is not null)
            {
                // Marks the table of contents as built from an incomplete generation.
                this._sommaire.estGenerationFaite = false;
            }
        }

        /// <summary>
        /// Déclenche l'action dans le dataSourceRequestBehavior de besoin d'itération de donnée
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="args">Arguments de l'événement</param>
        private void DSRBehavior_NeedIterationData(object sender, NeedIterationDataEventArgs args)
        {
            Iteration iteration = args.Iteration;

            /* #15897 : Affectation du nom d'itération du dictionnaire à DataColumName de la propriété de l'itération 
             * qui sera récupérée par la suite par le rendu afin de surcharger la propriété Name et construire 
             * la source de donnée */

            if (string.Equals(iteration.Name, "SOMMAIRE", StringComparison.Ordinal))
            {
                // Affectation du nom d'itération du dictionnaire à DataColumName de la propriété de l'itération.
                foreach (Field field in iteration.Fields)
                {
                    // Report fields named with the "SOMM_" prefix are bound to
                    // DetailSommaireEdition properties of the same name without it, such as
                    // "SOMM_Page" to "Page". Replace removes every occurrence, not only a leading
                    // one.
                    field.DataColumnName = field.Name.Replace("SOMM_", "");
                }

                // The table of contents iteration is fed from the lines built during generation,
                // not from the back end.
                args.DataSource = new ListDataReader<DetailSommaireEdition>(this._sommaire.listeDetailSommaire);
            }
            else
            {
                if (this._fournisseurEditions.Dictionnaires is not null)
                {
                    bool iterationAUneIterationParente = iteration.ParentIteration is not null;

                    // The dictionaries are told only when parent-iteration presence changes
                    // between calls. The saved value starts false, so a first top-level iteration
                    // sends nothing.
                    if (iterationAUneIterationParente != this._iterationAUneIterationParenteSauvegarde)
                    {
                        this._iterationAUneIterationParenteSauvegarde = iterationAUneIterationParente;
                        this._fournisseurEditions.Dictionnaires.TransfererPresenceIterationMere(iterationAUneIterationParente);
                    }
                }
            }
        }

        /// <summary>
        /// Actions du behavior de package request de BehaviorPackageRequest_NeedDocumentPackage
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="args">Arguments de l'événement</param>
        private void behavior_NeedDocumentPackage(object sender, NeedDocumentPackageEventArgs args)
        {
            Wait.ShowWaitStatus();

            args.BusinessResult.Merge(this.InitialiserParametres(args.Context as ContexteEditionBase));

            if (args.BusinessResult.IsSuccess)
            {
                this.GenerationMasterQuestion();

                IEditionsStreamingService service = Lanlavik.ServiceModel.ServiceProviderHelper<IEditionsStreamingService>.Instance;
                try
                {
                    // The response is disposed when the block ends, and the streaming service is
                    // released in the finally block, even when reading the package throws.
                    using (ReponseEdition response = service.RecupererDonneesEditions(this._parametresEdition))
                    {
                        if (EditionDebugHelper.ModeTraceActif)
                        {
                            BusinessResult<string> resulatJsonResult = EditionDebugHelper.TraceReponse(response);
                            args.BusinessResult.Merge(resulatJsonResult);
                        }

                        args.BusinessResult.Merge(response.Br);

                        if (response.Br.IsSuccess)
                        {
                            // The dictionaries receive the return parameters before the package is
                            // built, so the values provided later for this form type are already
                            // in place.
                            if (!EnumerableHelper.IsNullOrEmpty(response.ParametresRetour) && this._fournisseurEditions.Dictionnaires is not null)
                            {
                                this._fournisseurEditions.Dictionnaires.TransmettreDonneesPourProvide(this._parametresEdition.IdentForme.TypeForme, response.ParametresRetour);
                            }

                            try
                            {
                                // An OutOfMemoryException while reading the stream is turned into
                                // a business error saying the edition is too large. The package
                                // stays unset and the remaining steps see a failed result.
                                args.Package = DocumentPackage.FromStream(response.Stream, response.Length);
                            }
                            catch (OutOfMemoryException)
                            {
                                args.BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.EditionTropVolumineuse"));
                                /* NOP => on leve une BuisnessError */
                            }

                            if (args.BusinessResult.IsSuccess)
                            {
                                this.GererContexteEtFinGeneration(args, response);
                            }

                            // Warnings are shown only when there is no error, and are cleared once
                            // displayed.
                            if (args.BusinessResult.IsSuccess && args.BusinessResult.HasViolations(BusinessViolationLevel.Warning))
                            {
                                UIBusinessResultHelper.ShowViolations(args.BusinessResult, false);
                                args.BusinessResult.ClearWarnings();
                            }
                        }
                        else
                        {
                            // On a back-end failure, the temporary tables for this form's
                            // NomReportId are deleted. The package and the context are cleared so
                            // that no further request is made for this generation.
                            args.BusinessResult.Merge(ServiceProviderHelper<IEditionsService>.Instance.SupprimerTablesTemporaires(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this._parametresEdition.NomReportId));
                            args.Package = null;
                            args.Context = null;
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(service);
                }
            }
        }

        /// <summary>
        /// Trace les paramètres de l'édition lorsque le mode trace est actif
        /// </summary>
        private void GenerationMasterQuestion()
        {
            if (EditionDebugHelper.ModeTraceActif)
            {
                Guid? perimetreIdDomaine = null;
                BusinessResult<Perimetre> perimetreResult = this.ObjetContexte.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
                if (perimetreResult.IsSuccess && perimetreResult.Value is not null)
                {
                    perimetreIdDomaine = perimetreResult.Value.Id;
                }

                EditionDebugHelper.TraceParametres(this._parametresEdition, perimetreIdDomaine);
            }
        }

        /// <summary>
        /// Maj du context et relaie l'action de fin de génération
        /// </summary>
        /// <param name="args">Les arguments du behavior</param>
        /// <param name="response">La réponse du backend</param>
        private void GererContexteEtFinGeneration(NeedDocumentPackageEventArgs args, ReponseEdition response)
        {
            // The back end's context is handed back to the behavior so that the next request
            // continues this form or ends the chain.
            args.Context = response.Contexte;
            if (args.Context is not null)
            {
                if ((args.Context as ContexteEditionBase).FinGeneration.Value)
                {
                    this.TraitementsFinGeneration(args);
                }
            }
            else
            {
                // A response without a context gives no package.
                args.Package = null;
            }
        }

        /// <summary>
        /// Traitements effectués à la fin de la génération d'une forme
        /// </summary>
        /// <param name="args">Les arguments du behavior</param>
        private void TraitementsFinGeneration(NeedDocumentPackageEventArgs args)
        {
            // Per-form quality, duplex and tray apply only to the newer état-forme setup. The
            // older setup keeps the render settings as they were.
            if (!this._fournisseurEditions.EstAncienParametrageEtatForme)
            {
                MettreAJourParametresRenduPourLaForme(this.Render, this._parametresRendu, this._fournisseurEditions, this._indexFormeCourante);
            }

            // The render settings above must be applied before this increment, because they belong
            // to the form that just finished. Moving the increment earlier would give that form
            // the next form's quality, duplex and tray.
            this._indexFormeCourante++;

            // Clôture
            if (this._nativeGenerateAction is not NativeGenerateAction.Preview)
            {
                if (this._fournisseurEditions.Etat is null)
                {
                    if (this._indexFormeCourante >= this._fournisseurEditions.Formes.Count)
                    {
                        args.Context = null;
                    }
                }
                else
                {
                    if (this._indexFormeCourante >= this._fournisseurEditions.EtatFormes.Count)
                    {
                        args.Context = null;
                    }
                }
            }
        }

        /// <summary>
        /// Met à jour les paramètres de rendu selon les informations de l'état forme en cours de génération
        /// </summary>
        /// <param name="render">Render dont on met à jour les paramètres de rendu</param>
        /// <param name="parametresRendu">Les paramètres de rendu de l'édition</param>
        /// <param name="fournisseurEditions">Les informations des états et de leurs formes</param>
        /// <param name="indexFormeCourante">L'index de la forme en cours de génération</param>
        private static void MettreAJourParametresRenduPourLaForme(DocumentRender render, ParametresRenduEdition parametresRendu, IFournisseurEditionsEtatEtFormes fournisseurEditions, int indexFormeCourante)
        {
            // Without an état and état-formes, the edition-wide quality and RectoVerso are used,
            // and the paper source is left as it was.
            QualiteImpression qualiteImpressionForme = parametresRendu.Qualite;
            ModeRectoVerso modeRectoVersoForme = ModeRectoVerso.RectoVerso;

            // si on a un état on récupère la qualité et le mode recto verso de la forme courante
            if (fournisseurEditions is not null && fournisseurEditions.Etat is not null && !EnumerableHelper.IsNullOrEmpty(fournisseurEditions.EtatFormes))
            {
                qualiteImpressionForme = ParametresRenduEditionUIRules.DeterminerQualiteImpressionForme(parametresRendu.Qualite, fournisseurEditions.EtatFormes[indexFormeCourante]);

                // A one-sided ticket ignores the form's duplex mode and keeps RectoVerso, which
                // maps to Recto below. The paper tray is still taken from the état-forme.
                if (render.RenderSettings.PrinterSettings.PrintTicket.Duplexing.GetValueOrDefault() != Duplexing.OneSided)
                {
                    if (fournisseurEditions.EtatFormes[indexFormeCourante].ModeRectoVerso.HasValue)
                    {
                        modeRectoVersoForme = fournisseurEditions.EtatFormes[indexFormeCourante].ModeRectoVerso.Value;
                    }
                }

                render.PrintSettings.PaperSource = fournisseurEditions.EtatFormes[indexFormeCourante].BacImprimante;
            }

            // Each quality changes only the one setting named in its case. Any value not listed
            // switches the ticket back to colour output.
            switch (qualiteImpressionForme)
            {
                case QualiteImpression.Brouillon:
                    {
                        render.RenderSettings.CanRenderInDraftQuality = true;
                        break;
                    }

                case QualiteImpression.Noire:
                    {
                        render.RenderSettings.PrinterSettings.PrintTicket.OutputColor = OutputColor.Monochrome;
                        break;
                    }

                case QualiteImpression.Normal:
                    {
                        render.RenderSettings.ShapeRenderType = ShapeRenderType.ManagedStatic;
                        break;
                    }

                case QualiteImpression.Présérigraphiée:
                    {
                        render.RenderSettings.CanRenderInPrePrinted = true;
                        break;
                    }

                case QualiteImpression.Vectorielle:
                    {
                        render.RenderSettings.ShapeRenderType = ShapeRenderType.Metafile;
                        break;
                    }

                default:
                    {
                        render.RenderSettings.PrinterSettings.PrintTicket.OutputColor = OutputColor.Color;
                        break;
                    }
            }

            // An unlisted duplex mode falls back to Recto, the same as RectoVerso.
            switch (modeRectoVersoForme)
            {
                case ModeRectoVerso.VersoRecto:
                    {
                        render.RenderSettings.FirstPageSide = FirstPageSide.Verso;
                        break;
                    }

                case ModeRectoVerso.RectoVerso:
                    {
                        render.RenderSettings.FirstPageSide = FirstPageSide.Recto;
                        break;
                    }

                case ModeRectoVerso.VersoRectoCompteTousFeuillets:
                    {
                        render.RenderSettings.FirstPageSide = FirstPageSide.FirstVersoBlank;
                        break;
                    }

                default:
                    {
                        render.RenderSettings.FirstPageSide = FirstPageSide.Recto;
                        break;
                    }
            }

            // The ticket is reassigned as a copy carrying the changes above. UseTicket makes the
            // render take its printer settings from this ticket.
            render.RenderSettings.PrinterSettings.PrintTicket = render.RenderSettings.PrinterSettings.PrintTicket.Clone();
            render.RenderSettings.PrinterSettingsSelection = PrinterSettingsSelection.UseTicket;
        }

        /// <summary>
        /// Actions du behavior de datasource request de BehaviorPackageRequest_ReportLoaded
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="args">Arguments de l'événement</param>
        private void DSRBehavior_ReportLoaded(object sender, ReportLoadedEventArgs args)
        {
            // This rewrite applies only to generation-only runs exported as XML. Other outputs
            // keep the report's own export description.
            if (this._typeRenduGraphique == TypeRenduGraphique.GenérationSeule && this._parametresExportation is not null && this._parametresExportation.TypeExportation.Equals(TypeExportationEdition.XML))
            {
                // An empty RootContext or "_" counts as not set and is replaced. Without an état
                // it becomes the form code; with one it becomes the état code, "//" and the
                // état-forme's form code, for the same previous-form index as the background.
                if (string.IsNullOrEmpty(args.XmlExportDescription.RootContext) || string.Compare(args.XmlExportDescription.RootContext, "_", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (this._fournisseurEditions.Etat is null)
                    {
                        args.XmlExportDescription.RootContext = this._fournisseurEditions.Formes[this._indexFormeCourante == 0 ? 0 : this._indexFormeCourante - 1].Code;
                    }
                    else
                    {
                        args.XmlExportDescription.RootContext = this._fournisseurEditions.Etat.Code + "//" + this._fournisseurEditions.EtatFormes[this._indexFormeCourante == 0 ? 0 : this._indexFormeCourante - 1].CodeForme;
                    }
                }

                // Only the request made when the counter equals 1 overwrites the XML file; every
                // later form appends to it. A counter of 1 creates the file and 2, 3 and so on
                // append. A counter of 0 also appends.
                args.XmlExportDescription.FileWriteAppendMode = this._indexFormeCourante != 1;
            }
        }

        /// <summary>
        /// Actions du behavior de datasource request de NeedUniqueFieldsData
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="args">Arguments de l'événement</param>
        private void DSRBehavior_NeedUniqueFieldsData(object sender, NeedUniqueFieldsDataEventArgs args)
        {
            if (args.FieldsData is not null && args.FieldsData.HasElement())
            {
                IEnumerable<string> nomsChamps = MoteurEditionComptaRules.FiltrerChampsUniquesExpressionsVariableDictionnaire(MoteurEditionComptaRules.FiltrerChampsUniquesExpressionsNonRenseignees(args.FieldsData));
                IEnumerable<string> nomsChampsUniquesImagesDossierZZISA = MoteurEditionComptaRules.ExtraireChampsUniquesImagesDossierZZISA(nomsChamps);
                IEnumerable<string> nomsChampsUniquesImagesSocieteFacturanteZZISA = MoteurEditionComptaRules.ExtraireChampsUniquesImagesSocieteFacturanteZZISA(nomsChamps);
                // Image fields for the dossier and for the billing company are removed before the
                // dictionary lookup, so only the remaining names are sent to the dictionaries.
                nomsChamps = nomsChamps.Except(nomsChampsUniquesImagesDossierZZISA).ToList();
                nomsChamps = nomsChamps.Except(nomsChampsUniquesImagesSocieteFacturanteZZISA).ToList();
                if (!EnumerableHelper.IsNullOrEmpty(nomsChamps) && this._fournisseurEditions.Dictionnaires is not null)
                {
                    IEnumerable<string> nomChampsVariablesDictionnaires = MoteurEditionComptaRules.ExtraireVariablesDictionnairesNonVirtuel(nomsChamps);
                    if (!EnumerableHelper.IsNullOrEmpty(nomChampsVariablesDictionnaires))
                    {
                        BusinessResult<Dictionary<string, string>> res = null;
                        res = this._fournisseurEditions.Dictionnaires.RecupererVariablesDictionnaires(nomChampsVariablesDictionnaires);
                        args.BusinessResult.Merge(res);
                        if (args.BusinessResult.IsSuccess && res.Value is not null)
                        {
                            foreach (KeyValuePair<string, string> item in res.Value)
                            {
                                // A field is matched by exact ordinal name, and only the first
                                // match is filled. Empty values and unmatched names leave the
                                // field unchanged.
                                FieldData fieldToModif = args.FieldsData.FirstOrDefault(fd => string.Equals(fd.Field.Name, item.Key));
                                if (fieldToModif is not null && !string.IsNullOrEmpty(item.Value))
                                {
                                    switch (fieldToModif.Field.FieldType)
                                    {
                                        case FieldType.Boolean:
                                            fieldToModif.Value = item.Value;
                                            break;
                                        case FieldType.Number:
                                            // Decimal and double values are parsed with the
                                            // current culture, so the dictionary text must use its
                                            // decimal separator. Field types not listed keep their
                                            // value.
                                            fieldToModif.Value = Convert.ToDecimal(item.Value, CultureInfo.CurrentCulture);
                                            break;
                                        case FieldType.Date:
                                            // "00:00:00" and "0" stand for no date and set the
                                            // value to null. Any other text must parse as a date
                                            // in the current culture, or Convert throws
                                            // FormatException.
                                            if (!object.Equals(item.Value, "00:00:00") && !object.Equals(item.Value, "0"))
                                            {
                                                fieldToModif.Value = Convert.ToDateTime(item.Value, CultureInfo.CurrentCulture);
                                            }
                                            else
                                            {
                                                fieldToModif.Value = null;
                                            }

                                            break;
                                        case FieldType.Double:
                                            fieldToModif.Value = Convert.ToDouble(item.Value, CultureInfo.CurrentCulture);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Actions du behavior de datasource request de BehaviorPackageRequest_NeedDisplayFormatStyle
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="e">Arguments de l'événement</param>
        private void DSRBehavior_NeedDisplayFormatStyle(object sender, NeedDisplayFormatStyleEventArgs e)
        {
            BusinessResult<Collection<DisplayFormatStyle>> formatsAffichageResult = this._fournisseurEditions.Parametrages.DeterminerFormatsAffichages();
            e.BusinessResult.Merge(formatsAffichageResult);
            // An empty or failed result leaves the renderer's display formats unchanged.
            if (e.BusinessResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(formatsAffichageResult.Value))
            {
                /* $NIVEAU-UTILISATEUR$ => Charger les formats d'affichage et les passer dans la propriété ci-dessous */
                e.DisplayFormatStyles = formatsAffichageResult.Value;
            }
        }

        /// <summary>
        /// Actions du behavior de datasource request de BehaviorPackageRequest_NeedGraphicStyle
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="e">Arguments de l'événement</param>
        private void DSRBehavior_NeedGraphicStyle(object sender, NeedGraphicStyleEventArgs e)
        {
            BusinessResult<Collection<GraphicStyle>> stylesGraphiquesResult = this._fournisseurEditions.Parametrages.DeterminerStylesGraphiques();
            e.BusinessResult.Merge(stylesGraphiquesResult);
            // An empty or failed result leaves the renderer's graphic styles unchanged.
            if (e.BusinessResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(stylesGraphiquesResult.Value))
            {
                /* $NIVEAU-UTILISATEUR$ => Charger les styles graphiques et les passer dans la propriété ci-dessous */
                e.GraphicStyles = stylesGraphiquesResult.Value;
            }
        }
    }
}
