/*
 * Declares the shared static descriptors behind the closure module's eight RightType view values
 * and five view commands. Each command descriptor pairs a static Execute handler with a CanExecute
 * handler. The handlers reach the module through the event arguments. The string passed to each
 * descriptor matches the instance property that reads it through GetValue. InitialiserRightType
 * assigns the right values after each load, then refreshes four of the commands.
 */
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public partial class ClotureDeclarationTVAModule
    {
        #region Constantes
        /// <summary>
        /// Update only when a declaration is loaded and its calculation mode allows showing regul
        /// generation, otherwise None. DefinirJournalOdTva reads it to choose between creating the
        /// journal by code and only loading it, so ChargerClotureDeclarationTVA sets rights before
        /// resolving the journal.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> GenererEcriRegulRightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "GenererEcriRegulRightType" );
        /// <summary>
        /// ReadOnly when the loaded declaration's EcriRegulId counts as a generated regul entry,
        /// otherwise None.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> EcriRegulGenereeRightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "EcriRegulGenereeRightType" );
        /// <summary>
        /// Update when the calculation mode and the company's declaration list allow showing a new
        /// TVA reference date, otherwise None.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> NouvDateRefTVARightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "NouvDateRefTVARightType" );
        /// <summary>
        /// None unless interop is allowed, the declaration entity exists and the cached
        /// tele-exclusivity flag could be loaded; otherwise EstVisibleGenerationEdi returns the
        /// value.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> GenererEdiRightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "GenererEdiRightType" );
        /// <summary>
        /// Depends only on the user's right to the TVA declaration feature, not on the loaded item.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> EnchainerClotureRegulRightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "EnchainerClotureRegulRightType" );
        /// <summary>
        /// Assigned only when the company's permanent file loads. It is Update when the calculation
        /// mode and fiscal regime make the declaration a candidate for validation.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> EstDeclCandidateAValidationRightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "EstDeclCandidateAValidationRightType" );
        /// <summary>
        /// Update when definitive validation is mandatory and the declaration is not yet validated.
        /// CloturerDeclarationTVA then asks the user to validate first, and a refusal stops the
        /// closure.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> EstValidationDefinitiveObligatoireRightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "EstValidationDefinitiveObligatoireRightType" );
        /// <summary>
        /// Update whenever the declaration carries a definitive validation date, otherwise None.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType> ExisteValidationDefinitiveRightTypeProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewValueProperty<ClotureDeclarationTVAModule, RightType>( "ExisteValidationDefinitiveRightType" );

        /// <summary>
        /// Commande du bouton d'action.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule> DetailTVANonRegleeCommandProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule>( "DetailTVANonRegleeCommand", DetailTVANonRegleeCommandProperty_Execute, DetailTVANonRegleeCommandProperty_CanExecute );
        #region Commande générer l'écriture de regul
        /// <summary>
        /// Emplacement pour générer l'écriture de regul
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule> GenererEcriRegulCommandProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule>( "GenererEcriRegulCommand", GenererEcriRegulCommandProperty_Execute, GenererEcriRegulCommandProperty_CanExecute );
        #endregion
        #region Commande cloturer la TVA

        /// <summary>
        /// Emplacement pour cloturer la TVA
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule> CloturerDeclTVACommandProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule>( "CloturerDeclTVACommand", CloturerDeclTVACommandProperty_Execute, CloturerDeclTVACommandProperty_CanExecute );
        #endregion
        #region Commande cloturer la TVA globalement
        /// <summary>
        /// Emplacement pour cloturer la TVA globalement
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule> CloturerGlobalDeclTVACommandProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule>( "CloturerGlobalDeclTVACommand", CloturerGlobalDeclTVACommandProperty_Execute, CloturerGlobalDeclTVACommandProperty_CanExecute );
        #endregion
        #region Commande valider définitivement les écritures de la déclaration de TVA
        /// <summary>
        /// Emplacement pour valider définitivement les écritures de la déclaration de TVA
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule> ValiderDefEcrDeclTVACommandProperty = new ViewBase<ItemOfEntity<ClotureDeclarationTVAUI>>.ViewCommandProperty<ClotureDeclarationTVAModule>( "ValiderDefEcrDeclTVACommand", ValiderDefEcrDeclTVACommandProperty_Execute, ValiderDefEcrDeclTVACommandProperty_CanExecute );
        #endregion
        #endregion
    }
}
