using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.AffichageCompteOrphelin
{
/// <summary>
/// Représente la gestion de l'affichage des compte orphelins d'une branche de programme de travail  d'une version.
/// </summary>
public class ProgTrvBrancheIntervCptView : Windows.Data.EntityViewBase<ProgTrvBrancheIntervCpt>
{
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public System.Guid BrancheId
{
get
{
return this.GetValue<System.Guid>(ProgTrvBrancheIntervCptView.BrancheIdProperty);
}
set
{
this.SetValue<System.Guid>(ProgTrvBrancheIntervCptView.BrancheIdProperty, value);
}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public System.Guid BrancheProgTrvVersionId
{
get
{
return this.GetValue<System.Guid>(ProgTrvBrancheIntervCptView.BrancheProgTrvVersionIdProperty);
}
set
{
this.SetValue<System.Guid>(ProgTrvBrancheIntervCptView.BrancheProgTrvVersionIdProperty, value);
}
}

/// <summary>
/// Indique l'origine de la version du programme de travail.
/// </summary>
/// <remarks>Construction d'une version</remarks>
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public OrigineVersionProgTravail CaracteristiqueOrigineId
{
get
{
return this.GetValue<OrigineVersionProgTravail>(ProgTrvBrancheIntervCptView.CaracteristiqueOrigineIdProperty);
}
set
{
this.SetValue<OrigineVersionProgTravail>(ProgTrvBrancheIntervCptView.CaracteristiqueOrigineIdProperty, value);
}
}

/// <summary>
/// Contient le premier compte.
/// </summary>
/// <remarks>Construction d'une version</remarks>
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public string CptDebut
{
get
{
return this.GetValue<string>(ProgTrvBrancheIntervCptView.CptDebutProperty);
}
set
{
this.SetValue<string>(ProgTrvBrancheIntervCptView.CptDebutProperty, value);
}
}

/// <summary>
/// Contient le dernier compte.
/// </summary>
/// <remarks>Construction d'une version</remarks>
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public string CptFin
{
get
{
return this.GetValue<string>(ProgTrvBrancheIntervCptView.CptFinProperty);
}
set
{
this.SetValue<string>(ProgTrvBrancheIntervCptView.CptFinProperty, value);
}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public int? DomaineId
{
get
{
return this.GetValue<Nullable<int>>(ProgTrvBrancheIntervCptView.DomaineIdProperty);
}
set
{
this.SetValue<Nullable<int>>(ProgTrvBrancheIntervCptView.DomaineIdProperty, value);
}
}

/// <summary>
/// Indique qu'un compte est orphelin lorsque vallant Oui.
/// </summary>
/// <remarks>Construction d'une version</remarks>
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public bool? EstCptOrphelin
{
get
{
return this.GetValue<Nullable<bool>>(ProgTrvBrancheIntervCptView.EstCptOrphelinProperty);
}
set
{
this.SetValue<Nullable<bool>>(ProgTrvBrancheIntervCptView.EstCptOrphelinProperty, value);
}
}

/// <summary>
/// Identifiant de l'entité.
/// </summary>
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public System.Guid Id
{
get
{
return this.GetValue<System.Guid>(ProgTrvBrancheIntervCptView.IdProperty);
}
set
{
this.SetValue<System.Guid>(ProgTrvBrancheIntervCptView.IdProperty, value);
}
}

/// <summary>
/// Contient la propriété Ordre .
/// </summary>
/// <remarks>Construction d'une version</remarks>
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public int? Ordre
{
get
{
return this.GetValue<Nullable<int>>(ProgTrvBrancheIntervCptView.OrdreProperty);
}
set
{
this.SetValue<Nullable<int>>(ProgTrvBrancheIntervCptView.OrdreProperty, value);
}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityInstanceProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView> ProgTrvBrancheIntervCptViewInstance =
  new EntityInstanceProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView>();
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,System.Guid> BrancheIdProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,System.Guid>("BrancheId");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,System.Guid> BrancheProgTrvVersionIdProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,System.Guid>("BrancheProgTrvVersionId");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,OrigineVersionProgTravail> CaracteristiqueOrigineIdProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,OrigineVersionProgTravail>("CaracteristiqueOrigineId");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,string> CptDebutProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,string>("CptDebut");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,string> CptFinProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,string>("CptFin");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,Nullable<int>> DomaineIdProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,Nullable<int>>("DomaineId");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,Nullable<bool>> EstCptOrphelinProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,Nullable<bool>>("EstCptOrphelin");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,System.Guid> IdProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,System.Guid>("Id");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,Nullable<int>> OrdreProperty =
  new EntityValueProperty<ProgTrvBrancheIntervCpt,ProgTrvBrancheIntervCptView,Nullable<int>>("Ordre");
}
}
