/*
 * Gives any entity deriving from GeVersionBase a view with typed version fields: number, label,
 * creation and modification dates, and status. Each field is reached through a static descriptor
 * and the inherited GetValue and SetValue. The class is generic over the entity type T, and C#
 * gives each closed generic type its own static fields. GeVersionBaseView<A> and
 * GeVersionBaseView<B> therefore hold separate descriptor objects even though they share names.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.CompositionEtatForme
{
   /// <summary>
   /// Classe de rules de base des Versions et des propriétés associées.
   /// </summary>
   public class GeVersionBaseView<T> : EntityViewBase<T> where T : GeVersionBase
   {
      #region Propriétés associées à l'entité

      /// <summary>
      /// The view type argument is GeVersionBaseView&lt;T&gt; itself, so a subclass inherits a
      /// descriptor whose view type stays the base view.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance = new EntityInstanceProperty<T, GeVersionBaseView<T>>();


      /// <summary>
      /// NumeroVersion is a string, so any ordering done on it is textual. Under ordinal comparison
      /// "10" comes before "9".
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> NumeroVersionProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("NumeroVersion");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string NumeroVersion
      {
         // Goes through the static descriptor for the current T; the setter passes the value
         // unchecked to SetValue.
         get { return GetValue(NumeroVersionProperty); }
         set { this.SetValue(NumeroVersionProperty, value); }
      }

      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> LibelleProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("Libelle");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public string Libelle
      {
         get { return GetValue(LibelleProperty); }
         set { this.SetValue(LibelleProperty, value); }
      }

      /// <summary>
      /// Nullable DateTime, so a version never stamped reads as null rather than DateTime.MinValue.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<T, GeVersionBaseView<T>, System.Nullable<global::System.DateTime>> DateCreationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, System.Nullable<global::System.DateTime>>("DateCreation");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public System.Nullable<global::System.DateTime> DateCreation
      {
         get { return GetValue(DateCreationProperty); }
         set { this.SetValue(DateCreationProperty, value); }
      }

      /// <summary>
      /// The key is "DateModification", spelled out in full here. The Forme view uses "DateModif",
      /// so the strings are not interchangeable.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<T, GeVersionBaseView<T>, System.Nullable<global::System.DateTime>> DateModificationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, System.Nullable<global::System.DateTime>>("DateModification");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public System.Nullable<global::System.DateTime> DateModification
      {
         get { return GetValue(DateModificationProperty); }
         set { this.SetValue(DateModificationProperty, value); }
      }

      /// <summary>
      /// Typed on the non-nullable StatutVersion enumeration, so a version always reads back with
      /// one of its values and never null.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public static readonly EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion> StatutProperty = new EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion>("Statut");
      [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
      public StatutVersion Statut
      {
         get { return GetValue(StatutProperty); }
         set { this.SetValue(StatutProperty, value); }
      }
      #endregion
   }
}
