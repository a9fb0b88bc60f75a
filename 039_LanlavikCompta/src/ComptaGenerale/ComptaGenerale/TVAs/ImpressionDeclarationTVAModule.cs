/*
 * Prepares the print of a VAT declaration and, after a qualifying print, records a dictionary
 * value. OnInitialized registers the module as owner of the EditionModule and subscribes to its
 * ApresLancementEdition event. InitialiserContexte checks the ids, and
 * ChargerImpressionDeclarationTVA then loads the declaration, requires a fiscal year covering its
 * date, and initializes the ImpressionTVA report. The after-print handler reads the declaration's
 * parameterized data. When the VAT test flag and EditionsTVARules allow it, the handler stores the
 * current time as "DPDAE.TVADT" for that fiscal year.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class ImpressionDeclarationTVAModule : UIItemModule<ImpressionDeclarationTVAUI, ImpressionDeclarationTVAUIView>, IContexteInitialiseur<ContexteDeclarationTVA>, IEditionModule
    {
        private bool _testUiFormProxy;
        /// <summary>
        /// Obtained through InstanceFor on each access; both OnInitialized and
        /// ChargerImpressionDeclarationTVA reach the edition service through this property.
        /// </summary>
        public EditionModule EditionModule
        {
            get { return this.InstanceFor(EditionModule.Description); }
        }

        /// <summary>
        /// Set by the form's proxy test hook; when true, InitialiserContexte returns before any
        /// check.
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        public ImpressionDeclarationTVAModule() : base(UIModuleBaseOptions.NotNotifyEditing)
        {
        }

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Le module est initialisé
            this.EditionModule.InitializeModuleOwner(this);
            // The handler reads CurrentEntity.DeclarationTVA, so it relies on
            // ChargerImpressionDeclarationTVA having set an entity before an edition is launched.
            this.EditionModule.ApresLancementEdition += EditionFaite_ApresLancementEdition;
        }

        /// <summary>
        /// Each missing or empty piece throws ArgumentNullException naming contexte. ExerciceId
        /// must be non-empty, but only DossierId and DeclarationTVAId are passed on; the fiscal
        /// year is found later from the declaration date.
        /// </summary>
        public void InitialiserContexte(ContexteDeclarationTVA contexte)
        {
            if (this.TestUiFormProxy)
                return;

            if (contexte == null)
            {
                throw new ArgumentNullException("contexte", "ImpressionDeclarationTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre == null)
            {
                throw new ArgumentNullException("contexte", "ImpressionDeclarationTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.DeclarationTVAId.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("contexte", "ImpressionDeclarationTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.DossierId.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("contexte", "ImpressionDeclarationTVAModule.InitialiserContexte");
            }

            if (contexte.Parametre.ExerciceId.Equals(Guid.Empty))
            {
                throw new ArgumentNullException("contexte", "ImpressionDeclarationTVAModule.InitialiserContexte");
            }

            this.ChargerImpressionDeclarationTVA(contexte.Parametre.DossierId, contexte.Parametre.DeclarationTVAId);
        }

        private void ChargerImpressionDeclarationTVA(Guid dossierId, Guid declarationId)
        {
            BusinessResult<DeclarationTVA> resultDeclarationTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(dossierId, declarationId, Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA.DeclarationTVACode);
            // A failed call or a null declaration both lead to the else branch, which clears
            // CurrentEntity.
            if (this.CheckBusinessResult(resultDeclarationTVA) == true && resultDeclarationTVA.Value != null)
            {
                // CurrentEntity is set here even if the later fiscal-year or context steps fail,
                // so the after-print handler can still read the declaration.
                this.CurrentEntity = new ImpressionDeclarationTVAUI() { DeclarationTVA = resultDeclarationTVA.Value };
                // INITIALISER L'EDITION
                FiltresEditionUI filtre = new FiltresEditionUI
                {
                    DomaineId = Progiciel.ServiceModel.ClientContext.Current.DomainId,
                    DossierId = resultDeclarationTVA.Value.DossierId,
                    DateDebutN = resultDeclarationTVA.Value.DateDeclaration,
                    DateFinN = resultDeclarationTVA.Value.DateDeclaration,
                    ClasseEcriture = Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ClasseEcritureEtat.E,
                    GestionExtraComptable = false
                };
                // Finds the fiscal year that contains the declaration date for the declaration's
                // dossier. If the call fails or returns null, the edition is not initialized.
                BusinessResult<Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultExercice = this.ExerciceDataProvider.ChargerExerciceParDate(
                    new Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice()
                    {
                        DossierId = resultDeclarationTVA.Value.DossierId
                    }, resultDeclarationTVA.Value.DateDeclaration);

                if (this.CheckBusinessResult(resultExercice) && resultExercice.Value != null)
                {
                    // The criteria object stays empty and the report is narrowed by filtre
                    // instead. That filter is a one-day range on DateDeclaration, so a declaration
                    // dated D covers D to D, with ClasseEcritureEtat.E and no extra-accounting
                    // data.
                    CriteresEditionTVA critereTVA = new CriteresEditionTVA();
                    // VAT working context for the domain, the dossier and the declaration date.
                    // InitialiserEditions runs only when this context is created successfully.
                    BusinessResult<UtiliserValeursClient> resultContexteValeur = UtiliserValeursClient.Creer(DonneesParametreesTVARules.ContexteTravailTva(filtre.DomaineId, filtre.DossierId, filtre.DateFinN));
                    if (this.CheckBusinessResult(resultContexteValeur) == true)
                    {
                        this.EditionModule.InitialiserEditions(TypeEtat.ImpressionTVA, critereTVA, filtre, resultContexteValeur.Value, true);
                    }
                }
            }
            else
            {
                this.CurrentEntity = null;
            }
        }

        public Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider ExerciceDataProvider
        {
            get { return base.InstanceFor(Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Runs after each edition launch. Every result is merged into one BusinessResult and
        /// reported once by CheckBusinessResult at the end. Any failure along the way stops the
        /// later steps but is still shown.
        /// </summary>
        private void EditionFaite_ApresLancementEdition(object sender, ApresLancementEditionEventArgs e)
        {
            BusinessResult<Dictionary<string, object>> businessResult = new BusinessResult<Dictionary<string, object>>();

            // The domain here comes from EntreeComptaUIContext.DefaultContext, not from
            // ClientContext as it does in the print filter.
            BusinessResult<UtiliserValeursClient> resultContexteValeur = UtiliserValeursClient.Creer(DonneesParametreesTVARules.ContexteTravailDecl(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.IdDomaine, CurrentEntity.DeclarationTVA));
            businessResult.Merge(resultContexteValeur);
            if (businessResult.IsSuccess == true)
            {
                // Reads the declaration's parameterized values, also loading parent classes, into
                // a dictionary keyed by expression strings.
                businessResult.MergeAll(resultContexteValeur.Value.LireListeValeurParExpression(DonneesParametreesTVARules.ObtenirListeDonneesALireDeclTVA(CurrentEntity.DeclarationTVA), EnumTypeChargementClasseParametree.Parents));
                // The flag is looked up by an expression built from the STD perimeter, the VAT
                // declaration class and the test-flag data code. A missing key, a null value or
                // text that bool.TryParse rejects (e.g. "1") ends the handler without recording
                // anything. So does AlimenterTVADTNecessaire returning false for this output's
                // printer, export and rendering settings, report code and flag.
                if (businessResult.IsSuccess == true
                    && !businessResult.Value.IsNullOrEmpty()
                    && businessResult.Value.TryGetValue(DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, DonneesParametreesTVARules.CstCodeDonneeFlTestTVA), out var result)
                    && result != null
                    && bool.TryParse(result.ToString(), out var flTestTVA)
                    && EditionsTVARules.AlimenterTVADTNecessaire(e.EstImprimante, e.ParametresExportationEdition, e.ParametresRenduEdition, e.Etat.Code, flTestTVA) == true)
                {
                    // Restricts the stored value to one fiscal year, one dossier and the
                    // ExecutionDirecte entry type.
                    CriteresValeurs crit = new CriteresValeurs();
                    crit.Exercices = new List<Guid>();
                    BusinessResult<Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultExercice = this.ExerciceDataProvider.ChargerExerciceParDate(new Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice()
                    {
                        DossierId = CurrentEntity.DeclarationTVA.DossierId
                    }, CurrentEntity.DeclarationTVA.DateDeclaration);

                    businessResult.Merge(resultExercice);
                    if (businessResult.IsSuccess == true && resultExercice.Value != null)
                    {
                        crit.Exercices.Add(resultExercice.Value.Id);
                        crit.Dossiers = new List<Guid>();
                        crit.Dossiers.Add(CurrentEntity.DeclarationTVA.DossierId);

                        crit.TypesEcriture = new List<TypeEcriture>();
                        crit.TypesEcriture.Add(TypeEcriture.ExecutionDirecte);

                        // Stores the current local time under "DPDAE.TVADT"; a failure is merged
                        // and reported by the final CheckBusinessResult.
                        businessResult.Merge(this.InstanceFor(ValeursDicoBusinessDataProvider.Description).EnregistrerValeur("DPDAE.TVADT", System.DateTime.Now, crit));
                    }
                }
            }

            this.CheckBusinessResult(businessResult);
        }
    }
}
