/*
 * Client proxy for ILettragePrefService that sends each call through a single channel caller.
 * Every method packs its arguments, each with its declared type, into a SingleChannelCallParameter
 * array. It then names the operation as a string and casts the returned object to the expected
 * BusinessResult. Overloads that share a C# name send different operation names, suffixed
 * Contexte, Masque or both according to which optional arguments they carry. Every method uses the
 * base class retry frame: BeforeCall and AfterCall bracket the call once, and OnExceptionCall
 * decides after each failure whether to try again.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;
  using System;
  
  
  public class ILettragePrefService_Proxy : SingleChannelProxyBase, ILettragePrefService {
      
      /// <summary>
      /// Passes the caller, service provider and client context to SingleChannelProxyBase;
      /// CallMethod and the BeforeCall, OnExceptionCall and AfterCall hooks used below are reached
      /// through that base.
      /// </summary>
      public ILettragePrefService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
              base(caller, serviceProvider, clientContext) {
      }

      /// <summary>
      /// Overload without a mask. The operation sent is ChargerAggregatPreferenceValeurContexte,
      /// while BeforeCall and AfterCall receive only the plain C# name, so both overloads are
      /// tracked under the same label.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
          base.BeforeCall("ChargerAggregatPreferenceValeur");
          // num is the retry count handed to OnExceptionCall: 0 for the first attempt, 1 after one
          // retried failure, and so on.
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[2];
                      // The explicit type travels with the value, so a null contexte is still
                      // described as a ContextePreference.
                      parameters[0] = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                      parameters[1] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      // The string, not the C# name, chooses the operation invoked, and it differs
                      // from the three-argument overload's
                      // ChargerAggregatPreferenceValeurContexteMasque so that the two remain
                      // apart.
                      return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>>)(this.CallMethod(typeof(ILettragePrefService), "ChargerAggregatPreferenceValeurContexte", parameters)));
                  }
                  catch (System.Exception ex) {
                      // If OnExceptionCall returns true, the parameters are rebuilt and the call
                      // is sent again; otherwise the original exception is rethrown with its stack
                      // trace.
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              // Runs once after the loop exits, whether by a result or by a rethrow, not once per
              // attempt.
              base.AfterCall("ChargerAggregatPreferenceValeur");
          }
      }
      
      /// <summary>
      /// Same aggregate load with an idMasque added, sent as
      /// ChargerAggregatPreferenceValeurContexteMasque.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
          base.BeforeCall("ChargerAggregatPreferenceValeur");
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[3];
                      parameters[0] = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                      parameters[1] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      // idMasque needs its type spelled out: a null Nullable<int> boxes to a null
                      // reference and a set one boxes to a plain int, so the boxed value alone
                      // could not carry Nullable<int>.
                      parameters[2] = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
                      return ((Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>>)(this.CallMethod(typeof(ILettragePrefService), "ChargerAggregatPreferenceValeurContexteMasque", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              base.AfterCall("ChargerAggregatPreferenceValeur");
          }
      }
      
      /// <summary>
      /// Single-argument form; it is the only ChargerSynthesePreferenceValeur overload whose
      /// operation name matches the C# name exactly.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
          base.BeforeCall("ChargerSynthesePreferenceValeur");
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[1];
                      // The array length matches the argument count; for this overload that is a
                      // single Guid at index 0.
                      parameters[0] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      return ((Lanlavik.Data.BusinessResult<CO_PrefLettrage>)(this.CallMethod(typeof(ILettragePrefService), "ChargerSynthesePreferenceValeur", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              base.AfterCall("ChargerSynthesePreferenceValeur");
          }
      }
      
      /// <summary>
      /// Mask without context: the operation sent carries only the Masque suffix.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
          base.BeforeCall("ChargerSynthesePreferenceValeur");
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[2];
                      parameters[0] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      // A null idMasque is still sent as a Nullable<int> entry, so the operation
                      // receives two parameters either way.
                      parameters[1] = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
                      return ((Lanlavik.Data.BusinessResult<CO_PrefLettrage>)(this.CallMethod(typeof(ILettragePrefService), "ChargerSynthesePreferenceValeurMasque", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              base.AfterCall("ChargerSynthesePreferenceValeur");
          }
      }
      
      /// <summary>
      /// Context without mask: the operation name carries only the Contexte suffix.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
          base.BeforeCall("ChargerSynthesePreferenceValeur");
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[2];
                      parameters[0] = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                      parameters[1] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      return ((Lanlavik.Data.BusinessResult<CO_PrefLettrage>)(this.CallMethod(typeof(ILettragePrefService), "ChargerSynthesePreferenceValeurContexte", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              base.AfterCall("ChargerSynthesePreferenceValeur");
          }
      }
      
      /// <summary>
      /// Context and mask together. Across the four Synthese overloads, the sent names follow which
      /// of contexte and idMasque are present: none, Masque, Contexte, ContexteMasque.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
          base.BeforeCall("ChargerSynthesePreferenceValeur");
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[3];
                      parameters[0] = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                      parameters[1] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      parameters[2] = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
                      // The cast target is the same BusinessResult<CO_PrefLettrage> for all four
                      // Synthese overloads; only the operation name and parameter list change.
                      return ((Lanlavik.Data.BusinessResult<CO_PrefLettrage>)(this.CallMethod(typeof(ILettragePrefService), "ChargerSynthesePreferenceValeurContexteMasque", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              base.AfterCall("ChargerSynthesePreferenceValeur");
          }
      }
      
      /// <summary>
      /// Save without a mask. It returns the non-generic BusinessResult, so the caller gets an
      /// outcome but no loaded value.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefLettrage entite) {
          base.BeforeCall("EnregistrerPreferenceValeur");
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[3];
                      parameters[0] = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                      parameters[1] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      // entite is typed as CO_PrefLettrage even if null, keeping the third slot's
                      // declared type fixed.
                      parameters[2] = new SingleChannelCallParameter(entite, typeof(CO_PrefLettrage), SingleChannelCallParameterModifier.None);
                      return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ILettragePrefService), "EnregistrerPreferenceValeur", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              base.AfterCall("EnregistrerPreferenceValeur");
          }
      }
      
      /// <summary>
      /// Save with a mask, sent as EnregistrerPreferenceValeurMasque. Note that the name carries no
      /// Contexte suffix even though contexte is passed.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefLettrage entite) {
          base.BeforeCall("EnregistrerPreferenceValeur");
          int num = 0;
          try {
              while (true) {
                  try {
                      // Array order follows the signature, so entite moves to index 3 when
                      // idMasque is present.
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[4];
                      parameters[0] = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), SingleChannelCallParameterModifier.None);
                      parameters[1] = new SingleChannelCallParameter(idConcept, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      parameters[2] = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
                      parameters[3] = new SingleChannelCallParameter(entite, typeof(CO_PrefLettrage), SingleChannelCallParameterModifier.None);
                      return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ILettragePrefService), "EnregistrerPreferenceValeurMasque", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              base.AfterCall("EnregistrerPreferenceValeur");
          }
      }
      
      /// <summary>
      /// Loads a list by category; the operation name matches the C# name, and the result is a list
      /// of PreferenceCompta entries keyed by TypePrefLettrage.
      /// </summary>
      public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.TypePrefLettrage>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
          base.BeforeCall("ChargerListePreferenceCompta");
          int num = 0;
          try {
              while (true) {
                  try {
                      SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[1];
                      parameters[0] = new SingleChannelCallParameter(idCategorie, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                      // A failed cast here is caught like any other failure and offered to
                      // OnExceptionCall for a retry.
                      return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.TypePrefLettrage>>>)(this.CallMethod(typeof(ILettragePrefService), "ChargerListePreferenceCompta", parameters)));
                  }
                  catch (System.Exception ex) {
                      if (this.OnExceptionCall(ex, num)) {
                          num = (num + 1);
                      }
                      else {
                          throw;
                      }
                  }
              }
          }
          finally {
              // AfterCall uses the same label as BeforeCall, so each call is bracketed under one
              // name.
              base.AfterCall("ChargerListePreferenceCompta");
          }
      }
  }
}
