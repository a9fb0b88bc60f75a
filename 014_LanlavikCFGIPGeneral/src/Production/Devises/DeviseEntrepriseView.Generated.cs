// ====================================================================
// <generated>
//
//    This file has been entirely generated from its metadata.
//
//    Modifications to this file will be lost as soon as a generation
//    occurs (at build-time or by the GenerateCode custom tool).
//
//    Modifications to this file should use partial methods when
//    possible, or by extending the equivalent core entity class.
//
// </generated>
// ====================================================================
namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Représente la vue de la classe <see cref="Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise"/>
    /// </summary>
    public class DeviseEntrepriseView : Lanlavik.Windows.Data.EntityViewBase<DeviseEntreprise>
    {
    #region Static Members

        /// <summary>
    /// Identifie la propriété <see cref="DeviseEntrepriseView.DeviseEntrepriseViewInstance"/> (non visuelle).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView> DeviseEntrepriseViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView>();

    /// <summary>
    /// Identifie la propriété <see cref="DeviseEntrepriseView.IdProperty"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.String> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.String>("Id");

    /// <summary>
    /// Identifie la propriété <see cref="DeviseEntrepriseView.PrecisionPuProperty"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.Nullable<System.Int32>> PrecisionPuProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.Nullable<System.Int32>>("PrecisionPu");

    /// <summary>
    /// Identifie la propriété <see cref="DeviseEntrepriseView.SymboleProperty"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.String> SymboleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.String>("Symbole");

    /// <summary>
    /// Identifie la propriété <see cref="DeviseEntrepriseView.ArrondiPUProperty"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.Nullable<System.Decimal>> ArrondiPUProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.Nullable<System.Decimal>>("ArrondiPU");

    /// <summary>
    /// Identifie la propriété <see cref="DeviseEntrepriseView.EntrepriseTiersIdProperty"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.Guid> EntrepriseTiersIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise, Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView, System.Guid>("EntrepriseTiersId");

    #endregion
    #region Instance Members

        /// <summary>
    /// Obtient ou définit le champ <see cref="DeviseEntrepriseView.Id"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public System.String Id
    {
        // There is no backing field. Reads go through the static IdProperty descriptor above,
        // which is built with the name "Id".
        get
        {
            // The descriptor is typed on String, so GetValue returns a string here without a cast.
            return base.GetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.IdProperty);
        }

        // Writes go through the same descriptor as reads, so the getter returns what is set here.
        set
        {
            // Passing the typed descriptor instead of a name string means only a string can be
            // stored for Id.
            base.SetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.IdProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit le champ <see cref="DeviseEntrepriseView.PrecisionPu"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public System.Nullable<System.Int32> PrecisionPu
    {
        // PrecisionPu is a nullable int, so a read can give null as well as a number. Callers must
        // handle both.
        get
        {
            return base.GetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.PrecisionPuProperty);
        }

        // Any int or null is accepted. No range is checked at this level.
        set
        {
            base.SetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.PrecisionPuProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit le champ <see cref="DeviseEntrepriseView.Symbole"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public System.String Symbole
    {
        // Symbole works like Id, as a string read and written through its own descriptor built
        // with the name "Symbole".
        get
        {
            return base.GetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.SymboleProperty);
        }

        set
        {
            base.SetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.SymboleProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit le champ <see cref="DeviseEntrepriseView.ArrondiPU"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public System.Nullable<System.Decimal> ArrondiPU
    {
        // ArrondiPU is a nullable decimal, so a read gives either a decimal or null.
        get
        {
            return base.GetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.ArrondiPUProperty);
        }

        // No rounding or validation happens here; the value is passed to SetValue as given.
        set
        {
            base.SetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.ArrondiPUProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit le champ <see cref="DeviseEntrepriseView.EntrepriseTiersId"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public System.Guid EntrepriseTiersId
    {
        // Unlike PrecisionPu and ArrondiPU, this member is a non-nullable Guid, so a read always
        // gives a Guid and never null.
        get
        {
            // The descriptor's Guid type argument fixes the return type of this read.
            return base.GetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.EntrepriseTiersIdProperty);
        }

        set
        {
            // Only a Guid can be passed, so the entreprise tiers link can't be cleared to null
            // through this setter.
            base.SetValue(Lanlavik.CFGIP.General.Production.Devises.DeviseEntrepriseView.EntrepriseTiersIdProperty, value);
        }
    }

    #endregion
    }
}
