/*
 * Exposes a Cooperateur entity as a view with typed properties: two Guid identifiers, a code, a
 * comment and a list of account-number strings. The static constructor creates one descriptor per
 * property, naming each with a string identical to the property it backs, plus one instance
 * descriptor. Every getter and setter hands its descriptor to the inherited GetValue or SetValue,
 * so the view keeps no backing fields of its own and all reads and writes go through
 * EntityViewBase.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	/// <summary>
	/// The generic argument ties the view to Cooperateur, and each descriptor below repeats both
	/// the entity and view types so that GetValue and SetValue can infer the value type.
	/// </summary>
	public class CooperateurView : EntityViewBase<Cooperateur>
	{
/// <summary>
/// Unlike the value descriptors, this instance descriptor is built without a name string and is not
/// read by any accessor in this class.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityInstanceProperty<Cooperateur, CooperateurView> CooperateurViewInstance;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Cooperateur, CooperateurView, global::System.Guid> TiersIdProperty;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Cooperateur, CooperateurView, global::System.Guid> PerimetreIdProperty;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Cooperateur, CooperateurView, global::System.String> CodeProperty;

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty<Cooperateur, CooperateurView, global::System.String> CommentaireProperty;

/// <summary>
/// This one is an EntityListPrimitiveProperty rather than an EntityValueProperty because the value
/// is a list of strings, not a single value.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityListPrimitiveProperty<Cooperateur, CooperateurView, global::System.String> ListeNumeroCompteProperty;

/// <summary>
/// The language runs this once, before the first instance is created or any static member is read,
/// so every descriptor is assigned before an accessor can use it; when renaming a property, keep
/// its name string identical.
/// </summary>
static CooperateurView()
{
    CooperateurViewInstance = new EntityInstanceProperty<Cooperateur, CooperateurView>();
    TiersIdProperty = new EntityValueProperty<Cooperateur, CooperateurView, global::System.Guid>("TiersId");
    PerimetreIdProperty = new EntityValueProperty<Cooperateur, CooperateurView, global::System.Guid>("PerimetreId");
    CodeProperty = new EntityValueProperty<Cooperateur, CooperateurView, global::System.String>("Code");
    CommentaireProperty = new EntityValueProperty<Cooperateur, CooperateurView, global::System.String>("Commentaire");
    ListeNumeroCompteProperty = new EntityListPrimitiveProperty<Cooperateur, CooperateurView, global::System.String>("ListeNumeroCompte");
}

/// <summary>
/// Guid is a value type, so this getter cannot return null.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.Guid TiersId
{
    get
    {
        return base.GetValue(TiersIdProperty);
    }
    set
    {
        base.SetValue(TiersIdProperty, value);
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.Guid PerimetreId
{
    get
    {
        return base.GetValue(PerimetreIdProperty);
    }
    set
    {
        base.SetValue(PerimetreIdProperty, value);
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.String Code
{
    get
    {
        return base.GetValue(CodeProperty);
    }
    set
    {
        base.SetValue(CodeProperty, value);
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.String Commentaire
{
    get
    {
        return base.GetValue(CommentaireProperty);
    }
    set
    {
        base.SetValue(CommentaireProperty, value);
    }
}

/// <summary>
/// Assigning a new list goes through SetValue, but adding or removing items on the returned IList
/// does not call this setter.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public global::System.Collections.Generic.IList<global::System.String> ListeNumeroCompte
{
    get
    {
        return base.GetValue(ListeNumeroCompteProperty);
    }
    set
    {
        base.SetValue(ListeNumeroCompteProperty, value);
    }
}
	}
}
