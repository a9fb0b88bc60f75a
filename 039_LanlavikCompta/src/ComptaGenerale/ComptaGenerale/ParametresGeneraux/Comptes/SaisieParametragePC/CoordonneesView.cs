/*
 * Exposes a Coordonnees entity, which carries contact details, as a view with one Guid Id and five
 * string properties: landline, mobile, fax, email and website. The static constructor builds one
 * named descriptor per property plus an instance descriptor, and each accessor forwards to the
 * inherited GetValue or SetValue with its descriptor. No state lives in the class itself, since
 * the values are held behind EntityViewBase and reached only through these descriptors.
 */
#region Using Directives

using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	/// <summary>
	/// Same layout as the other entity views: static descriptors, a static constructor that fills
	/// them, then one get/set pair per descriptor.
	/// </summary>
	public class CoordonneesView : EntityViewBase<Coordonnees>
	{
/// <summary>
/// Built without a name string and not used by any accessor here.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityInstanceProperty<Coordonnees, CoordonneesView> CoordonneesViewInstance;

/// <summary>
/// Id is the only non-string value in this view.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Coordonnees, CoordonneesView, global::System.Guid> IdProperty;

/// <summary>
/// The three telephone descriptors are separate entries, so fixed, mobile and fax numbers are read
/// and written independently.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Coordonnees, CoordonneesView, global::System.String> TelephoneFixeProperty;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Coordonnees, CoordonneesView, global::System.String> TelephonePortableProperty;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Coordonnees, CoordonneesView, global::System.String> TelephoneFaxProperty;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Coordonnees, CoordonneesView, global::System.String> EmailProperty;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Coordonnees, CoordonneesView, global::System.String> SiteWebProperty;

/// <summary>
/// Runs once, before the first use of the type, so the static readonly descriptors are set before
/// any getter or setter runs; each name string equals its property name, for example "TelephoneFax"
/// for TelephoneFax.
/// </summary>
static CoordonneesView()
{
    CoordonneesViewInstance = new EntityInstanceProperty<Coordonnees, CoordonneesView>();
    IdProperty = new EntityValueProperty<Coordonnees, CoordonneesView, global::System.Guid>("Id");
    TelephoneFixeProperty = new EntityValueProperty<Coordonnees, CoordonneesView, global::System.String>("TelephoneFixe");
    TelephonePortableProperty = new EntityValueProperty<Coordonnees, CoordonneesView, global::System.String>("TelephonePortable");
    TelephoneFaxProperty = new EntityValueProperty<Coordonnees, CoordonneesView, global::System.String>("TelephoneFax");
    EmailProperty = new EntityValueProperty<Coordonnees, CoordonneesView, global::System.String>("Email");
    SiteWebProperty = new EntityValueProperty<Coordonnees, CoordonneesView, global::System.String>("SiteWeb");
}

/// <summary>
/// Returns a Guid value, so it is never null; it may hold Guid.Empty.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.Guid Id
{
    get
    {
        return base.GetValue(IdProperty);
    }
    set
    {
        base.SetValue(IdProperty, value);
    }
}

/// <summary>
/// Each string accessor passes the value through unchanged; these accessors do no trimming or
/// format checking.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.String TelephoneFixe
{
    get
    {
        return base.GetValue(TelephoneFixeProperty);
    }
    set
    {
        base.SetValue(TelephoneFixeProperty, value);
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.String TelephonePortable
{
    get
    {
        return base.GetValue(TelephonePortableProperty);
    }
    set
    {
        base.SetValue(TelephonePortableProperty, value);
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.String TelephoneFax
{
    get
    {
        return base.GetValue(TelephoneFaxProperty);
    }
    set
    {
        base.SetValue(TelephoneFaxProperty, value);
    }
}

/// <summary>
/// The email and website values are stored as plain strings, so any text is accepted here.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.String Email
{
    get
    {
        return base.GetValue(EmailProperty);
    }
    set
    {
        base.SetValue(EmailProperty, value);
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.String SiteWeb
{
    get
    {
        return base.GetValue(SiteWebProperty);
    }
    set
    {
        base.SetValue(SiteWebProperty, value);
    }
}
	}
}
