using System;
using System.CodeDom.Compiler;
using System.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CopieVersionFeuilTrv
{
/// <summary>
/// Représentation pour la gestion des paramètres de copie de version d'un feuil trv.
/// </summary>
public class CopieVersionFeuilTrvUIView : Windows.Data.EntityViewBase<CopieVersionFeuilTrvUI>
{
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public System.Guid Key
{
get
{
return this.GetValue<System.Guid>(CopieVersionFeuilTrvUIView.KeyProperty);
}
set
{
this.SetValue<System.Guid>(CopieVersionFeuilTrvUIView.KeyProperty, value);
}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public string NoVersionDest
{
get
{
return this.GetValue<string>(CopieVersionFeuilTrvUIView.NoVersionDestProperty);
}
set
{
this.SetValue<string>(CopieVersionFeuilTrvUIView.NoVersionDestProperty, value);
}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public System.Guid VersionSrceId
{
get
{
return this.GetValue<System.Guid>(CopieVersionFeuilTrvUIView.VersionSrceIdProperty);
}
set
{
this.SetValue<System.Guid>(CopieVersionFeuilTrvUIView.VersionSrceIdProperty, value);
}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityInstanceProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView> CopieVersionFeuilTrvUIViewInstance =
  new EntityInstanceProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView>();
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView,System.Guid> KeyProperty =
  new EntityValueProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView,System.Guid>("Key");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView,string> NoVersionDestProperty =
  new EntityValueProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView,string>("NoVersionDest");
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
public static readonly EntityValueProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView,System.Guid> VersionSrceIdProperty =
  new EntityValueProperty<CopieVersionFeuilTrvUI,CopieVersionFeuilTrvUIView,System.Guid>("VersionSrceId");
static CopieVersionFeuilTrvUIView()
{
NoVersionDestProperty.MaxLength = FeuilTrvRules.LongueurMaxNumeroVersion;
NoVersionDestProperty.CharacterCasing = CharacterCasing.Upper;
}
}
}
