/*
 * Wraps one contract entity of the contract consultation screen as a bindable view. Typed static
 * descriptors map each view property onto a named field of the entity, and the view adds display
 * values, field validation, visa handling, buy-back and termination actions, and
 * document-management hooks. The static constructor runs once for the type. It attaches the
 * whole-instance Validating handler, the amount and integer input rules, the per-field Changing
 * checks, the CompteId Changed reload and the contract-type lookup initializer. Each Verifier*
 * helper checks one value into a fresh BusinessResult and merges the violations under its
 * property, so per-field edits and VerificationGlobale apply the same rules. Most actions read the
 * owning ConsultationContratsModule (filter dates, visa state, exercise, radicals, contract list),
 * apply their updates through its adaptateur and then refresh the module's contract list.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.Lookups;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat;
using Lanlavik.Compta.ComptaGenerale.Common.Interfaces;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using System.Windows.Controls.Ribbon;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Windows.Controls.Primitives;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.MoteurComptable.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    //=========================================================================
    /// <summary>
    /// Représente un contrat pour le lookup de consultation des contrats.
    /// </summary>
    public class ContratConsultationContratVisuelView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel>, IGedInterop
    {
        #region DependencyPropertyDescription

        /// <summary>
        /// Instance-level descriptor with no field name. The static constructor subscribes to its
        /// Validating event, and that subscription is the only route by which VerificationGlobale
        /// runs for a whole contract.
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView> ContratConsultationContratVisuelViewInstance 
            = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(
            );

        /// <summary>
        /// Each descriptor below pairs a view property type with the entity field named in its
        /// string argument. The accessors in the Properties region read and write only through
        /// these descriptors, and the Changing and Changed handlers attach to the same descriptor
        /// objects.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?> CoefficientSIGProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?>("CoefficientSIG");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> CommentaireProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("Commentaire");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> CompteFournisseurProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("CompteFournisseur");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?> CompteFournisseurIdProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?>("CompteFournisseurId");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid> ContratIdProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid>("ContratId");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?> DateDebutDerniereEcheanceProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?>("DateDebutDerniereEcheance");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime> DateDebutPremiereEcheanceProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime>("DateDebutPremiereEcheance");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime> DateDerniereEcheanceProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime>("DateDerniereEcheance");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime> DatePremiereFactureProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime>("DatePremiereFacture");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?> DateRachatProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?>("DateRachat");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?> DateFactureMaximumProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?>("DateFactureMaximum");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime> DateRealisationProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime>("DateRealisation");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?> DateResiliationProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?>("DateResiliation");

        /// <summary>
        /// List descriptor: the entity holds LigneAffectationAnalytique items and the view exposes
        /// them wrapped as LigneAffectationAnalytiqueView. The Affectations accessor has no setter,
        /// so callers work with the list it returns rather than assigning a new one.
        /// </summary>
        public static readonly EntityListProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView> AffectationsProperty 
            = new EntityListProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.LigneAffectationAnalytiqueView>("Affectations");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> EtablissementProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("Etablissement");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumEtatContrat> EtatProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumEtatContrat>("Etat");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> GroupeProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("Groupe");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> LibelleProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("Libelle");

        /// <summary>
        /// This is the first of thirteen Montant* descriptors. InitialiserRulesSaisie passes every
        /// one of them to Montant.ParametrerPropertyMontantPositif, so the same positive-amount
        /// rule applies to each of them.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantAssurancesProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantAssurances");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantChargesExerciceProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantChargesExercice");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantChargesNettesProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantChargesNettes");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal> MontantCumulComptabiliteProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal>("MontantCumulComptabilite");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal> MontantCumulContratProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal>("MontantCumulContrat");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal> MontantCumulEcartProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal>("MontantCumulEcart");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantEcheancesTotaliteProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantEcheancesTotalite");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantLoyersAnterieursProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantLoyersAnterieurs");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantLoyersExerciceProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantLoyersExercice");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal> MontantOrigineProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal>("MontantOrigine");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantPrestAnnexesProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantPrestAnnexes");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantRachatProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantRachat");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> MontantTVAProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("MontantTVA");

        /// <summary>
        /// NombrePeriodes and NumeroOrdre, declared a few lines below, are the two descriptors
        /// registered as positive integers in InitialiserRulesSaisie. NumeroOrdre is nullable,
        /// while NombrePeriodes always holds a number.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, int> NombrePeriodesProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, int>("NombrePeriodes");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> NumeroProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("Numero");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, int?> NumeroOrdreProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, int?>("NumeroOrdre");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> OrganismeLoueurProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("OrganismeLoueur");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumPeriodiciteContrat> PeriodiciteProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumPeriodiciteContrat>("Periodicite");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?> PlafonnementDeductLoyersProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?>("PlafonnementDeductLoyers");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?> PourcentageLoyerPasserEnAmortProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, decimal?>("PourcentageLoyerPasserEnAmort");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?> SimulationProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?>("Simulation");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?> TVAIdProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?>("TVAId");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?> TVANonRecuperableProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool?>("TVANonRecuperable");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumTypeBienContrat> TypeBienProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumTypeBienContrat>("TypeBien");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumTypeContrat> TypeContratProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumTypeContrat>("TypeContrat");

        /// <summary>
        /// List of DetailSynthese entities exposed as DetailSyntheseView items.
        /// IsLignesVentilationExistent declares a dependency on its Count, and the DetailsSynthese
        /// accessor is read-only.
        /// </summary>
        public static readonly EntityListProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.Contrat.DetailSynthese, Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats.DetailSyntheseView> DetailsSyntheseProperty 
            = new EntityListProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.Contrat.DetailSynthese, Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats.DetailSyntheseView>("DetailsSynthese");

        /// <summary>
        /// Reference descriptor that exposes the entity's single CompteContrat as a
        /// CompteContratView. CompteIdProperty_Changed assigns a freshly loaded CompteContrat to
        /// the entity's Compte, and the Compte accessor reads it back through this descriptor.
        /// </summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.Contrat.CompteContrat, Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats.CompteContratView> CompteProperty 
            = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.Contrat.CompteContrat, CompteContratView>("Compte");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> RadicalCodeProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("RadicalCode");

        /// <summary>
        /// The visa dates and the two collaborator names are read only by VisaContratToolTip.
        /// IsVisaPose drives the icon, the tooltip branch and the choice between ViserContrat and
        /// DeviserContrat.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?> DatePoseVisaProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?>("DatePoseVisa");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?> DateRetraitVisaProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, DateTime?>("DateRetraitVisa");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> CollaborateurPoseVisaProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("CollaborateurPoseVisa");

        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> CollaborateurRetraitVisaProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string>("CollaborateurRetraitVisa");
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool> IsVisaPoseProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, bool>("IsVisaPose");

        #endregion

        #region Properties

        public bool? CoefficientSIG
        {
            get { return GetValue<bool?>(CoefficientSIGProperty); }
            set { SetValue(CoefficientSIGProperty, value); }
        }

        public string Commentaire
        {
            get { return GetValue<string>(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        public string CompteFournisseur
        {
            get { return GetValue<string>(CompteFournisseurProperty); }
            set { SetValue(CompteFournisseurProperty, value); }
        }

        public Guid? CompteFournisseurId
        {
            get { return GetValue<Guid?>(CompteFournisseurIdProperty); }
            set { SetValue(CompteFournisseurIdProperty, value); }
        }

        public Guid ContratId
        {
            get { return GetValue<Guid>(ContratIdProperty); }
            set { SetValue(ContratIdProperty, value); }
        }

        public DateTime? DateDebutDerniereEcheance
        {
            get { return GetValue<DateTime?>(DateDebutDerniereEcheanceProperty); }
            set { SetValue(DateDebutDerniereEcheanceProperty, value); }
        }

        public DateTime DateDebutPremiereEcheance
        {
            get { return GetValue<DateTime>(DateDebutPremiereEcheanceProperty); }
            set { SetValue(DateDebutPremiereEcheanceProperty, value); }
        }

        public DateTime DateDerniereEcheance
        {
            get { return GetValue<DateTime>(DateDerniereEcheanceProperty); }
            set { SetValue(DateDerniereEcheanceProperty, value); }
        }

        public DateTime DatePremiereFacture
        {
            get { return GetValue<DateTime>(DatePremiereFactureProperty); }
            set { SetValue(DatePremiereFactureProperty, value); }
        }

        public DateTime? DateRachat
        {
            get { return GetValue<DateTime?>(DateRachatProperty); }
            set { SetValue(DateRachatProperty, value); }
        }

        public DateTime? DateFactureMaximum
        {
            get { return GetValue<DateTime?>(DateFactureMaximumProperty); }
            set { SetValue(DateFactureMaximumProperty, value); }
        }

        public DateTime DateRealisation
        {
            get { return GetValue<DateTime>(DateRealisationProperty); }
            set { SetValue(DateRealisationProperty, value); }
        }

        public DateTime? DateResiliation
        {
            get { return GetValue<DateTime?>(DateResiliationProperty); }
            set { SetValue(DateResiliationProperty, value); }
        }

        /// <summary>
        /// Getter only: the analytic lines are reached through the returned ListView.
        /// TriAffectations derives its value from this list.
        /// </summary>
        public ListView<LigneAffectationAnalytiqueView> Affectations
        {
            get { return GetValue<ListView<LigneAffectationAnalytiqueView>>(AffectationsProperty); }
        }

        public string Etablissement
        {
            get { return GetValue<string>(EtablissementProperty); }
            set { SetValue(EtablissementProperty, value); }
        }

        public EnumEtatContrat Etat
        {
            get { return GetValue<EnumEtatContrat>(EtatProperty); }
            set { SetValue(EtatProperty, value); }
        }

        public string Groupe
        {
            get { return GetValue<string>(GroupeProperty); }
            set { SetValue(GroupeProperty, value); }
        }

        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        public decimal? MontantAssurances
        {
            get { return GetValue<decimal?>(MontantAssurancesProperty); }
            set { SetValue(MontantAssurancesProperty, value); }
        }

        public decimal? MontantChargesExercice
        {
            get { return GetValue<decimal?>(MontantChargesExerciceProperty); }
            set { SetValue(MontantChargesExerciceProperty, value); }
        }

        public decimal? MontantChargesNettes
        {
            get { return GetValue<decimal?>(MontantChargesNettesProperty); }
            set { SetValue(MontantChargesNettesProperty, value); }
        }

        public decimal MontantCumulComptabilite
        {
            get { return GetValue<decimal>(MontantCumulComptabiliteProperty); }
            set { SetValue(MontantCumulComptabiliteProperty, value); }
        }

        public decimal MontantCumulContrat
        {
            get { return GetValue<decimal>(MontantCumulContratProperty); }
            set { SetValue(MontantCumulContratProperty, value); }
        }

        public decimal MontantCumulEcart
        {
            get { return GetValue<decimal>(MontantCumulEcartProperty); }
            set { SetValue(MontantCumulEcartProperty, value); }
        }

        public decimal? MontantEcheancesTotalite
        {
            get { return GetValue<decimal?>(MontantEcheancesTotaliteProperty); }
            set { SetValue(MontantEcheancesTotaliteProperty, value); }
        }

        public decimal? MontantLoyersAnterieurs
        {
            get { return GetValue<decimal?>(MontantLoyersAnterieursProperty); }
            set { SetValue(MontantLoyersAnterieursProperty, value); }
        }

        public decimal? MontantLoyersExercice
        {
            get { return GetValue<decimal?>(MontantLoyersExerciceProperty); }
            set { SetValue(MontantLoyersExerciceProperty, value); }
        }

        public decimal MontantOrigine
        {
            get { return GetValue<decimal>(MontantOrigineProperty); }
            set { SetValue(MontantOrigineProperty, value); }
        }

        public decimal? MontantPrestAnnexes
        {
            get { return GetValue<decimal?>(MontantPrestAnnexesProperty); }
            set { SetValue(MontantPrestAnnexesProperty, value); }
        }

        public decimal? MontantRachat
        {
            get { return GetValue<decimal?>(MontantRachatProperty); }
            set { SetValue(MontantRachatProperty, value); }
        }

        public decimal? MontantTVA
        {
            get { return GetValue<decimal?>(MontantTVAProperty); }
            set { SetValue(MontantTVAProperty, value); }
        }

        public int NombrePeriodes
        {
            get { return GetValue<int>(NombrePeriodesProperty); }
            set { SetValue(NombrePeriodesProperty, value); }
        }

        public string Numero
        {
            get { return GetValue<string>(NumeroProperty); }
            set { SetValue(NumeroProperty, value); }
        }

        public int? NumeroOrdre
        {
            get { return GetValue<int?>(NumeroOrdreProperty); }
            set { SetValue(NumeroOrdreProperty, value); }
        }

        public string OrganismeLoueur
        {
            get { return GetValue<string>(OrganismeLoueurProperty); }
            set { SetValue(OrganismeLoueurProperty, value); }
        }

        public EnumPeriodiciteContrat Periodicite
        {
            get { return GetValue<EnumPeriodiciteContrat>(PeriodiciteProperty); }
            set { SetValue(PeriodiciteProperty, value); }
        }

        public bool? PlafonnementDeductLoyers
        {
            get { return GetValue<bool?>(PlafonnementDeductLoyersProperty); }
            set { SetValue(PlafonnementDeductLoyersProperty, value); }
        }

        public decimal? PourcentageLoyerPasserEnAmort
        {
            get { return GetValue<decimal?>(PourcentageLoyerPasserEnAmortProperty); }
            set { SetValue(PourcentageLoyerPasserEnAmortProperty, value); }
        }

        public bool? Simulation
        {
            get { return GetValue<bool?>(SimulationProperty); }
            set { SetValue(SimulationProperty, value); }
        }

        public Guid? TVAId
        {
            get { return GetValue<Guid?>(TVAIdProperty); }
            set { SetValue(TVAIdProperty, value); }
        }

        public bool? TVANonRecuperable
        {
            get { return GetValue<bool?>(TVANonRecuperableProperty); }
            set { SetValue(TVANonRecuperableProperty, value); }
        }

        public EnumTypeBienContrat TypeBien
        {
            get { return GetValue<EnumTypeBienContrat>(TypeBienProperty); }
            set { SetValue(TypeBienProperty, value); }
        }

        public EnumTypeContrat TypeContrat
        {
            get { return GetValue<EnumTypeContrat>(TypeContratProperty); }
            set { SetValue(TypeContratProperty, value); }
        }

        /// <summary>
        /// Getter only, like Affectations. IsLignesVentilationExistent treats a null list the same
        /// as an empty one.
        /// </summary>
        public ListView<DetailSyntheseView> DetailsSynthese
        {
            get { return GetValue<ListView<DetailSyntheseView>>(DetailsSyntheseProperty); }
        }

        /// <summary>
        /// Getter only. The account is replaced by changing CompteId, whose Changed handler reloads
        /// the entity's Compte. TypeContratLookup_Initialize and CompteContratComptable read it and
        /// handle null.
        /// </summary>
        public CompteContratView Compte
        {
            get { return GetValue<CompteContratView>(CompteProperty); }
        }

        public string RadicalCode
        {
            get { return GetValue<string>(RadicalCodeProperty); }
            set { SetValue(RadicalCodeProperty, value); }
        }

        public DateTime? DatePoseVisa
        {
            get { return GetValue<DateTime?>(DatePoseVisaProperty); }
            set { SetValue(DatePoseVisaProperty, value); }
        }

        public DateTime? DateRetraitVisa
        {
            get { return GetValue<DateTime?>(DateRetraitVisaProperty); }
            set { SetValue(DateRetraitVisaProperty, value); }
        }

        public string CollaborateurPoseVisa
        {
            get { return GetValue<string>(CollaborateurPoseVisaProperty); }
            set { SetValue(CollaborateurPoseVisaProperty, value); }
        }

        public string CollaborateurRetraitVisa
        {
            get { return GetValue<string>(CollaborateurRetraitVisaProperty); }
            set { SetValue(CollaborateurRetraitVisaProperty, value); }
        }

        public bool IsVisaPose
        {
            get { return GetValue<bool>(IsVisaPoseProperty); }
            set { SetValue(IsVisaPoseProperty, value); }
        }

        /// <summary>
        /// Read-only view over the entity's CalculContrat reference. Its descriptor CumulProperty
        /// is declared just below; the getter only runs on an instance, by which time every static
        /// descriptor has been initialised.
        /// </summary>
        public CalculContratView Cumul
		{
            get { return GetValue<CalculContratView>(CumulProperty); }
		}

        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat, Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats.CalculContratView> CumulProperty 
            = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Lanlavik.Compta.ComptaGenerale.Contrat.CalculContrat, Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats.CalculContratView>("Cumul");

        /// <summary>
        /// The account identifier is checked on Changing by VerifierCompte against the proposed id,
        /// and after a change the Changed handler reloads the full CompteContrat. Both handlers are
        /// attached in the static constructor.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?> CompteIdProperty 
            = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?>("CompteId");


        /// <summary>
        /// A view-level value rather than a contract field. Only the Documents setter in the
        /// IGedInterop region writes it, and IconeGED declares a dependency on it.
        /// </summary>
        public static readonly ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, int> GedDocumentsItemsCountProperty 
            = new ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, int>("GedDocumentsItemsCount");


        #endregion

        #region UIContextValueProperty
        /// <summary>
        /// Private UI context slot behind ContexteEntreeCompta. The validation and service calls in
        /// this class take the domain and dossier from EntreeComptaUIContext.DefaultContext, not
        /// from this value.
        /// </summary>
        private static readonly UIContextValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EntreeComptaUIContext> ContexteEntreeComptaProperty
            = new UIContextValueProperty<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EntreeComptaUIContext>("ContexteEntreeCompta");
        #endregion

        #region Constructors

        /// <summary>
        /// Runs once per type, after every static descriptor field has been initialised, so each
        /// registration below attaches to an existing descriptor. The handlers are static and
        /// shared by all instances; each reaches its own contract through the EntityView of its
        /// event arguments. The constructor runs only once, so no handler is attached twice.
        /// </summary>
        static ContratConsultationContratVisuelView()
        {
            // Each of these calls only subscribes handlers or registers rules on static
            // descriptors and reads no instance data. None of them depends on the result of
            // another.
            IntialiserEvenementsGlobaux();
            InitialiserRulesSaisie();
            ValidationChanging();
            ValidationChanged();
            IntialiserEvenementsLookups();
        }

        #endregion

        #region Static Methods

		/// <summary>
        /// Initialise les verifications de saisie.
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            //Verification de montant positif
            Montant.ParametrerPropertyMontantPositif(MontantAssurancesProperty);
            Montant.ParametrerPropertyMontantPositif(MontantChargesExerciceProperty);
            Montant.ParametrerPropertyMontantPositif(MontantChargesNettesProperty);
            Montant.ParametrerPropertyMontantPositif(MontantCumulComptabiliteProperty);
            Montant.ParametrerPropertyMontantPositif(MontantCumulContratProperty);
            Montant.ParametrerPropertyMontantPositif(MontantCumulEcartProperty);
            Montant.ParametrerPropertyMontantPositif(MontantEcheancesTotaliteProperty);
            Montant.ParametrerPropertyMontantPositif(MontantLoyersAnterieursProperty);
            Montant.ParametrerPropertyMontantPositif(MontantLoyersExerciceProperty);
            Montant.ParametrerPropertyMontantPositif(MontantOrigineProperty);
            Montant.ParametrerPropertyMontantPositif(MontantPrestAnnexesProperty);
            Montant.ParametrerPropertyMontantPositif(MontantRachatProperty);
            Montant.ParametrerPropertyMontantPositif(MontantTVAProperty);
            //Verification d'entier positif
            Numerique.ParametrerPropertyEntierPositif(NombrePeriodesProperty);
            Numerique.ParametrerPropertyEntierPositif(NumeroOrdreProperty);
        }

		/// <summary>
        /// Initialise les evenements lookups.
        /// </summary>
        private static void IntialiserEvenementsLookups()
        {
            // Subscribes to the Initialize event of the type-contract lookup bound to
            // TypeContratProperty. When that lookup starts, TypeContratLookup_Initialize copies
            // the account number of the contract's Compte into the lookup parameters.
            TypeContratNullableLookupModule.LookupEvents[TypeContratProperty].Initialize += TypeContratLookup_Initialize;
        }

        /// <summary>
        /// Returns an empty string when Affectations has no lines. Otherwise it returns the
        /// activity code that CodeActiviteUIRules computes from the underlying
        /// LigneAffectationAnalytique entities, taken from each line view's UpdatingEntity rather
        /// than from the view wrappers.
        /// </summary>
        public string TriAffectations
        {
            get
            {
                if (Affectations.IsNullOrEmpty())
                {
                    return string.Empty;
                }
                else
                {
                    return CodeActiviteUIRules.DonnerCodeActivitePourAffectations(Affectations.Select(v => v.UpdatingEntity));
                }
            }
        }

        /// <summary>
        /// Hides the base Module with the concrete ConsultationContratsModule through an as-cast,
        /// so it is null when another module type owns the view. Adaptateur, TitreVentilation,
        /// DureeRestante, Radical, VerifierCompte, the CompteId Changed handler and every visa,
        /// buy-back and termination action dereference it. They therefore need a
        /// ConsultationContratsModule owner.
        /// </summary>
        public new ConsultationContratsModule Module
        {
             get
             {
                 return base.Module as ConsultationContratsModule;
             }
        }

        /// <summary>
        /// Shortcut to the module's adaptateur. Racheter, RacheterAnnulation, Resilier and
        /// ResilierAnnulation use it for MettreAJourContratApresLeveeOptionOuResiliation.
        /// </summary>
        public ConsultationContratAdaptateur Adaptateur
        {
            get
            {
                return this.Module.Adaptateur;
            }
        }

        /// <summary>
        /// Permet de savoir si le contrat est dit vide.
        /// Seul le fictif peut-etre vide
        /// </summary>
        public bool IsVide
        {
            get
            {
                return Entity.IsContratFictif;
            }
        }

        /// <summary>
        /// Renvoi la couleur de la police du montant d'écart du contrat en fonction de si il est différent de 0
        /// Si différent de 0 la couleur est celle de l'écart sinon noir
        /// </summary>
        [DependOn("MontantCumulEcart")]
        public SolidColorBrush ContratMontantEcartBrush
        {
            get
            {
                // Tests the stored MontantCumulEcart, not the computed CumulEcart. Any nonzero
                // value, such as 250 or -100, selects the brush resource, and FindResource throws
                // ResourceReferenceKeyNotFoundException if that key is missing from the
                // application resources. Exactly 0 gives black.
                if(this.MontantCumulEcart != 0) return (SolidColorBrush)Application.Current.FindResource(@"xKeyBrushForegroundConsultationEcartLigne");
                else return Brushes.Black;
            }
        }

        /// <summary>
        /// Calcul l'écart réel du contrat
        /// </summary>
        [DependOn("MontantCumulComptabilite")]
        [DependOn("MontantCumulContrat")]
        public decimal CumulEcart
        {
            get
            {
                // Computed on every read from the two stored cumuls. Accounting 1250 against
                // contract 1000 gives 250, and accounting 900 against contract 1000 gives -100, so
                // the result can be negative.
                return MontantCumulComptabilite - MontantCumulContrat;
            }
        }

        /// <summary>
        /// Indique si les lignes de ventilations sont existements ou pas
        /// </summary>
        [DependOn("DetailsSynthese.Count")]
        public bool IsLignesVentilationExistent
        {
            // The null guard makes an unloaded list count as having no ventilation lines. One or
            // more DetailSynthese rows make the result true.
            get { return DetailsSynthese != null && DetailsSynthese.Count > 0; }
        }

        /// <summary>
        /// Indique si le cumul de l'écart doi être mise en évidence
        /// </summary>
        [DependOn("MontantCumulEcart")]
        public bool IsEcartExiste
        {
            // True for any nonzero CumulEcart, for example 250 or -100; exactly 0 gives false.
            get { return CumulEcart != 0; }
        }

        /// <summary>
        /// Obtient la ressource du libelle "modifier commentaire"
        /// </summary>
        public string ResourceModifierCommentaire
        {
            get
            {
                // Looked up through the module's static GetResource on every read; nothing is
                // cached.
                return ConsultationContratsModule.GetResource("ModifierCommentaire");
            }
        }

        /// <summary>
        /// Obtient le libellé du titre de la colonne ventilation.
        /// </summary>
        public string TitreVentilation
        {
            get
            {
                // Reads the module's current filter bounds, so the title follows the filter. Each
                // date is rendered with ToShortDateString as argument {0} (start) and {1} (end),
                // and a resource text with a placeholder above {1} would make string.Format throw
                // FormatException.
                DateTime dateDebut = this.Module.Filtre.DateDebut;
                DateTime dateFin = this.Module.Filtre.DateFin;
                string message = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.ConsultationContratsForm.TitreVentilation");
                return string.Format(CultureInfo.CurrentCulture, message, dateDebut.ToShortDateString(), dateFin.ToShortDateString());
            }
        }

        /// <summary>
        /// Obtient le libellé si le contrat est visé simulation.
        /// </summary>
        public string SimulationLibelle
        {
            get
            {
                // Reads Simulation directly on the entity. Null and false both clear the message
                // to an empty string; only true keeps the resource text.
                string message = ConsultationContratsModule.GetResource("LibelleSimulation");
                if (!this.Entity.Simulation.HasValue || this.Entity.Simulation.Value == false)
                {
                    message = string.Empty;                    
                }
                return message;
            }
        }
        
        [DependOn("Commentaire")]
        public bool IsCommentaireExiste
        {
            get { return string.IsNullOrEmpty(this.Commentaire); }
        }

        [DependOn("Commentaire")]
        public Visibility VisibiliteCommentaire
        {
            // A comment of at least one character, whitespace included, maps to the visibility
            // BoolToVisibility returns for true. Null or empty maps to its result for false.
            get { return this.BoolToVisibility(!String.IsNullOrEmpty(this.Commentaire)); }
        }

        /// <summary>
        /// Obtient la valeur de l'énumération TypeBien à représenter par un regroupement.
        /// </summary>
        public string TypeBienRegroupement
        {
            // Resolves the TypeBien enum value to its resource text on each read, giving a plain
            // string per type of asset.
            get { return this.TypeBien.GetResourceString(); }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant du compte
        /// </summary>
        public Guid? CompteId
        {
            get
            {
                // Reads and writes go through CompteIdProperty, the descriptor that carries
                // VerifierCompte on Changing and the account reload on Changed.
                return this.GetValue<Guid?>(CompteIdProperty);
            }

            set
            {
                this.SetValue(CompteIdProperty, value);
            }
        }
        #endregion

		#region Methods

		[DependOn("Commentaire")]
        public string IconeCommentaire
        {
            get
            {
                // Returns the key name of the filled comment icon when a comment exists and null
                // otherwise. For example, an empty comment gives null, and any non-empty text
                // gives the key.
                if (!string.IsNullOrEmpty(this.Commentaire))
                {
                    return@"IconeCommentairePlein";
                }
                return null;
            }
        }

		[DependOn("Commentaire")]
        public string CommentaireToolTip
        {
            get
            {
                // Turns an empty comment into null rather than an empty string, so no tooltip text
                // is produced. A non-empty comment is returned unchanged.
                if (string.IsNullOrEmpty(this.Commentaire))
                {
                    return null;
                }
                else
                {
                    return this.Commentaire;
                }
            }
        }

		[DependOn("GedDocumentsItemsCount")]
        public string IconeGED
        {
            get
            {
                // Any positive count, which only the Documents setter produces, gives the
                // association icon key; zero gives null.
                if (this.GedDocumentsItemsCount > 0) return "IconeAssociation";

                return null;
            }
        }

        /// <summary>
        /// Nombre de documents associés au contrat
        /// </summary>
        public int GedDocumentsItemsCount
        {
            // The value the Documents setter stores here always equals the number of items in the
            // container it was given.
            get { return this.GetValue<int>(GedDocumentsItemsCountProperty); }
            set { this.SetValue(GedDocumentsItemsCountProperty, value); }
        }

        [DependOn("IsVisaPose")]
        public string IconeVisaContrat
        {
            get
            {
                // Only a posed visa has an icon key; a contract without a posed visa gives null.
                if (IsVisaPose)
                {
                    return "IconeHorsIsarevise";
                }
                else
                {
                    return null;
                }
            }
        }

        [DependOn("IsVisaPose")]
        public string VisaContratToolTip
        {
            get
            {
                // Starts as null, so a branch whose date is missing produces no tooltip. A posed
                // visa without DatePoseVisa, or a removed visa without DateRetraitVisa, both end
                // as null.
                string tooltip = null;
                if (IsVisaPose)
                {
                    // The posing message receives the posing collaborator as {0} and the posing
                    // date as {1}. The nullable date's ToString uses the current culture's default
                    // format.
                    if (DatePoseVisa.HasValue)
                    tooltip = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.VisaPoseInformation"), CollaborateurPoseVisa, DatePoseVisa.ToString());
                }
                else
                {
                    // The removal message receives four values: the removing collaborator and
                    // date, then the posing collaborator and date. An empty DatePoseVisa formats
                    // as an empty string, because Nullable<T>.ToString returns an empty string
                    // when it has no value.
                    if (DateRetraitVisa.HasValue)
                    tooltip = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.VisaRetraitInformation"), CollaborateurRetraitVisa, DateRetraitVisa.ToString(), CollaborateurPoseVisa, DatePoseVisa.ToString());
                }

                // A message that is null or made only of whitespace after Trim is returned as
                // null, so "   " gives null just as a missing date does.
                return (tooltip == null || string.IsNullOrEmpty(tooltip.Trim())) ? null : tooltip;
            }
        }

        [DependOn("DateFactureMaximum")]
        public string DureeRestante
        {
            get
            {
                // Starts from the short empty-duration text. That text is kept when there is no
                // maximum invoice date or when the date falls before the filter end.
                string _dureeRestanteFormat = FormatsHelper.DureeRestanteVideFormatCourt;

                if (this.DateFactureMaximum != null)
                {
                    // The comparison uses only the date part (DateComparisonType.DateOnly). A
                    // maximum invoice date on the same day as the filter end passes, and the span
                    // computed from it is zero or only the difference in time of day.
                    if (DateHelper.IsGreaterThanOrEqualTo(DateFactureMaximum.Value, this.Module.Filtre.DateFin, DateComparisonType.DateOnly))
                    {
                        // Example: a maximum invoice date 90 days after the filter end gives a
                        // TimeSpan of 90 days to FormatsHelper. Because Subtract keeps times of
                        // day, a difference in time of day adds a fraction of a day to the span.
                        _dureeRestanteFormat = FormatsHelper.DureeRestanteFormatCourt(DateFactureMaximum.Value.Subtract(this.Module.Filtre.DateFin));
                    }
                }

                return _dureeRestanteFormat;
            }
        }

        [DependOn("CompteId")]
        public string CompteContratComptable
        {
            get
            {
                // Empty string while no account is loaded. Otherwise it returns the account's own
                // CompteContratComptable value.
                string compteContratComptable = string.Empty;
                if (Compte != null)
                {
                    compteContratComptable = this.Compte.CompteContratComptable;
                }
                return compteContratComptable;
            }
        }

        /// <summary>
        /// Obtient ou définit l'activité.
        /// </summary>
        public Activite Activite { get; set; }

        /// <summary>
        /// Set to true by the instance Validating handler each time whole-contract validation runs.
        /// Nothing in this class sets it back to false, so a caller that wants to detect a later
        /// validation must clear it through IsEventValidatedCalled first.
        /// </summary>
        private bool _isEventValidatedCalled;

        /// <summary>
        /// Obtient ou définit la valeur de _isEventValidatedCalled
        /// </summary>
        public bool IsEventValidatedCalled
        {
            get { return _isEventValidatedCalled; }
            set { _isEventValidatedCalled = value; }
        }

        public EntreeComptaUIContext ContexteEntreeCompta
        {
            get { return this.GetValue<EntreeComptaUIContext>(ContexteEntreeComptaProperty); }
            set { this.SetValue(ContexteEntreeComptaProperty, value); }
        }

        /// <summary>
        /// Variable qui sauvegarde le dernier radical demandé 
        /// </summary>
        RadicalConsultationContratVisuelView _radicalOld;

        /// <summary>
        /// Radical associé au contrat
        /// </summary>
        public RadicalConsultationContratVisuelView Radical
        {            
            get
            {
                // Cached lookup: the module's Radicaux list is searched again only when nothing is
                // cached or when the cached code differs from RadicalCode. When RadicalCode
                // changes, for example from one code to another, the cache misses and the search
                // runs again. A search with no match leaves null, so the next read searches again.
                // String.Equals(string, string) accepts null on either side and compares
                // ordinally.
                if(_radicalOld == null || !_radicalOld.Code.Equals(this.RadicalCode))
                    _radicalOld = this.Module.Radicaux.FirstOrDefault(r => String.Equals(r.Code, this.RadicalCode));
                
                return _radicalOld;
            }
        }

        

        /// <summary>
        /// Runs all nine field checks with the current values and does not stop at the first
        /// failure, so br collects every violation, each tagged with its property. VerifierNumero
        /// can call the contract service and VerifierCompte loads the account through the module's
        /// data provider, so one global check may perform a service call and a provider lookup.
        /// </summary>
        public void VerificationGlobale(BusinessResult br)
        {
            VerifierLibelle(this.Libelle, this, br);
            VerifierNumero(this.Numero, this, br);
            VerifierCompte(this.CompteId, this, br);
            VerifierTypeBien(this.TypeBien, this, br);
            VerifierTypeContrat(this.TypeContrat, this, br);
            VerifierNumeroOrdre(this.NumeroOrdre, this, br);
            VerifierOrganismeLoueur(this.OrganismeLoueur, this, br);
            VerifierGroupe(this.Groupe, this, br);
            VerifierEtablissement(this.Etablissement, this, br);
        }

        /// <summary>
        /// Verifie le libelle du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierLibelle(string value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            // Pattern shared by every Verifier* helper: the rules write into a fresh
            // BusinessResult, then ViewHelper.MergeViolations moves them into the caller's br
            // under the given property. The same helper can therefore serve a Changing event,
            // where br is the event's result, and VerificationGlobale.
            BusinessResult toutesLesViolations = new BusinessResult();
            ContratRules.VerifierLibelle(value, ref toutesLesViolations);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, LibelleProperty);
        }

        /// <summary>
        /// Verifie le numero d'ordre
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierNumeroOrdre(int? value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            // A null order number is passed to ContratRules unchanged; the rule decides whether an
            // absent order number is allowed.
            BusinessResult toutesLesViolations = new BusinessResult();
            ContratRules.VerifierNumeroOrdre(value, ref toutesLesViolations);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, NumeroOrdreProperty);
        }

        /// <summary>
        /// Verifie le type de bien du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierTypeBien(EnumTypeBienContrat? value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            // The parameter is nullable, but both callers pass the non-nullable TypeBien, which
            // converts implicitly. This rule therefore never receives null from this class.
            BusinessResult toutesLesViolations = new BusinessResult();
            ContratRules.VerifierTypeBien(value, ref toutesLesViolations);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, TypeBienProperty);
        }

        /// <summary>
        /// Verifie le type de contrat du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierTypeContrat(EnumTypeContrat? value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            // As for the type of asset, both callers pass a non-nullable EnumTypeContrat, so the
            // rule receives a value every time it is called from here.
            BusinessResult toutesLesViolations = new BusinessResult();
            ContratRules.VerifierTypeContrat(value, ref toutesLesViolations);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, TypeContratProperty);
        }

        /// <summary>
        /// Verifie l'etablissement du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierEtablissement(string value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            // Violations found here are attached to EtablissementProperty. The same steps apply
            // below to the group (GroupeProperty) and to the lessor (OrganismeLoueurProperty).
            BusinessResult toutesLesViolations = new BusinessResult();
            ContratRules.VerifierEtablissement(value, ref toutesLesViolations);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, EtablissementProperty);
        }

        /// <summary>
        /// Verifie le groupe du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierGroupe(string value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            BusinessResult toutesLesViolations = new BusinessResult();
            ContratRules.VerifierGroupe(value, ref toutesLesViolations);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, GroupeProperty);
        }

        /// <summary>
        /// Verifie l'organisme loueur du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierOrganismeLoueur(string value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            BusinessResult toutesLesViolations = new BusinessResult();
            ContratRules.VerifierOrganismeLoueur(value, ref toutesLesViolations);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, OrganismeLoueurProperty);
        }

        /// <summary>
        /// Verifie le numero du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierNumero(string value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            // A null or empty number skips both the format and the uniqueness checks and adds
            // nothing to br, so an empty number never reaches the service.
            if (!string.IsNullOrEmpty(value))
            {
                BusinessResult toutesLesViolations = new BusinessResult();
                ContratRules.VerifierNumeroContrat(value, ref toutesLesViolations);

                //Si le formatage du numéro est ok, on teste l'unicité du numéro
                if (!toutesLesViolations.IsSuccess)
                {
                    // When the format fails, its violations are merged and the method returns
                    // before the uniqueness query, so a malformed number costs no service call.
                    ViewHelper.MergeViolations(br, toutesLesViolations, contratView, NumeroProperty);
                    return;
                }

                // Uniqueness is queried with the domain and dossier of the default context, this
                // contract's ContratId and the proposed number. The service replaces
                // toutesLesViolations through the out parameter, so only its result is merged
                // below.
                ServiceProviderHelper<IConsultationContratService>.Instance.NumeroEstDejaUtiliser(EntreeComptaUIContext.DefaultContext.IdDomaine,
                                                                                                    EntreeComptaUIContext.DefaultContext.DossierId,
                                                                                                    contratView.ContratId,
                                                                                                    value,
                                                                                                    out toutesLesViolations);
                ViewHelper.MergeViolations(br, toutesLesViolations, contratView, NumeroProperty);
            }
        }

        /// <summary>
        /// Verifie le compte du contrat
        /// </summary>
        /// <param name="value"></param>
        /// <param name="contratView"></param>
        /// <param name="br"></param>
        private static void VerifierCompte(Guid? value, ContratConsultationContratVisuelView contratView, BusinessResult br)
        {
            // Three stages, each returning at its first failure: load the CompteContrat for the
            // id, apply the contract-account rules to it, then run the radical check described
            // below. Violations from every stage are merged under CompteIdProperty, so an account
            // error shows on the account field.
            BusinessResult toutesLesViolations = null;
            CompteContrat compteContrat = contratView.Module.CompteContratDataProvider.GetCompteContrat(value, out toutesLesViolations);
            // The result starts as null and is filled by the provider through the out parameter.
            // BusinessResultHelperCompta.IsSuccess decides how that result, including a null one,
            // is read.
            if (!BusinessResultHelperCompta.IsSuccess(toutesLesViolations))
            {
                ViewHelper.MergeViolations(br, toutesLesViolations, contratView, CompteIdProperty);
                return;
            }

            // The same result object from the load is passed by ref, so the account rules act on
            // it and it is checked again straight after.
            ContratRules.VerifierCompteContrat(compteContrat, ref toutesLesViolations);
            if (!BusinessResultHelperCompta.IsSuccess(toutesLesViolations))
            {
                ViewHelper.MergeViolations(br, toutesLesViolations, contratView, CompteIdProperty);
                return;
            }

            // The last stage needs a loaded account with its characteristics and the contract's
            // RadicalCode. The earlier returns make sure it is reached only after the
            // account has loaded and passed the rules.
            toutesLesViolations = ContratRules.VerifierCompteContrat(compteContrat.CaracteristiqueCompteContrat.Compte, contratView.RadicalCode);
            ViewHelper.MergeViolations(br, toutesLesViolations, contratView, CompteIdProperty);
        }
        #endregion

        #region Visa, rachat et résiliation

        /// <summary>
        /// Reporte les dates de modification de l'entité fournie sur le contrat.
        /// </summary>
        public void ActualiserDatesModifications(Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel entite)
        {
            // Copies the four modification timestamps (analytic, schedule criteria, description,
            // schedule) from another entity instance onto this view's entity. It writes the entity
            // members directly rather than through the view's descriptors.
            this.Entity.DateModifAnalytique = entite.DateModifAnalytique;
            this.Entity.DateModifCritereEcheancier = entite.DateModifCritereEcheancier;
            this.Entity.DateModifDescription = entite.DateModifDescription;
            this.Entity.DateModifEcheancier = entite.DateModifEcheancier;
        }

        /// <summary>
        /// Indique si le visa du contrat peut être posé ou retiré.
        /// </summary>
        public bool VerifierViserDeviserContratPossible()
        {
            // Without a selected exercise, neither posing nor removing a visa is possible.
            if (!this.Module.IsExerciceSelectionne)
            {
                return false;
            }

            // A contract whose Simulation flag is unset is refused before VisaRules is consulted,
            // so VisaRules only ever receives true or false.
            if (!this.Simulation.HasValue)
            {
                return false;
            }

            // Example: with an exercise selected and Simulation false, the result is
            // VisaRules.VerifierPoseVisaEntite(false).IsSuccess; with Simulation true, it is that
            // rule's answer for true.
            return VisaRules.VerifierPoseVisaEntite(this.Simulation.Value).IsSuccess;
        }

        /// <summary>
        /// Pose ou retire le visa du contrat selon son état.
        /// </summary>
        public void ViserDeviserContrat(VisaEntite visa)
        {
            // The current IsVisaPose decides the direction: a posed visa is removed, otherwise a
            // visa is posed. Both directions use the same VisaEntite.
            if (this.IsVisaPose)
            {
                DeviserContrat(visa);
                return;
            }

            ViserContrat(visa);
        }

        /// <summary>
        /// Pose le visa sur le contrat.
        /// </summary>
        public void ViserContrat(VisaEntite visa)
        {
            // Closing any pending edit first means the BeginEdit below opens an edit that holds
            // only the visa change, which EndEdit then commits. BeginEdit is called through the
            // OwnedEditableObjectBase type.
            if (this.IsEditing)
            {
                this.EndEdit();
            }

            ((OwnedEditableObjectBase)this).BeginEdit();
            // Within that single edit, the entity receives the visa data with true and IsVisaPose
            // becomes true, so the icon and tooltip that depend on IsVisaPose switch together.
            this.Entity.ValoriserVisaEntite(visa, true);
            this.IsVisaPose = true;
            this.EndEdit();
        }

        /// <summary>
        /// Retire le visa du contrat.
        /// </summary>
        public void DeviserContrat(VisaEntite visa)
        {
            // Same edit sequence as ViserContrat: end any open edit, begin a fresh one, apply the
            // visa with false, clear IsVisaPose, then commit.
            if (this.IsEditing)
            {
                this.EndEdit();
            }

            ((OwnedEditableObjectBase)this).BeginEdit();
            this.Entity.ValoriserVisaEntite(visa, false);
            this.IsVisaPose = false;
            this.EndEdit();
        }

        /// <summary>
        /// The instance checks look only at IsVisaPose. The exercise and simulation conditions live
        /// in VerifierViserDeviserContratPossible.
        /// </summary>
        public bool VerifierViserContratPossible()
        {
            return !this.IsVisaPose;
        }

        public bool VerifierDeviserContratPossible()
        {
            return this.IsVisaPose;
        }

        /// <summary>
        /// The static overloads return false for a null contract and otherwise defer to the
        /// instance check of the same name.
        /// </summary>
        public static bool VerifierViserContratPossible(ContratConsultationContratVisuelView contrat)
        {
            if (contrat == null)
            {
                return false;
            }

            return contrat.VerifierViserContratPossible();
        }

        public static bool VerifierDeviserContratPossible(ContratConsultationContratVisuelView contrat)
        {
            if (contrat == null)
            {
                return false;
            }

            return contrat.VerifierDeviserContratPossible();
        }

        /// <summary>
        /// Lance la levée d'option (rachat) du contrat.
        /// </summary>
        public void Racheter()
        {
            // First gate: ContratRules decides from the module's visa state and from this
            // contract's visa, passed as Vise when IsVisaPose is true and NonVise otherwise. On
            // failure the formatted violations are shown as a warning and nothing else happens.
            BusinessResult verification = ContratRules.VerifierRachatPossible(this.Module.EtatVisaModule, this.IsVisaPose ? EnumTypeVisa.Vise : EnumTypeVisa.NonVise);
            if (BusinessResultHelperCompta.HasViolations(verification))
            {
                DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(verification.Format()), MessageBoxButton.OK);
                return;
            }

            // The current buy-back date and amount are handed to the dialog by ref as starting
            // values, and the dialog can replace both.
            DateTime? dateRachat = this.DateRachat;
            decimal? montantRachat = this.MontantRachat;
            BusinessResult br;
            // The last accounted invoice date is fetched for the dialog. If this call reports
            // violations the dialog is never opened, so nothing is saved, updated or refreshed.
            DateTime? derniereDateFacture = ServiceProviderHelper<IContratService>.Instance.ObtenirDerniereDateFactureComptabilisee(this.ContratId, EntreeComptaUIContext.DefaultContext.DossierId, out br);
            if (!br.HasViolations() && InterviewverVisuelContrat.LancerLeveeOptionContratExecute(ref dateRachat, ref montantRachat, derniereDateFacture, this.DateRealisation) == DialogResult.OK)
            {
                // After the dialog returns OK, the module first saves and passes to read mode,
                // then the adaptateur applies the buy-back. The date is read with .Value, so the
                // dialog must leave a date in dateRachat when it returns OK.
                this.Module.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
                // The br from the fetch is also passed to ObtenirFiltre and to the update, so the
                // warning below shows any violations either of them adds.
                this.Adaptateur.MettreAJourContratApresLeveeOptionOuResiliation(this.Module.Entity, this.Module.ObtenirFiltre(br), this.Module.ExerciceSelection, this.Module.ExerciceAnalytiqueId, this.ContratId, EnumLeveeOptionResiliationModeMiseAJour.LeveeOptionPose, dateRachat.Value, montantRachat, br);
                if (br.HasViolations())
                {
                    DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(br.Format()), MessageBoxButton.OK);
                }

                // The contract list is refreshed whether or not the update reported violations.
                this.Module.Contrats.Refresh();
            }
        }

        /// <summary>
        /// A contract with any violation cannot cancel a buy-back. Otherwise cancellation is
        /// possible exactly when a buy-back date exists.
        /// </summary>
        public bool VerifierRachatAnnulationPossible()
        {
            if (!this.HasViolation())
            {
                return this.DateRachat.HasValue;
            }

            return false;
        }

        public static bool VerifierRachatAnnulationPossible(ContratConsultationContratVisuelView contrat)
        {
            if (contrat == null)
            {
                return false;
            }

            return contrat.VerifierRachatAnnulationPossible();
        }

        public bool VerifierRachatPossible()
        {
            // Four conditions: no violations, Simulation exactly false, no termination date and no
            // buy-back date. A null Simulation fails because a nullable bool compared with false
            // is false when empty. For example, Simulation false with neither date gives true, and
            // Simulation null gives false.
            if (!this.HasViolation() && this.Simulation == false && !this.DateResiliation.HasValue)
            {
                return !this.DateRachat.HasValue;
            }

            return false;
        }

        /// <summary>
        /// Annule la levée d'option (rachat) du contrat.
        /// </summary>
        public void RacheterAnnulation()
        {
            // Same visa gate as Racheter, using the rule for cancelling a buy-back.
            BusinessResult verification = ContratRules.VerifierAnnulationRachatPossible(this.Module.EtatVisaModule, this.IsVisaPose ? EnumTypeVisa.Vise : EnumTypeVisa.NonVise);
            if (BusinessResultHelperCompta.HasViolations(verification))
            {
                DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(verification.Format()), MessageBoxButton.OK);
                return;
            }

            // The save and switch to read mode happen before the confirmation box, so they take
            // place even if the user then cancels.
            this.Module.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
            if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.ConsultationContratsForm.LeveeOptionAnnulation", this.DateRachat.ToShortDateString(), this.MontantRachat.ToStringMontantFormate()), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                BusinessResult br = new BusinessResult();
                // The cancellation passes the entity's DateRachat through .Value and no amount.
                // VerifierRachatAnnulationPossible only allows this path when DateRachat holds a
                // date.
                this.Adaptateur.MettreAJourContratApresLeveeOptionOuResiliation(this.Module.Entity, this.Module.ObtenirFiltre(br), this.Module.ExerciceSelection, this.Module.ExerciceAnalytiqueId, this.ContratId, EnumLeveeOptionResiliationModeMiseAJour.LeveeOptionAnnulation, this.Entity.DateRachat.Value, null, br);
                if (br.HasViolations())
                {
                    DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(br.Format()), MessageBoxButton.OK);
                }

                // As in Racheter, the list is refreshed even when the adaptateur reported
                // violations.
                this.Module.Contrats.Refresh();
            }
        }

        /// <summary>
        /// A contract with any violation cannot cancel a termination. Otherwise cancellation is
        /// possible exactly when a termination date exists.
        /// </summary>
        public bool VerifierResiliationAnnulationPossible()
        {
            if (!this.HasViolation())
            {
                return this.DateResiliation.HasValue;
            }

            return false;
        }

        public static bool VerifierResiliationAnnulationPossible(ContratConsultationContratVisuelView contrat)
        {
            if (contrat == null)
            {
                return false;
            }

            return contrat.VerifierResiliationAnnulationPossible();
        }

        public bool VerifierResiliationPossible()
        {
            // Same four conditions as VerifierRachatPossible. A contract that is already bought
            // back or already terminated can therefore be neither bought back nor terminated.
            if (!this.HasViolation() && this.Simulation == false && !this.DateResiliation.HasValue)
            {
                return !this.DateRachat.HasValue;
            }

            return false;
        }

        /// <summary>
        /// Lance la résiliation du contrat.
        /// </summary>
        public void Resilier()
        {
            // Gate on the termination rule with the module's visa state and this contract's visa;
            // a failure only shows the warning.
            BusinessResult verification = ContratRules.VerifierResiliationPossible(this.Module.EtatVisaModule, this.IsVisaPose ? EnumTypeVisa.Vise : EnumTypeVisa.NonVise);
            if (BusinessResultHelperCompta.HasViolations(verification))
            {
                DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(verification.Format()), MessageBoxButton.OK);
                return;
            }

            DateTime? dateResiliation = this.DateRachat;
            BusinessResult br;
            // As in Racheter, a violation while fetching the last accounted invoice date prevents
            // the dialog. The termination dialog receives the realisation date and that invoice
            // date.
            DateTime? derniereDateFacture = ServiceProviderHelper<IContratService>.Instance.ObtenirDerniereDateFactureComptabilisee(this.ContratId, EntreeComptaUIContext.DefaultContext.DossierId, out br);
            if (!br.HasViolations() && InterviewverVisuelContrat.LancerResiliationContratExecute(ref dateResiliation, this.DateRealisation, derniereDateFacture) == DialogResult.OK)
            {
                // After OK: save to read mode, then apply the termination with the dialog's date
                // and no amount. The date is read with .Value, so the dialog must leave one.
                this.Module.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
                this.Adaptateur.MettreAJourContratApresLeveeOptionOuResiliation(this.Module.Entity, this.Module.ObtenirFiltre(br), this.Module.ExerciceSelection, this.Module.ExerciceAnalytiqueId, this.ContratId, EnumLeveeOptionResiliationModeMiseAJour.ResiliationPose, dateResiliation.Value, null, br);
                if (br.HasViolations())
                {
                    DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(br.Format()), MessageBoxButton.OK);
                }

                this.Module.Contrats.Refresh();
            }
        }

        /// <summary>
        /// Annule la résiliation du contrat.
        /// </summary>
        public void ResilierAnnulation()
        {
            BusinessResult verification = ContratRules.VerifierResiliationPossible(this.Module.EtatVisaModule, this.IsVisaPose ? EnumTypeVisa.Vise : EnumTypeVisa.NonVise);
            if (BusinessResultHelperCompta.HasViolations(verification))
            {
                DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(verification.Format()), MessageBoxButton.OK);
                return;
            }

            // Again the save to read mode precedes the confirmation, so it takes place even if the
            // user cancels.
            this.Module.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
            if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.ConsultationContratsForm.ResiliationAnnulation", this.DateResiliation.ToShortDateString()), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                BusinessResult br = new BusinessResult();
                // Passes the entity's DateResiliation through .Value.
                // VerifierResiliationAnnulationPossible only allows this path when a termination
                // date exists.
                this.Adaptateur.MettreAJourContratApresLeveeOptionOuResiliation(this.Module.Entity, this.Module.ObtenirFiltre(br), this.Module.ExerciceSelection, this.Module.ExerciceAnalytiqueId, this.ContratId, EnumLeveeOptionResiliationModeMiseAJour.ResiliationAnnulation, this.Entity.DateResiliation.Value, null, br);
                if (br.HasViolations())
                {
                    DialogBox.DialogBoxService.Warning(ApplicationResources.Instance.GetString(br.Format()), MessageBoxButton.OK);
                }

                this.Module.Contrats.Refresh();
            }
        }

        public override string ToString()
        {
            // Example: Numero "C-12" and Libelle "Copieur" give "C-12 - Copieur". A null part
            // formats as an empty string, so a contract without a number gives " - Copieur".
            return string.Format(CultureInfo.CurrentCulture, "{0} - {1}", this.Numero, this.Libelle);
        }

        #endregion

        #region IGedInterop

        /// <summary>
        /// Identifies the contract to the document-management interop by its ContratId.
        /// </summary>
        public Guid Identifiant
        {
            get { return this.ContratId; }
        }

        public string GEDProvenance
        {
            // GEDProvenance and ViewerId return fixed constants, identical for every contract.
            get { return GedInteropServiceSender.CST_PROVENANCE_CONTRAT; }
        }

        public string ViewerId
        {
            get { return GedInteropServiceSender.CST_VIEWERID_CONSULT_CONTRAT; }
        }

        public string PreTitre
        {
            get { return GEDHelper.GetPreTitre("ComptaGenerale.Contrat.ConsultationContratsForm.FormTitle"); }
        }

        public int GEDExercice
        {
            // GEDHelper derives the document exercise from this view and its DateRealisation, so
            // changing the realisation date can change the exercise reported.
            get { return GEDHelper.GetExercice<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel.ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(this, this.DateRealisation); }
        }

        public string Repertoire
        {
            // Obtained from GEDHelper on each read; the view stores no directory.
            get { return GEDHelper.ObtenirRepertoire(); }
        }

        /// <summary>
        /// Writing GedDocuments directly leaves GedDocumentsItemsCount unchanged. Only the
        /// Documents setter recomputes the count.
        /// </summary>
        public GedInteropEntityCollectionContainer GedDocuments { get; set; }

        public GedInteropEntityCollectionContainer Documents
        {
            get
            {
                return this.GedDocuments;
            }
            set
            {
                this.GedDocuments = value;
                // A null container or a null Items collection gives 0. A container with three
                // items gives 3, which makes IconeGED return the association icon key.
                this.GedDocumentsItemsCount = (this.GedDocuments == null || this.GedDocuments.Items == null) ? 0 : this.GedDocuments.Items.Count;
            }
        }

        #endregion

        #region Gestion des événements
        /// <summary>
        /// Initialisation des évènements sur la validation des propriétés
        /// </summary>
        private static void ValidationChanging()
        {
            // Nine properties, matching the nine checks of VerificationGlobale. Each handler
            // validates the proposed value with the same Verifier* helper, so a field edit and a
            // global validation apply identical rules.
            LibelleProperty.Changing += LibelleProperty_Changing;
            NumeroProperty.Changing += NumeroProperty_Changing;
            CompteIdProperty.Changing += CompteIdProperty_Changing;
            EtablissementProperty.Changing += EtablissementProperty_Changing;
            OrganismeLoueurProperty.Changing += OrganismeLoueurProperty_Changing;
            GroupeProperty.Changing += GroupeProperty_Changing;
            TypeBienProperty.Changing += TypeBienProperty_Changing;
            TypeContratProperty.Changing += TypeContratProperty_Changing;
            NumeroOrdreProperty.Changing += NumeroOrdreProperty_Changing;
        }

        /// <summary>
        /// Initialisation des évènements sur la validation des propriétés
        /// </summary>
        private static void ValidationChanged()
        {
            // Only CompteId has a Changed handler: once a new id is in place, the full account
            // entity is loaded for it.
            CompteIdProperty.Changed += CompteIdProperty_Changed;
        }

        /// <summary>
        /// Initialisation des évènements sur la validation globale du contrat
        /// </summary>
        private static void IntialiserEvenementsGlobaux()
        {
            // The instance descriptor's Validating event is the hook through which whole-contract
            // validation runs.
            ContratConsultationContratVisuelViewInstance.Validating += ContratConsultationContratVisuelViewInstance_Validating;
        }

        private static void ContratConsultationContratVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView> e)
        {
            // VerificationGlobale fills a fresh result, which is then merged into the event's
            // result rather than replacing it. The view is then marked as validated.
            BusinessResult br = new BusinessResult();
            e.EntityView.VerificationGlobale(br);
            e.BusinessResult.Merge(br);
            e.EntityView._isEventValidatedCalled = true;
        }

        /// <summary>
        /// LookupEvents du Lookup du type de contrat.
        /// </summary>
        private static void TypeContratLookup_Initialize(object sender, InitializeLookupModuleEventArgs<TypeContratNullableLookupParams> e)
        {
            // The sender is expected to be the contract view. A sender of another type leaves the
            // lookup parameters untouched.
            ContratConsultationContratVisuelView contratConsultationContratVisuelView = sender as ContratConsultationContratVisuelView;
            if (contratConsultationContratVisuelView != null)
            {
                CompteContratView compteContrat = contratConsultationContratVisuelView.Compte;
                if (compteContrat != null)
                {
                    // Passes the account number from the account's characteristics. A contract
                    // without Compte sets the parameter to null explicitly instead of leaving
                    // whatever it held before.
                    e.Params.NumeroCompteContrat = compteContrat.CaracteristiqueCompteContrat.Compte;
                }
                else
                {
                    e.Params.NumeroCompteContrat = null;
                }
            }
        }

        /// <summary>
        /// vérification du champs numéro d'ordre
        /// </summary>
        /// <param name="sender">Objet emetteur</param>
        /// <param name="e">Argument associé</param>
        private static void NumeroOrdreProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, int?> e)
        {
            // Each Changing handler checks e.ProposedValue, the value about to be stored, and
            // writes violations into e.BusinessResult of the event.
            VerifierNumeroOrdre(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Gestion de la validation lors de la modification du libelle du contrat
        /// </summary>
        private static void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> e)
        {
            VerifierLibelle(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Gestion de la validation lors de la modification du numero du contrat
        /// </summary>
        private static void NumeroProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> e)
        {
            // Because VerifierNumero may query the service, each non-empty, well-formed number
            // proposed for this property triggers one uniqueness call.
            VerifierNumero(e.ProposedValue, e.EntityView, e.BusinessResult);
        }       

        /// <summary>
        /// Gestion de la validation lors de la sélection du compte
        /// </summary>
        private static void CompteIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?> e)
        {
            // The account is loaded here for the proposed id to check it. If the change is
            // accepted, the Changed handler loads it again to store it on the entity.
            VerifierCompte(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Gestion de la validation lors de la modification de l'établissement.
        /// </summary>
        private static void EtablissementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> e)
        {
            VerifierEtablissement(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Gestion de la validation lors de la modification de l'organisme loueur du contrat
        /// </summary>
        private static void OrganismeLoueurProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> e)
        {
            VerifierOrganismeLoueur(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Gestion de la validation lors de la modification du groupe du contrat
        /// </summary>
        private static void GroupeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, string> e)
        {
            VerifierGroupe(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Gestion de la validation lors de la modification du type de bien du contrat
        /// </summary>
        private static void TypeBienProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumTypeBienContrat> e)
        {
            // The non-nullable proposed value converts implicitly to the nullable parameter of
            // VerifierTypeBien.
            VerifierTypeBien(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Gestion de la validation lors de la modification du type de contrat
        /// </summary>
        private static void TypeContratProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, EnumTypeContrat> e)
        {
            VerifierTypeContrat(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        /// <summary>
        /// Mise à jour des informations liées au compte du contrat.
        /// </summary>
        private static void CompteIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratConsultationContratVisuel, ContratConsultationContratVisuelView, Guid?> e)
        {
            // The account for the new id is fetched again and assigned to the entity's Compte
            // before br is examined, so the assignment happens even when the provider reports
            // violations. ThrowBusinessResult then receives br.
            BusinessResult br = null;            
            e.EntityView.Entity.Compte = e.EntityView.Module.CompteContratDataProvider.GetCompteContrat(e.CurrentValue, out br);
            e.EntityView.ThrowBusinessResult(br);
        }
        #endregion
    }

}
