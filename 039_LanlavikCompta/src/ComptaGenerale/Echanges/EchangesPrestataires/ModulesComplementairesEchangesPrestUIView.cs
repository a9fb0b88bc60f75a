/*
 * Gives a typed, property-based view over a ModulesComplementairesEchangesPrestUI entity: twelve
 * nullable check flags, three lists of Guid identifiers, three nullable ModeMajModule selections
 * and five nullable availability flags. Each public property is a thin wrapper. A static
 * descriptor is built once per type from a property name string, and a get/set pair calls the
 * inherited GetValue and SetValue with that descriptor, so values are held by EntityViewBase
 * rather than in fields of this class. The class has no logic of its own: no defaults, no
 * validation and no rule linking one property to another. Because the descriptors are static
 * readonly, they all exist before any instance reads or writes a value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// The generic argument names the entity type, and the descriptors name both the entity type
    /// and this view type, so each descriptor is typed against this exact view. Adding a property
    /// takes two edits: a new static descriptor, and an accessor pair whose getter and setter both
    /// use that same descriptor with the same value type.
    /// </summary>
    public class ModulesComplementairesEchangesPrestUIView : EntityViewBase<ModulesComplementairesEchangesPrestUI>
    {
        /// <summary>
        /// Propriété partagée ModulesComplementairesEchangesPrestUIView.
        /// </summary>
        public static readonly EntityInstanceProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView> ModulesComplementairesEchangesPrestUIViewInstance = new EntityInstanceProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView>();

        /// <summary>
        /// Propriété EstParametrageAnalytiqueCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstParametrageAnalytiqueCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstParametrageAnalytiqueCoche");

        /// <summary>
        /// Propriété EstImmobilisationsCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstImmobilisationsCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstImmobilisationsCoche");

        /// <summary>
        /// Propriété EstEmpruntsCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstEmpruntsCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstEmpruntsCoche");

        /// <summary>
        /// Propriété EstContratsCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstContratsCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstContratsCoche");

        /// <summary>
        /// Propriété EstStocksCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstStocksCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstStocksCoche");

        /// <summary>
        /// Propriété EstApprovisionnementsCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstApprovisionnementsCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstApprovisionnementsCoche");

        /// <summary>
        /// Propriété EstDeclarationsTVACoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstDeclarationsTVACocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstDeclarationsTVACoche");

        /// <summary>
        /// Propriété EstModelesEcrituresCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstModelesEcrituresCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstModelesEcrituresCoche");

        /// <summary>
        /// Propriété EstRelevesBancairesCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstRelevesBancairesCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstRelevesBancairesCoche");

        /// <summary>
        /// Propriété EstDocumentsAssociesCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstDocumentsAssociesCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstDocumentsAssociesCoche");

        /// <summary>
        /// Propriété EstSituationsCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstSituationsCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstSituationsCoche");

        /// <summary>
        /// Propriété EstDossiersEtalonsCoche.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstDossiersEtalonsCocheProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstDossiersEtalonsCoche");

        /// <summary>
        /// Propriété ListeDeclarationTVA.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Guid> ListeDeclarationTVAProperty = new EntityListPrimitiveProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Guid>("ListeDeclarationTVA");

        /// <summary>
        /// Propriété Situations.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Guid> SituationsProperty = new EntityListPrimitiveProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Guid>("Situations");

        /// <summary>
        /// Propriété ListeDossierEtalonId.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Guid> ListeDossierEtalonIdProperty = new EntityListPrimitiveProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Guid>("ListeDossierEtalonId");

        /// <summary>
        /// Propriété TypeDonneesEmpruntsSelectionne.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<ModeMajModule>> TypeDonneesEmpruntsSelectionneProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<ModeMajModule>>("TypeDonneesEmpruntsSelectionne");

        /// <summary>
        /// Propriété TypeDonneesContratsSelectionne.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<ModeMajModule>> TypeDonneesContratsSelectionneProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<ModeMajModule>>("TypeDonneesContratsSelectionne");

        /// <summary>
        /// Propriété TypeDonneesImmosSelectionne.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<ModeMajModule>> TypeDonneesImmosSelectionneProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<ModeMajModule>>("TypeDonneesImmosSelectionne");

        /// <summary>
        /// Propriété EstModuleImmoDisponible.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstModuleImmoDisponibleProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstModuleImmoDisponible");

        /// <summary>
        /// Propriété EstModuleEmpruntDisponible.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstModuleEmpruntDisponibleProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstModuleEmpruntDisponible");

        /// <summary>
        /// Propriété EstModuleContratDisponible.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstModuleContratDisponibleProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstModuleContratDisponible");

        /// <summary>
        /// Propriété EstModuleStockDisponible.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstModuleStockDisponibleProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstModuleStockDisponible");

        /// <summary>
        /// Propriété EstModuleAnalytiqueDisponible.
        /// </summary>
        public static readonly EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>> EstModuleAnalytiqueDisponibleProperty = new EntityValueProperty<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, System.Nullable<bool>>("EstModuleAnalytiqueDisponible");

        /// <summary>
        /// Propriété EstParametrageAnalytiqueCoche.
        /// </summary>
        public System.Nullable<bool> EstParametrageAnalytiqueCoche
        {
            // The getter returns whatever Nullable<bool> the base class holds for this descriptor.
            // Null is a third state distinct from false, so a caller testing for "checked" should
            // compare with true. Casting a null Nullable<bool> to bool throws
            // InvalidOperationException.
            get { return base.GetValue<System.Nullable<bool>>(EstParametrageAnalytiqueCocheProperty); }
            // Null, true and false are all handed to SetValue as given; this accessor neither
            // compares with the current value nor turns null into false.
            set { base.SetValue<System.Nullable<bool>>(EstParametrageAnalytiqueCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstImmobilisationsCoche.
        /// </summary>
        public System.Nullable<bool> EstImmobilisationsCoche
        {
            // The getter and setter both name EstImmobilisationsCocheProperty. If an accessor pair
            // is copied and only one side is renamed, reads and writes reach different
            // descriptors, and a value set here would not be the value read back.
            get { return base.GetValue<System.Nullable<bool>>(EstImmobilisationsCocheProperty); }
            // Setting this flag leaves TypeDonneesImmosSelectionne and EstModuleImmoDisponible
            // untouched; nothing in this class keeps the three consistent.
            set { base.SetValue<System.Nullable<bool>>(EstImmobilisationsCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstEmpruntsCoche.
        /// </summary>
        public System.Nullable<bool> EstEmpruntsCoche
        {
            // Like the other check flags, an unset value is whatever GetValue yields for a
            // Nullable<bool>. This accessor supplies no default of its own.
            get { return base.GetValue<System.Nullable<bool>>(EstEmpruntsCocheProperty); }
            // Writing this flag does not reset TypeDonneesEmpruntsSelectionne or
            // EstModuleEmpruntDisponible; each is stored under its own descriptor.
            set { base.SetValue<System.Nullable<bool>>(EstEmpruntsCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstContratsCoche.
        /// </summary>
        public System.Nullable<bool> EstContratsCoche
        {
            // Contracts follow the same pattern as loans and fixed assets here: a check flag, a
            // ModeMajModule selection and an availability flag, all independent of each other.
            get { return base.GetValue<System.Nullable<bool>>(EstContratsCocheProperty); }
            // Setting false or null here does not clear TypeDonneesContratsSelectionne, so a
            // previously chosen mode stays in the view.
            set { base.SetValue<System.Nullable<bool>>(EstContratsCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstStocksCoche.
        /// </summary>
        public System.Nullable<bool> EstStocksCoche
        {
            // Stocks have a check flag and EstModuleStockDisponible, but this class declares no
            // ModeMajModule selection for stocks.
            get { return base.GetValue<System.Nullable<bool>>(EstStocksCocheProperty); }
            // The setter stores the value even when EstModuleStockDisponible is false or null; no
            // availability check happens here.
            set { base.SetValue<System.Nullable<bool>>(EstStocksCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstApprovisionnementsCoche.
        /// </summary>
        public System.Nullable<bool> EstApprovisionnementsCoche
        {
            // Among the five availability flags, none is named for supplies, so this check flag
            // has no counterpart in this class.
            get { return base.GetValue<System.Nullable<bool>>(EstApprovisionnementsCocheProperty); }
            // The value passes straight to SetValue under EstApprovisionnementsCocheProperty, like
            // every other accessor here.
            set { base.SetValue<System.Nullable<bool>>(EstApprovisionnementsCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstDeclarationsTVACoche.
        /// </summary>
        public System.Nullable<bool> EstDeclarationsTVACoche
        {
            // This flag and ListeDeclarationTVA are separate descriptors. Checking it adds nothing
            // to the list, and emptying the list does not uncheck it.
            get { return base.GetValue<System.Nullable<bool>>(EstDeclarationsTVACocheProperty); }
            // Writing null is accepted and stored like any other value.
            set { base.SetValue<System.Nullable<bool>>(EstDeclarationsTVACocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstModelesEcrituresCoche.
        /// </summary>
        public System.Nullable<bool> EstModelesEcrituresCoche
        {
            // This flag has no list, mode or availability counterpart in this class, so its value
            // stands alone.
            get { return base.GetValue<System.Nullable<bool>>(EstModelesEcrituresCocheProperty); }
            // The stored value is keyed by EstModelesEcrituresCocheProperty, whose name string is
            // the one passed to its constructor.
            set { base.SetValue<System.Nullable<bool>>(EstModelesEcrituresCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstRelevesBancairesCoche.
        /// </summary>
        public System.Nullable<bool> EstRelevesBancairesCoche
        {
            // Bank statements are another standalone check flag with no paired list or mode in
            // this view.
            get { return base.GetValue<System.Nullable<bool>>(EstRelevesBancairesCocheProperty); }
            // The setter has no side effect beyond the call to SetValue.
            set { base.SetValue<System.Nullable<bool>>(EstRelevesBancairesCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstDocumentsAssociesCoche.
        /// </summary>
        public System.Nullable<bool> EstDocumentsAssociesCoche
        {
            // Standalone check flag; nothing else in this class reads it.
            get { return base.GetValue<System.Nullable<bool>>(EstDocumentsAssociesCocheProperty); }
            // The value goes unchanged to SetValue under EstDocumentsAssociesCocheProperty.
            set { base.SetValue<System.Nullable<bool>>(EstDocumentsAssociesCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstSituationsCoche.
        /// </summary>
        public System.Nullable<bool> EstSituationsCoche
        {
            // This flag has a matching identifier list, Situations, but this class does not tie
            // the two: the flag can be true while the list is empty or null.
            get { return base.GetValue<System.Nullable<bool>>(EstSituationsCocheProperty); }
            // Setting this flag to false does not clear the Situations list.
            set { base.SetValue<System.Nullable<bool>>(EstSituationsCocheProperty, value); }
        }

        /// <summary>
        /// Propriété EstDossiersEtalonsCoche.
        /// </summary>
        public System.Nullable<bool> EstDossiersEtalonsCoche
        {
            // Pairs by name with ListeDossierEtalonId, but this class does not enforce that
            // pairing.
            get { return base.GetValue<System.Nullable<bool>>(EstDossiersEtalonsCocheProperty); }
            // Stored under EstDossiersEtalonsCocheProperty, independent of the identifier list.
            set { base.SetValue<System.Nullable<bool>>(EstDossiersEtalonsCocheProperty, value); }
        }

        /// <summary>
        /// Propriété ListeDeclarationTVA.
        /// </summary>
        public IList<Guid> ListeDeclarationTVA
        {
            // The getter returns the IList<Guid> held by the base class for
            // ListeDeclarationTVAProperty. This accessor does not substitute an empty list, so
            // callers must handle whatever GetValue returns, null included.
            get { return base.GetValue<IList<Guid>>(ListeDeclarationTVAProperty); }
            // Only assigning a list calls SetValue. Calling Add or Remove on the list obtained
            // from the getter changes that list object without going through this setter.
            set { base.SetValue<IList<Guid>>(ListeDeclarationTVAProperty, value); }
        }

        /// <summary>
        /// Propriété Situations.
        /// </summary>
        public IList<Guid> Situations
        {
            // The property name is Situations, but the descriptor is SituationsProperty, which
            // differs from EstSituationsCocheProperty. Both must stay distinct descriptors, or the
            // flag and the list would collide in the base storage.
            get { return base.GetValue<IList<Guid>>(SituationsProperty); }
            // The same list rule as ListeDeclarationTVA applies: replacing the list runs SetValue,
            // while editing it in place does not.
            set { base.SetValue<IList<Guid>>(SituationsProperty, value); }
        }

        /// <summary>
        /// Propriété ListeDossierEtalonId.
        /// </summary>
        public IList<Guid> ListeDossierEtalonId
        {
            // Holds Guid identifiers; the getter does no filtering or de-duplication, so a Guid
            // added twice to the list appears twice.
            get { return base.GetValue<IList<Guid>>(ListeDossierEtalonIdProperty); }
            // The reference passed in is handed to SetValue as given; this accessor keeps no
            // separate copy of its own.
            set { base.SetValue<IList<Guid>>(ListeDossierEtalonIdProperty, value); }
        }

        /// <summary>
        /// Propriété TypeDonneesEmpruntsSelectionne.
        /// </summary>
        public System.Nullable<ModeMajModule> TypeDonneesEmpruntsSelectionne
        {
            // The selection is a nullable ModeMajModule. Null is passed through as a state
            // distinct from every enum value, so callers must decide what an unset mode means.
            get { return base.GetValue<System.Nullable<ModeMajModule>>(TypeDonneesEmpruntsSelectionneProperty); }
            // Storing a mode does not check EstEmpruntsCoche or EstModuleEmpruntDisponible, so a
            // mode can be held for an unchecked or unavailable module.
            set { base.SetValue<System.Nullable<ModeMajModule>>(TypeDonneesEmpruntsSelectionneProperty, value); }
        }

        /// <summary>
        /// Propriété TypeDonneesContratsSelectionne.
        /// </summary>
        public System.Nullable<ModeMajModule> TypeDonneesContratsSelectionne
        {
            // Of the eight ModeMajModule-or-flag groups, only loans, contracts and fixed assets
            // carry a ModeMajModule selection in this class.
            get { return base.GetValue<System.Nullable<ModeMajModule>>(TypeDonneesContratsSelectionneProperty); }
            // Any ModeMajModule value, or null, is forwarded to SetValue; the accessor does not
            // restrict the range.
            set { base.SetValue<System.Nullable<ModeMajModule>>(TypeDonneesContratsSelectionneProperty, value); }
        }

        /// <summary>
        /// Propriété TypeDonneesImmosSelectionne.
        /// </summary>
        public System.Nullable<ModeMajModule> TypeDonneesImmosSelectionne
        {
            // The descriptor name string is "TypeDonneesImmosSelectionne", shortened differently
            // from EstImmobilisationsCoche. Renaming either affects only its own descriptor.
            get { return base.GetValue<System.Nullable<ModeMajModule>>(TypeDonneesImmosSelectionneProperty); }
            // Independent of EstImmobilisationsCoche and EstModuleImmoDisponible; setting it has
            // no other effect here.
            set { base.SetValue<System.Nullable<ModeMajModule>>(TypeDonneesImmosSelectionneProperty, value); }
        }

        /// <summary>
        /// Propriété EstModuleImmoDisponible.
        /// </summary>
        public System.Nullable<bool> EstModuleImmoDisponible
        {
            // Availability flags are read-write like the check flags. This class lets a check flag
            // be true while the matching availability flag is false or null.
            get { return base.GetValue<System.Nullable<bool>>(EstModuleImmoDisponibleProperty); }
            // Writing this flag does not clear EstImmobilisationsCoche or
            // TypeDonneesImmosSelectionne when it is set to false.
            set { base.SetValue<System.Nullable<bool>>(EstModuleImmoDisponibleProperty, value); }
        }

        /// <summary>
        /// Propriété EstModuleEmpruntDisponible.
        /// </summary>
        public System.Nullable<bool> EstModuleEmpruntDisponible
        {
            // Null is distinct from false, so "not available" and "not known" can only be told
            // apart by comparing against true and false explicitly.
            get { return base.GetValue<System.Nullable<bool>>(EstModuleEmpruntDisponibleProperty); }
            // Stored under EstModuleEmpruntDisponibleProperty with no side effect on the loan
            // check flag or mode.
            set { base.SetValue<System.Nullable<bool>>(EstModuleEmpruntDisponibleProperty, value); }
        }

        /// <summary>
        /// Propriété EstModuleContratDisponible.
        /// </summary>
        public System.Nullable<bool> EstModuleContratDisponible
        {
            // Same tri-state rule as the other availability flags.
            get { return base.GetValue<System.Nullable<bool>>(EstModuleContratDisponibleProperty); }
            // The setter accepts any Nullable<bool> and forwards it unchanged.
            set { base.SetValue<System.Nullable<bool>>(EstModuleContratDisponibleProperty, value); }
        }

        /// <summary>
        /// Propriété EstModuleStockDisponible.
        /// </summary>
        public System.Nullable<bool> EstModuleStockDisponible
        {
            // The only stock-related state besides EstStocksCoche; no mode selection exists for
            // stocks.
            get { return base.GetValue<System.Nullable<bool>>(EstModuleStockDisponibleProperty); }
            // Changing availability here does not uncheck EstStocksCoche.
            set { base.SetValue<System.Nullable<bool>>(EstModuleStockDisponibleProperty, value); }
        }

        /// <summary>
        /// Propriété EstModuleAnalytiqueDisponible.
        /// </summary>
        public System.Nullable<bool> EstModuleAnalytiqueDisponible
        {
            // Pairs by name with EstParametrageAnalytiqueCoche, the first check flag, though the
            // names differ in wording and this class does not link them.
            get { return base.GetValue<System.Nullable<bool>>(EstModuleAnalytiqueDisponibleProperty); }
            // This is the last accessor pair; like all the others, it only delegates to SetValue
            // with its own descriptor.
            set { base.SetValue<System.Nullable<bool>>(EstModuleAnalytiqueDisponibleProperty, value); }
        }

    }
}
