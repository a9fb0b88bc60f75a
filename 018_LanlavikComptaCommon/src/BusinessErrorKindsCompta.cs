/*
 * Defines the accounting module's business error codes as static readonly integers, grouped into
 * nested static classes. Each group gets a block base from GetNewBaseId, given either
 * ApplicationsBusinessErrorKinds.COBase or a parent block's base, plus a start offset and a width.
 * Each code is GetNewId of a block base and a small ordinal. Blocks nest into a tree whose
 * top-level windows, as offsets from COBase, start at 50001 and end at 65000. C# runs static field
 * initializers in textual order within a type, so each base field must sit above the codes that
 * read it.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Inherits GetNewBaseId and GetNewId from BusinessErrorKinds. The nested static classes call
	/// them unqualified because C# name lookup inside a nested type also searches the enclosing
	/// type and its base classes. The class holds no instance state, and callers reach a code
	/// through its group, as in BusinessErrorKindsCompta.Balance.JournalAbsent.
	/// </summary>
	public class BusinessErrorKindsCompta : BusinessErrorKinds
	{
        /// <summary>
        /// The only constructor is private, so code outside this class can neither create an
        /// instance nor declare a type deriving from it. The codes can therefore be used only
        /// through the static nested classes.
        /// </summary>
        private BusinessErrorKindsCompta()
        {
        }

        public static class Cloture
        {
            /// <summary>
            /// Claims offsets 64951 to 65000 from COBase (start 64951, width 50), the highest
            /// window in this class, directly after Editions, which ends at 64950. Ordinals 1 to 18
            /// are taken, leaving 19 to 50. Nothing in this file stops an ordinal from passing the
            /// width, so keeping new codes at 50 or below is up to whoever adds them.
            /// </summary>
            private static readonly int ClotureErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64951, 50);

            /// <summary>
            /// Every code in the file follows this pattern. GetNewId receives only the block base
            /// and an ordinal, never the field's name or its line position, so moving or renaming a
            /// declaration does not change what is passed, while editing the ordinal does. Two
            /// fields with the same base and ordinal would hand GetNewId identical arguments.
            /// </summary>
            public static readonly int ErreurImmoAmort = GetNewId(ClotureErrorsBase, 1);
            public static readonly int ErreurImmoSimulation = GetNewId(ClotureErrorsBase, 2);
            public static readonly int ErreurCessionImmoSimulation = GetNewId(ClotureErrorsBase, 3);
            public static readonly int ErreurImmoErronee = GetNewId(ClotureErrorsBase, 4);
            public static readonly int ErreurDateAmortCalule = GetNewId(ClotureErrorsBase, 5);
            public static readonly int ErreurRechercheImmo = GetNewId(ClotureErrorsBase, 6);
            public static readonly int ErreurEtalonStock = GetNewId(ClotureErrorsBase, 7);
            public static readonly int ErreurStockSituationOuverte = GetNewId(ClotureErrorsBase, 8);
            public static readonly int ErreurEtalonEmpruntContrat = GetNewId(ClotureErrorsBase, 9);
            public static readonly int ErreurEmprSituationOuverte = GetNewId(ClotureErrorsBase, 10);
            public static readonly int ErreurVisaEmprObligatoire = GetNewId(ClotureErrorsBase, 11);
            public static readonly int ErreurVisaContratObligatoire = GetNewId(ClotureErrorsBase, 12);
            public static readonly int ErreurCptBeneficePerteAbsent = GetNewId(ClotureErrorsBase, 13);
            public static readonly int ErreurAffResultatCptVariationCapitalNonInexistant = GetNewId(ClotureErrorsBase, 14);
            public static readonly int ErreurAffResultatCptVariationCapitalNonRenseigne = GetNewId(ClotureErrorsBase, 15);
            public static readonly int ErreurCompteSansLibelle = GetNewId(ClotureErrorsBase, 16);
            public static readonly int ErreurDeclarationTVANonCloturee = GetNewId(ClotureErrorsBase, 17);
            public static readonly int ErreurJournalSansLibelle = GetNewId(ClotureErrorsBase, 18);
        }

        public static class DossierControl
        {
            /// <summary>
            /// Window 64881 to 64900 (width 20), wedged between ValDico, which ends at 64880, and
            /// Editions, which starts at 64901. Growing the width would run into Editions' offsets.
            /// Five of the twenty ordinals are used.
            /// </summary>
            private static readonly int DossierControlErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64881, 20);

            public static readonly int VisaManuelInterdit = GetNewId(DossierControlErrorsBase, 1);
            public static readonly int ModifPointEnSuspensInterdit = GetNewId(DossierControlErrorsBase, 2);
            public static readonly int CommentaireObligatoire = GetNewId(DossierControlErrorsBase, 3);
            public static readonly int ParametrageProgTrvIncoherent = GetNewId(DossierControlErrorsBase, 4);
            public static readonly int DeplacementLimiteChapitre = GetNewId(DossierControlErrorsBase, 5);
        }

        public static class AgregateurBalance
        {
            /// <summary>
            /// Window 63801 to 63810, directly after Comptes (63701 to 63800) and directly before
            /// ConsultationMvt at 63811. Only ordinals 1 to 3 are used, leaving 4 to 10.
            /// </summary>
            private static readonly int AgregateurBalanceErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63801, 10);

            /// <summary>
            /// A field named ExerciceNonTrouve also exists in Common. The two are fed different
            /// bases, so code that names one must qualify it with its nested class.
            /// </summary>
            public static readonly int ExerciceNonTrouve = GetNewId(AgregateurBalanceErrorsBase, 1);
            public static readonly int PeriodeNonTrouve = GetNewId(AgregateurBalanceErrorsBase, 2);
            public static readonly int JournalNonTrouve = GetNewId(AgregateurBalanceErrorsBase, 3);
        }

        /// <summary>
        /// Unlike most groups, Analytique keeps its child bases as fields declared directly on
        /// itself, while the codes live partly here and partly in nested classes. C# lets a nested
        /// type read private members of its enclosing type, which is how Parametrages, Repartition
        /// and RepartitionActivite use bases declared outside them.
        /// </summary>
        public static class Analytique
        {
            /// <summary>
            /// Public base. Window 62151 to 62550 (width 400) from COBase, right after TVA (62001
            /// to 62150) and right before Ecriture's common window at 62551. Its four children take
            /// relative offsets 1–100, 101–200, 201–250 and 251–300, so 301 to 400 are claimed by
            /// no child in this class.
            /// </summary>
            public static readonly int AnalytiqueErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62151, 400);

            #region commun
            /// <summary>
            /// This base and its three siblings below all read AnalytiqueErrorsBase, so
            /// AnalytiqueErrorsBase has to stay first in Analytique. A static field read before its
            /// own initializer has run still holds 0, and every child computed from it would then
            /// be placed relative to 0.
            /// </summary>
            private static readonly int CommunErrorsBase = GetNewBaseId(AnalytiqueErrorsBase, 1, 100);

            /// <summary>
            /// The only code on the Commun base, ordinal 1 of its 100 relative slots.
            /// </summary>
            public static readonly int ErreurRepartitionInconnue = GetNewId(CommunErrorsBase, 1);
            #endregion

            #region parametrage

            /// <summary>
            /// Covers relative offsets 101 to 200 inside Analytique. Only the classes nested in
            /// Parametrages read it. Their first access triggers Analytique's type initialization,
            /// because the runtime initializes a type before one of its static fields is read, so
            /// this value is ready when they need it.
            /// </summary>
            private static readonly int ParametrageErrorsBase = GetNewBaseId(AnalytiqueErrorsBase, 101, 100);

            /// <summary>
            /// Has no fields of its own. It only groups the four sub-blocks, so callers write
            /// Analytique.Parametrages.Activites.X. The sub-blocks take relative windows 1–20,
            /// 21–60, 61–70 and 71–80 inside Parametrage, leaving 81 to 100 unclaimed.
            /// </summary>
            public static class Parametrages
            {
                #region quantites

                public static class Quantites
                {
                    /// <summary>
                    /// Relative window 1 to 20 inside Parametrage. Four ordinals are used, so 5 to
                    /// 20 remain before Activites begins at 21.
                    /// </summary>
                    private static readonly int QuantitesErrorsBase = GetNewBaseId(ParametrageErrorsBase, 1, 20);

                    public static readonly int CreationQuantiteUniciteCode = GetNewId(QuantitesErrorsBase, 1);
                    public static readonly int CodeQuantiteObligatoire = GetNewId(QuantitesErrorsBase, 2);
                    public static readonly int LibelleQuantiteObligatoire = GetNewId(QuantitesErrorsBase, 3);
                    public static readonly int QuantiteInexistante = GetNewId(QuantitesErrorsBase, 4);
                }
                #endregion

                #region activites

                public static class Activites
                {
                    /// <summary>
                    /// Relative window 21 to 60 (width 40), starting exactly where Quantites'
                    /// twenty slots end. Ordinals 1 to 12 are used.
                    /// </summary>
                    private static readonly int ActivitesErrorsBase = GetNewBaseId(ParametrageErrorsBase, 21, 40);

                    public static readonly int CreationActiviteUniciteCode = GetNewId(ActivitesErrorsBase, 1);
                    public static readonly int CodeActiviteObligatoire = GetNewId(ActivitesErrorsBase, 2);
                    public static readonly int LibelleActiviteObligatoire = GetNewId(ActivitesErrorsBase, 3);
                    public static readonly int QuantiteActiviteObligatoire = GetNewId(ActivitesErrorsBase, 4);
                    public static readonly int AssociationQuantiteActiviteDoublon = GetNewId(ActivitesErrorsBase, 5);
                    public static readonly int AjoutActiviteDansSonPropreGroupe = GetNewId(ActivitesErrorsBase, 6);
                    public static readonly int AjoutActiviteDejaPresenteDansGroupe = GetNewId(ActivitesErrorsBase, 7);
                    public static readonly int ImpossibleCreerSousActivite = GetNewId(ActivitesErrorsBase, 8);
                    public static readonly int ActiviteInexistante = GetNewId(ActivitesErrorsBase, 9);
                    public static readonly int SuppressionActiviteImpossible = GetNewId(ActivitesErrorsBase, 10);
                    public static readonly int ActiviteMasqueAbsent = GetNewId(ActivitesErrorsBase, 11);
                    public static readonly int NouvelleDecoupeAbsente = GetNewId(ActivitesErrorsBase, 12);
                }
                #endregion

                #region modeles_quantites

                public static class ModelesQuantites
                {
                    /// <summary>
                    /// Relative window 61 to 70, right after Activites ends at 60. Two ordinals are
                    /// used.
                    /// </summary>
                    private static readonly int ModelesQuantitesErrorsBase = GetNewBaseId(ParametrageErrorsBase, 61, 10);

                    public static readonly int CreationUniciteCodeEtTypeExercice = GetNewId(ModelesQuantitesErrorsBase, 1);
                    public static readonly int UniciteMasque = GetNewId(ModelesQuantitesErrorsBase, 2);
                }
                #endregion

                #region axes

                public static class Axes
                {
                    /// <summary>
                    /// Relative window 71 to 80, the last Parametrage child. Only ordinal 1 is
                    /// taken.
                    /// </summary>
                    private static readonly int AxesErrorsBase = GetNewBaseId(ParametrageErrorsBase, 71, 10);

                    public static readonly int AxeInexistant = GetNewId(AxesErrorsBase, 1);
                }
                #endregion
            }
            #endregion

            #region repartition

            /// <summary>
            /// Relative window 201 to 250 inside Analytique, directly after Parametrage's 101–200.
            /// It is declared on Analytique rather than inside the Repartition class below, which
            /// reads it as an enclosing private field.
            /// </summary>
            private static readonly int RepartitionErrorsBase = GetNewBaseId(AnalytiqueErrorsBase, 201, 50);

            public static class Repartition
            {
                /// <summary>
                /// Ordinals 1 to 12 are used out of the block's 50 slots.
                /// </summary>
                public static readonly int NecessiteActivite = GetNewId(RepartitionErrorsBase, 1);
                public static readonly int UniciteActivite = GetNewId(RepartitionErrorsBase, 2);
                public static readonly int ControleBornesPourcentageRepartition = GetNewId(RepartitionErrorsBase, 3);
                public static readonly int AffectationSuperieureA100Pourcent = GetNewId(RepartitionErrorsBase, 4);
                public static readonly int SommePourcentagesAffectation = GetNewId(RepartitionErrorsBase, 5);
                public static readonly int NecessiteProrata = GetNewId(RepartitionErrorsBase, 6);
                public static readonly int ProratasDifferents = GetNewId(RepartitionErrorsBase, 7);
                public static readonly int ProratasDifferentsEtPourcentagesManquants = GetNewId(RepartitionErrorsBase, 8);
                public static readonly int Repartition100PourcentEtProrata = GetNewId(RepartitionErrorsBase, 9);
                public static readonly int SommePourcentagesDifferenteDe100Pourcent = GetNewId(RepartitionErrorsBase, 10);
                public static readonly int CorrespondanceActiviteEtMasque = GetNewId(RepartitionErrorsBase, 11);
                public static readonly int RepartitionAnalytiqueNonValide = GetNewId(RepartitionErrorsBase, 12);
            }
            #endregion

            #region repartition_activite

            /// <summary>
            /// Relative window 251 to 300, continuing straight after Repartition's 201–250. Like
            /// RepartitionErrorsBase, it is declared on Analytique and read from the nested class
            /// below.
            /// </summary>
            private static readonly int RepartitionActiviteErrorsBase = GetNewBaseId(AnalytiqueErrorsBase, 251, 50);

            public static class RepartitionActivite
            {
                /// <summary>
                /// Two ordinals, 1 and 2, of the 50 slots in this window.
                /// </summary>
                public static readonly int UniciteActivitePourRepartition = GetNewId(RepartitionActiviteErrorsBase, 1);
                public static readonly int ActiviteObligatoire = GetNewId(RepartitionActiviteErrorsBase, 2);
            }
            #endregion
        }

        public static class Balance
        {
            /// <summary>
            /// Window 63551 to 63600, following Bouchons (63501 to 63550) and preceding Lettrage at
            /// 63601. Ordinals 1 to 22 are used, with no sub-blocks.
            /// </summary>
            private static readonly int BalanceErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63551, 50);

            public static readonly int DossierIdObligatoire = GetNewId(BalanceErrorsBase, 1);
            public static readonly int PeriodePObligatoire = GetNewId(BalanceErrorsBase, 2);
            public static readonly int IntervalleCompteObligatoire = GetNewId(BalanceErrorsBase, 3);
            public static readonly int CompteResultatBeneficeObligatoire = GetNewId(BalanceErrorsBase, 4);
            public static readonly int CompteResultatPerteObligatoire = GetNewId(BalanceErrorsBase, 5);
            public static readonly int EcartDebutSuperieurEcartFin = GetNewId(BalanceErrorsBase, 6);
            public static readonly int SoldeDebutSuperieurSoldeFin = GetNewId(BalanceErrorsBase, 7);
            /// <summary>
            /// CompteDebutSuperieurCompteFin is also declared in Contrats and in IntervallesCompte.
            /// Each copy is built from its own block base, so code that tests a received code must
            /// compare it with the field of the intended group.
            /// </summary>
            public static readonly int CompteDebutSuperieurCompteFin = GetNewId(BalanceErrorsBase, 8);
            public static readonly int CumulDebutSuperieurCumulFin = GetNewId(BalanceErrorsBase, 9);
            public static readonly int PPM1ValeurDebutSuperieurValeurFin = GetNewId(BalanceErrorsBase, 10);
            public static readonly int PPM1PourcentageDebutSuperieurPourcentageFin = GetNewId(BalanceErrorsBase, 11);
            public static readonly int BalanceCompteARafraichir = GetNewId(BalanceErrorsBase, 12);
            public static readonly int DateDebutInferieureDateDebutPremierExercice = GetNewId(BalanceErrorsBase, 13);
            public static readonly int CompteHorsIntervalle = GetNewId(BalanceErrorsBase, 14);
            public static readonly int ImportPPImpossible = GetNewId(BalanceErrorsBase, 15);
            public static readonly int DatePieceHorsExerciceOuvert = GetNewId(BalanceErrorsBase, 16);
            public static readonly int JournalInexistant = GetNewId(BalanceErrorsBase, 17);
            public static readonly int DatePostDateDerArrJnl = GetNewId(BalanceErrorsBase, 18);
            public static readonly int SupprimerLigneChgmtExo = GetNewId(BalanceErrorsBase, 19);
            public static readonly int DatePieceAbsente = GetNewId(BalanceErrorsBase, 20);
            public static readonly int JournalAbsent = GetNewId(BalanceErrorsBase, 21);
            public static readonly int BalanceNonEquilibree = GetNewId(BalanceErrorsBase, 22);
        }

        public static class Bouchons
        {
            /// <summary>
            /// Window 63501 to 63550. No code is built on this base directly. Only the ParamHelper
            /// sub-block below is carved from it, at relative 1 to 10.
            /// </summary>
            private static readonly int BouchonsErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63501, 50);

            #region paramhelper
            /// <summary>
            /// Relative window 1 to 10 inside Bouchons. The three codes are exposed straight on
            /// Bouchons; the surrounding region only marks which sub-block feeds them.
            /// </summary>
            private static readonly int ParamHelperErrorsBase = GetNewBaseId(BouchonsErrorsBase, 1, 10);

            public static readonly int ErreurTypeNonTraite = GetNewId(ParamHelperErrorsBase, 1);
            public static readonly int ErreurConversionType = GetNewId(ParamHelperErrorsBase, 2);
            public static readonly int ErreurLibelleNonValide = GetNewId(ParamHelperErrorsBase, 3);
            #endregion
        }

        public static class CommentaireRevision
        {
            /// <summary>
            /// Window 64791 to 64800, ending just before Entreprise at 64801. One of its ten
            /// ordinals is used.
            /// </summary>
            private static readonly int CommentaireErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64791, 10);

            public static readonly int LibelleObligatoire = GetNewId(CommentaireErrorsBase, 1);
        }

        public static class Entreprise
        {
            /// <summary>
            /// Public base. Window 64801 to 64850, ending right before Vue at 64851. Only ordinal 1
            /// is taken.
            /// </summary>
            public static readonly int EntrepriseErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64801, 50);

            public static readonly int ErreurRecuperationEntrepriseGI = GetNewId(EntrepriseErrorsBase, 1);
        }

        public static class FiltreEvolueCompta
        {
            /// <summary>
            /// Window 64861 to 64870, between Vue (64851 to 64860) and ValDico (from 64871).
            /// </summary>
            private static readonly int FiltreEvolueComptaErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64861, 10);

            public static readonly int TypeDonneeIncompatible = GetNewId(FiltreEvolueComptaErrorsBase, 1);
        }

        public static class Editions
        {
            /// <summary>
            /// Window 64901 to 64950. Cloture begins at 64951, right after it, and DossierControl
            /// ends at 64900, right before it.
            /// </summary>
            private static readonly int EditionsErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64901, 50);

            public static readonly int AucuneFormeSelectionnee = GetNewId(EditionsErrorsBase, 1);
            public static readonly int AucunFichierExcelSelectionne = GetNewId(EditionsErrorsBase, 2);
        }

        /// <summary>
        /// The textual order of Contrats' sub-blocks does not match their numeric order.
        /// EcheanceContrat and ModalitePaiement are declared after compte_contrat and echange, yet
        /// take lower relative offsets. A new sub-block should therefore be placed by comparing
        /// offsets, not by reading down the file.
        /// </summary>
        public static class Contrats
        {
            /// <summary>
            /// Window 60501 to 61000, right after Emprunts (60001 to 60500) and before
            /// Immobilisation at 61001. The sub-blocks fill relative offsets 1–150, 151–180,
            /// 181–200, 201–230, 231–240 and 241–260, leaving 261 to 500 unclaimed in this class.
            /// </summary>
            private static readonly int ContratsErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 60501, 500);

            #region caracteristiques

            /// <summary>
            /// Relative window 1 to 150. Ordinals reach 114 but are not contiguous: no field passes
            /// 9, 14 or 86, so the numbering jumps from 8 to 10, from 13 to 15 and from 85 to 87.
            /// </summary>
            private static readonly int CaracteristiquesContratsErrorsBase = GetNewBaseId(ContratsErrorsBase, 1, 150);

            public static readonly int DateDebutSuperieurDateFin = GetNewId(CaracteristiquesContratsErrorsBase, 1);
            public static readonly int CompteDebutSuperieurCompteFin = GetNewId(CaracteristiquesContratsErrorsBase, 2);
            public static readonly int ContratLibelleVide = GetNewId(CaracteristiquesContratsErrorsBase, 3);
            public static readonly int ContratDejaRachete = GetNewId(CaracteristiquesContratsErrorsBase, 4);
            public static readonly int ContratDejaResilie = GetNewId(CaracteristiquesContratsErrorsBase, 5);
            public static readonly int ContratEstSimulation = GetNewId(CaracteristiquesContratsErrorsBase, 6);
            public static readonly int ContratEstNonRachete = GetNewId(CaracteristiquesContratsErrorsBase, 7);
            public static readonly int ContratEstNonResilie = GetNewId(CaracteristiquesContratsErrorsBase, 8);
            /// <summary>
            /// Ordinal 10 follows ordinal 8 on the line above. The code's identity comes from the
            /// argument alone, so a new field must pick a number no other field in this block
            /// passes.
            /// </summary>
            public static readonly int MontantOrigineHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 10);
            public static readonly int NombrePeriodesNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 11);
            public static readonly int NombrePeriodesHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 12);
            public static readonly int DatePremiereFactureNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 13);
            public static readonly int DateDebutPremierePeriodeLoyerNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 15);
            public static readonly int ValeurRachatNegatif = GetNewId(CaracteristiquesContratsErrorsBase, 16);
            public static readonly int ValeurRachatHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 17);
            public static readonly int DateRachatInferieureDateRealisation = GetNewId(CaracteristiquesContratsErrorsBase, 18);
            public static readonly int DateResiliationSuperieurDateRealisation = GetNewId(CaracteristiquesContratsErrorsBase, 19);
            public static readonly int LibelleLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 20);
            public static readonly int NumeroContratLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 21);
            public static readonly int MontantAmortissementHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 22);
            public static readonly int NombreAnneesAmortissementHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 23);
            public static readonly int NombreMoisAmortissementHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 24);
            public static readonly int TauxAmortissementHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 25);
            public static readonly int TauxAmortissementNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 26);
            public static readonly int MontantAmortissementAnterieurHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 27);
            public static readonly int MontantAmortissementAnterieurNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 28);
            public static readonly int NiveauCO2EmisHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 29);
            public static readonly int PlafondAmortissementRetenuHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 30);
            public static readonly int PuissanceFiscaleHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 31);
            public static readonly int ValeurLocativeHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 32);
            public static readonly int ValeurLocativeInferieurValeurOrigine = GetNewId(CaracteristiquesContratsErrorsBase, 33);
            public static readonly int DateDebutAmortissementInferieurDateRealisation = GetNewId(CaracteristiquesContratsErrorsBase, 34);
            public static readonly int DateDebutAmortissementInferieurDateAcquisition = GetNewId(CaracteristiquesContratsErrorsBase, 35);
            public static readonly int MontantAmortissementAnterieurSuperieurMontantAmortissement = GetNewId(CaracteristiquesContratsErrorsBase, 36);
            public static readonly int DatePremiereMiseCirculationSuperieureDateDebutAmortissement = GetNewId(CaracteristiquesContratsErrorsBase, 37);
            public static readonly int DateAcquisitionInferieureDateOrigine = GetNewId(CaracteristiquesContratsErrorsBase, 38);
            public static readonly int MontantAmortissementNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 39);
            public static readonly int NombreAnneesAmortissementNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 40);
            public static readonly int NombreMoisAmortissementNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 41);
            public static readonly int MontantAmortissementExcedentaireAnterieurHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 42);
            public static readonly int DateLeveeOptionNulle = GetNewId(CaracteristiquesContratsErrorsBase, 43);
            public static readonly int DateResiliationNulle = GetNewId(CaracteristiquesContratsErrorsBase, 44);
            public static readonly int MontantRachatNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 45);
            public static readonly int DateRealisationNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 46);
            public static readonly int TypeContratNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 47);
            public static readonly int PeriodiciteNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 48);
            public static readonly int DatePremiereMiseCirculationNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 49);
            public static readonly int NiveauCO2NonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 50);
            public static readonly int PuissanceFiscaleNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 51);
            public static readonly int ImmatriculationNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 52);
            public static readonly int DateImmatriculationNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 53);
            public static readonly int ImmatriculationLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 54);
            public static readonly int ValeurRachatNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 55);
            public static readonly int TypeBienNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 56);
            public static readonly int DateEcheance1SuperieureDateEcheance2 = GetNewId(CaracteristiquesContratsErrorsBase, 57);
            public static readonly int CompteContratNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 58);
            public static readonly int NombreModaliteInvalide = GetNewId(CaracteristiquesContratsErrorsBase, 59);
            public static readonly int CoefficientSIGNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 60);
            public static readonly int CoefficientSIGHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 61);
            public static readonly int NumeroContratDejaExistant = GetNewId(CaracteristiquesContratsErrorsBase, 62);
            public static readonly int DateAcquisitionNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 63);
            public static readonly int OrganismeLoueurLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 64);
            public static readonly int GroupeLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 65);
            public static readonly int NumeroOrdreHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 66);
            public static readonly int DateRealisationSuperieureDatePremiereFacture = GetNewId(CaracteristiquesContratsErrorsBase, 67);
            public static readonly int DateRealisationSuperieureDatePremiereEcheance = GetNewId(CaracteristiquesContratsErrorsBase, 68);
            public static readonly int NumeroCompteImmobilisationHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 69);
            public static readonly int DateResiliationEtDateLeveeOptionRenseignees = GetNewId(CaracteristiquesContratsErrorsBase, 70);
            public static readonly int MontantTVAHorsBornes = GetNewId(CaracteristiquesContratsErrorsBase, 71);
            public static readonly int EtablissementLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 72);
            public static readonly int DateDebutAmortissementSuperieureDateDernierExerciceOuvert = GetNewId(CaracteristiquesContratsErrorsBase, 73);
            public static readonly int DateDebutPremierePeriodeLoyerInferieureDateRealisation = GetNewId(CaracteristiquesContratsErrorsBase, 74);
            public static readonly int DatePremiereFactureInferieureDateRealisation = GetNewId(CaracteristiquesContratsErrorsBase, 75);
            public static readonly int ContratModifieDepuisDernierChargement = GetNewId(CaracteristiquesContratsErrorsBase, 76);
            public static readonly int CompteContratHorsRadical = GetNewId(CaracteristiquesContratsErrorsBase, 77);
            public static readonly int ContratSupprimeDepuisDernierChargement = GetNewId(CaracteristiquesContratsErrorsBase, 78);
            public static readonly int ContratAjouteDepuisDernierChargement = GetNewId(CaracteristiquesContratsErrorsBase, 79);
            public static readonly int ContratVisaModuleDonneesFiltrees = GetNewId(CaracteristiquesContratsErrorsBase, 80);
            public static readonly int ContratVisaModuleExerciceClos = GetNewId(CaracteristiquesContratsErrorsBase, 81);
            public static readonly int ContratVisaModuleExistePlusRecent = GetNewId(CaracteristiquesContratsErrorsBase, 82);
            public static readonly int ChangementRadicalCompteContratSurClotureVisaNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 83);
            public static readonly int DateRealisationSuperieureDateDernierExerciceDossier = GetNewId(CaracteristiquesContratsErrorsBase, 84);
            public static readonly int DateRealisationInferieureDateFinDernierExerciceVisaModule = GetNewId(CaracteristiquesContratsErrorsBase, 85);
            public static readonly int ModificationContratViseEntite = GetNewId(CaracteristiquesContratsErrorsBase, 87);
            public static readonly int ModificationContratViseModule = GetNewId(CaracteristiquesContratsErrorsBase, 88);
            public static readonly int ModificationContratExerciceCreationClos = GetNewId(CaracteristiquesContratsErrorsBase, 89);
            public static readonly int ModificationContratExerciceMoulinetteClos = GetNewId(CaracteristiquesContratsErrorsBase, 90);
            public static readonly int SuppressionContratViseEntite = GetNewId(CaracteristiquesContratsErrorsBase, 91);
            public static readonly int SuppressionContratViseModule = GetNewId(CaracteristiquesContratsErrorsBase, 92);
            public static readonly int SuppressionContratExerciceCreationClos = GetNewId(CaracteristiquesContratsErrorsBase, 93);
            public static readonly int SuppressionContratExerciceMoulinetteClos = GetNewId(CaracteristiquesContratsErrorsBase, 94);
            public static readonly int ManqueQualificiationDossier = GetNewId(CaracteristiquesContratsErrorsBase, 95);
            public static readonly int RachatImpossible = GetNewId(CaracteristiquesContratsErrorsBase, 96);
            public static readonly int AnnulationRachatImpossible = GetNewId(CaracteristiquesContratsErrorsBase, 97);
            public static readonly int ResiliationImpossible = GetNewId(CaracteristiquesContratsErrorsBase, 98);
            public static readonly int AnnulationResiliationImpossible = GetNewId(CaracteristiquesContratsErrorsBase, 99);
            public static readonly int CompteContratInexistant = GetNewId(CaracteristiquesContratsErrorsBase, 100);
            public static readonly int DateResiliationSuperieurDateDerniereEcheanceComptabilisee = GetNewId(CaracteristiquesContratsErrorsBase, 101);
            public static readonly int DateRachatSuperieurDateDerniereEcheanceComptabilisee = GetNewId(CaracteristiquesContratsErrorsBase, 102);
            public static readonly int DateResiliationInferieureDateDernierExerciceVise = GetNewId(CaracteristiquesContratsErrorsBase, 103);
            public static readonly int DateRachatInferieureDateDernierExerciceVise = GetNewId(CaracteristiquesContratsErrorsBase, 104);
            public static readonly int ContratInexistant = GetNewId(CaracteristiquesContratsErrorsBase, 105);
            public static readonly int TypeCarrosserieLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 106);
            public static readonly int GenreLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 107);
            public static readonly int MarqueLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 108);
            public static readonly int DenominationCommercialeLongueurMaxi = GetNewId(CaracteristiquesContratsErrorsBase, 109);
            public static readonly int TypeCarrosserieNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 110);
            public static readonly int GenreNonRenseigne = GetNewId(CaracteristiquesContratsErrorsBase, 111);
            public static readonly int SourceEnergieNonRenseignee = GetNewId(CaracteristiquesContratsErrorsBase, 112);
            public static readonly int TypeBienContratVehiculeIncorrect = GetNewId(CaracteristiquesContratsErrorsBase, 113);
            public static readonly int TypeBienContratNonVehiculeIncorrect = GetNewId(CaracteristiquesContratsErrorsBase, 114);
            #endregion

            #region compte_contrat

            /// <summary>
            /// Relative window 201 to 230, starting right after ModalitePaiement's 181–200.
            /// Ordinals run 1 to 18, then 21 to 28; no field passes 19 or 20.
            /// </summary>
            private static readonly int CompteContratErrorsBase = GetNewBaseId(ContratsErrorsBase, 201, 30);

            public static readonly int CodeCompteObligatoire = GetNewId(CompteContratErrorsBase, 1);
            public static readonly int LibelleCompteObligatoire = GetNewId(CompteContratErrorsBase, 2);
            public static readonly int CompteContratComptableObligatoire = GetNewId(CompteContratErrorsBase, 3);
            public static readonly int RadicalLePlusProcheNonTrouve = GetNewId(CompteContratErrorsBase, 4);
            public static readonly int SuppressionCompteInterditeNiveau = GetNewId(CompteContratErrorsBase, 5);
            public static readonly int SuppressionCompteInterditeContratLie = GetNewId(CompteContratErrorsBase, 6);
            public static readonly int CodeCompteExisteDejaDansPlanComptable = GetNewId(CompteContratErrorsBase, 7);
            public static readonly int CompteChgeLoyerObligatoire = GetNewId(CompteContratErrorsBase, 8);
            public static readonly int CompteChgeAPLoyerObligatoire = GetNewId(CompteContratErrorsBase, 9);
            public static readonly int CompteChgeCALoyerObligatoire = GetNewId(CompteContratErrorsBase, 10);
            public static readonly int CompteChgeAssuranceObligatoire = GetNewId(CompteContratErrorsBase, 11);
            public static readonly int CompteChgeAPAssuranceObligatoire = GetNewId(CompteContratErrorsBase, 12);
            public static readonly int CompteChgeCAAssuranceObligatoire = GetNewId(CompteContratErrorsBase, 13);
            public static readonly int CompteChgePrestationAnnexeObligatoire = GetNewId(CompteContratErrorsBase, 14);
            public static readonly int CompteChgeAPPrestationAnnexeObligatoire = GetNewId(CompteContratErrorsBase, 15);
            public static readonly int CompteChgeCAPrestationAnnexeObligatoire = GetNewId(CompteContratErrorsBase, 16);
            public static readonly int CompteComptabiliteGeneraleContratSousCompteCodeCompteContrat = GetNewId(CompteContratErrorsBase, 17);
            public static readonly int CodeSaisieDoitAvoirRadical = GetNewId(CompteContratErrorsBase, 18);
            public static readonly int TVANonRecuperableObligatoire = GetNewId(CompteContratErrorsBase, 21);
            public static readonly int TypeBienObligatoire = GetNewId(CompteContratErrorsBase, 22);
            public static readonly int TypeContratObligatoire = GetNewId(CompteContratErrorsBase, 23);
            public static readonly int NumeroAppartientRadicauxNonControles = GetNewId(CompteContratErrorsBase, 24);
            public static readonly int CreationRadicalInterdite = GetNewId(CompteContratErrorsBase, 25);
            public static readonly int CreationCompteAppartientRadicalNonControlePreferences = GetNewId(CompteContratErrorsBase, 26);
            public static readonly int LibelleCompteLongeurMaxi = GetNewId(CompteContratErrorsBase, 27);
            public static readonly int AnomalieUnciteCompteContrat = GetNewId(CompteContratErrorsBase, 28);
            #endregion

            #region echange

            /// <summary>
            /// Relative window 231 to 240. Emprunts declares fields with the same two names on its
            /// own echange window, so Contrats.EchangePresenceIdAutreEntreprise and
            /// Emprunts.EchangePresenceIdAutreEntreprise come from different bases.
            /// </summary>
            private static readonly int EchangesContratErrorsBase = GetNewBaseId(ContratsErrorsBase, 231, 10);

            public static readonly int EchangePresenceIdAutreEntreprise = GetNewId(EchangesContratErrorsBase, 1);
            public static readonly int EchangeExerciceNonPresent = GetNewId(EchangesContratErrorsBase, 2);

            #endregion

            #region echeance_contrat

            /// <summary>
            /// Nested so its codes read as Contrats.EcheanceContrat.X. The qualified name
            /// Contrats.ContratsErrorsBase refers to a private field of the enclosing class, which
            /// C# allows from a nested type.
            /// </summary>
            public static class EcheanceContrat
            {
                /// <summary>
                /// Relative window 151 to 180, between the caracteristiques block, which ends at
                /// 150, and ModalitePaiement, which starts at 181. Ordinals 1 to 24 are used, so
                /// six slots remain.
                /// </summary>
                private static readonly int EcheanceContratErrorsBase = GetNewBaseId(Contrats.ContratsErrorsBase, 151, 30);

                public static readonly int DateFactureNonRenseignee = GetNewId(EcheanceContratErrorsBase, 1);
                public static readonly int DateFactureInferieureDateRealisation = GetNewId(EcheanceContratErrorsBase, 2);
                public static readonly int DateDebutPeriodeNonRenseignee = GetNewId(EcheanceContratErrorsBase, 3);
                public static readonly int DateDebutPeriodeInferieureDateRealisation = GetNewId(EcheanceContratErrorsBase, 4);
                public static readonly int DateFinPeriodeNonRenseignee = GetNewId(EcheanceContratErrorsBase, 5);
                public static readonly int DateFinPeriodeInferieureDateRealisation = GetNewId(EcheanceContratErrorsBase, 6);
                public static readonly int MontantLoyerNonRenseigne = GetNewId(EcheanceContratErrorsBase, 7);
                public static readonly int MontantLoyerHorsBornes = GetNewId(EcheanceContratErrorsBase, 8);
                public static readonly int MontantPrestationAnnexeNonRenseigne = GetNewId(EcheanceContratErrorsBase, 9);
                public static readonly int MontantPrestationAnnexeHorsBornes = GetNewId(EcheanceContratErrorsBase, 10);
                public static readonly int MontantAssuranceNonRenseigne = GetNewId(EcheanceContratErrorsBase, 11);
                public static readonly int MontantAssuranceHorsBornes = GetNewId(EcheanceContratErrorsBase, 12);
                public static readonly int MontantTVANonRenseigne = GetNewId(EcheanceContratErrorsBase, 13);
                public static readonly int MontantTVAHorsBornes = GetNewId(EcheanceContratErrorsBase, 14);
                public static readonly int ChangementSurMemeStatut = GetNewId(EcheanceContratErrorsBase, 15);
                public static readonly int ModificationVisaModule = GetNewId(EcheanceContratErrorsBase, 16);
                public static readonly int ModificationVisaEntite = GetNewId(EcheanceContratErrorsBase, 17);
                public static readonly int ModificationExerciceClot = GetNewId(EcheanceContratErrorsBase, 18);
                public static readonly int ModificationComptabilisee = GetNewId(EcheanceContratErrorsBase, 19);
                public static readonly int SuppressionVisaModule = GetNewId(EcheanceContratErrorsBase, 20);
                public static readonly int SuppressionVisaEntite = GetNewId(EcheanceContratErrorsBase, 21);
                public static readonly int SuppressionExerciceClot = GetNewId(EcheanceContratErrorsBase, 22);
                public static readonly int SuppressionComptabilisee = GetNewId(EcheanceContratErrorsBase, 23);
                public static readonly int DateFinPeriodeInferieureDateDebutPeriode = GetNewId(EcheanceContratErrorsBase, 24);
            }
            #endregion

            #region echeancier_contrat
            /// <summary>
            /// Its codes hang off the last window Contrats claims, which ends at relative 260. Past
            /// that point no Contrats sub-block reserves offsets in this class.
            /// </summary>
            public static class EcheancierContrat
            {
                /// <summary>
                /// Offset 241 follows echange (231 + 10): contrôles de la date de recalcul de
                /// l'échéancier (codes de <c>EcheancierErrorsCodes</c>).
                /// </summary>
                private static readonly int EcheancierContratErrorsBase = GetNewBaseId(Contrats.ContratsErrorsBase, 241, 20);

                /// <summary>
                /// Ordinals 1 to 5 of the twenty slots in this window.
                /// </summary>
                public static readonly int DateRecalculNonRenseignee = GetNewId(EcheancierContratErrorsBase, 1);
                public static readonly int DateRecalculInferieureDateDernierEcheanceComptabilisee = GetNewId(EcheancierContratErrorsBase, 2);
                public static readonly int DateRecalculInferieureDateDerniereCloture = GetNewId(EcheancierContratErrorsBase, 3);
                public static readonly int DateRecalculInferieureDateFinExerciceVisaModule = GetNewId(EcheancierContratErrorsBase, 4);
                public static readonly int DateRecalculInferieureDateFinExerciceVisaContrat = GetNewId(EcheancierContratErrorsBase, 5);
            }
            #endregion

            #region mode_paiement
            public static class ModalitePaiement
            {
                /// <summary>
                /// Relative window 181 to 200. It exactly fills the space between EcheanceContrat's
                /// end at 180 and compte_contrat's start at 201, so it cannot widen without
                /// overlapping compte_contrat. Seven ordinals are used.
                /// </summary>
                private static readonly int ModalitePaiementErrorsBase = GetNewBaseId(Contrats.ContratsErrorsBase, 181, 20);

                public static readonly int ModalitePaiementDatePaiementNonRenseigne = GetNewId(ModalitePaiementErrorsBase, 1);
                public static readonly int ModalitePaiementMontantLoyerNonRenseigne = GetNewId(ModalitePaiementErrorsBase, 2);
                public static readonly int ModalitePaiementMontantLoyerHorsBornes = GetNewId(ModalitePaiementErrorsBase, 3);
                public static readonly int ModalitePaiementAssuranceHorsBornes = GetNewId(ModalitePaiementErrorsBase, 4);
                public static readonly int ModalitePaiementPrestationAnnexeHorsBornes = GetNewId(ModalitePaiementErrorsBase, 5);
                public static readonly int ModalitePaiementDatePaiementInferieureDatePremiereFacture = GetNewId(ModalitePaiementErrorsBase, 6);
                public static readonly int ModalitePaiementDatePaiementSuperieurDateRealisation = GetNewId(ModalitePaiementErrorsBase, 7);
            }
        }
        #endregion

        #region CptGeneral

        public static class CptGeneral
        {
            /// <summary>
            /// Window 61501 to 62000, right after Immobilisation (61001 to 61500) and right before
            /// TVA at 62001. Only 11 of the 500 slots are used, with no sub-blocks.
            /// </summary>
            private static readonly int CptGeneralErrorsBase =  GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 61501, 500);

            public static readonly int ErreurControleCompte = GetNewId(CptGeneralErrorsBase, 1);
            public static readonly int NumeroCompteIncorrect = GetNewId(CptGeneralErrorsBase, 2);
            /// <summary>
            /// Balance also declares a field named CompteHorsIntervalle; the two use different
            /// bases.
            /// </summary>
            public static readonly int CompteHorsIntervalle = GetNewId(CptGeneralErrorsBase, 3);
            public static readonly int ErreurCreationCompteAuxiliaire = GetNewId(CptGeneralErrorsBase, 4);
            public static readonly int ErreurCreationCentralisateur = GetNewId(CptGeneralErrorsBase, 5);
            public static readonly int ErreurCreationCompte = GetNewId(CptGeneralErrorsBase, 6);
            public static readonly int ErreurCompteInexistantDansDossier = GetNewId(CptGeneralErrorsBase, 7);
            public static readonly int CompteAlphaInterditEnCreation = GetNewId(CptGeneralErrorsBase, 8);
            public static readonly int RadicalIncompatibleAvecCompteGeneral = GetNewId(CptGeneralErrorsBase, 9);
            public static readonly int CompteGeneralUtiliseDansModule = GetNewId(CptGeneralErrorsBase, 10);
            public static readonly int CompteAuxiliaireInterdit = GetNewId(CptGeneralErrorsBase, 11);
        }
        #endregion

        #region Ecriture

        /// <summary>
        /// None of Ecriture's sub-blocks is carved from a group base. Each region calls
        /// GetNewBaseId on COBase itself, so EcritureCommonErrorsBase does not enclose the others,
        /// and the windows chain end to end from 62551 to 62980. Growing one of them means checking
        /// the next window's COBase offset rather than a parent width.
        /// </summary>
        public static class Ecriture
        {
            #region Ecriture commmon

            /// <summary>
            /// Public base. Window 62551 to 62700 (width 150), directly after Analytique's
            /// 62151–62550. Eight ordinals are used, so most of the 150 slots are spare.
            /// </summary>
            public static readonly int EcritureCommonErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62551, 150);

            public static readonly int NoPieceExistant = GetNewId(EcritureCommonErrorsBase, 1);
            public static readonly int VisaIsareviseExistant = GetNewId(EcritureCommonErrorsBase, 2);
            public static readonly int ExerciceClosCreationImpossible = GetNewId(EcritureCommonErrorsBase, 3);
            public static readonly int AucunExerciceOuvertCreationImpossible = GetNewId(EcritureCommonErrorsBase, 4);
            public static readonly int CptGCModificationImpossible = GetNewId(EcritureCommonErrorsBase, 5);
            public static readonly int DuplicationEcriImpossible = GetNewId(EcritureCommonErrorsBase, 6);
            public static readonly int ControleConfirmationArret = GetNewId(EcritureCommonErrorsBase, 7);
            public static readonly int AvertissementVisaCptRetire = GetNewId(EcritureCommonErrorsBase, 8);
            #endregion

            #region Ecriture generation

            /// <summary>
            /// Window 62701 to 62750, starting where the common window ends. Ordinals 1 to 10 are
            /// used.
            /// </summary>
            private static readonly int EcritureGenerationErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62701, 50);

            public static readonly int ErreurGeneration = GetNewId(EcritureGenerationErrorsBase, 1);
            public static readonly int ErreurComptes = GetNewId(EcritureGenerationErrorsBase, 2);
            public static readonly int TransfertEcritureImpossible = GetNewId(EcritureGenerationErrorsBase, 3);
            public static readonly int AnnulationTransfertEcritureImpossible = GetNewId(EcritureGenerationErrorsBase, 4);
            public static readonly int ErreurJournaux = GetNewId(EcritureGenerationErrorsBase, 5);
            public static readonly int ErreurTVA = GetNewId(EcritureGenerationErrorsBase, 6);
            public static readonly int TauxTVAIncorrect = GetNewId(EcritureGenerationErrorsBase, 7);
            public static readonly int SensMontant = GetNewId(EcritureGenerationErrorsBase, 8);
            public static readonly int SoldeCompte = GetNewId(EcritureGenerationErrorsBase, 9);
            public static readonly int EcritureErreur = GetNewId(EcritureGenerationErrorsBase, 10);
            #endregion

            #region Ecriture suppression
            /// <summary>
            /// Window 62751 to 62800; one ordinal is used.
            /// </summary>
            private static readonly int EcritureSuppressionErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62751, 50);

            public static readonly int ErreurSuppression = GetNewId(EcritureSuppressionErrorsBase, 1);
            #endregion

            #region Ecriture modification
            /// <summary>
            /// Public base. Window 62801 to 62850; one ordinal is used.
            /// </summary>
            public static readonly int EcritureModificationErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62801, 50);

            public static readonly int ErreurModification = GetNewId(EcritureModificationErrorsBase, 1);
            #endregion

            #region ModeleEcriture
            /// <summary>
            /// Window 62851 to 62900; ordinals 1 to 5.
            /// </summary>
            private static readonly int ModeleEcritureErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62851, 50);

            public static readonly int ModeleEcriDonneeRequise = GetNewId(ModeleEcritureErrorsBase, 1);
            public static readonly int ModeleEcriJoursIncorrects = GetNewId(ModeleEcritureErrorsBase, 2);
            public static readonly int ModeleEcriCodeExiste = GetNewId(ModeleEcritureErrorsBase, 3);
            public static readonly int ModeleEcriParamsIncorrects = GetNewId(ModeleEcritureErrorsBase, 4);
            public static readonly int ModeleEcriCodeIncorrect = GetNewId(ModeleEcritureErrorsBase, 5);
            #endregion

            #region LibelleAutomatique
            /// <summary>
            /// Window 62901 to 62920. The width of 20 is bounded by ImportReleveBancaire, which
            /// starts at 62921.
            /// </summary>
            private static readonly int LibelleAutomatiqueErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62901, 20);

            public static readonly int LibAutoDonneeRequise = GetNewId(LibelleAutomatiqueErrorsBase, 1);
            public static readonly int LibAutoDonneeInvalide = GetNewId(LibelleAutomatiqueErrorsBase, 2);
            #endregion

            #region ImportReleveBancaire
            /// <summary>
            /// Window 62921 to 62940, with twelve ordinals used. ReleveBancaire starts at 62941, so
            /// more than twenty codes here would need a new window.
            /// </summary>
            private static readonly int ImportReleveBancaireErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62921, 20);

            public static readonly int ImportFichierIncorrect = GetNewId(ImportReleveBancaireErrorsBase, 1);
            public static readonly int FormatCompteIncorrect = GetNewId(ImportReleveBancaireErrorsBase, 2);
            public static readonly int FormatDateIncorrect = GetNewId(ImportReleveBancaireErrorsBase, 3);
            public static readonly int FormatNumeriqueIncorrect = GetNewId(ImportReleveBancaireErrorsBase, 4);
            public static readonly int CompteNonTrouve = GetNewId(ImportReleveBancaireErrorsBase, 5);
            public static readonly int FichierNonTrouve = GetNewId(ImportReleveBancaireErrorsBase, 6);
            public static readonly int AucunCompteComptableAssocie = GetNewId(ImportReleveBancaireErrorsBase, 7);
            public static readonly int AucunJournalAssocie = GetNewId(ImportReleveBancaireErrorsBase, 8);
            public static readonly int ErreurTypeJournal = GetNewId(ImportReleveBancaireErrorsBase, 9);
            public static readonly int NombreOperationTropEleve = GetNewId(ImportReleveBancaireErrorsBase, 10);
            public static readonly int ReleveMemeDate = GetNewId(ImportReleveBancaireErrorsBase, 11);
            public static readonly int ReleveEpurationDate = GetNewId(ImportReleveBancaireErrorsBase, 12);
            #endregion

            #region releve bancaire
            /// <summary>
            /// Public base. Window 62941 to 62960, one ordinal used.
            /// </summary>
            public static readonly int ReleveBancaireErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62941, 20);

            public static readonly int SommeMontantErreur = GetNewId(ReleveBancaireErrorsBase, 1);
            #endregion
            #region devise
            /// <summary>
            /// Window 62961 to 62980, the last Ecriture window. Journaux starts at 63001, so 62981
            /// to 63000 belongs to no block in this class.
            /// </summary>
            private static readonly int DeviseErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62961, 20);

            public static readonly int DeviseInexistanteErreur = GetNewId(DeviseErrorsBase, 1);
            public static readonly int DeviseInexistanteProvenanceInterfaceEntreeErreur = GetNewId(DeviseErrorsBase, 2);
            public static readonly int TauxChangeNonRenseigne = GetNewId(DeviseErrorsBase, 3);
            public static readonly int MontantDeviseNonAlimente = GetNewId(DeviseErrorsBase, 4);
            #endregion
        }
        #endregion

        #region EcritureContrat

        public static class EcritureContrat
        {
            /// <summary>
            /// Window 63051 to 63100, directly after Journaux (63001 to 63050) and directly before
            /// Ged at 63101. Three ordinals are used.
            /// </summary>
            private static readonly int EcritureContratErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63051, 50);

            public static readonly int CompteFournisseurAbsent = GetNewId(EcritureContratErrorsBase, 1);
            public static readonly int CodeTvaARegulariserAbsent = GetNewId(EcritureContratErrorsBase, 2);
            public static readonly int PresencePrestationNonAutorisee = GetNewId(EcritureContratErrorsBase, 3);
        }

        #endregion

        #region Emprunt

        /// <summary>
        /// Nine sub-blocks are carved from the group base. Every region inside a sub-block shares
        /// that sub-block's base, so regions are labels only and do not restart the numbering.
        /// </summary>
        public static class Emprunts
        {
            /// <summary>
            /// Window 60001 to 60500, the first right after Common's 50001–60000. Sub-blocks sit at
            /// relative 1–100, 101–150, 151–180, 181–230, 231–260, 261–270, 271–280, 281–290 and
            /// 291–300, so 301 to 500 are unclaimed in this class.
            /// </summary>
            private static readonly int EmpruntsErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 60001, 500);

            #region caracteristiques

            /// <summary>
            /// Relative window 1 to 100. All 65 codes across the date, montant, taux and paliers
            /// regions and the unlabelled tail share this base. Ordinals continue across regions
            /// (date ends at 15, montant is 16, taux starts at 17), so a new code in any of these
            /// regions takes the next free ordinal, 66.
            /// </summary>
            private static readonly int CaracteristiquesEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 1, 100);

            #region date
            public static readonly int DatePremierEcheanceCapitalIncorrectInferieureDateRealisation = GetNewId(CaracteristiquesEmpruntErrorsBase, 1);
            public static readonly int DatePremiereEcheanceInteretsIncorrecteNonCompriseDateRealisationDatePremEcheanceCapital = GetNewId(CaracteristiquesEmpruntErrorsBase, 2);
            public static readonly int DatePremiereEcheanceInteretsIncorrecteDifferenteDateRealisation = GetNewId(CaracteristiquesEmpruntErrorsBase, 3);
            public static readonly int PaiementInteretsFinMoisIncorrectDateNonFinMois = GetNewId(CaracteristiquesEmpruntErrorsBase, 4);
            public static readonly int DatePremiereEcheanceAssuranceIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets = GetNewId(CaracteristiquesEmpruntErrorsBase, 5);
            public static readonly int PeriodiciteAssuranceIncorrecteSupPeriodiciteCapital = GetNewId(CaracteristiquesEmpruntErrorsBase, 6);
            public static readonly int AssuranceCompriseVersementConstantIncorrect = GetNewId(CaracteristiquesEmpruntErrorsBase, 7);
            public static readonly int DatePremiereEcheanceAutresFraisIncorrecteNonCompriseDtRealisationDtPremEcheanceInterets = GetNewId(CaracteristiquesEmpruntErrorsBase, 8);
            public static readonly int PeriodiciteAutresFraisIncorrecteSupPeriodiciteCapital = GetNewId(CaracteristiquesEmpruntErrorsBase, 9);
            public static readonly int AutresFraisComprisVersementConstantIncorrect = GetNewId(CaracteristiquesEmpruntErrorsBase, 10);
            public static readonly int NombrePeriodesDiffereIncorrectSuperieurNombrePeriodesTotal = GetNewId(CaracteristiquesEmpruntErrorsBase, 11);
            public static readonly int CapitalisationFinDiffereIncorrectTypeDiffereInvalide = GetNewId(CaracteristiquesEmpruntErrorsBase, 12);
            public static readonly int ModeAmortissementNonVersementConstant = GetNewId(CaracteristiquesEmpruntErrorsBase, 13);
            public static readonly int CumulDeblocagesCapitalIncorrectSuperieurMontantEmprunte = GetNewId(CaracteristiquesEmpruntErrorsBase, 14);
            public static readonly int DateDeblocageCapitalIncorrectSuperieureDateRealisation = GetNewId(CaracteristiquesEmpruntErrorsBase, 15);
            #endregion date

            #region montant

            public static readonly int MontantNegatif = GetNewId(CaracteristiquesEmpruntErrorsBase, 16);
            #endregion montant

            #region taux

            public static readonly int TauxIncorrect = GetNewId(CaracteristiquesEmpruntErrorsBase, 17);
            public static readonly int DatePremierTauxIncorrecte = GetNewId(CaracteristiquesEmpruntErrorsBase, 18);
            public static readonly int DateTauxIncorrecte = GetNewId(CaracteristiquesEmpruntErrorsBase, 19);
            public static readonly int DateTauxExisteDeja = GetNewId(CaracteristiquesEmpruntErrorsBase, 20);
            public static readonly int DateObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 21);
            public static readonly int TauxObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 22);
            public static readonly int DateRealisationIncorrectInferieureDateTauxInterets = GetNewId(CaracteristiquesEmpruntErrorsBase, 23);
            #endregion taux

            #region paliers

            public static readonly int CumulPeriodesPaliersIncorrectDifferentPeriodesTotal = GetNewId(CaracteristiquesEmpruntErrorsBase, 24);
            public static readonly int DatePremierPalierIncorrecte = GetNewId(CaracteristiquesEmpruntErrorsBase, 25);
            public static readonly int DatePalierIncorrecte = GetNewId(CaracteristiquesEmpruntErrorsBase, 26);
            public static readonly int DatePalierExisteDeja = GetNewId(CaracteristiquesEmpruntErrorsBase, 27);
            public static readonly int DatePalierDifferentDateEcheance = GetNewId(CaracteristiquesEmpruntErrorsBase, 28);
            #endregion paliers

            /// <summary>
            /// From here to ordinal 65 the codes sit outside any inner region but still use
            /// CaracteristiquesEmpruntErrorsBase, continuing from the paliers region's 28.
            /// </summary>
            public static readonly int EmpruntHorsContexte = GetNewId(CaracteristiquesEmpruntErrorsBase, 29);
            public static readonly int MontantEmprunteAbsent = GetNewId(CaracteristiquesEmpruntErrorsBase, 30);
            public static readonly int DateRealisationAbsente = GetNewId(CaracteristiquesEmpruntErrorsBase, 31);
            public static readonly int DateDeblocageExisteDeja = GetNewId(CaracteristiquesEmpruntErrorsBase, 32);
            public static readonly int MontantObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 33);
            public static readonly int DateRealisationIncorrectInferieureDateDeblocages = GetNewId(CaracteristiquesEmpruntErrorsBase, 34);
            public static readonly int NombrePeriodesNegatif = GetNewId(CaracteristiquesEmpruntErrorsBase, 35);
            public static readonly int Date1ereEcheanceCapitalIncorrectInferieureDatePalier = GetNewId(CaracteristiquesEmpruntErrorsBase, 36);
            public static readonly int JourPaiementIncorrect = GetNewId(CaracteristiquesEmpruntErrorsBase, 37);
            public static readonly int DatePremiereEcheanceAssuranceIncorrecteDifferenteDateRealisation = GetNewId(CaracteristiquesEmpruntErrorsBase, 38);
            public static readonly int DatePremiereEcheanceAutresFraisIncorrecteDifferenteDateRealisation = GetNewId(CaracteristiquesEmpruntErrorsBase, 39);
            public static readonly int DateRealisationIncorrectInferieureDateTauxAssurance = GetNewId(CaracteristiquesEmpruntErrorsBase, 40);
            public static readonly int DateRealisationIncorrectInferieureDateTauxAutresFrais = GetNewId(CaracteristiquesEmpruntErrorsBase, 41);
            public static readonly int PeriodiciteObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 42);
            public static readonly int NombrePeriodesObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 43);
            public static readonly int TauxInteretsObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 44);
            public static readonly int Date1ereEcheanceObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 45);
            public static readonly int SuppressionEmpruntInterditeVisa = GetNewId(CaracteristiquesEmpruntErrorsBase, 46);
            public static readonly int CreationEmpruntInterditeVisaModule = GetNewId(CaracteristiquesEmpruntErrorsBase, 47);
            public static readonly int CompteEmpruntObligatoire = GetNewId(CaracteristiquesEmpruntErrorsBase, 48);
            public static readonly int NumeroEmpruntUnique = GetNewId(CaracteristiquesEmpruntErrorsBase, 49);
            public static readonly int PremiereDateDeblocageEgaleDateRealisation = GetNewId(CaracteristiquesEmpruntErrorsBase, 50);
            public static readonly int SuppressionEmpruntInterditeEcritureLiee = GetNewId(CaracteristiquesEmpruntErrorsBase, 51);
            public static readonly int NumeroOrdreNegatif = GetNewId(CaracteristiquesEmpruntErrorsBase, 52);
            public static readonly int EmpruntModifieDepuisDernierChargement = GetNewId(CaracteristiquesEmpruntErrorsBase, 53);
            public static readonly int EmpruntSupprimeDepuisDernierChargement = GetNewId(CaracteristiquesEmpruntErrorsBase, 54);
            public static readonly int EmpruntAjouteDepuisDernierChargement = GetNewId(CaracteristiquesEmpruntErrorsBase, 55);
            public static readonly int ManqueQualificiationDossier = GetNewId(CaracteristiquesEmpruntErrorsBase, 56);
            public static readonly int SuppressionEmpruntInterditeInfosCloture = GetNewId(CaracteristiquesEmpruntErrorsBase, 57);
            public static readonly int CompteEmpruntInexistant = GetNewId(CaracteristiquesEmpruntErrorsBase, 58);
            public static readonly int DateRealisationSuperieureDateDernierExerciceDossier = GetNewId(CaracteristiquesEmpruntErrorsBase, 59);
            public static readonly int DateRealisationInferieureDateFinDernierExerciceVisaModule = GetNewId(CaracteristiquesEmpruntErrorsBase, 60);
            public static readonly int EmpruntNAPasDEcheancier = GetNewId(CaracteristiquesEmpruntErrorsBase, 61);
            public static readonly int SuppressionEmpruntViseEntite = GetNewId(CaracteristiquesEmpruntErrorsBase, 62);
            public static readonly int SuppressionEmpruntViseModule = GetNewId(CaracteristiquesEmpruntErrorsBase, 63);
            public static readonly int SuppressionEmpruntExerciceCreationClos = GetNewId(CaracteristiquesEmpruntErrorsBase, 64);
            public static readonly int SuppressionEmpruntExerciceMoulinetteClos = GetNewId(CaracteristiquesEmpruntErrorsBase, 65);
            #endregion caracteristiques

            #region Echeancier

            /// <summary>
            /// Relative window 101 to 150, right after caracteristiques. Ordinals 1 to 46 are used,
            /// leaving four slots before the compte window at 151.
            /// </summary>
            private static readonly int EcheancierErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 101, 50);

            public static readonly int DateRecalculEcheancierIncorrecteInferieurDateDernierEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 1);
            public static readonly int InsertionEcheanceInterditeAvantEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 2);
            public static readonly int ModificationEcheanceInterditeHorsDates = GetNewId(EcheancierErrorsBase, 3);
            public static readonly int ModificationEcheanceInterditeEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 4);
            public static readonly int ModificationEcheanceInterditeEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 5);
            public static readonly int SuppressionEcheanceInterditeEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 6);
            public static readonly int SuppressionEcheanceInterditeEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 7);
            public static readonly int RemboursementEcheanceInterditEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 8);
            public static readonly int RemboursementEcheanceInterditEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 9);
            public static readonly int EclatementEcheanceInterditEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 10);
            public static readonly int EclatementEcheanceInterditEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 11);
            public static readonly int EclatementEcheanceInterditMontantsNonTotalementRepartis = GetNewId(EcheancierErrorsBase, 12);
            public static readonly int EclatementEcheanceInterditDatesNouvellesInferieuresDateMere = GetNewId(EcheancierErrorsBase, 13);
            public static readonly int ReportEcheanceInterditEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 14);
            public static readonly int ReportEcheanceInterditEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 15);
            public static readonly int ReportEcheanceInterditDateReportInferieureDateEcheance = GetNewId(EcheancierErrorsBase, 16);
            public static readonly int RemboursementEmpruntInterditEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 17);
            public static readonly int AucuneEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 18);
            public static readonly int EcheancierNonCalcule = GetNewId(EcheancierErrorsBase, 19);
            public static readonly int ModificationEcheanceInterdite = GetNewId(EcheancierErrorsBase, 20);
            public static readonly int DateEcheanceInferieureADateDerniereEcheanceVerrouillee = GetNewId(EcheancierErrorsBase, 21);
            public static readonly int DateEcheanceObligatoire = GetNewId(EcheancierErrorsBase, 22);
            public static readonly int ReportEcheanceInterditDateReportInferieureDateFinDernierExerciceClos = GetNewId(EcheancierErrorsBase, 23);
            public static readonly int ReportEcheanceInterditDateReportInferieureDateDernierVisa = GetNewId(EcheancierErrorsBase, 24);
            public static readonly int DateRecalculEcheancierIncorrecteInferieureDateFinDernierExerciceClos = GetNewId(EcheancierErrorsBase, 25);
            public static readonly int DateRecalculEcheancierIncorrecteInferieureDateDernierVisa = GetNewId(EcheancierErrorsBase, 26);
            public static readonly int DateRecalculEcheancierIncorrecteInferieureDateDernierEcheanceVerrouillageReport = GetNewId(EcheancierErrorsBase, 27);
            public static readonly int DateReportObligatoire = GetNewId(EcheancierErrorsBase, 28);
            public static readonly int EcheanceStatutReportInterditEnCreation = GetNewId(EcheancierErrorsBase, 29);
            public static readonly int EcheanceStatutPrevuInterditDateOriginePeriodeBloquee = GetNewId(EcheancierErrorsBase, 30);
            public static readonly int RemboursementParAnticipationInterdit = GetNewId(EcheancierErrorsBase, 31);
            public static readonly int RemboursementParAnticipationDateEcheanceInferieureDateDernierVisa = GetNewId(EcheancierErrorsBase, 32);
            public static readonly int RemboursementParAnticipationDateEcheanceInferieureDateFinDernierExerciceClos = GetNewId(EcheancierErrorsBase, 33);
            public static readonly int RemboursementParAnticipationSoldeCapitalObligatoire = GetNewId(EcheancierErrorsBase, 34);
            public static readonly int RemboursementParAnticipationSoldeCapitalMontantNegatif = GetNewId(EcheancierErrorsBase, 35);
            public static readonly int RemboursementParAnticipationSoldeCapitalMontantSuperieurCapitalRestantDu = GetNewId(EcheancierErrorsBase, 36);
            public static readonly int EcheanceStatutReporteInterditDateEcheancePeriodeBloquee = GetNewId(EcheancierErrorsBase, 37);
            public static readonly int EcheancierCapitalFinalEcheancierDifferentZero = GetNewId(EcheancierErrorsBase, 38);
            public static readonly int DateEcheanceSuperieureDateRealisation = GetNewId(EcheancierErrorsBase, 39);
            public static readonly int RemboursementParAnticipationDateEcheanceInferieureDateRealisation = GetNewId(EcheancierErrorsBase, 40);
            public static readonly int RemboursementParAnticipationDateEcheanceInferieureDateDerniereEcheanceRemboursee = GetNewId(EcheancierErrorsBase, 41);
            public static readonly int DateOrigineReportAvantDateRecalcul = GetNewId(EcheancierErrorsBase, 42);

            /// <summary>
            /// The blank line starts no new block; ordinals 43 to 46 continue on
            /// EcheancierErrorsBase.
            /// </summary>
            public static readonly int CumulCapitalEcheanceDifferentMontantEmprunte = GetNewId(EcheancierErrorsBase, 43);
            public static readonly int CumulCapitalVerseDifferentCumulCapitalDebloque = GetNewId(EcheancierErrorsBase, 44);
            public static readonly int EclatementEcheanceInterditMontantsNegatifs = GetNewId(EcheancierErrorsBase, 45);
            public static readonly int PotentielProblemeClotureEmprunt = GetNewId(EcheancierErrorsBase, 46);

            #endregion Echeancier

            #region Compte emprunt

            /// <summary>
            /// Relative window 151 to 180; ordinals 1 to 21.
            /// </summary>
            private static readonly int CompteEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 151, 30);

            public static readonly int CodeCompteNumerique = GetNewId(CompteEmpruntErrorsBase, 1);
            public static readonly int CodeCompteTaille = GetNewId(CompteEmpruntErrorsBase, 2);
            public static readonly int CodeCompteIntervalle = GetNewId(CompteEmpruntErrorsBase, 3);
            public static readonly int CodeCompteObligatoire = GetNewId(CompteEmpruntErrorsBase, 4);
            public static readonly int LibelleCompteObligatoire = GetNewId(CompteEmpruntErrorsBase, 5);
            public static readonly int CompteCorrespondanceRadical = GetNewId(CompteEmpruntErrorsBase, 6);
            public static readonly int RadicalLePlusProcheNonTrouve = GetNewId(CompteEmpruntErrorsBase, 7);
            public static readonly int AjoutCompteInterditNiveau = GetNewId(CompteEmpruntErrorsBase, 8);
            public static readonly int SuppressionCompteInterditeNiveau = GetNewId(CompteEmpruntErrorsBase, 9);
            public static readonly int ModificationCompteInterditeOrigine = GetNewId(CompteEmpruntErrorsBase, 10);
            public static readonly int SuppressionCompteInterditeEmpruntLie = GetNewId(CompteEmpruntErrorsBase, 11);
            public static readonly int CodeCompteExisteDejaDansPlanComptable = GetNewId(CompteEmpruntErrorsBase, 12);
            public static readonly int CompteCorrespondanceIntervalle = GetNewId(CompteEmpruntErrorsBase, 13);
            public static readonly int AjoutRadicalInterditEtalonAttache = GetNewId(CompteEmpruntErrorsBase, 14);
            public static readonly int CompteCapitalSousCompteCodeCompteEmprunt = GetNewId(CompteEmpruntErrorsBase, 15);
            public static readonly int NumeroAppartientRadicauxNonControles = GetNewId(CompteEmpruntErrorsBase, 16);
            public static readonly int CreationCompteAppartientRadicalNonControlePreferences = GetNewId(CompteEmpruntErrorsBase, 17);
            public static readonly int ProvenanceInconnue = GetNewId(CompteEmpruntErrorsBase, 18);
            public static readonly int NiveauInconnu = GetNewId(CompteEmpruntErrorsBase, 19);
            public static readonly int CompteEmpruntAnomalieTypeDossier = GetNewId(CompteEmpruntErrorsBase, 20);
            public static readonly int LibelleCompteLongeurMaxi = GetNewId(CompteEmpruntErrorsBase, 21);

            #endregion Compte emprunt

            #region ConsultationEmprunt

            /// <summary>
            /// Relative window 181 to 230; ordinals 1 to 11.
            /// </summary>
            private static readonly int ConsultationEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 181, 50);

            public static readonly int EmpruntNExistePas = GetNewId(ConsultationEmpruntErrorsBase, 1);
            public static readonly int EmpruntAEteModifie = GetNewId(ConsultationEmpruntErrorsBase, 2);
            public static readonly int EmpruntErreurModification = GetNewId(ConsultationEmpruntErrorsBase, 3);
            /// <summary>
            /// Contrats also declares a field named CodeSaisieDoitAvoirRadical on its
            /// compte_contrat window. Here it uses the consultation base, not Emprunts' compte
            /// window.
            /// </summary>
            public static readonly int CodeSaisieDoitAvoirRadical = GetNewId(ConsultationEmpruntErrorsBase, 4);
            public static readonly int NouveauCompteDoitAvoirMemeRadical = GetNewId(ConsultationEmpruntErrorsBase, 5);
            public static readonly int EnregistrementChargeDebutImpossible = GetNewId(ConsultationEmpruntErrorsBase, 6);
            public static readonly int EmpruntVisaModuleDonneesFiltrees = GetNewId(ConsultationEmpruntErrorsBase, 7);
            public static readonly int EmpruntVisaModuleExerciceClos = GetNewId(ConsultationEmpruntErrorsBase, 8);
            public static readonly int EmpruntVisaModuleExistePlusRecent = GetNewId(ConsultationEmpruntErrorsBase, 9);
            public static readonly int EmpruntAjustementEcartTropImportant = GetNewId(ConsultationEmpruntErrorsBase, 10);
            public static readonly int EmpruntCompteEmpruntSansRadicalAssocie = GetNewId(ConsultationEmpruntErrorsBase, 11);

            #endregion ConsultationEmprunt

            #region Remboursement Emprunt

            /// <summary>
            /// Relative window 231 to 260; six ordinals are used.
            /// </summary>
            private static readonly int RemboursementEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 231, 30);

            public static readonly int EcheanceNonModifiable = GetNewId(RemboursementEmpruntErrorsBase, 1);
            public static readonly int EmpruntNonSelectionne = GetNewId(RemboursementEmpruntErrorsBase, 2);
            public static readonly int EcheanceNonSelectionnee = GetNewId(RemboursementEmpruntErrorsBase, 3);
            public static readonly int EmpruntRemboursementGlobal = GetNewId(RemboursementEmpruntErrorsBase, 4);
            public static readonly int DatePieceAvantDateRealisation = GetNewId(RemboursementEmpruntErrorsBase, 5);
            public static readonly int EcartTropImportant = GetNewId(RemboursementEmpruntErrorsBase, 6);
            #endregion

            #region Palier
            /// <summary>
            /// Relative window 261 to 270; two ordinals.
            /// </summary>
            private static readonly int PalierEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 261, 10);

            public static readonly int MontantPalierSuperieurMontantEmprunte = GetNewId(PalierEmpruntErrorsBase, 1);
            public static readonly int CumulMontantPalierSuperieurMontantEmprunte = GetNewId(PalierEmpruntErrorsBase, 2);
            #endregion

            #region Assurance emprunt
            /// <summary>
            /// Relative window 271 to 280; one ordinal.
            /// </summary>
            private static readonly int AssurancesEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 271, 10);

            public static readonly int TauxOuMontantAssuranceObligatoire = GetNewId(AssurancesEmpruntErrorsBase, 1);
            #endregion

            #region Autres frais emprunt
            /// <summary>
            /// Relative window 281 to 290; one ordinal.
            /// </summary>
            private static readonly int AutresFraisEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 281, 10);

            public static readonly int TauxOuMontantAutresFraisObligatoire = GetNewId(AutresFraisEmpruntErrorsBase, 1);
            #endregion

            #region Echanges emprunt
            /// <summary>
            /// Relative window 291 to 300, the last window Emprunts claims. Both fields have
            /// namesakes on Contrats' echange window, built from a different base.
            /// </summary>
            private static readonly int EchangesEmpruntErrorsBase = GetNewBaseId(EmpruntsErrorsBase, 291, 10);
            public static readonly int EchangePresenceIdAutreEntreprise = GetNewId(EchangesEmpruntErrorsBase, 1);
            public static readonly int EchangeExerciceNonPresent = GetNewId(EchangesEmpruntErrorsBase, 2);
            #endregion
        }
        #endregion

        #region Ged

        public static class Ged
        {
            /// <summary>
            /// Window 63101 to 63500 (width 400), between EcritureContrat, which ends at 63100, and
            /// Bouchons, which starts at 63501. All 33 codes share this single base with no
            /// sub-blocks. The inline group comments do not restart the count, so ordinals run
            /// straight from 1 to 33.
            /// </summary>
            private static readonly int GedErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63101, 400);
            
            // Erreur sur les paramétrages de la Ged
            public static readonly int ParamGedEtatStdExistePas = GetNewId(GedErrorsBase, 1);
            public static readonly int ParamGedPlaquetteStdExistePas = GetNewId(GedErrorsBase, 2);
            public static readonly int ParamGedAucunTypeEtatTrouve = GetNewId(GedErrorsBase, 3);
            public static readonly int ParamGedAucunePlaquetteEtatTrouve = GetNewId(GedErrorsBase, 4);
            public static readonly int ActionParDefautObligatoire = GetNewId(GedErrorsBase, 5);
            public static readonly int ConfirmationParDefautObligatoire = GetNewId(GedErrorsBase, 6);
            // Erreur sur la génération des documents Ged
            public static readonly int FichierDiffusionNonValide = GetNewId(GedErrorsBase, 7);
            public static readonly int DepotSectionPublicationNonTraite = GetNewId(GedErrorsBase, 8);
            // Erreur sur la récupération du flux de document Ged
            public static readonly int SectionExistePas = GetNewId(GedErrorsBase, 9);
            public static readonly int DocumentExistePas = GetNewId(GedErrorsBase, 10);
            public static readonly int CheminSectionNonValide = GetNewId(GedErrorsBase, 11);
            //deposes
            public static readonly int AnnulationUtilisateurDeposeDocument = GetNewId(GedErrorsBase, 12);
            public static readonly int CheminDeposeDifferent = GetNewId(GedErrorsBase, 13);
            public static readonly int EmplacementFichierPourReceptionVide = GetNewId(GedErrorsBase, 14);
            public static readonly int EmplacementRepertoirePourReceptionInexistant = GetNewId(GedErrorsBase, 15);
            public static readonly int EmplacementFichierPourReceptionExisteDejaAvecFichierEnLectureSeul = GetNewId(GedErrorsBase, 16);
            public static readonly int AccesGEDErreur = GetNewId(GedErrorsBase, 17);
            public static readonly int SuppressionFichierImpossible = GetNewId(GedErrorsBase, 18);
            public static readonly int EnregistrementFichierImpossible = GetNewId(GedErrorsBase, 19);
            public static readonly int DeposeImpossible = GetNewId(GedErrorsBase, 20);
            public static readonly int ErreurOuvertureTableParadox = GetNewId(GedErrorsBase, 21);
            public static readonly int ExtensionNonValide = GetNewId(GedErrorsBase, 22);
            public static readonly int TailleNonValide = GetNewId(GedErrorsBase, 23);
            public static readonly int FichierVide = GetNewId(GedErrorsBase, 24);
            /// <summary>
            /// Ecriture also declares a field named FichierNonTrouve on its import window. The two
            /// are separate fields with separate bases.
            /// </summary>
            public static readonly int FichierNonTrouve = GetNewId(GedErrorsBase, 25);
            public static readonly int NomFichierNonValide = GetNewId(GedErrorsBase, 26);
            public static readonly int AccesFichierNonAutorise = GetNewId(GedErrorsBase, 27);
            public static readonly int CheminFichierTropLong = GetNewId(GedErrorsBase, 28);
            public static readonly int FichierFiltreDescriptionExtension = GetNewId(GedErrorsBase, 29);
            public static readonly int DocumentRejete = GetNewId(GedErrorsBase, 30);
            public static readonly int DocumentNonTrouve = GetNewId(GedErrorsBase, 31);

            //visualisation
            public static readonly int URLVide = GetNewId(GedErrorsBase, 32);
            public static readonly int GEFInaccessible = GetNewId(GedErrorsBase, 33);
        }

        #endregion

        #region Immobilisation

        public static class Immobilisation
        {
            /// <summary>
            /// Window 61001 to 61500, between Contrats, which ends at 61000, and CptGeneral, which
            /// starts at 61501.
            /// </summary>
            private static readonly int ImmobilisationErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 61001, 500);

            /// <summary>
            /// Relative window 1 to 100 inside Immobilisation.
            /// </summary>
            private static readonly int CaracteristiqueImmobilisationErrorsBase = GetNewBaseId(ImmobilisationErrorsBase, 1, 100);

            public static readonly int xxx = GetNewId(CaracteristiqueImmobilisationErrorsBase, 1);
        }

        #endregion

        #region Common

        /// <summary>
        /// Common is the largest group, at offsets 50001 to 60000 from COBase (width 10000), below
        /// every other group. Its sub-blocks are carved from CommonErrorsBase in ascending windows
        /// from relative 1 up to 467. The rest of the 10000 is unclaimed in this class.
        /// </summary>
        public static class Common
        {
            //Intervalle pour erreurs système
            public static readonly int CommonErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 50001, 10000);

            #region SQL

            /// <summary>
            /// Relative window 1 to 10; ordinals 1 to 6.
            /// </summary>
            private static readonly int SqlErrorsBase = GetNewBaseId(CommonErrorsBase, 1, 10);
            public static readonly int SqlConstraint = GetNewId(SqlErrorsBase, 1);
            public static readonly int SqlCustomError = GetNewId(SqlErrorsBase, 2);
            public static readonly int SqlForeignKey = GetNewId(SqlErrorsBase, 3);
            public static readonly int SqlPrimaryKey = GetNewId(SqlErrorsBase, 4);
            public static readonly int SqlOther = GetNewId(SqlErrorsBase, 5);
            public static readonly int SqlIndexUnique = GetNewId(SqlErrorsBase, 6);

            #endregion SQL

            #region DATE
            /// <summary>
            /// Relative window 11 to 30. Ordinals here start at 2 and run to 14; no field passes
            /// ordinal 1.
            /// </summary>
            private static readonly int PlageExerciceErrorsBase = GetNewBaseId(CommonErrorsBase, 11, 20);

            public static readonly int ExerciceParDefautInexistant = GetNewId(PlageExerciceErrorsBase, 2);
            public static readonly int DateHorsExercices = GetNewId(PlageExerciceErrorsBase, 3);
            public static readonly int DateDebutHorsExercices = GetNewId(PlageExerciceErrorsBase, 4);
            public static readonly int DateFinHorsExercices = GetNewId(PlageExerciceErrorsBase, 5);
            public static readonly int IdentifiantExerciceIntrouvable = GetNewId(PlageExerciceErrorsBase, 6);
            public static readonly int CodeExerciceIntrouvable = GetNewId(PlageExerciceErrorsBase, 7);
            public static readonly int ExerciceNonTrouve = GetNewId(PlageExerciceErrorsBase, 8);
            public static readonly int AucunExerciceTrouve = GetNewId(PlageExerciceErrorsBase, 9);
            public static readonly int ExercicePassageConvergenceNonTrouve = GetNewId(PlageExerciceErrorsBase, 10);
            public static readonly int DeposeVisaModuleAvecExerciceViseInterdit = GetNewId(PlageExerciceErrorsBase, 11);
            public static readonly int SuppressionExerciceImpossible = GetNewId(PlageExerciceErrorsBase, 12);
            public static readonly int AucunExerciceOuvertTrouve = GetNewId(PlageExerciceErrorsBase, 13);
            public static readonly int DateFinExerciceDoitEtreCompriseEntreDeuxDatesEcheances = GetNewId(PlageExerciceErrorsBase, 14);
            #endregion

            #region Compte
            /// <summary>
            /// Relative window 31 to 35, the narrowest window in the file at width 5. Three
            /// ordinals are used, and EntitieCommon starts at 36, so only 4 and 5 remain.
            /// </summary>
            private static readonly int PlageCompteErrorsBase = GetNewBaseId(CommonErrorsBase, 31, 5);

            public static readonly int CompteSuperieurTailleDossier = GetNewId(PlageCompteErrorsBase, 1);
            public static readonly int CompteVide = GetNewId(PlageCompteErrorsBase, 2);
            public static readonly int CptDebutSuperieurCptFin = GetNewId(PlageCompteErrorsBase, 3);
            #endregion

            #region EntitieCommon
            /// <summary>
            /// Relative window 36 to 55; seven ordinals are used.
            /// </summary>
            private static readonly int PlageEntrepriseErrorsBase = GetNewBaseId(CommonErrorsBase, 36, 20);

            public static readonly int DateSituationDoitAppartenirExerciceActif = GetNewId(PlageEntrepriseErrorsBase, 1);
            public static readonly int EntrepriseInconnue = GetNewId(PlageEntrepriseErrorsBase, 2);
            public static readonly int EchecMiseAJourContexteDateSituation = GetNewId(PlageEntrepriseErrorsBase, 3);
            public static readonly int VisaSurEntiteSimulationInterdit = GetNewId(PlageEntrepriseErrorsBase, 4);
            public static readonly int DossierNonSelectionnable = GetNewId(PlageEntrepriseErrorsBase, 5);
            public static readonly int DossierEtalonNonSelectionnable = GetNewId(PlageEntrepriseErrorsBase, 6);
            public static readonly int DossierNonMoulinee = GetNewId(PlageEntrepriseErrorsBase, 7);
            #endregion

            #region PlanComptable
            private static readonly int PlagePlanComptableErrorsBase = GetNewBaseId(CommonErrorsBase, 56, 20);
            #endregion

            #region Etalonnement
            /// <summary>
            /// Relative window 78 to 97. The window before it reserves 56 to 75, so relative 76 and
            /// 77 belong to no Common window.
            /// </summary>
            private static readonly int EtalonErrorsBase = GetNewBaseId(CommonErrorsBase, 78, 20); //Prend 20 mais n'en utilise que 1.

            public static readonly int EtalonAbsentOuNonMouline = GetNewId(EtalonErrorsBase, 1);
            #endregion

            #region Echanges
            /// <summary>
            /// Public base. Relative window 98 to 117, starting right after Etalon's last slot;
            /// three ordinals are used.
            /// </summary>
            public static readonly int EchangeErrorsBase = GetNewBaseId(CommonErrorsBase, 98, 20);

            public static readonly int EchangeFichierEchangeInexistant = GetNewId(EchangeErrorsBase, 1);
            public static readonly int EchangeVersionFichierEchangeSuperieur = GetNewId(EchangeErrorsBase, 2);
            public static readonly int EchangeExceptionMiseAJourEntite = GetNewId(EchangeErrorsBase, 3);
            #endregion Echanges

            #region ServicesInterop

            /// <summary>
            /// Relative window 118 to 147 (width 30); three ordinals.
            /// </summary>
            private static readonly int ServicesInteropErrorsBase = GetNewBaseId(CommonErrorsBase, 118, 30);

            public static readonly int ModificationDatesExerciceEtVisaModule = GetNewId(ServicesInteropErrorsBase, 1);
            public static readonly int ModificationDatesExerciceEtVisaEntite = GetNewId(ServicesInteropErrorsBase, 2);
            public static readonly int GedErreurVisualisation = GetNewId(ServicesInteropErrorsBase, 3);

            #endregion

            #region DateSituation
            /// <summary>
            /// Relative window 148 to 167; one ordinal.
            /// </summary>
            private static readonly int PlageDateSituationErrorsBase = GetNewBaseId(CommonErrorsBase, 148, 20);
            public static readonly int SaisieDateSituationImpossibleModuleVise = GetNewId(PlageDateSituationErrorsBase, 1);
            #endregion

            #region Preferences
            /// <summary>
            /// Relative window 168 to 187; one ordinal.
            /// </summary>
            private static readonly int PreferenceErrorsBase = GetNewBaseId(CommonErrorsBase, 168, 20);
            public static readonly int MontantSuperieurAZero = GetNewId(PreferenceErrorsBase, 1);
            #endregion

            #region Imports
            /// <summary>
            /// Relative window 188 to 207. Ordinals 1 to 17 are used, so three remain before the IO
            /// window at 208.
            /// </summary>
            private static readonly int ImportErrorsBase = GetNewBaseId(CommonErrorsBase, 188, 20);

            public static readonly int ImportsFichierIncorrect = GetNewId(ImportErrorsBase, 1);
            public static readonly int ImportsRepertoireDestinationIncorrect = GetNewId(ImportErrorsBase, 2);
            public static readonly int ImportsCodeTVAInexistant = GetNewId(ImportErrorsBase, 3);
            public static readonly int ImportsCompteFournisseurInexistant = GetNewId(ImportErrorsBase, 4);
            public static readonly int ImportsExerciceInvalide = GetNewId(ImportErrorsBase, 5);
            public static readonly int ImportsExerciceCloture = GetNewId(ImportErrorsBase, 6);
            public static readonly int ImportsExerciceVise = GetNewId(ImportErrorsBase, 7);
            public static readonly int ImportsExerciceModuleVise = GetNewId(ImportErrorsBase, 8);
            public static readonly int ImportExerciceIncoherent = GetNewId(ImportErrorsBase, 9);
            public static readonly int ImportsExerciceIncompatible = GetNewId(ImportErrorsBase, 10);
            public static readonly int ImportsCompteAttenteInexistant = GetNewId(ImportErrorsBase, 11);
            public static readonly int ImportsCompteBanqueInexistant = GetNewId(ImportErrorsBase, 12);
            public static readonly int ImportsTauxInteretInexistant = GetNewId(ImportErrorsBase, 13);
            public static readonly int ImportsAxeInexistant = GetNewId(ImportErrorsBase, 14);
            public static readonly int ImportsActiviteInexistant = GetNewId(ImportErrorsBase, 15);
            public static readonly int ImportsQuantiteInexistant = GetNewId(ImportErrorsBase, 16);
            public static readonly int ImportsQuantiteRadicalInexistant = GetNewId(ImportErrorsBase, 17);
            #endregion Imports

            #region Fichier IO
            /// <summary>
            /// Relative window 208 to 227; one ordinal.
            /// </summary>
            private static readonly int IOErrorsBase = GetNewBaseId(CommonErrorsBase, 208, 20);
            public static readonly int IOFichierErreur = GetNewId(IOErrorsBase, 1);
            #endregion

            #region Verrous
            /// <summary>
            /// Relative window 228 to 247; ordinals 1 and 2.
            /// </summary>
            private static readonly int VerrouErrorsBase = GetNewBaseId(CommonErrorsBase, 228, 20);

            public static readonly int ErreurPoseVerrouComptaLectureSurEcritures = GetNewId(VerrouErrorsBase, 1);

            public static readonly int ErreurLeveeVerrouComptaLectureSurEcritures = GetNewId(VerrouErrorsBase, 2);
            #endregion

            #region ServiceWindowsBase
            /// <summary>
            /// Public base. Relative window 248 to 267. Its name does not end in ErrorsBase like
            /// its neighbours, but GetNewId receives it the same way; ordinals 1 to 6.
            /// </summary>
            public static readonly int BackupSQLServiceBase = GetNewBaseId(CommonErrorsBase, 248, 20);

            public static readonly int ErreurCheminInstallIMAppliNonTrouve = GetNewId(BackupSQLServiceBase, 1);
            public static readonly int ErreurInstallUNC = GetNewId(BackupSQLServiceBase, 2);
            public static readonly int ErreurInstanceSQLNonTrouvee = GetNewId(BackupSQLServiceBase, 3);
            public static readonly int ErreurInattendue = GetNewId(BackupSQLServiceBase, 4);
            public static readonly int ErreurTachePlanifieeDejaExistante = GetNewId(BackupSQLServiceBase, 5);
            public static readonly int AucuneLicenceGI = GetNewId(BackupSQLServiceBase, 6);
            #endregion

            #region Droits
            /// <summary>
            /// Relative window 268 to 367 (width 100); four ordinals are used.
            /// </summary>
            private static readonly int PlageDroitErrorsBase = GetNewBaseId(CommonErrorsBase, 268, 100);

            public static readonly int AucunUtilisateurAvecFonctionnaliteAdministrateur = GetNewId(PlageDroitErrorsBase, 1);
            public static readonly int AucunRolePourFonctionnaliteAdministrateur = GetNewId(PlageDroitErrorsBase, 2);
            public static readonly int ProblemeRecuperationPreferencesAffichages = GetNewId(PlageDroitErrorsBase, 3);
            public static readonly int ProblemeRecuperationSpecificitesDossiers = GetNewId(PlageDroitErrorsBase, 4);
            #endregion

            #region Erreurs génériques            
            /// <summary>
            /// Public base. Relative window 368 to 467, the last window Common claims; ordinals 1
            /// to 15.
            /// </summary>
            public static readonly int PlageErreursGeneriquesBase = GetNewBaseId(CommonErrorsBase, 368, 100);

            public static readonly int DonneeObligatoire = GetNewId(PlageErreursGeneriquesBase, 1);
            public static readonly int DateHorsIntervalle = GetNewId(PlageErreursGeneriquesBase, 2);
            public static readonly int DateDebutSuperieureDateFin = GetNewId(PlageErreursGeneriquesBase, 3);
            public static readonly int DateFinInferieureDateDebut = GetNewId(PlageErreursGeneriquesBase, 4);
            public static readonly int DonneeIncorrecte = GetNewId(PlageErreursGeneriquesBase, 5);
            public static readonly int DatePosterieureObligatoire = GetNewId(PlageErreursGeneriquesBase, 6);
            public static readonly int MontantDebutSuperieurMontantFin = GetNewId(PlageErreursGeneriquesBase, 7);
            public static readonly int CodeDebutSuperieurCodeFin = GetNewId(PlageErreursGeneriquesBase, 8);
            public static readonly int ValeurDebutSuperieureValeurFin = GetNewId(PlageErreursGeneriquesBase, 9);
            public static readonly int DonneeIntrouvable = GetNewId(PlageErreursGeneriquesBase, 10);
            public static readonly int DroitFonctionnalite = GetNewId(PlageErreursGeneriquesBase, 11);
            public static readonly int UniciteCode = GetNewId(PlageErreursGeneriquesBase, 12);
            public static readonly int ErreurLigneCommande = GetNewId(PlageErreursGeneriquesBase, 13);
            public static readonly int ErreurModificationEcritureValidee = GetNewId(PlageErreursGeneriquesBase, 14);

            /// <summary>
            /// Ordinal 15 continues the same generic window after the blank line.
            /// </summary>
            public static readonly int UniciteIDfonctionnel = GetNewId(PlageErreursGeneriquesBase, 15);
            #endregion
        }
        #endregion

        #region IntervallesCompte

        public static class IntervallesCompte
        {
            /// <summary>
            /// Window 64541 to 64560, right before VirmtMvt at 64561. ParametrageTVA ends at 64440,
            /// so 64441 to 64540 belongs to no block in this class.
            /// </summary>
            private static readonly int IntervallesCompteErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64541, 20);

            public static readonly int CompteDebutSuperieurCompteFin = GetNewId(IntervallesCompteErrorsBase, 1);
            public static readonly int CompteFinInferieurCompteDebut = GetNewId(IntervallesCompteErrorsBase, 2);
            public static readonly int CompteDebutNonRenseigne = GetNewId(IntervallesCompteErrorsBase, 3);
            public static readonly int CompteFinNonRenseigne = GetNewId(IntervallesCompteErrorsBase, 4);
            public static readonly int ChevauchementIntervalle = GetNewId(IntervallesCompteErrorsBase, 5);
        }
        #endregion

        #region PeriodesTravail

        public static class PeriodesTravail
        {
            /// <summary>
            /// Window 64371 to 64390, between Revisions, which ends at 64370, and ParametrageTVA,
            /// which starts at 64391. Six ordinals are used.
            /// </summary>
            private static readonly int CodePeriodesTravailErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64371, 20);

            public static readonly int ErreurPeriodeTravailDateFin = GetNewId(CodePeriodesTravailErrorsBase, 1);
            public static readonly int ErreurPeriodeTravailDateExo = GetNewId(CodePeriodesTravailErrorsBase, 2);
            public static readonly int ErreurPeriodeTravailDatesObligatoires = GetNewId(CodePeriodesTravailErrorsBase, 3);
            public static readonly int ErreurPeriodeTravailPeriodeInvalide = GetNewId(CodePeriodesTravailErrorsBase, 4);
            public static readonly int ErreurPeriodeTravailDateDebutExoArchive = GetNewId(CodePeriodesTravailErrorsBase, 5);
            public static readonly int ErreurPeriodeTravailDateFinExoArchive = GetNewId(CodePeriodesTravailErrorsBase, 6);
        }

        #endregion

        #region Revisions

        public static class Revisions
        {
            /// <summary>
            /// Window 64321 to 64370, right after Administrations, which ends at 64320. Ordinals
            /// are declared out of numeric order below, so the next free one is found by scanning
            /// every call, not by reading the last line: it is 39.
            /// </summary>
            private static readonly int CodeRevisionsErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64321, 50);

            public static readonly int ErreurProgTravailCodeLibelleObligatoires = GetNewId(CodeRevisionsErrorsBase, 1);
            public static readonly int ErreurProgTravailNumeroVersionObligatoire = GetNewId(CodeRevisionsErrorsBase, 2);
            public static readonly int ErreurProgTravailDatesCloture = GetNewId(CodeRevisionsErrorsBase, 3);
            public static readonly int ErreurProgTravailCodeExistant = GetNewId(CodeRevisionsErrorsBase, 4);
            public static readonly int ErreurProgTravailNumeroVersionExistant = GetNewId(CodeRevisionsErrorsBase, 5);
            public static readonly int ErreurProgTravailVersionACopierObligatoire = GetNewId(CodeRevisionsErrorsBase, 6);
            public static readonly int ErreurProgTravailProgrammeACopierObligatoire = GetNewId(CodeRevisionsErrorsBase, 7);
            public static readonly int ErreurProgTravailVersionArchive = GetNewId(CodeRevisionsErrorsBase, 8);
            public static readonly int ErreurProgTravailVersionEnTestExistante = GetNewId(CodeRevisionsErrorsBase, 9);
            public static readonly int ErreurProgTravailVersionSuppressionImpossible = GetNewId(CodeRevisionsErrorsBase, 10);
            public static readonly int ErreurProgTravailVersionSuppressionInterdite = GetNewId(CodeRevisionsErrorsBase, 11);
            public static readonly int ErreurBrancheEmplacementNonAutorise = GetNewId(CodeRevisionsErrorsBase, 12);
            public static readonly int ErreurActionBrancheNonAutorise = GetNewId(CodeRevisionsErrorsBase, 13);
            public static readonly int ErreurBrancheCodeLibelleObligatoires = GetNewId(CodeRevisionsErrorsBase, 15);
            public static readonly int ErreurBrancheDateMAJDiffente = GetNewId(CodeRevisionsErrorsBase, 16);
            public static readonly int ErreurBrancheSuppressionInterdite = GetNewId(CodeRevisionsErrorsBase, 17);
            public static readonly int ErreurCptDebSuperieurACptFin = GetNewId(CodeRevisionsErrorsBase, 18);
            public static readonly int ErreurCptDebCptFinObligatoires = GetNewId(CodeRevisionsErrorsBase, 19);
            public static readonly int ErreurCptDoitEtreNumerique = GetNewId(CodeRevisionsErrorsBase, 20);
            public static readonly int ErreurCptDoitEtreDansIntervalle1 = GetNewId(CodeRevisionsErrorsBase, 21);
            public static readonly int ErreurChevauchementCycle = GetNewId(CodeRevisionsErrorsBase, 22);
            public static readonly int ErreurChevauchementChapitre = GetNewId(CodeRevisionsErrorsBase, 23);
            public static readonly int ErreurCycleOrphelinNonRepris = GetNewId(CodeRevisionsErrorsBase, 24);
            /// <summary>
            /// Ordinal 28 is declared here, between 24 and 25. Its value depends on the argument,
            /// not on its line position.
            /// </summary>
            public static readonly int ErreurProgTravailSuppressionInterdite = GetNewId(CodeRevisionsErrorsBase, 28);
            public static readonly int ErreurStructureArbreIncorrecte = GetNewId(CodeRevisionsErrorsBase, 25);
            public static readonly int ErreurBrancheOrpheline = GetNewId(CodeRevisionsErrorsBase, 26);
            public static readonly int ErreurConditionVisa = GetNewId(CodeRevisionsErrorsBase, 27);
            /// <summary>
            /// Ordinal 14 comes last in the list although it falls between 13 and 15. With the jump
            /// above, every ordinal from 1 to 38 is used exactly once in this block.
            /// </summary>
            public static readonly int ErreurAssoProgTrvNull = GetNewId(CodeRevisionsErrorsBase, 14);

            public static readonly int ErreurFeuilTrvCodeExistant = GetNewId(CodeRevisionsErrorsBase, 29);
            public static readonly int ErreurCodeDomaieNonValide = GetNewId(CodeRevisionsErrorsBase, 30);
            public static readonly int ErreurNumeroVersionFeuilTrvObligatoire = GetNewId(CodeRevisionsErrorsBase, 31);
            public static readonly int ErreurNumeroVersionFeuilTrvDejaExistant = GetNewId(CodeRevisionsErrorsBase, 32);
            public static readonly int ErreurProgTrvPerioBrancheFeuilTrvContientEcriture = GetNewId(CodeRevisionsErrorsBase, 33);
            public static readonly int ErreurAucuneSelectionElementReportable = GetNewId(CodeRevisionsErrorsBase, 34);
            public static readonly int ErreurDossierDeTravailInexistant = GetNewId(CodeRevisionsErrorsBase, 35);
            public static readonly int ErreurPeriodeRefereneIdentiqueALAPeriodeDestination = GetNewId(CodeRevisionsErrorsBase, 36);
            public static readonly int ErreurCalculDictionnaires = GetNewId(CodeRevisionsErrorsBase, 37);
            public static readonly int ErreurEtatInaccessible = GetNewId(CodeRevisionsErrorsBase, 38);
        }
        #endregion

        #region Journaux

        public static class Journaux
        {

            /// <summary>
            /// Public base. Window 63001 to 63050, after Ecriture's last window (which ends at
            /// 62980) and right before EcritureContrat at 63051. Ordinals 1 to 21.
            /// </summary>
            public readonly static int CodeJournauxErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63001, 50);

            #region Codes Journaux

            public static readonly int ErreurCreationAutomatiqueCodeJournaux = GetNewId(CodeJournauxErrorsBase, 1);
            public static readonly int ErreurCodeJournalAbsent = GetNewId(CodeJournauxErrorsBase, 2);
            public static readonly int ErreurClasseJournalIncorrecte = GetNewId(CodeJournauxErrorsBase, 3);
            public static readonly int JournalUtiliseDansPreferences = GetNewId(CodeJournauxErrorsBase, 4);
            public static readonly int ErreurJournalInexistant = GetNewId(CodeJournauxErrorsBase, 5);
            public static readonly int TypeJournauxAutorises = GetNewId(CodeJournauxErrorsBase, 6);
            public static readonly int ErreurJnlSituationSansSituation = GetNewId(CodeJournauxErrorsBase, 7);
            public static readonly int ErreurUtilisationJnl = GetNewId(CodeJournauxErrorsBase, 8);
            public static readonly int ErreurCodeJournalIncorrect = GetNewId(CodeJournauxErrorsBase, 9);
            public static readonly int ErreurTypeExtourneJournalAbsent = GetNewId(CodeJournauxErrorsBase, 10);
            public static readonly int ErreurTypeExtourneJournalIncorrect = GetNewId(CodeJournauxErrorsBase, 11);
            public static readonly int WarningMaJNonAutorisee = GetNewId(CodeJournauxErrorsBase, 12);
            public static readonly int ErreurCodeJournalExistant = GetNewId(CodeJournauxErrorsBase, 13);
            public static readonly int ErreurClasseNonModifiable = GetNewId(CodeJournauxErrorsBase, 14);
            public static readonly int WarningExerciceClos = GetNewId(CodeJournauxErrorsBase, 15);
            public static readonly int ErreurCodeNonModifiable = GetNewId(CodeJournauxErrorsBase, 16);
            public static readonly int ErreurEstMensuelNonModifiable = GetNewId(CodeJournauxErrorsBase, 17);
            public static readonly int ErreurTypeJournalNonModifiable = GetNewId(CodeJournauxErrorsBase, 18);
            public static readonly int DroitCreationJournalEtalonInexistant = GetNewId(CodeJournauxErrorsBase, 19);
            public static readonly int ErreurJournalNonModifiable = GetNewId(CodeJournauxErrorsBase, 20);
            public static readonly int ErreurLibelleJournalAbsent = GetNewId(CodeJournauxErrorsBase, 21);
            #endregion Codes Journaux
        }
        #endregion

        #region Lettrage

        public static class Lettrage
        {
            /// <summary>
            /// Window 63601 to 63700, between Balance, which ends at 63600, and Comptes, which
            /// starts at 63701. All of Lettrage's regions share this one base.
            /// </summary>
            private static readonly int LettrageErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63601, 100);
            /// <summary>
            /// The first two declarations take ordinals 4 and 10. The rest are spread over the
            /// regions below, and together the block uses every ordinal from 1 to 25 once.
            /// </summary>
            public static readonly int AucunCompteLettrable = GetNewId(LettrageErrorsBase, 4);
            public static readonly int AppliquerFiltre = GetNewId(LettrageErrorsBase, 10);

            #region CodeLettrage

            public static readonly int CodeLettrageMaxAtteint = GetNewId(LettrageErrorsBase, 1);
            public static readonly int CodeLettrageLongueurDifferente = GetNewId(LettrageErrorsBase, 2);
            public static readonly int CodeLettrageStructureDifferente = GetNewId(LettrageErrorsBase, 3);
            public static readonly int CodeLettrageVide = GetNewId(LettrageErrorsBase, 5);
            public static readonly int CodeLettrageTropCourt = GetNewId(LettrageErrorsBase, 6);
            public static readonly int CodeLettrageTailleMaxiDepassee = GetNewId(LettrageErrorsBase, 7);
            public static readonly int CodeLettrageCaractNonAutorise = GetNewId(LettrageErrorsBase, 8);
            public static readonly int CodeLettrageFinInferieurDebut = GetNewId(LettrageErrorsBase, 9);
            public static readonly int CodeLettrageDebutNonValide = GetNewId(LettrageErrorsBase, 11);
            public static readonly int CodeLettrageFinNonValide = GetNewId(LettrageErrorsBase, 12);
            public static readonly int CodesLettrageIncoherents = GetNewId(LettrageErrorsBase, 13);
            public static readonly int CodeLettrageNonIncrementable = GetNewId(LettrageErrorsBase, 16);

            #endregion

            public static readonly int SelectionnerUnCompte = GetNewId(LettrageErrorsBase, 14);
            public static readonly int SelectionnerAlgorithme = GetNewId(LettrageErrorsBase, 15);
            /// <summary>
            /// Ordinal 25 is the highest in the block, while 16 to 24 are declared elsewhere, above
            /// and below. The next free ordinal is 26.
            /// </summary>
            public static readonly int TimeOutCompte = GetNewId(LettrageErrorsBase, 25);

            #region VALDICO

            /// <summary>
            /// AucuneAnomalie is ordinal 17 on the Lettrage base. It has nothing to do with
            /// ValDico's own base, despite the region label.
            /// </summary>
            public static readonly int AucuneAnomalie = GetNewId(LettrageErrorsBase, 17);
            #endregion

            #region PREF

            public static readonly int JournalOdEcartNonParametre = GetNewId(LettrageErrorsBase, 18);
            public static readonly int JournalOdEcartIntrouvable = GetNewId(LettrageErrorsBase, 19);
            public static readonly int CptEcartRglmntDebitNonParametre = GetNewId(LettrageErrorsBase, 20);
            public static readonly int CptEcartRglmntDebitIntrouvable = GetNewId(LettrageErrorsBase, 21);
            public static readonly int CptEcartRglmntCreditNonParametre = GetNewId(LettrageErrorsBase, 22);
            public static readonly int CptEcartRglmntCreditIntrouvable = GetNewId(LettrageErrorsBase, 23);
            public static readonly int PrefEcartRglmntNonParametre = GetNewId(LettrageErrorsBase, 24);
            #endregion
        }

        #endregion

        #region ParametrageTVA

        public static class ParametrageTVA
        {
            /// <summary>
            /// Window 64391 to 64440, directly after PeriodesTravail; ordinals 1 to 9.
            /// </summary>
            private static readonly int ParametrageTVAErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64391, 50);

            public static readonly int CreationTVAUniciteCode = GetNewId(ParametrageTVAErrorsBase, 1);
            /// <summary>
            /// Administrations' TVAs block also declares a field named DateDebutSuperieureDateFin,
            /// on its own base.
            /// </summary>
            public static readonly int DateDebutSuperieureDateFin = GetNewId(ParametrageTVAErrorsBase, 2);
            public static readonly int CodeTVAObligatoire = GetNewId(ParametrageTVAErrorsBase, 3);
            public static readonly int LibelleTVAObligatoire = GetNewId(ParametrageTVAErrorsBase, 4);
            public static readonly int EstCompteDansIntervalTVA = GetNewId(ParametrageTVAErrorsBase, 5);
            public static readonly int EstTVANonSupprimable = GetNewId(ParametrageTVAErrorsBase, 6);
            public static readonly int CompteTVAObligatoire = GetNewId(ParametrageTVAErrorsBase, 7);
            public static readonly int ErreurTVANonModifiable = GetNewId(ParametrageTVAErrorsBase, 8);
            public static readonly int ErreurNouvelleTVAInterdite = GetNewId(ParametrageTVAErrorsBase, 9);
        }
        #endregion

        #region TVA

        public static class TVA
        {
            /// <summary>
            /// Window 62001 to 62150 (width 150), after CptGeneral, which ends at 62000, and before
            /// Analytique at 62151. The regions share this one base, so ordinals continue across
            /// them.
            /// </summary>
            private static readonly int TVAErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 62001, 150);

            #region Gestion TVA

            public static readonly int ErreurCreationAutomatiqueCodeTVA = GetNewId(TVAErrorsBase, 1);
            public static readonly int ErreurCodeTVAInconnu = GetNewId(TVAErrorsBase, 2);

            #endregion

            #region DECLARATION TVA

            public static readonly int DeclarationTVANonClotureDejaExistante = GetNewId(TVAErrorsBase, 3);
            public static readonly int DeclarationTVADateDeclInvalide = GetNewId(TVAErrorsBase, 4);
            public static readonly int DeclarationTVADateDeclApresDerniereDecl = GetNewId(TVAErrorsBase, 5);
            public static readonly int DeclarationTVADateDeclPerioMensuelIncompatible = GetNewId(TVAErrorsBase, 6);
            public static readonly int DeclarationTVADateDeclPerioTrimestrielIncompatible = GetNewId(TVAErrorsBase, 7);
            public static readonly int DeclarationTVADateDeclPerioAnnuelIncompatible = GetNewId(TVAErrorsBase, 8);
            public static readonly int DeclarationTVADateDeclPerioExerciceIncompatible = GetNewId(TVAErrorsBase, 9);
            public static readonly int DeclarationTVADtRechAntDtRefTVAPlus1Jour = GetNewId(TVAErrorsBase, 10);

            public static readonly int RepartitionTVANonRegleeMontantTTC = GetNewId(TVAErrorsBase, 11);
            public static readonly int RepartitionTTCMontantARepartir = GetNewId(TVAErrorsBase, 12);
            public static readonly int CodeTVAObligatoire = GetNewId(TVAErrorsBase, 13);
            public static readonly int TauxTVAObligatoire = GetNewId(TVAErrorsBase, 14);
            public static readonly int MontantRepartirZeroInterdit = GetNewId(TVAErrorsBase, 15);
            public static readonly int CoupleCodeTauxTVAPasUnique = GetNewId(TVAErrorsBase, 16);
            public static readonly int TvaNonRegleeLigneNonEquilibree = GetNewId(TVAErrorsBase, 17);
            public static readonly int TvaNonRegleeLigneDejaRepartie = GetNewId(TVAErrorsBase, 18);
            public static readonly int DateDepotObligatoire = GetNewId(TVAErrorsBase, 19);

            public static readonly int MtInitialZeroOuPositif = GetNewId(TVAErrorsBase, 20);

            #endregion

            #region ACOMPTE

            /// <summary>
            /// Ordinal 22 follows 20 above; no field in TVA passes ordinal 21.
            /// </summary>
            public static readonly int AcompteDejaExistant = GetNewId(TVAErrorsBase, 22);
            public static readonly int DtAcompteDeuxAnsDtDecl = GetNewId(TVAErrorsBase, 23);

            #endregion

            /// <summary>
            /// Outside any region, ordinals 24 onward keep using TVAErrorsBase.
            /// </summary>
            public static readonly int ClotureImpossibleCarDeclarationTVAOuverte = GetNewId(TVAErrorsBase, 24);

            public static readonly int DeclarationSupprimee = GetNewId(TVAErrorsBase, 25);
            public static readonly int SelectionnerCodeTva = GetNewId(TVAErrorsBase, 26);
            public static readonly int SelectionnerTauxTva = GetNewId(TVAErrorsBase, 27);
            public static readonly int DeclotureImpossibleCarPasDeDeclTVA = GetNewId(TVAErrorsBase, 28);
            public static readonly int DeclotureImpossibleCarDerniereDeclTVANonCloturee = GetNewId(TVAErrorsBase, 29);
            public static readonly int DeclotureImpossibleCarExerciceDeclTVAPasActif = GetNewId(TVAErrorsBase, 30);
            public static readonly int ComptePourODTVAAbsentPreferenceTVA = GetNewId(TVAErrorsBase, 31);
            public static readonly int DroitCreationTvaEtalonInexistant = GetNewId(TVAErrorsBase, 32);
            public static readonly int TauxTVADansIntervalle = GetNewId(TVAErrorsBase, 33);
            public static readonly int TauxTVAFormatIncorrect = GetNewId(TVAErrorsBase, 34);
            public static readonly int EcritureODTVAInutile = GetNewId(TVAErrorsBase, 35);
            public static readonly int SuppressionEcriRegul = GetNewId(TVAErrorsBase, 36);
            public static readonly int TVAInexistant = GetNewId(TVAErrorsBase, 37);
            public static readonly int RecalculImpossibleSuppressionEcriRegulImpossible = GetNewId(TVAErrorsBase, 38);
            public static readonly int RecalculImpossibleSuppressionEcriRegulEncaisImpossible = GetNewId(TVAErrorsBase, 39);
            public static readonly int TauxIncorrect = GetNewId(TVAErrorsBase, 40);
            public static readonly int AffectationCodeTauxImpossibleEtatDeclaration = GetNewId(TVAErrorsBase, 41);
            public static readonly int AffectationCodeTauxImpossibleRecalculerEncaiss = GetNewId(TVAErrorsBase, 42);
            public static readonly int AlimentationDeclarationTVAImpossible = GetNewId(TVAErrorsBase, 43);
            public static readonly int CodeTVANonAssocieATypeOperation = GetNewId(TVAErrorsBase, 44);
            public static readonly int AucunCodeTVASelectionne = GetNewId(TVAErrorsBase, 45);
            public static readonly int DeclarationTVADateDeclSurExoNonValide = GetNewId(TVAErrorsBase, 46);
            public static readonly int AlimentationSurExerciceOuvert = GetNewId(TVAErrorsBase, 47);
            public static readonly int DateFinSuperieureDateDebut = GetNewId(TVAErrorsBase, 48);
            public static readonly int DatesComprisesDansExercice = GetNewId(TVAErrorsBase, 49);
            public static readonly int FormatNbJoursRecherche = GetNewId(TVAErrorsBase, 50);
            public static readonly int ExisteDeclarationNonClotureSurPeriode = GetNewId(TVAErrorsBase, 51);
            public static readonly int ExportVersLaLiasseImpossible = GetNewId(TVAErrorsBase, 52);
            public static readonly int ExerciceDoitEtreActif = GetNewId(TVAErrorsBase, 53);
            public static readonly int EstPeriodeSelectionneExerciceEtDateAlimentationDifferente = GetNewId(TVAErrorsBase, 54);
            public static readonly int AffectationImpossibleExoVise = GetNewId(TVAErrorsBase, 55);
            public static readonly int DateSurExoActif = GetNewId(TVAErrorsBase, 56);
            public static readonly int DeclotureFaiteMaisPbSupprEcriture = GetNewId(TVAErrorsBase, 57);
            public static readonly int AucunCptMvtTVAAntDeduite = GetNewId(TVAErrorsBase, 58);
            public static readonly int AucunCptMvtMtSommeAjout = GetNewId(TVAErrorsBase, 59);
            public static readonly int AucunCptMvtMtTVAAutreDeduire = GetNewId(TVAErrorsBase, 60);
            public static readonly int AucunCptMvtSommeAImputer = GetNewId(TVAErrorsBase, 61);
            public static readonly int AucunCptMvtRembtProvisionnel = GetNewId(TVAErrorsBase, 62);
            public static readonly int AucunCptMvtTaxeADAR = GetNewId(TVAErrorsBase, 63);
            /// <summary>
            /// Ordinal 64 is the highest in TVA, leaving 65 to 150 inside the window.
            /// </summary>
            public static readonly int AucunCptMvtAutresTaxesAssimilees = GetNewId(TVAErrorsBase, 64);
        }
        #endregion

        #region Comptes

        public static class Comptes
        {
            /// <summary>
            /// Window 63701 to 63800, after Lettrage and right before AgregateurBalance at 63801;
            /// ordinals 1 to 15.
            /// </summary>
            private static readonly int CompteErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63701, 100);

            public static readonly int CompteNonNumerique = GetNewId(CompteErrorsBase, 1);
            public static readonly int CompteInexistant = GetNewId(CompteErrorsBase, 2);
            public static readonly int CompteInvalide = GetNewId(CompteErrorsBase, 3);
            public static readonly int ClasseCompteNonAutorisee = GetNewId(CompteErrorsBase, 4);
            public static readonly int RadicalCompteNonNumerique = GetNewId(CompteErrorsBase, 5);
            public static readonly int CompteNonCorrespondFiltre = GetNewId(CompteErrorsBase, 6);
            public static readonly int NumeroCompteSuperieurTailleDossier = GetNewId(CompteErrorsBase, 7);
            public static readonly int CompteGCNonChoisi = GetNewId(CompteErrorsBase, 8);
            public static readonly int CompteDejaExistant = GetNewId(CompteErrorsBase, 9);
            public static readonly int CompteCentralisateurObligatoire = GetNewId(CompteErrorsBase, 10);
            public static readonly int CompteNonAutoriseEnSaisie = GetNewId(CompteErrorsBase, 11);
            public static readonly int CreationInterditeParamEtalon = GetNewId(CompteErrorsBase, 12);
            public static readonly int SousCompteNonAutorise = GetNewId(CompteErrorsBase, 13);
            public static readonly int CompteCreationAutoEchouee = GetNewId(CompteErrorsBase, 14);
            public static readonly int CompteAssocieInvalide = GetNewId(CompteErrorsBase, 15);
        }
        #endregion

        #region ConsultationMvt
        public static class ConsultationMvt
        {
            /// <summary>
            /// Window 63811 to 63820, between AgregateurBalance, which ends at 63810, and
            /// Administrations, which starts at 63821. Nine of its ten ordinals are used.
            /// </summary>
            private static readonly int ConsultationMvtCommonErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63811, 10);

            public static readonly int FiltreGrandLivreObligatoire = GetNewId(ConsultationMvtCommonErrorsBase, 1);
            public static readonly int FiltreJournalObligatoire = GetNewId(ConsultationMvtCommonErrorsBase, 2);
            public static readonly int FiltreRechercheEcritureObligatoire = GetNewId(ConsultationMvtCommonErrorsBase, 3);
            public static readonly int PlusieursLignesSelectionneesOuvertureEmprunt = GetNewId(ConsultationMvtCommonErrorsBase, 4);
            public static readonly int PlusieursLignesSelectionneesOuvertureImmo = GetNewId(ConsultationMvtCommonErrorsBase, 5);
            public static readonly int PlusieursLignesSelectionneesOuvertureCessionImmo = GetNewId(ConsultationMvtCommonErrorsBase, 6);
            public static readonly int PlusieursLignesSelectionneesOuvertureRembEmprunt = GetNewId(ConsultationMvtCommonErrorsBase, 7);
            public static readonly int PlusieursLignesSelectionneesOuvertureRembContrat = GetNewId(ConsultationMvtCommonErrorsBase, 8);
            public static readonly int LettrageImpossible = GetNewId(ConsultationMvtCommonErrorsBase, 9);
        }
        #endregion
        #region VALDICO

        public static class ValDico
        {
            /// <summary>
            /// Window 64871 to 64880, between FiltreEvolueCompta, which ends at 64870, and
            /// DossierControl, which starts at 64881.
            /// </summary>
            private static readonly int ValDicoErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64871, 10);

            public static readonly int VariableInexistante = GetNewId(ValDicoErrorsBase, 1);
        }
        #endregion

        #region VirmtMvt

        public static class VirmtMvt
        {
            /// <summary>
            /// Window 64561 to 64570, directly after IntervallesCompte and directly before
            /// VirmtMvtSurJnl at 64571.
            /// </summary>
            private static readonly int VirmtMvtErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64561, 10);

            public static readonly int VrmtImpPeriodeVisee = GetNewId(VirmtMvtErrorsBase, 1);

            public static readonly int VrmtImpSituClose = GetNewId(VirmtMvtErrorsBase, 2);
        }

        #endregion

        #region VirmtMvtSurCpt

        public static class VirmtMvtSurCpt
        {
            /// <summary>
            /// Window 64591 to 64690 (width 100). It is declared before VirmtMvtSurJnl although its
            /// window comes after it. Ordinals 1 to 32 are used, and 64691 to 64790 lies before
            /// CommentaireRevision's window.
            /// </summary>
            private static readonly int VirmtMvtSurCptErrorBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64591, 100);

            public static readonly int EcritureNonModifiable = GetNewId(VirmtMvtSurCptErrorBase, 1);
            public static readonly int JournalArrete = GetNewId(VirmtMvtSurCptErrorBase, 2);
            public static readonly int JournalANouveau = GetNewId(VirmtMvtSurCptErrorBase, 3);
            public static readonly int MouvementLettre = GetNewId(VirmtMvtSurCptErrorBase, 4);
            public static readonly int MouvementPointe = GetNewId(VirmtMvtSurCptErrorBase, 5);
            public static readonly int MouvementVerrouille = GetNewId(VirmtMvtSurCptErrorBase, 6);
            public static readonly int EcritureValidee = GetNewId(VirmtMvtSurCptErrorBase, 7);
            public static readonly int PeriodeVisee = GetNewId(VirmtMvtSurCptErrorBase, 8);
            public static readonly int MvtTVASurCptNonTVA = GetNewId(VirmtMvtSurCptErrorBase, 9);
            public static readonly int CptTVASurCptNonTVA = GetNewId(VirmtMvtSurCptErrorBase, 10);
            public static readonly int CptDestPlusieursTVA = GetNewId(VirmtMvtSurCptErrorBase, 11);
            public static readonly int CptOriginePlusieursTVA = GetNewId(VirmtMvtSurCptErrorBase, 12);
            public static readonly int ConfirmVrmtCptTVA = GetNewId(VirmtMvtSurCptErrorBase, 13);
            public static readonly int CptTiersGC = GetNewId(VirmtMvtSurCptErrorBase, 14);
            public static readonly int CptTiersEcritureTVARadDiff = GetNewId(VirmtMvtSurCptErrorBase, 15);
            public static readonly int CptTiersMVTFA = GetNewId(VirmtMvtSurCptErrorBase, 16);
            public static readonly int VisaCptOrigineSuppr = GetNewId(VirmtMvtSurCptErrorBase, 17);
            public static readonly int VisaCptDestSuppr = GetNewId(VirmtMvtSurCptErrorBase, 18);
            public static readonly int VisaCptOriEtDestSuppr = GetNewId(VirmtMvtSurCptErrorBase, 19);
            public static readonly int CptOrigineSupervise = GetNewId(VirmtMvtSurCptErrorBase, 20);
            public static readonly int CptDestSupervise = GetNewId(VirmtMvtSurCptErrorBase, 21);
            public static readonly int CptOriEtDestSupervises = GetNewId(VirmtMvtSurCptErrorBase, 22);
            public static readonly int PlusieursCptBal = GetNewId(VirmtMvtSurCptErrorBase, 23);
            public static readonly int CptDestObligatoire = GetNewId(VirmtMvtSurCptErrorBase, 24);
            public static readonly int JournalArreteDateLibre = GetNewId(VirmtMvtSurCptErrorBase, 25);
            public static readonly int ExerciceClosDateLibre = GetNewId(VirmtMvtSurCptErrorBase, 26);
            public static readonly int ExerciceClosPrEcri = GetNewId(VirmtMvtSurCptErrorBase, 27);
            public static readonly int CptDestSuperviseSansDroit = GetNewId(VirmtMvtSurCptErrorBase, 28);
            public static readonly int JournalObligatoire = GetNewId(VirmtMvtSurCptErrorBase, 29);
            public static readonly int CptDestIdentiqueCptOri = GetNewId(VirmtMvtSurCptErrorBase, 30);
            public static readonly int MvtTvaTiersVrmtMvtGloba = GetNewId(VirmtMvtSurCptErrorBase, 31);
            public static readonly int TVACptAutoLiquidation = GetNewId(VirmtMvtSurCptErrorBase, 32);
        }
        #endregion

        #region VirmtMvtSurJnl
        public static class VirmtMvtSurJnl
        {
            /// <summary>
            /// Window 64571 to 64590. It exactly fills the space between VirmtMvt, which ends at
            /// 64570, and VirmtMvtSurCpt, which starts at 64591, so it cannot widen. Twelve
            /// ordinals are used.
            /// </summary>
            private static readonly int VirmtMvtSurJnlErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64571, 20);

            public static readonly int ExerciceNonUnique = GetNewId(VirmtMvtSurJnlErrorsBase, 1);
            public static readonly int JournalNonUnique = GetNewId(VirmtMvtSurJnlErrorsBase, 2);
            public static readonly int VirmtImpDtEcriDtSitu = GetNewId(VirmtMvtSurJnlErrorsBase, 3);
            public static readonly int VirmtImpOrigJnlArrete = GetNewId(VirmtMvtSurJnlErrorsBase, 4);
            public static readonly int VrmtImpDestJnlArrete = GetNewId(VirmtMvtSurJnlErrorsBase, 5);
            public static readonly int VrmtImpEcriGC = GetNewId(VirmtMvtSurJnlErrorsBase, 6);
            public static readonly int VrmtImpEcriNonModif = GetNewId(VirmtMvtSurJnlErrorsBase, 7);
            public static readonly int VrmtImpEcriValidee = GetNewId(VirmtMvtSurJnlErrorsBase, 8);
            public static readonly int VrmtImpJnlMensNnMens = GetNewId(VirmtMvtSurJnlErrorsBase, 9);
            public static readonly int VrmtImpJnlNnMensMens = GetNewId(VirmtMvtSurJnlErrorsBase, 10);
            public static readonly int VrmtImpEcriChg = GetNewId(VirmtMvtSurJnlErrorsBase, 11);
            public static readonly int VrmtImpJnlDestIdentiqueJnlOri = GetNewId(VirmtMvtSurJnlErrorsBase, 12);
        }
        #endregion

        #region Administration

        public static class Administrations
        {
            /// <summary>
            /// Window 63821 to 64320. Its children sit at relative 1–250, 251–300, 301–350 and
            /// 351–400, leaving 401 to 500 unclaimed. Each child base is declared on
            /// Administrations ahead of the nested class that reads it.
            /// </summary>
            private static readonly int AdministrationErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 63821, 500);

            #region ParametragesStandards

            /// <summary>
            /// Relative window 1 to 250 inside Administrations. Its only child is TVAs, at 1 to
            /// 100.
            /// </summary>
            private static readonly int ParametragesStandardsErrorsBase = GetNewBaseId(AdministrationErrorsBase, 1, 250);

            /// <summary>
            /// Contains only the TVAs nested class, reached as
            /// Administrations.ParametragesStandards.TVAs.X.
            /// </summary>
            public static class ParametragesStandards
            {
                #region ParametragesTVAs

                public static class TVAs
                {
                    /// <summary>
                    /// Relative window 1 to 100 inside ParametragesStandards. Ordinals 1 to 50 are
                    /// used; the blank lines between groups do not restart the numbering.
                    /// </summary>
                    private static readonly int TVAsErrorsBase = GetNewBaseId(ParametragesStandardsErrorsBase, 1, 100);

                    public static readonly int CreationNatureOperationUniciteCode = GetNewId(TVAsErrorsBase, 1);
                    public static readonly int CodeNatureOperationObligatoire = GetNewId(TVAsErrorsBase, 2);
                    public static readonly int LibelleNatureOperationObligatoire = GetNewId(TVAsErrorsBase, 3);
                    public static readonly int TypeCodeTVANatureOperationObligatoire = GetNewId(TVAsErrorsBase, 4);
                    public static readonly int EstConcerneParOptDebitNatureOperationObligatoire = GetNewId(TVAsErrorsBase, 5);
                    public static readonly int SuppressionNatureOperationUtiliseParTypeOp = GetNewId(TVAsErrorsBase, 6);
                    public static readonly int SuppressionNatureOperationEstEnvoyee = GetNewId(TVAsErrorsBase, 7);

                    public static readonly int CreationTypeDossierUniciteCode = GetNewId(TVAsErrorsBase, 8);

                    public static readonly int CreationTerritoireUniciteCode = GetNewId(TVAsErrorsBase, 9);
                    public static readonly int SuppressionTerritoireUtiliseParTypeOp = GetNewId(TVAsErrorsBase, 10);
                    public static readonly int SuppressionTerritoireEstEnvoye = GetNewId(TVAsErrorsBase, 11);
                    public static readonly int CodeTerritoireObligatoire = GetNewId(TVAsErrorsBase, 12);
                    public static readonly int LibelleTerritoireObligatoire = GetNewId(TVAsErrorsBase, 13);

                    public static readonly int CodeTypeOperationObligatoire = GetNewId(TVAsErrorsBase, 14);
                    public static readonly int NatureOperationTypeOperationObligatoire = GetNewId(TVAsErrorsBase, 15);
                    public static readonly int TerritoireTypeOperationObligatoire = GetNewId(TVAsErrorsBase, 16);
                    public static readonly int LibelleTypeOperationObligatoire = GetNewId(TVAsErrorsBase, 17);
                    public static readonly int CreationTypeOperationUniciteCode = GetNewId(TVAsErrorsBase, 18);
                    public static readonly int SuppressionTypeOperationEstEnvoye = GetNewId(TVAsErrorsBase, 19);
                    public static readonly int SuppressionTypeOperationUtiliseParEmplacementTVA = GetNewId(TVAsErrorsBase, 20);
                    public static readonly int DateFinValiditePosterieureDateDebutValiditeTypeOperation = GetNewId(TVAsErrorsBase, 21);
                    public static readonly int CodeTerritoireInconnu = GetNewId(TVAsErrorsBase, 22);

                    public static readonly int CreationTypeTauxUniciteCode = GetNewId(TVAsErrorsBase, 23);
                    public static readonly int SuppressionTypeTauxEstEnvoye = GetNewId(TVAsErrorsBase, 24);
                    public static readonly int CodeTypeTauxObligatoire = GetNewId(TVAsErrorsBase, 25);
                    public static readonly int LibelleTypeTauxObligatoire = GetNewId(TVAsErrorsBase, 26);
                    /// <summary>
                    /// ParametrageTVA also declares a field named DateDebutSuperieureDateFin, on a
                    /// different base.
                    /// </summary>
                    public static readonly int DateDebutSuperieureDateFin = GetNewId(TVAsErrorsBase, 27);
                    public static readonly int DateDebutSuperieureDateFinOfficielle = GetNewId(TVAsErrorsBase, 28);

                    public static readonly int CreationFormulaireUniciteCode = GetNewId(TVAsErrorsBase, 29);
                    public static readonly int CodeFormulaireObligatoire = GetNewId(TVAsErrorsBase, 30);
                    public static readonly int LibelleFormulaireObligatoire = GetNewId(TVAsErrorsBase, 31);
                    public static readonly int EtatFormulaireObligatoire = GetNewId(TVAsErrorsBase, 32);
                    public static readonly int SuppressionFormulaireEstEnvoye = GetNewId(TVAsErrorsBase, 33);
                    public static readonly int DateFinValiditePosterieureDateDebutValiditeFormulaire = GetNewId(TVAsErrorsBase, 34);
                    public static readonly int CreationRubriqueUniciteCode = GetNewId(TVAsErrorsBase, 35);
                    public static readonly int CreationLigneUniciteCode = GetNewId(TVAsErrorsBase, 36);
                    public static readonly int CodeRubriqueFormulaireObligatoire = GetNewId(TVAsErrorsBase, 37);
                    public static readonly int LibelleRubriqueFormulaireObligatoire = GetNewId(TVAsErrorsBase, 38);
                    public static readonly int CodeLigneFormulaireObligatoire = GetNewId(TVAsErrorsBase, 39);
                    public static readonly int LibelleLigneFormulaireObligatoire = GetNewId(TVAsErrorsBase, 40);
                    public static readonly int TauxTVALigneFormulaireObligatoire = GetNewId(TVAsErrorsBase, 41);
                    public static readonly int CodeLigneFormulaireTVAInconnue = GetNewId(TVAsErrorsBase, 42);
                    public static readonly int SuppressionFormulaireUtiliseParDeclaration = GetNewId(TVAsErrorsBase, 43);

                    public static readonly int ValeurTauxObligatoire = GetNewId(TVAsErrorsBase, 44);
                    public static readonly int CreationValeurTauxUniciteCode = GetNewId(TVAsErrorsBase, 45);
                    public static readonly int DonneeHTOuTVAObligatoire = GetNewId(TVAsErrorsBase, 46);
                    public static readonly int CodeLigneFormulaireTVACodeObligatoire = GetNewId(TVAsErrorsBase, 47);
                    public static readonly int SuppressionLigneFormulaireUtiliseParParamEmplacement = GetNewId(TVAsErrorsBase, 48);

                    public static readonly int CreationAcompteUniciteOrdre = GetNewId(TVAsErrorsBase, 49);
                    public static readonly int OrdreAcompteTVAObligatoire = GetNewId(TVAsErrorsBase, 50);
                }
                #endregion
            }
            #endregion

            #region DossierEtalon

            /// <summary>
            /// Relative window 251 to 300 inside Administrations, starting right after
            /// ParametragesStandards' 1–250; three ordinals.
            /// </summary>
            private static readonly int DossierEtalonErrorsBase = GetNewBaseId(AdministrationErrorsBase, 251, 50);

            public static class DossierEtalon
            {
                public static readonly int ChoixImpossible = GetNewId(DossierEtalonErrorsBase, 1);
                public static readonly int SuppressionLienEtalonImpossible = GetNewId(DossierEtalonErrorsBase, 2);
                public static readonly int PremierLienEstEtalonStandard = GetNewId(DossierEtalonErrorsBase, 3);
            }
            #endregion

            #region Etalons

            /// <summary>
            /// Relative window 301 to 350; one ordinal.
            /// </summary>
            private static readonly int EtalonsErrorsBase = GetNewBaseId(AdministrationErrorsBase, 301, 50);

            public static class Etalons
            {
                public static readonly int LibelleEtalonObligatoire = GetNewId(EtalonsErrorsBase, 1);
            }
            #endregion

            #region Dossiers

            /// <summary>
            /// Relative window 351 to 400, the last Administrations window; one ordinal.
            /// </summary>
            private static readonly int DossiersErrorsBase = GetNewBaseId(AdministrationErrorsBase, 351, 50);

            public static class Dossiers
            {
                public static readonly int DossierInexistant = GetNewId(DossiersErrorsBase, 1);
            }
            #endregion
        }
        #endregion

        #region Vue

        public static class Vue
        {
            /// <summary>
            /// Window 64851 to 64860, between Entreprise, which ends at 64850, and
            /// FiltreEvolueCompta, which starts at 64861; one ordinal.
            /// </summary>
            private static readonly int VueErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64851, 10);

            public static readonly int EnregistrementNonEffectue = GetNewId(VueErrorsBase, 1);
        }
        #endregion
    }
}
