/*
 * Declares the bulk-copy limit settings, grouped under "Default.LimitesBulkCopy": nine nullable
 * integer limits, one per kind of record, and one nullable boolean logging flag. The
 * SettingsProvider attribute names ApplicationServiceProvider as the store for these values. Each
 * setting has two members that use the same string key. The first is a typed property that reads
 * and writes the value through the base class indexer. The second is a lazily built
 * ParameterPropertyInfo that wraps the matching entry of the base Properties collection.
 * SeuilBulkCopy creates this section with itself as owner.
 */
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;
using System;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
   /// <summary>
   /// Limites de nombre d'enregistrements à sauvegarder en bulkcopy
   /// </summary>
   [global::System.Configuration.SettingsGroupName("Default.LimitesBulkCopy")]
   [global::System.Configuration.SettingsProvider(typeof(ApplicationServiceProvider))]
   public class LimitesBulkCopySection : ParameterSectionBase
   {

      /// <summary>
      /// Cache for LimiteNbEcritureProperty. It stays null until that getter first runs, and the
      /// same wrapper is returned on every later call.
      /// </summary>
      private ParameterPropertyInfo _limiteNbEcritureProperty;

      /// <summary>
      /// Each field below follows the same lazy-cache pattern, and only its own *Property getter
      /// fills it.
      /// </summary>
      private ParameterPropertyInfo _limiteNbMouvementProperty;

      private ParameterPropertyInfo _limiteNbOperationReleveBancaireProperty;

      private ParameterPropertyInfo _limiteNbLibelleReleveBancaireProperty;

      /// <summary>
      /// Cache for LimiteNbReleveBancaireTamponProperty, filled on first access like the others.
      /// </summary>
      private ParameterPropertyInfo _limiteNbReleveBancaireTamponProperty;

      private ParameterPropertyInfo _limiteNbCoprofiProperty;

      private ParameterPropertyInfo _limiteNbFichierMAJProperty;

      private ParameterPropertyInfo _limiteNbFichierIxmProperty;

      private ParameterPropertyInfo _limiteNbCompteProperty;

      /// <summary>
      /// Cache for ActivationLoggerProperty. This is the only boolean setting here, while the nine
      /// fields above back integer limits.
      /// </summary>
      private ParameterPropertyInfo _activationLoggerProperty;

      /// <summary>
      /// Creates the section with no owner, so only the implicit parameterless base constructor
      /// runs.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public LimitesBulkCopySection()
      {
      }

      /// <summary>
      /// Creates the section attached to a parent section. SeuilBulkCopy.LimitesBulkCopy calls this
      /// with itself, and the owner is handed on unchanged to the base constructor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public LimitesBulkCopySection(ParameterSectionBase owner) : base(owner)
      {
      }

      /// <summary>
      /// Declares 1000 as the default value. The key "LimiteNbEcriture" appears in this getter,
      /// this setter and LimiteNbEcritureProperty, and all three must match the property name, so
      /// renaming any one means renaming all of them.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbEcriture
      {
         get
         {
            // Unboxing through the (int?) cast yields null when the stored object is null. It
            // throws InvalidCastException when the object is not a boxed int, so a stored long or
            // string cannot be read here.
            return ((int?)(this["LimiteNbEcriture"]));
         }
         set
         {
            // Writes go through the same key as the getter; an int is boxed and null is passed on
            // as is.
            this["LimiteNbEcriture"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbEcritureProperty
      {
         get
         {
            // The Properties lookup happens on the first call only, and later calls reuse the
            // wrapper.
            if ((this._limiteNbEcritureProperty == null))
            {
               this._limiteNbEcritureProperty = new ParameterPropertyInfo(this.Properties["LimiteNbEcriture"]);
            }
            return this._limiteNbEcritureProperty;
         }
      }

      /// <summary>
      /// Limit for mouvements, also with a default of 1000 and the same three-way key rule as
      /// LimiteNbEcriture.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbMouvement
      {
         get
         {
            // The same unboxing rule applies: a null stored value gives null, and a non-int
            // throws.
            return ((int?)(this["LimiteNbMouvement"]));
         }
         set
         {
            this["LimiteNbMouvement"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbMouvementProperty
      {
         get
         {
            if ((this._limiteNbMouvementProperty == null))
            {
               // The key must stay identical to the one used by LimiteNbMouvement.
               this._limiteNbMouvementProperty = new ParameterPropertyInfo(this.Properties["LimiteNbMouvement"]);
            }
            return this._limiteNbMouvementProperty;
         }
      }

      /// <summary>
      /// Limit for bank statement operations, with a default of 1000.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbOperationReleveBancaire
      {
         get
         {
            return ((int?)(this["LimiteNbOperationReleveBancaire"]));
         }
         set
         {
            this["LimiteNbOperationReleveBancaire"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbOperationReleveBancaireProperty
      {
         get
         {
            if ((this._limiteNbOperationReleveBancaireProperty == null))
            {
               // Wraps the "LimiteNbOperationReleveBancaire" entry, which is the same key as the
               // typed property above.
               this._limiteNbOperationReleveBancaireProperty = new ParameterPropertyInfo(this.Properties["LimiteNbOperationReleveBancaire"]);
            }
            return this._limiteNbOperationReleveBancaireProperty;
         }
      }

      /// <summary>
      /// Limit for bank statement labels, with a default of 1000.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbLibelleReleveBancaire
      {
         get
         {
            return ((int?)(this["LimiteNbLibelleReleveBancaire"]));
         }
         set
         {
            this["LimiteNbLibelleReleveBancaire"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbLibelleReleveBancaireProperty
      {
         get
         {
            if ((this._limiteNbLibelleReleveBancaireProperty == null))
            {
               this._limiteNbLibelleReleveBancaireProperty = new ParameterPropertyInfo(this.Properties["LimiteNbLibelleReleveBancaire"]);
            }
            return this._limiteNbLibelleReleveBancaireProperty;
         }
      }

      /// <summary>
      /// Limit for the bank statement buffer records, with a default of 1000.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbReleveBancaireTampon
      {
         get
         {
            return ((int?)(this["LimiteNbReleveBancaireTampon"]));
         }
         set
         {
            this["LimiteNbReleveBancaireTampon"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbReleveBancaireTamponProperty
      {
         get
         {
            if ((this._limiteNbReleveBancaireTamponProperty == null))
            {
               this._limiteNbReleveBancaireTamponProperty = new ParameterPropertyInfo(this.Properties["LimiteNbReleveBancaireTampon"]);
            }
            return this._limiteNbReleveBancaireTamponProperty;
         }
      }

      /// <summary>
      /// Limit for Coprofi records, with a default of 1000, under the same key rules.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbCoprofi
      {
         get
         {
            return ((int?)(this["LimiteNbCoprofi"]));
         }
         set
         {
            this["LimiteNbCoprofi"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbCoprofiProperty
      {
         get
         {
            if ((this._limiteNbCoprofiProperty == null))
            {
               this._limiteNbCoprofiProperty = new ParameterPropertyInfo(this.Properties["LimiteNbCoprofi"]);
            }
            return this._limiteNbCoprofiProperty;
         }
      }

      /// <summary>
      /// Limit for MAJ files, with a default of 1000.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbFichierMAJ
      {
         get
         {
            return ((int?)(this["LimiteNbFichierMAJ"]));
         }
         set
         {
            this["LimiteNbFichierMAJ"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbFichierMAJProperty
      {
         get
         {
            if ((this._limiteNbFichierMAJProperty == null))
            {
               this._limiteNbFichierMAJProperty = new ParameterPropertyInfo(this.Properties["LimiteNbFichierMAJ"]);
            }
            return this._limiteNbFichierMAJProperty;
         }
      }

      /// <summary>
      /// Unlike every other limit in this section, this one declares 0 as its default instead of
      /// 1000. Unless a stored value overrides it, readers get 0 here, while the sibling limits
      /// give 1000.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("0")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbFichierIxm
      {
         get
         {
            // Same unboxing rule as the other limits. The cast does not replace null with the
            // declared default of 0.
            return ((int?)(this["LimiteNbFichierIxm"]));
         }
         set
         {
            this["LimiteNbFichierIxm"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbFichierIxmProperty
      {
         get
         {
            if ((this._limiteNbFichierIxmProperty == null))
            {
               // Wraps the "LimiteNbFichierIxm" entry, which must stay in step with the key in the
               // typed property.
               this._limiteNbFichierIxmProperty = new ParameterPropertyInfo(this.Properties["LimiteNbFichierIxm"]);
            }
            return this._limiteNbFichierIxmProperty;
         }
      }

      /// <summary>
      /// Limit for comptes, with a default of 1000.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("1000")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<int> LimiteNbCompte
      {
         get
         {
            return ((int?)(this["LimiteNbCompte"]));
         }
         set
         {
            this["LimiteNbCompte"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo LimiteNbCompteProperty
      {
         get
         {
            if ((this._limiteNbCompteProperty == null))
            {
               this._limiteNbCompteProperty = new ParameterPropertyInfo(this.Properties["LimiteNbCompte"]);
            }
            return this._limiteNbCompteProperty;
         }
      }

      /// <summary>
      /// Flag with a default of "false", declared as text in the attribute like the numeric
      /// defaults.
      /// </summary>
      [SettingValue]
      [global::System.Configuration.DefaultSettingValueAttribute("false")]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public System.Nullable<bool> ActivationLogger
      {
         get
         {
            // The (bool?) cast follows the same rules as the integer casts: null passes through,
            // and any object that is not a boxed bool throws InvalidCastException.
            return ((bool?)(this["ActivationLogger"]));
         }
         set
         {
            this["ActivationLogger"] = value;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public ParameterPropertyInfo ActivationLoggerProperty
      {
         get
         {
            if ((this._activationLoggerProperty == null))
            {
               // Last of the lazy wrappers; it uses the key of ActivationLogger, so the property
               // and this lookup are renamed together.
               this._activationLoggerProperty = new ParameterPropertyInfo(this.Properties["ActivationLogger"]);
            }
            return this._activationLoggerProperty;
         }
      }
   }
}
