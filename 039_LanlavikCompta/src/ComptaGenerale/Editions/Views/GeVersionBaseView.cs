namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
  using System;
  using System.CodeDom.Compiler;

  using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
  using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;

  /// <summary>
  /// Cette classe permet de véhiculer et de gérer l'état du modèle <see cref="GeVersionBase"/>.
  /// </summary>
  public class GeVersionBaseView<T> : EntityViewBase< T > where T : GeVersionBase
  {
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance =
      new EntityInstanceProperty<T, GeVersionBaseView<T>>();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> NumeroVersionProperty =
      new EntityValueProperty<T, GeVersionBaseView<T>, string>("NumeroVersion");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> LibelleProperty =
      new EntityValueProperty<T, GeVersionBaseView<T>, string>("Libelle");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateCreationProperty =
      new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateCreation");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateModificationProperty =
      new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateModification");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion> StatutProperty =
      new EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion>("Statut");

    /// <summary>
    /// Obtient ou définit le numéro de version.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string NumeroVersion
    {
      get { return this.GetValue<string>(NumeroVersionProperty); }
      set { this.SetValue<string>(NumeroVersionProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit le libellé.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Libelle
    {
      get { return this.GetValue<string>(LibelleProperty); }
      set { this.SetValue<string>(LibelleProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit la date de création.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateCreation
    {
      get { return this.GetValue<DateTime?>(DateCreationProperty); }
      set { this.SetValue<DateTime?>(DateCreationProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit la date de modification.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateModification
    {
      get { return this.GetValue<DateTime?>(DateModificationProperty); }
      set { this.SetValue<DateTime?>(DateModificationProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit le statut de la version.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public StatutVersion Statut
    {
      get { return this.GetValue<StatutVersion>(StatutProperty); }
      set { this.SetValue<StatutVersion>(StatutProperty, value); }
    }
  }
}
