/*
 * Exposes a company's VAT settings as typed properties of a view over an
 * EntrepriseDescriptionInfosTVA entity: regime, assessment options, declaration type, frequency,
 * chargeability, deduction prorata and the start and end dates of each. Every getter and setter
 * forwards to the GetValue and SetValue helpers inherited from EntityViewBase. Each passes a
 * static descriptor field declared lower in the class, which carries the value type and the
 * property name as a string. The class declares no instance fields, so values are reached only
 * through those helpers, while the descriptors are shared by every instance. No property reads or
 * writes another here, so they can be used in any order.
 */
using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;




namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// Informations régime TVA
    /// </summary>
    public class EntrepriseDescriptionInfosTVAView : EntityViewBase<EntrepriseDescriptionInfosTVA>
    {
        
        /// <summary>
        /// The static constructor is empty, but having one means the runtime runs the static
        /// descriptor initializers below, in declaration order, just before the type is first used
        /// rather than at a time of its own choosing. Removing it leaves the same descriptors but
        /// may change when they are created.
        /// </summary>
        static EntrepriseDescriptionInfosTVAView()
        {
        }
        
        
        /// <summary>
        /// Régime TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<RegimeDeclarationTVA> RegimeDeclarationTVAId
        {
            // The getter yields null when no regime is stored, so callers must test HasValue
            // before reading the enum value.
            get
            {
                // The getter returns the helper's result with no cast, so the descriptor's third
                // type argument, Nullable<RegimeDeclarationTVA>, must stay equal to this
                // property's type.
                return this.GetValue(RegimeDeclarationTVAIdProperty);
            }
            // Assigning null clears the regime. Any reaction to the change belongs to SetValue in
            // the base class, not to this accessor.
            set
            {
                // The setter uses the same descriptor as the getter. If the two named different
                // descriptors, a value written here could not be read back through this property.
                this.SetValue(RegimeDeclarationTVAIdProperty, value);
            }
        }
        
        /// <summary>
        /// Facultative / Oui&#xD;&#xA;Obligatoire / Non
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionAssujetissementId
        {
            // The summary's paired labels describe the choices. The property itself only holds a
            // nullable TypeChoixOption, or null when nothing is chosen.
            get
            {
                return this.GetValue(OptionAssujetissementIdProperty);
            }
            // The option is stored on its own descriptor, with no check against
            // RegimeDeclarationTVAId or InformationAssujetissementId, so any consistency between
            // them is kept by callers.
            set
            {
                this.SetValue(OptionAssujetissementIdProperty, value);
            }
        }
        
        /// <summary>
        /// Declaration type, held as a nullable TypeDeclarationTVA. Nothing in this class ties it
        /// to RegimeDeclarationTVAId or OptionRegimeDeclarationTVA; each is read and written
        /// independently.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeDeclarationTVA> TypeDeclarationTVAId
        {
            // The getter reads through TypeDeclarationTVAIdProperty, whose name string
            // "TypeDeclarationTVAId" equals this property's name. A rename must update both the
            // property and the string.
            get
            {
                return this.GetValue(TypeDeclarationTVAIdProperty);
            }
            // The setter accepts any enum value or null and passes it on unchanged; this accessor
            // does no range check on the enum.
            set
            {
                this.SetValue(TypeDeclarationTVAIdProperty, value);
            }
        }
        
        /// <summary>
        /// Facultative / Oui
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionRegimeDeclarationTVA
        {
            // This option property has no Id suffix, unlike its siblings, but it works the same
            // way. The descriptor string "OptionRegimeDeclarationTVA" matches the name exactly.
            get
            {
                return this.GetValue(OptionRegimeDeclarationTVAProperty);
            }
            // The setter writes only the option flag; RegimeDeclarationTVAId is left as it was,
            // even when the option is cleared with null.
            set
            {
                this.SetValue(OptionRegimeDeclarationTVAProperty, value);
            }
        }
        
        /// <summary>
        /// Option pour le versement de la TVA sur les encaissements (vignette "Exigibilité")
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<RealisationDeclarationTVA> RealisationDeclarationTVAId
        {
            // The summary ties this value to payment on receipts. The getter just returns the
            // stored nullable RealisationDeclarationTVA, or null when unset.
            get
            {
                return this.GetValue(RealisationDeclarationTVAIdProperty);
            }
            // The setter is independent of OptionExigibiliteId and ExigibiliteTVAId; setting one
            // of these three never changes the other two here.
            set
            {
                this.SetValue(RealisationDeclarationTVAIdProperty, value);
            }
        }
        
        /// <summary>
        /// The chargeability option is stored as a nullable TypeChoixOption separately from
        /// ExigibiliteTVAId and RealisationDeclarationTVAId. The view keeps no link between the
        /// three.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionExigibiliteId
        {
            // The getter returns null when no option is stored. Code comparing it to a
            // TypeChoixOption value gets false for null under lifted equality rather than an
            // exception.
            get
            {
                return this.GetValue(OptionExigibiliteIdProperty);
            }
            // The setter writes through OptionExigibiliteIdProperty. Its descriptor type matches
            // this property, so a non-nullable TypeChoixOption is converted implicitly on
            // assignment.
            set
            {
                this.SetValue(OptionExigibiliteIdProperty, value);
            }
        }
        
        /// <summary>
        /// Fréquence de déclaration de TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<PeriodiciteTVA> PeriodiciteTVAId
        {
            // The getter reads the declaration frequency; null means no frequency is stored. The
            // validity window for this value is held apart, in PeriodiciteDateDebut and
            // PeriodiciteDateFin.
            get
            {
                return this.GetValue(PeriodiciteTVAIdProperty);
            }
            // Changing the frequency here leaves PeriodiciteDateDebut and PeriodiciteDateFin
            // untouched, so callers that need a new window must set those dates too.
            set
            {
                this.SetValue(PeriodiciteTVAIdProperty, value);
            }
        }
        
        /// <summary>
        /// Type d'exigibilité
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeExigibiliteTVA> ExigibiliteTVAId
        {
            // The property is named ExigibiliteTVAId but typed TypeExigibiliteTVA. The descriptor
            // string is "ExigibiliteTVAId", matching the property name, not the enum name.
            get
            {
                return this.GetValue(ExigibiliteTVAIdProperty);
            }
            // The setter stores the chargeability type alone. ExigibiliteDateDebut and
            // ExigibiliteDateFin, which bound its validity, are separate values and are not
            // updated here.
            set
            {
                this.SetValue(ExigibiliteTVAIdProperty, value);
            }
        }
        
        /// <summary>
        /// Information d'assujettissement TVA
        /// Déterminée à partir du régime TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<InformationAssujetissement> InformationAssujetissementId
        {
            // The getter returns whatever value was last stored through this view's helper, or
            // null.
            get
            {
                return this.GetValue(InformationAssujetissementIdProperty);
            }
            // Any derivation from the VAT regime happens outside this class: the setter simply
            // stores the value passed in, including null, without reading RegimeDeclarationTVAId.
            set
            {
                this.SetValue(InformationAssujetissementIdProperty, value);
            }
        }
        
        /// <summary>
        /// Facultative / Non
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionPeriodiciteId
        {
            // The getter yields the frequency option as a nullable TypeChoixOption, read
            // independently of PeriodiciteTVAId.
            get
            {
                return this.GetValue(OptionPeriodiciteIdProperty);
            }
            // The setter stores only the option; PeriodiciteTVAId keeps its value whichever option
            // is chosen.
            set
            {
                this.SetValue(OptionPeriodiciteIdProperty, value);
            }
        }
        
        /// <summary>
        /// Date de début de validité de l'information d'assujettissement
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> AssujetissementDateDebut
        {
            // The start of the assessment-information validity is a nullable DateTime on its own
            // descriptor. Callers comparing it with AssujetissementDateFin must handle either side
            // being null.
            get
            {
                return this.GetValue(AssujetissementDateDebutProperty);
            }
            // The setter stores the date as given. Any time part is kept by this accessor, so
            // comparisons with other dates may need .Date first.
            set
            {
                this.SetValue(AssujetissementDateDebutProperty, value);
            }
        }
        
        /// <summary>
        /// Date de fin de validité de l'information d'assujettissement
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> AssujetissementDateFin
        {
            // The end of the assessment validity. Null commonly leaves the period open; this class
            // applies no such meaning itself and just returns the stored value.
            get
            {
                return this.GetValue(AssujetissementDateFinProperty);
            }
            // The setter does not check that the end date falls on or after
            // AssujetissementDateDebut. The two dates are written through separate descriptors in
            // whatever order callers choose.
            set
            {
                this.SetValue(AssujetissementDateFinProperty, value);
            }
        }
        
        /// <summary>
        /// Date de début de validité du régime TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> RegimeDeclarationTVADateDebut
        {
            // The start of the regime validity, paired with RegimeDeclarationTVADateFin. Both are
            // plain nullable dates, read with no link to RegimeDeclarationTVAId.
            get
            {
                return this.GetValue(RegimeDeclarationTVADateDebutProperty);
            }
            // Changing this date leaves RegimeDeclarationTVAId and the end date untouched. For
            // example, setting 1 January keeps whatever end date was stored before.
            set
            {
                this.SetValue(RegimeDeclarationTVADateDebutProperty, value);
            }
        }
        
        /// <summary>
        /// Date de fin de validité du régime TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> RegimeDeclarationTVADateFin
        {
            // The end of the regime validity. A lifted comparison such as
            // RegimeDeclarationTVADateFin >= someDate is false when this is null, so open-ended
            // periods need an explicit null test.
            get
            {
                return this.GetValue(RegimeDeclarationTVADateFinProperty);
            }
            set
            {
                this.SetValue(RegimeDeclarationTVADateFinProperty, value);
            }
        }
        
        /// <summary>
        /// Date de début de validité du type d'exigibilité de la TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> ExigibiliteDateDebut
        {
            // The start of the chargeability-type validity, stored per descriptor like the other
            // date pairs. It has no link to ExigibiliteTVAId beyond the naming.
            get
            {
                return this.GetValue(ExigibiliteDateDebutProperty);
            }
            // The setter accepts null to clear the start date; the matching end date
            // ExigibiliteDateFin is unaffected.
            set
            {
                this.SetValue(ExigibiliteDateDebutProperty, value);
            }
        }
        
        /// <summary>
        /// Date de fin de validité du type d'exigibilité de la TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> ExigibiliteDateFin
        {
            // The end of the chargeability-type validity, returned as stored. As with the other
            // pairs, ordering against ExigibiliteDateDebut is left to callers.
            get
            {
                return this.GetValue(ExigibiliteDateFinProperty);
            }
            set
            {
                this.SetValue(ExigibiliteDateFinProperty, value);
            }
        }
        
        /// <summary>
        /// Date de début de validité de la fréquence de déclaration de TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> PeriodiciteDateDebut
        {
            // The start of the frequency validity for PeriodiciteTVAId, as a nullable DateTime
            // read through PeriodiciteDateDebutProperty.
            get
            {
                return this.GetValue(PeriodiciteDateDebutProperty);
            }
            // The setter writes only the start date. Moving it past PeriodiciteDateFin is not
            // prevented here.
            set
            {
                this.SetValue(PeriodiciteDateDebutProperty, value);
            }
        }
        
        /// <summary>
        /// Date de fin de validité de la fréquence de déclaration de TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> PeriodiciteDateFin
        {
            // The end of the frequency validity. Null comparisons follow lifted-operator rules, so
            // a null end makes both < and > tests false.
            get
            {
                return this.GetValue(PeriodiciteDateFinProperty);
            }
            // The setter stores the end date independently of the start date and of
            // PeriodiciteTVAId.
            set
            {
                this.SetValue(PeriodiciteDateFinProperty, value);
            }
        }
        
        /// <summary>
        /// Jour limite de dépôt de la déclaration de TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string JourLimiteDepot
        {
            // The deadline day is held as a string, not a number, so it may be null or any text. A
            // value such as "15" must be parsed before any date arithmetic.
            get
            {
                return this.GetValue(JourLimiteDepotProperty);
            }
            // The setter passes the string through as is, with no trimming, length check or
            // numeric validation in this accessor.
            set
            {
                this.SetValue(JourLimiteDepotProperty, value);
            }
        }
        
        /// <summary>
        /// Application du prorata de déduction pour le calcul de la TVA déductible
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstApplicationProrataDeductionTVA
        {
            // This is a three-state flag: true, false, or null when unset. Test it with == true or
            // GetValueOrDefault(), because a direct cast to bool throws InvalidOperationException
            // on null.
            get
            {
                return this.GetValue(EstApplicationProrataDeductionTVAProperty);
            }
            // This is the last accessor of the view. Its descriptor,
            // EstApplicationProrataDeductionTVAProperty, is typed Nullable<bool> to match the
            // property.
            set
            {
                // Writing false and writing null both turn the flag off for a == true test, but
                // they stay different stored values. Code that distinguishes "unset" from "no"
                // must keep null.
                this.SetValue(EstApplicationProrataDeductionTVAProperty, value);
            }
        }
        
        /// <summary>
        /// View instance of Informations régime TVA
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView> EntrepriseDescriptionInfosTVAViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView>();
        
        /// <summary>
        /// Représents the RegimeDeclarationTVAId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RegimeDeclarationTVA>> RegimeDeclarationTVAIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RegimeDeclarationTVA>>("RegimeDeclarationTVAId");
        
        /// <summary>
        /// Représents the OptionAssujetissementId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionAssujetissementIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionAssujetissementId");
        
        /// <summary>
        /// Représents the TypeDeclarationTVAId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeDeclarationTVA>> TypeDeclarationTVAIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeDeclarationTVA>>("TypeDeclarationTVAId");
        
        /// <summary>
        /// Représents the OptionRegimeDeclarationTVA property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionRegimeDeclarationTVAProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionRegimeDeclarationTVA");
        
        /// <summary>
        /// Représents the RealisationDeclarationTVAId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RealisationDeclarationTVA>> RealisationDeclarationTVAIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RealisationDeclarationTVA>>("RealisationDeclarationTVAId");
        
        /// <summary>
        /// Représents the OptionExigibiliteId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionExigibiliteIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionExigibiliteId");
        
        /// <summary>
        /// Représents the PeriodiciteTVAId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<PeriodiciteTVA>> PeriodiciteTVAIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<PeriodiciteTVA>>("PeriodiciteTVAId");
        
        /// <summary>
        /// Représents the ExigibiliteTVAId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeExigibiliteTVA>> ExigibiliteTVAIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeExigibiliteTVA>>("ExigibiliteTVAId");
        
        /// <summary>
        /// Représents the InformationAssujetissementId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<InformationAssujetissement>> InformationAssujetissementIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<InformationAssujetissement>>("InformationAssujetissementId");
        
        /// <summary>
        /// Représents the OptionPeriodiciteId property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionPeriodiciteIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionPeriodiciteId");
        
        /// <summary>
        /// Représents the AssujetissementDateDebut property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> AssujetissementDateDebutProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("AssujetissementDateDebut");
        
        /// <summary>
        /// Représents the AssujetissementDateFin property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> AssujetissementDateFinProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("AssujetissementDateFin");
        
        /// <summary>
        /// Représents the RegimeDeclarationTVADateDebut property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> RegimeDeclarationTVADateDebutProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("RegimeDeclarationTVADateDebut");
        
        /// <summary>
        /// Représents the RegimeDeclarationTVADateFin property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> RegimeDeclarationTVADateFinProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("RegimeDeclarationTVADateFin");
        
        /// <summary>
        /// Représents the ExigibiliteDateDebut property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> ExigibiliteDateDebutProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("ExigibiliteDateDebut");
        
        /// <summary>
        /// Représents the ExigibiliteDateFin property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> ExigibiliteDateFinProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("ExigibiliteDateFin");
        
        /// <summary>
        /// Représents the PeriodiciteDateDebut property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> PeriodiciteDateDebutProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("PeriodiciteDateDebut");
        
        /// <summary>
        /// Représents the PeriodiciteDateFin property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> PeriodiciteDateFinProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("PeriodiciteDateFin");
        
        /// <summary>
        /// Représents the JourLimiteDepot property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string> JourLimiteDepotProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string>("JourLimiteDepot");
        
        /// <summary>
        /// Représents the EstApplicationProrataDeductionTVA property value in the current view
        /// <summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<bool>> EstApplicationProrataDeductionTVAProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<bool>>("EstApplicationProrataDeductionTVA");
    }
}
