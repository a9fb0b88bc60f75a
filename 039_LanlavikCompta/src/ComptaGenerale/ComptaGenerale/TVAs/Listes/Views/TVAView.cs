namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;

using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

/// <summary>
/// Vue de l'entité TVA.
/// </summary>
/// <date>14/01/2021</date>
public class TVAView : EntityViewBase<TVA>
{
    #region métadonnées

    /// <summary>
    ///Description de la propriété EntityInstance.
    /// </summary>
    public static readonly EntityInstanceProperty<TVA, TVAView> TVAViewInstance = new EntityInstanceProperty<TVA, TVAView>();

    /// <summary>
    /// Description de la propriété portant la Code de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, string> CodeProperty =
        new EntityValueProperty<TVA, TVAView, string>("Code");

    /// <summary>
    /// Description de la propriété portant le DossierId de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, Guid> DossierIdProperty =
        new EntityValueProperty<TVA, TVAView, Guid>("DossierId");

    /// <summary>
    /// Description de la propriété portant le FaitGenerateurTVA de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, FaitGenerateurTVA?> FaitGenerateurTVAProperty =
        new EntityValueProperty<TVA, TVAView, FaitGenerateurTVA?>("FaitGenerateurTVA");

    /// <summary>
    /// Description de la propriété portant le ClasseTVA de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, ClasseTVA> ClasseTVAProperty =
        new EntityValueProperty<TVA, TVAView, ClasseTVA>("ClasseTVA");

    /// <summary>
    /// Description de la propriété portant le Id de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, Guid> IdProperty =
        new EntityValueProperty<TVA, TVAView, Guid>("Id");

    /// <summary>
    /// Description de la propriété portant le Libelle de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, string> LibelleProperty =
        new EntityValueProperty<TVA, TVAView, string>("Libelle");

    /// <summary>
    /// Description de la propriété portant le TypeCodeTVA de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, TypeCodeTVA> TypeCodeTVAProperty =
        new EntityValueProperty<TVA, TVAView, TypeCodeTVA>("TypeCodeTVA");

    /// <summary>
    /// Description de la propriété portant le DateDebut de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, DateTime?> DateDebutProperty =
        new EntityValueProperty<TVA, TVAView, DateTime?>("DateDebut");

    /// <summary>
    /// Description de la propriété portant le DateFin de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, DateTime?> DateFinProperty =
        new EntityValueProperty<TVA, TVAView, DateTime?>("DateFin");

    /// <summary>
    /// Description de la propriété portant le TVAAutoLiquidationId de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, Guid?> TVAAutoLiquidationIdProperty =
        new EntityValueProperty<TVA, TVAView, Guid?>("TVAAutoLiquidationId");

    /// <summary>
    /// Description de la propriété portant le EstProrata de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVA, TVAView, bool?> EstProrataProperty =
        new EntityValueProperty<TVA, TVAView, bool?>("EstProrata");

    /// <summary>
    /// Description de la propriété portant le TypeOperationTVA de l'entité.
    /// </summary>
    public static readonly EntityReferenceProperty<TVA, TVAView, TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty =
        new EntityReferenceProperty<TVA, TVAView, TypeOperationTVA, TypeOperationTVAView>("TypeOperationTVA");

    /// <summary>
    /// Description de la propriété portant le TypeTauxTVA de l'entité.
    /// </summary>
    public static readonly EntityReferenceProperty<TVA, TVAView, TypeTauxTVA, TypeTauxTVAView> TypeTauxTVAProperty =
        new EntityReferenceProperty<TVA, TVAView, TypeTauxTVA, TypeTauxTVAView>("TypeTauxTVA");

    /// <summary>
    /// Description de la propriété portant la ListeTvaExo de l'entité.
    /// </summary>
    public static readonly EntityListProperty<TVA, TVAView, TVAExo, TVAExoView> ListeTvaExoProperty =
        new EntityListProperty<TVA, TVAView, TVAExo, TVAExoView>("ListeTvaExo");

    #endregion

    #region propriétés

    /// <summary>
    /// Obtient ou définit la valeur de la propriété Code.
    /// </summary>
    public string Code
    {
        // Reads through CodeProperty instead of a backing field, so the value lives with the
        // view's entity state. The descriptor names the member as the string "Code", so renaming
        // the entity member without updating that string breaks the link.
        get => GetValue(CodeProperty);
        // Writing goes through SetValue on the same descriptor used by the getter, so bindings see
        // the change. Pairing a getter with a different descriptor would split reads from writes.
        set => SetValue(CodeProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété DossierId.
    /// </summary>
    public Guid DossierId
    {
        // DossierId is a non-nullable Guid, so an unset value reads as Guid.Empty rather than
        // null; callers cannot tell "unset" from an empty identifier through this property.
        get => GetValue(DossierIdProperty);
        set => SetValue(DossierIdProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété FaitGenerateurTVA.
    /// </summary>
    public FaitGenerateurTVA? FaitGenerateurTVA
    {
        // FaitGenerateurTVA is nullable, unlike ClasseTVA and TypeCodeTVA, so a VAT code may have
        // no chargeable event and bound controls must accept null.
        get => GetValue(FaitGenerateurTVAProperty);
        set => SetValue(FaitGenerateurTVAProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété ClasseTVA.
    /// </summary>
    public ClasseTVA ClasseTVA
    {
        // ClasseTVA is a non-nullable enum, so it always yields a member value; without an
        // assignment it holds the enum's default.
        get => GetValue(ClasseTVAProperty);
        set => SetValue(ClasseTVAProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété Id.
    /// </summary>
    public Guid Id
    {
        // Id is exposed with a public setter like the other values. The reverse-charge link in
        // TVAAutoLiquidationId and TVAId on each exemption entry hold Guids of this same kind.
        get => GetValue(IdProperty);
        set => SetValue(IdProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété Libelle.
    /// </summary>
    public string Libelle
    {
        get => GetValue(LibelleProperty);
        set => SetValue(LibelleProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété TypeCodeTVA.
    /// </summary>
    public TypeCodeTVA TypeCodeTVA
    {
        // TypeCodeTVA is non-nullable, in contrast to the nullable FaitGenerateurTVA, so every VAT
        // code carries a type.
        get => GetValue(TypeCodeTVAProperty);
        set => SetValue(TypeCodeTVAProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété DateDebut.
    /// </summary>
    public DateTime? DateDebut
    {
        // DateDebut is nullable; null leaves the start of the validity period open. No check here
        // keeps it before DateFin.
        get => GetValue(DateDebutProperty);
        set => SetValue(DateDebutProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété DateFin.
    /// </summary>
    public DateTime? DateFin
    {
        // DateFin is nullable; null leaves the end of the validity period open. Ordering against
        // DateDebut is not enforced by this setter.
        get => GetValue(DateFinProperty);
        set => SetValue(DateFinProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété TVAAutoLiquidationId.
    /// </summary>
    public Guid? TVAAutoLiquidationId
    {
        // Null means the code has no reverse-charge counterpart. A non-null value is only a Guid
        // here; this view does not resolve it to another TVAView.
        get => GetValue(TVAAutoLiquidationIdProperty);
        set => SetValue(TVAAutoLiquidationIdProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété EstProrata.
    /// </summary>
    public bool? EstProrata
    {
        // EstProrata is a three-state bool?, so null is distinct from false and bindings such as
        // check boxes must handle the indeterminate state.
        get => GetValue(EstProrataProperty);
        set => SetValue(EstProrataProperty, value);
    }

    /// <summary>
    /// Obtient la valeur de la propriété TypeOperationTVA.
    /// </summary>
    public TypeOperationTVAView TypeOperationTVA => this.GetValue(TypeOperationTVAProperty);

    /// <summary>
    /// Obtient la valeur de la propriété TypeTauxTVA.
    /// </summary>
    public TypeTauxTVAView TypeTauxTVA => this.GetValue(TypeTauxTVAProperty);

    /// <summary>
    /// Obtient la valeur de la propriété ListeTvaExo.
    /// </summary>
    public ListView<TVAExoView> ListeTvaExo => GetValue(ListeTvaExoProperty);
    #endregion
}

/// <summary>
/// Vue de l'entité TVAExo.
/// </summary>
/// <date>14/01/2021</date>
public class TVAExoView : EntityViewBase<TVAExo>
{
    #region métadonnées

    /// <summary>
    ///Description de la propriété EntityInstance.
    /// </summary>
    public static readonly EntityInstanceProperty<TVAExo, TVAExoView> TVAExoViewInstance = new EntityInstanceProperty<TVAExo, TVAExoView>();

    /// <summary>
    /// Description de la propriété portant le TVAId de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVAExo, TVAExoView, Guid> TVAIdProperty =
        new EntityValueProperty<TVAExo, TVAExoView, Guid>("TVAId");

    /// <summary>
    /// Description de la propriété portant le ExerciceId de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVAExo, TVAExoView, Guid> ExerciceIdProperty =
        new EntityValueProperty<TVAExo, TVAExoView, Guid>("ExerciceId");

    /// <summary>
    /// Description de la propriété portant le CompteId de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVAExo, TVAExoView, Guid> CompteIdProperty =
        new EntityValueProperty<TVAExo, TVAExoView, Guid>("CompteId");

    /// <summary>
    /// Description de la propriété portant le TauxLibre de l'entité.
    /// </summary>
    public static readonly EntityValueProperty<TVAExo, TVAExoView, decimal?> TauxLibreProperty =
        new EntityValueProperty<TVAExo, TVAExoView, decimal?>("TauxLibre");
    #endregion

    #region propriétés

    /// <summary>
    /// Obtient ou définit la valeur de la propriété TVAId.
    /// </summary>
    public Guid TVAId
    {
        // TVAId ties the exemption entry to its parent VAT code by Guid. The entry also sits in
        // the parent's ListeTvaExo list, and nothing here keeps the two in step.
        get => GetValue(TVAIdProperty);
        set => SetValue(TVAIdProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété ExerciceId.
    /// </summary>
    public Guid ExerciceId
    {
        // ExerciceId selects the fiscal year the exemption entry applies to. No rule in this view
        // prevents two entries for the same year.
        get => GetValue(ExerciceIdProperty);
        set => SetValue(ExerciceIdProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété CompteId.
    /// </summary>
    public Guid CompteId
    {
        // CompteId is a non-nullable Guid, so an entry always carries an account identifier,
        // Guid.Empty when none was set.
        get => GetValue(CompteIdProperty);
        set => SetValue(CompteIdProperty, value);
    }

    /// <summary>
    /// Obtient ou définit la valeur de la propriété TauxLibre.
    /// </summary>
    public decimal? TauxLibre
    {
        // TauxLibre is nullable because the free rate is optional; null means no free rate, which
        // differs from a rate of zero.
        get => GetValue(TauxLibreProperty);
        // The setter accepts any decimal, including negative values or values above 100. No range
        // is enforced at this level.
        set => SetValue(TauxLibreProperty, value);
    }
    #endregion
}
