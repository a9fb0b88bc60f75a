/*
 * Answers calls from native code about account intervals and dossier preferences.
 * CallFromNativeWorld routes each command name to one handler, which reads its input from
 * e.Arguments and replies through e.Result as a comma-separated string, or through
 * e.BusinessResult on error. Two handlers deserialize a SOAP-formatted
 * IntervalleCompteInteropEntity and look the interval up by number in the dossier of the default
 * UI context, each in a fresh ObjectContext. The third takes a dossier code as plain text and uses
 * the lazily created Context, which is shared across calls on this instance.
 */
using System;
using System.Globalization;
using IntervalleCompte=Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte ;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Interop
{
    /// <summary>
    /// Intervalle de compte pour la communication Interop
    /// </summary>
    public class IntervalleCompteInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Backing field of Context; it stays null until the first
        /// RecupererIntervallesCptPrefDossier call and is then reused for the life of this
        /// receiver.
        /// </summary>
        private ObjectContext _context;

        /// <summary>
        /// Surcharge du CallFromNativeWorld
        /// </summary>
        /// <param name="sender">Expéditeur</param>
        /// <param name="e">Paramètres</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Command names are matched case-sensitively with ordinal comparison; a command
            // matching none of the three branches returns without touching e, so e.Result and
            // e.BusinessResult keep whatever the caller set.
            if (String.Equals(e.Command, "TestAppartenanceCompteIntervalle", StringComparison.Ordinal))
            {
                TestAppartenanceCompteIntervalle(e);
                return;
            }
            if (String.Equals(e.Command, "DetailIntervalle", StringComparison.Ordinal))
            {
                DetailIntervalle(e);
                return;
            }
            if (String.Equals(e.Command, "RecupererIntervallesCptPrefDossier", StringComparison.Ordinal))
            {
                RecupererIntervallesCptPrefDossier(e);
                return;
            }
        }

        /// <summary>
        /// Contexte des objets, créé à la première utilisation
        /// </summary>
        private ObjectContext Context
        {
            get
            {
                // Created with a null argument on first access and reused afterwards, so both data
                // providers in RecupererIntervallesCptPrefDossier come from the same context.
                if (_context == null)
                {
                    _context = new ObjectContext(null);
                }
                return _context;
            }
        }
    
        /// <summary>
        /// Retourne si le compte est dans l'interval
        /// </summary>
        /// <param name="e">parametre</param>
        private static void TestAppartenanceCompteIntervalle(CallBackEventArgs e)
        {
            IntervalleCompteInteropEntity intervalleCompteInterop;
            // A null entity after deserialization is treated as bad input and reported with the
            // IntervalleInteropDonneeIncorrecte error in the else branch.
            SoapFormater.DeserializeString<IntervalleCompteInteropEntity>(e.Arguments, out intervalleCompteInterop);
            if (intervalleCompteInterop != null)
            {
                ObjectContext objetContext = new ObjectContext(null);
                // NoIntervalle is narrowed to short for the lookup, and the dossier comes from the
                // default UI context rather than from the arguments.
                BusinessResult<IntervalleCompte> bResult = objetContext.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).
                    CodeVersIntervalle(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, (short)intervalleCompteInterop.NoIntervalle);
                if (bResult.IsSuccess)
                {
                    // The reply is the text "1" when the account lies in the interval and "0"
                    // otherwise; on a failed lookup e.Result stays unset and the provider's result
                    // is passed on instead.
                    if (IntervalleRules.EstDansIntervalle(intervalleCompteInterop.Compte, bResult.Value))
                    {
                        e.Result = "1";
                    }
                    else
                    {
                        e.Result = "0";
                    }
                }
                else
                {
                    e.BusinessResult = bResult;
                }
            }
            else
            {
                BusinessResult bResult = new BusinessResult();
                bResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.IntervalleInteropDonneeIncorrecte");
                e.BusinessResult = bResult;
            } 
        }

        /// <summary>
        /// Charge les lignes du détail d'un intervalle
        /// </summary>
        /// <param name="e">parametre</param>
        private static void DetailIntervalle(CallBackEventArgs e)
        {
            IntervalleCompteInteropEntity intervalleCompteInterop;
            SoapFormater.DeserializeString<IntervalleCompteInteropEntity>(e.Arguments, out intervalleCompteInterop);
            if (intervalleCompteInterop != null)
            {
                ObjectContext objetContext = new ObjectContext(null);
                BusinessResult<IntervalleCompte> bResult = objetContext.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).
                    CodeVersIntervalle(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, (short)intervalleCompteInterop.NoIntervalle);
                if (bResult.IsSuccess && bResult.Value != null)
                {
                    // The reply starts with the number of ranges, then appends each range's start
                    // and end account, each passed through CompteRules.MettreAJourLongueurCompte
                    // with length 10; for example two ranges give count, start1, end1, start2,
                    // end2, five comma-separated fields in all, and an interval with no ranges
                    // gives just "0".
                    e.Result = bResult.Value.ListeIntervalle.Count.ToString(CultureInfo.InvariantCulture);
                    for (int i = 0; i < bResult.Value.ListeIntervalle.Count; i++)
                    {
                        e.Result += "," + CompteRules.MettreAJourLongueurCompte(bResult.Value.ListeIntervalle[i].CompteDebut, 10)
                            + "," + CompteRules.MettreAJourLongueurCompte(bResult.Value.ListeIntervalle[i].CompteFin, 10);
                    }
                }
                else
                {
                    // The null check comes first, so a lookup that returns no interval is reported
                    // as IntervalleInteropAbsent even when it also failed, replacing the
                    // provider's own errors; only a failure that still carries a value keeps
                    // bResult.
                    if (bResult.Value == null)
                    {
                        BusinessResult bResultError = new BusinessResult();
                        bResultError.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.IntervalleInteropAbsent");
                        e.BusinessResult = bResultError;
                    }
                    else
                    {
                        e.BusinessResult = bResult;
                    }
                }
            }
            else
            {
                BusinessResult bResult = new BusinessResult();
                bResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.IntervalleInteropDonneeIncorrecte");
                e.BusinessResult = bResult;
            }
        }

        /// <summary>
        /// Charge les comptes client et fournisseur du dossier dont l'échéance est obligatoire
        /// </summary>
        /// <param name="e">parametre</param>
        private void RecupererIntervallesCptPrefDossier(CallBackEventArgs e)
        {
            // Here the arguments are the raw dossier code, not a serialized entity.
            string codeDossier = e.Arguments;
            BusinessResult bResult = new BusinessResult();

            BusinessResult<Dossier> dosResult = this.Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description)
                .ChargerDossierParCode(codeDossier);

            // Each load is merged into bResult, so the final BusinessResult carries errors from
            // both the dossier load and the preferences load.
            bResult.Merge(dosResult);

            if(bResult.IsSuccess && dosResult.Value != null)
            {
                
                BusinessResult<CO_PrefEcritureDossier> saisiePrefBResult = this.Context.InstanceFor<ParamSaisieEcrituresDProvider>(ParamSaisieEcrituresDProvider.Description).ChargerPrefSaisieEcritures(dosResult.Value.Id);
                bResult.Merge(saisiePrefBResult);
                if (bResult.IsSuccess && saisiePrefBResult.Value != null)
                {
                    // e.Result is written only when SaisieDatesEcheances is true; a null or false
                    // value, a missing dossier or missing preferences leave it unset.
                    if (saisiePrefBResult.Value.SaisieDatesEcheances.HasValue)
                    {
                        if (saisiePrefBResult.Value.SaisieDatesEcheances.Value)
                        {
                            string listeComptes = "";
                            if (saisiePrefBResult.Value.EcheancesClients.HasValue)
                            {
                                if (saisiePrefBResult.Value.EcheancesClients.Value && saisiePrefBResult.Value.ComptesClients != null)
                                {
                                    // Stored account lists use ';' as separator and are rewritten
                                    // with ',' to match the comma format of the other replies.
                                    listeComptes = saisiePrefBResult.Value.ComptesClients.Replace(";", ",");
                                }
                            }
                            if (saisiePrefBResult.Value.EcheancesFournisseurs.HasValue)
                            {
                                if (saisiePrefBResult.Value.EcheancesFournisseurs.Value && saisiePrefBResult.Value.ComptesFournisseurs != null)
                                {
                                    // A joining comma is added only when both lists are non-empty;
                                    // e.g. clients "411A;411B" and suppliers "401" give
                                    // "411A,411B,401", while empty clients and suppliers "401"
                                    // give just "401".
                                    if (!String.IsNullOrEmpty(listeComptes) && !String.IsNullOrEmpty(saisiePrefBResult.Value.ComptesFournisseurs))
                                    {
                                        listeComptes += ",";
                                    }
                                    listeComptes += saisiePrefBResult.Value.ComptesFournisseurs.Replace(";", ",");
                                }
                            }
                            e.Result = listeComptes;
                        }
                    }
                }
            }

            // Set on every path, including success, so the caller always receives the merged
            // result.
            e.BusinessResult = bResult;
        }
    }
}
