namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
  using System;
  using System.CodeDom.Compiler;

  using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
  using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;

  /// <summary>
  /// Cette classe permet de véhiculer et de gérer l'état du modèle 
  /// <see cref="IdentifiantForme"/>.
  /// </summary>
  public class IdentifiantFormeView : EntityViewBase<IdentifiantForme>
  {
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<IdentifiantForme, IdentifiantFormeView> IdentifiantFormeViewInstance =
      new EntityInstanceProperty<IdentifiantForme, IdentifiantFormeView>();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<IdentifiantForme, IdentifiantFormeView, Guid> PerimetreIdProperty =
      new EntityValueProperty<IdentifiantForme, IdentifiantFormeView, Guid>("PerimetreId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<IdentifiantForme, IdentifiantFormeView, TypeForme> TypeFormeProperty =
      new EntityValueProperty<IdentifiantForme, IdentifiantFormeView, TypeForme>("TypeForme");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<IdentifiantForme, IdentifiantFormeView, string> CodeProperty =
      new EntityValueProperty<IdentifiantForme, IdentifiantFormeView, string>("Code");

    /// <summary>
    /// Obtient ou définit l'identifiant du périmètre.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid PerimetreId
    {
      get { return this.GetValue<Guid>(PerimetreIdProperty); }
      set { this.SetValue<Guid>(PerimetreIdProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit le type de forme.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public TypeForme TypeForme
    {
      get { return this.GetValue<TypeForme>(TypeFormeProperty); }
      set { this.SetValue<TypeForme>(TypeFormeProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit le code.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Code
    {
      get { return this.GetValue<string>(CodeProperty); }
      set { this.SetValue<string>(CodeProperty, value); }
    }
  }
}
