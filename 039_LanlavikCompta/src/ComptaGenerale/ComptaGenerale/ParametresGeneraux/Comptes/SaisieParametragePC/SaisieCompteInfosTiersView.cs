using System;
using System.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// SaisieCompteInfosTiersView
    /// </summary>
    public class SaisieCompteInfosTiersView : EntityViewBase<SaisieCompteInfosTiers>
    {
        #region Statics C'tors

        /// <summary>
        /// Initializes the <see cref="SaisieCompteInfosTiersView"/> class.
        /// </summary>
        static SaisieCompteInfosTiersView()
        {
            SaisieCompteInfosTiersViewInstance.SetDefaultValues += SaisieCompteInfosTiersViewInstance_SetDefaultValues;
            SaisieCompteInfosTiersViewInstance.Initialized += SaisieCompteInfosTiersViewInstance_Initialized;
        }

        #endregion

        #region C'tors

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieCompteInfosTiersView"/> class.
        /// </summary>
        public SaisieCompteInfosTiersView()
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the Initialized event of the SaisieCompteInfosTiersViewInstance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private static void SaisieCompteInfosTiersViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<SaisieCompteInfosTiers, SaisieCompteInfosTiersView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            e.EntityView.RoleTiersVVP = EnumHelper.GetResourceString<EnumRoleTiers>(e.EntityView.RoleTiersId);
        }

        /// <summary>
        /// Handles the SetDefaultValues event of the SaisieCompteInfosTiersViewInstance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private static void SaisieCompteInfosTiersViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SaisieCompteInfosTiers, SaisieCompteInfosTiersView> e)
        {
            e.NewEntity.InfosIdentification = new SaisieCompteInfosTiersIdentification();
        }

        #endregion

        #region Visual properties

        /// <summary>
        /// RoleTiersVVP.
        /// </summary>
        public static readonly ViewValueProperty<SaisieCompteInfosTiersView, string> RoleTiersVVPProperty =
            new ViewValueProperty<SaisieCompteInfosTiersView, string>("RoleTiersVVP");

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        public string RoleTiersVVP
        {
            get
            {
                return GetValue(RoleTiersVVPProperty);
            }
            set
            {
                SetValue(RoleTiersVVPProperty, value);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// ModifierTiersCommand.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCompteInfosTiersView> ModifierTiersCommandProperty =
            new ViewCommandProperty<SaisieCompteInfosTiersView>(
                "ModifierTiersCommand", ModifierTiersCommandProperty_Execute, ModifierTiersCommandProperty_CanExecute);

        /// <summary>
        /// Gets the ModifierTiersCommand command.
        /// </summary>
        /// <value>
        /// The ModifierTiersCommand command.
        /// </value>
        public Lanlavik.Windows.Input.ViewCommand ModifierTiersCommand
        {
            get
            {
                return GetValue(ModifierTiersCommandProperty);
            }
        }

        /// <summary>
        /// Handles the Execute event of the ModifierTiersCommandProperty control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs{TEntityView}"/> instance containing the event data.</param>
        private static void ModifierTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieCompteInfosTiersView> e)
        {
            SaisieParametragePCModule lModule = e.EntityView.Module as SaisieParametragePCModule;
            lModule.ModifierTiers();
        }

        /// <summary>
        /// Handles the CanExecute event of the ModifierTiersCommandProperty control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs{TEntityView}"/> instance containing the event data.</param>
        private static void ModifierTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieCompteInfosTiersView> e)
        {
            SaisieParametragePCModule lModule = e.EntityView.Module as SaisieParametragePCModule;
            if (lModule != null && lModule.CurrentItem != null && lModule.CurrentItem.SaisieCompte != null
                && lModule.CurrentItem.SaisieCompte.Compte != null && lModule.CurrentItem.SaisieCompte.Compte.CompteInfosBase != null)
            {
                if (!lModule.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.HasValue
                    || !lModule.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.Value)
                {
                    e.CanExecute = true;
                }
            }
        }

        #endregion

        #region Dependency properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView> SaisieCompteInfosTiersViewInstance =
            new EntityInstanceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseProperty =
            new EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView>("Adresse");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, string> CodeProperty =
            new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Lanlavik.CFGIP.General.Tiers.Coordonnees, CoordonneesView> CoordonneesProperty =
            new EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Lanlavik.CFGIP.General.Tiers.Coordonnees, CoordonneesView>("Coordonnees");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid> IdProperty =
            new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView> InfosIdentificationProperty =
            new EntityReferenceProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, SaisieCompteInfosTiersIdentification, SaisieCompteInfosTiersIdentificationView>("InfosIdentification");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid> PerimetreIdProperty =
            new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Guid>("PerimetreId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> RoleTiersIdProperty =
            new EntityValueProperty<SaisieCompteInfosTiers, SaisieCompteInfosTiersView, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>("RoleTiersId");

        #endregion

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Tiers.AdresseView Adresse
        {
            get
            {
                return GetValue(AdresseProperty);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CoordonneesView Coordonnees
        {
            get
            {
                return GetValue(CoordonneesProperty);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieCompteInfosTiersIdentificationView InfosIdentification
        {
            get
            {
                return GetValue(InfosIdentificationProperty);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get
            {
                return GetValue(PerimetreIdProperty);
            }
            set
            {
                SetValue(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers RoleTiersId
        {
            get
            {
                return GetValue(RoleTiersIdProperty);
            }
            set
            {
                SetValue(RoleTiersIdProperty, value);
            }
        }
    }
}
