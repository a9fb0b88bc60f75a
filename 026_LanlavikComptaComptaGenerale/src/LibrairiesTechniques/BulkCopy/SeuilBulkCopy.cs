/*
 * Root settings object for bulk-copy limits, grouped under "Default". The static Default property
 * hands out a per-thread root, and the root's LimitesBulkCopy property lazily creates the child
 * section with the root as its owner.
 */
using Lanlavik.Configuration;
using System;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.BulkCopy
{
   /// <summary>
   /// Déclaration des setting pour les limites de requêtes en BulkCopy
   /// </summary>
   [global::System.Configuration.SettingsGroupName("Default")]
   public class SeuilBulkCopy : ParameterSectionBase
   {
      /// <summary>
      /// Marked ThreadStatic, so each thread sees its own field and Default builds one root per
      /// thread.
      /// </summary>
      [global::System.ThreadStaticAttribute()]
      private static SeuilBulkCopy defaultInstance;

      private LimitesBulkCopySection _limitesBulkCopy;

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public static SeuilBulkCopy Default
      {
         get
         {
            if ((defaultInstance == null))
            {
               defaultInstance = ((SeuilBulkCopy)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SeuilBulkCopy())));
            }
            return defaultInstance;
         }
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
      public LimitesBulkCopySection LimitesBulkCopy
      {
         get
         {
            if ((this._limitesBulkCopy == null))
            {
               // Created on first access and cached per root; passing this makes the root the
               // section's owner.
               this._limitesBulkCopy = new LimitesBulkCopySection(this);
            }
            return this._limitesBulkCopy;
         }
      }
   }
}
