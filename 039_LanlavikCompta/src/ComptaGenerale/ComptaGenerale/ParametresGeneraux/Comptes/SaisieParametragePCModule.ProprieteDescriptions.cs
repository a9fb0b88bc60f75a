/*
 * Declares static descriptors through which a view reaches this module: typed values (a bool, a
 * Guid and a RightType), the module instance itself, and named commands wired to static Execute
 * and, for some, CanExecute handlers. Four named State objects sit beside them. All are static
 * readonly, so every instance of the module shares the same descriptors and states, created once
 * when the type initializes. Each descriptor's string matches its field name without the
 * "Property" suffix, and each State's string matches its field name without "_state".
 */
using System;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisieParametragePCModule : UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, UIItemModuleManagerPC>, INotificationModule
    {

        #region membres

        /// <summary>
        /// The State constructor's string is the only thing that tells these four shared markers
        /// apart here, so each name should stay unique.
        /// </summary>
        private static readonly State _stateInitialisationModule = new State("InitialisationModule");

        private static readonly State _stateCompteBancaireMisAJour = new State("CompteBancaireMisAJour");

        private static readonly State _stateRattachementCompteBancaire = new State("RattachementCompteBancaire");

        /// <summary>
        /// Like the three states above, this is created once per type, so all module instances
        /// compare against the same object.
        /// </summary>
        private static readonly State _stateImportTamponOperation = new State("ImportTamponOperation");

        #endregion

        #region Propriété Descriptions

        /// <summary>
        /// The second type argument fixes the value type, here bool; EstSaisieModale and
        /// FavoriAccessible below are the only two bool descriptors.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, bool> EstSaisieModaleProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, bool>("EstSaisieModale");

        /// <summary>
        /// Typed as Guid, so an unset value reads as Guid.Empty rather than null.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, Guid> CompteIdProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, Guid>("CompteId");

        /// <summary>
        /// Holds a RightType from Lanlavik.Rights rather than a plain flag, so the view gets the
        /// whole right value for the label.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, RightType> LibelleRightTypeProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, RightType>("LibelleRightType");

        /// <summary>
        /// Unlike the other descriptors, this one takes no name string, only the owner type, and
        /// exposes the module instance itself to the view.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.EntityInstanceProperty<SaisieParametragePCModule> SaisieParametragePCModuleInstance = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.EntityInstanceProperty<SaisieParametragePCModule>();

        /// <summary>
        /// The first method group is the execute handler and the second the can-execute handler;
        /// the three tiers commands follow this same two-handler pattern.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> RafraichirTiersCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("RafraichirTiersCommand", RafraichirTiersCommandProperty_Execute, RafraichirTiersCommandProperty_CanExecute);

        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> AjouterTiersCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("AjouterTiersCommand", AjouterTiersCommandProperty_Execute, AjouterTiersCommandProperty_CanExecute);

        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> SupprimerTiersCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("SupprimerTiersCommand", SupprimerTiersCommandProperty_Execute, SupprimerTiersCommandProperty_CanExecute);

        /// <summary>
        /// EnvoyerMailCommand and OuvrirSiteWebCommand are bound to handlers whose names drop the
        /// "Property" suffix used by the tiers commands.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> EnvoyerMailCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("EnvoyerMailCommand", EnvoyerMailCommand_Execute, EnvoyerMailCommand_CanExecute);

        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> OuvrirSiteWebCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("OuvrirSiteWebCommand", OuvrirSiteWebCommand_Execute, OuvrirSiteWebCommand_CanExecute);

        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> SaisieLibelleMultilingueCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("SaisieLibelleMultilingueCommand", SaisieLibelleMultilingueCommandProperty_Execute, SaisieLibelleMultilingueCommandProperty_CanExecute);

        /// <summary>
        /// Only an execute handler is passed here, with no can-execute delegate;
        /// BoutonRecodifierCptCommand and ImprimerListeParamAnaCommand are registered the same way.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> AlimenterLibellesCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("AlimenterLibellesCommand", AlimenterLibellesCommandProperty_Execute);

        /// <summary>
        /// In place of a can-execute delegate this command gets an ExtendedKeyGesture on F7; it is
        /// the only descriptor here with a key gesture.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> LibelleReprisSaisieCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("LibelleReprisSaisieCommand", LibelleReprisSaisieCommandProperty_Execute, new ExtendedKeyGesture(System.Windows.Input.Key.F7));

        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> BoutonRecodifierCptCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("BoutonRecodifierCptCommand", BoutonRecodifierCptCommandProperty_Execute);

        /// <summary>
        /// Declared after the commands yet still a bool value property; its position doesn't
        /// matter, since no descriptor initializer reads another field.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, bool> FavoriAccessibleProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewValueProperty<SaisieParametragePCModule, bool>("FavoriAccessible");

        /// <summary>
        /// When renaming this field or any descriptor above, keep the string argument in step with
        /// it to preserve the name pattern the other descriptors follow.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule> ImprimerListeParamAnaCommandProperty = new ViewBase<ItemOfEntity<SaisieParametragePCCompteUI>>.ViewCommandProperty<SaisieParametragePCModule>("ImprimerListeParamAnaCommand", ImprimerListeParamAnaCommandProperty_Execute);

        #endregion
    }
}
