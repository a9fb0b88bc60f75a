/*
 * Exposes a Forme entity to the view layer as typed properties: one per entity value plus a link
 * to its version. Each value has a static descriptor, built from the Forme and FormeView types and
 * a member-name string. Its matching instance property holds no field of its own. The getter
 * passes the descriptor to the inherited GetValue, and the setter passes it with the new value to
 * SetValue. The descriptors are static readonly, so every FormeView instance shares the same set,
 * and only the values read back differ per instance.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.CompositionEtatForme
{
   /// <summary>
   /// Classe de rules de la Forme et des propriétés associées.
   /// </summary>
   public class FormeView : EntityViewBase<Forme>
   {
      #region Propriétés associées à l'entité
      /// <summary>
      /// Unlike every value descriptor below, this one takes no member-name string; it only pairs
      /// the Forme entity type with this view type.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityInstanceProperty<Forme, FormeView> FormeViewInstance = new EntityInstanceProperty<Forme, FormeView>();

      /// <summary>
      /// The descriptor is built from its generic types and this string alone. The string spells
      /// the property name exactly, so renaming PerimetreId means changing the string with it.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Guid> PerimetreIdProperty = new EntityValueProperty<Forme, FormeView, global::System.Guid>("PerimetreId");
      /// <summary>
      /// Typed on a non-nullable Guid, so this view cannot hold null for it, unlike DomaineId or
      /// the dates.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Guid PerimetreId
      {
         // The read goes through the shared static descriptor rather than a backing field, and the
         // setter mirrors this with SetValue. Neither accessor checks the value it passes on.
         get { return GetValue(PerimetreIdProperty); }
         set { this.SetValue(PerimetreIdProperty, value); }
      }

      /// <summary>
      /// Typed on the non-nullable TypeForme enumeration, so, unlike TypeEtatCible further down,
      /// this member always reads back as one of the enum's values and never as null.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, TypeForme> TypeFormeProperty = new EntityValueProperty<Forme, FormeView, TypeForme>("TypeForme");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public TypeForme TypeForme
      {
         get { return GetValue(TypeFormeProperty); }
         set { this.SetValue(TypeFormeProperty, value); }
      }

      /// <summary>
      /// The property is a plain string, so null and the empty string are both values it can carry.
      /// No length or format rule is applied in this class.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, string> CodeProperty = new EntityValueProperty<Forme, FormeView, string>("Code");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string Code
      {
         get { return GetValue(CodeProperty); }
         set { this.SetValue(CodeProperty, value); }
      }

      /// <summary>
      /// Nullable int, so null and 0 are distinct: a Forme with DomaineId = null differs from one
      /// with DomaineId = 0, and a comparison such as DomaineId == 0 is false for null.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Int32>> DomaineIdProperty = new EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Int32>>("DomaineId");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Nullable<global::System.Int32> DomaineId
      {
         get { return GetValue(DomaineIdProperty); }
         set { this.SetValue(DomaineIdProperty, value); }
      }

      /// <summary>
      /// The key "Libelle" is also used by GeVersionBaseView; the two descriptors are separate
      /// objects on different entity types.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, string> LibelleProperty = new EntityValueProperty<Forme, FormeView, string>("Libelle");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string Libelle
      {
         get { return GetValue(LibelleProperty); }
         set { this.SetValue(LibelleProperty, value); }
      }

      /// <summary>
      /// ProprieteForme is handled through a value descriptor, like the scalars around it, and not
      /// through a reference descriptor like Version. Reads and writes therefore pass the
      /// ProprieteForme value itself rather than a view over it.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, ProprieteForme> FormeProprieteProperty = new EntityValueProperty<Forme, FormeView, ProprieteForme>("FormePropriete");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public ProprieteForme FormePropriete
      {
         get { return GetValue(FormeProprieteProperty); }
         set { this.SetValue(FormeProprieteProperty, value); }
      }

      /// <summary>
      /// Nullable DateTime, so an unset creation date reads as null rather than DateTime.MinValue.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.DateTime>> DateCreationProperty = new EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.DateTime>>("DateCreation");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Nullable<global::System.DateTime> DateCreation
      {
         get { return GetValue(DateCreationProperty); }
         set { this.SetValue(DateCreationProperty, value); }
      }

      /// <summary>
      /// Paired with DateCreation as a plain string; nothing in this class fills it or DateCreation
      /// in when a Forme is created.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, string> CollaCreationProperty = new EntityValueProperty<Forme, FormeView, string>("CollaCreation");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string CollaCreation
      {
         get { return GetValue(CollaCreationProperty); }
         set { this.SetValue(CollaCreationProperty, value); }
      }

      /// <summary>
      /// The key here is "DateModif", while the version views use "DateModification". The strings
      /// are matched as written, so the two are not interchangeable.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.DateTime>> DateModifProperty = new EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.DateTime>>("DateModif");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Nullable<global::System.DateTime> DateModif
      {
         get { return GetValue(DateModifProperty); }
         set { this.SetValue(DateModifProperty, value); }
      }

      /// <summary>
      /// Typed string, while DomaineId is an int and PerimetreId a Guid, so the three identifiers
      /// on this view have three different types.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, string> CategorieRevenuIdProperty = new EntityValueProperty<Forme, FormeView, string>("CategorieRevenuId");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string CategorieRevenuId
      {
         get { return GetValue(CategorieRevenuIdProperty); }
         set { this.SetValue(CategorieRevenuIdProperty, value); }
      }

      /// <summary>
      /// Nullable bool, so the flag has three states. A test such as EstObsolete == true is false
      /// for both false and null, while !EstObsolete.GetValueOrDefault() treats null as false.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Boolean>> EstObsoleteProperty = new EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Boolean>>("EstObsolete");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Nullable<global::System.Boolean> EstObsolete
      {
         get { return GetValue(EstObsoleteProperty); }
         set { this.SetValue(EstObsoleteProperty, value); }
      }

      /// <summary>
      /// Nullable TypeEtat. Null is a separate state from every enum value, including the one with
      /// numeric value 0.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>> TypeEtatCibleProperty = new EntityValueProperty<Forme, FormeView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>>("TypeEtatCible");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> TypeEtatCible
      {
         get { return GetValue(TypeEtatCibleProperty); }
         set { this.SetValue(TypeEtatCibleProperty, value); }
      }

      /// <summary>
      /// Three-state like EstObsolete. Callers must choose how null counts before branching on it.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Boolean>> EstStructureProperty = new EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Boolean>>("EstStructure");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Nullable<global::System.Boolean> EstStructure
      {
         get { return GetValue(EstStructureProperty); }
         set { this.SetValue(EstStructureProperty, value); }
      }

      /// <summary>
      /// Also three-state. A Forme with null here and one with false compare unequal.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Boolean>> EstUtilisableUniquementAppliProperty = new EntityValueProperty<Forme, FormeView, global::System.Nullable<global::System.Boolean>>("EstUtilisableUniquementAppli");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public global::System.Nullable<global::System.Boolean> EstUtilisableUniquementAppli
      {
         get { return GetValue(EstUtilisableUniquementAppliProperty); }
         set { this.SetValue(EstUtilisableUniquementAppliProperty, value); }
      }

      /// <summary>
      /// A reference descriptor carries four type arguments, entity and view for both ends of the
      /// link. Reading through it yields a VersionFormeView rather than the raw VersionForme.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityReferenceProperty<Forme, FormeView, VersionForme, VersionFormeView> VersionProperty = new EntityReferenceProperty<Forme, FormeView, VersionForme, VersionFormeView>("Version");
      /// <summary>
      /// Getter only: the link to the version can be read through this view but not replaced.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public VersionFormeView Version { get { return GetValue(VersionProperty); } }
      #endregion
   }
}
