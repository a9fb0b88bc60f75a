/*
 * Receives two commands from the native side, both matched case-insensitively. One deserializes a
 * duplication request, duplicates one company folder into another through the duplication service,
 * and returns the old-to-new entity conversion list serialized. The other takes a folder id and
 * switches off its new-modules preference flags, then saves the change through the preferences
 * service. Both data-provider lookups go through one static object context shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.Common.Interop.DuplicationEntreprise;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Interop
{
    public class DuplicationEntrepriseInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// The context is static, so every receiver instance shares it.
        /// </summary>
        private static ObjectContext _context = new ObjectContext(null);

        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            if (string.Equals(e.Command, "DuplicationDossierService", StringComparison.OrdinalIgnoreCase))
            {
                DuplicationDossierInteropArgument arguments;
                SoapFormater.DeserializeString<DuplicationDossierInteropArgument>(e.Arguments, out arguments);

                BusinessResult bResult = null;
                List<EntityConversionInterop> listeConversion;

                // The service fills both out parameters: the conversion list and the business
                // result.
                ServiceProviderHelper<IDuplicationEntrepriseService>.Instance.DuplicationEntreprise(arguments.IdEntrepriseOld,
                                                arguments.IdEntrepriseNew, arguments.TypeDossier, out listeConversion, out bResult);
                // The business result is assigned only when it has violations. The conversion list
                // is serialized into e.Result either way, even after a failure.
                if (bResult.HasViolations())
                {
                    e.BusinessResult = bResult;
                }

                DuplicationDossierInteropResult intResult = new DuplicationDossierInteropResult();
                intResult.Items = listeConversion;

                e.Result = SoapFormater.Serialize(intResult);
            }
            else if (string.Equals(e.Command, "MODIFICATION_PREFERENCE_NOUVEAUX_MODULES", StringComparison.OrdinalIgnoreCase))
            {
                // The arguments string is converted into the id of the folder whose preferences
                // are updated.
                Guid idDossier = StringGuidHelper.StringEnGuid(e.Arguments);
                e.BusinessResult = this.MettreAjourPreferenceNouveauxModules(idDossier);
            }
        }

        /// <summary>
        /// The steps are load the preference summary, clear both new-modules flags, fetch the
        /// preference context, then save. Each result is merged into bResult. A failed or null load
        /// skips every later step, and a failed context lookup skips the save.
        /// </summary>
        private BusinessResult MettreAjourPreferenceNouveauxModules(Guid newDossierId)
        {
            BusinessResult bResult = new BusinessResult();

            var preferences = _context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(newDossierId);
            bResult.Merge(preferences);
            if (preferences.IsSuccessAndNotNull)
            {
                preferences.Value.NouveauxModules = false;
                preferences.Value.EstNouveauxModulesObligatoire = false;

                var contextePreference = _context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ObtenirContexte(newDossierId);
                bResult.Merge(contextePreference);

                if (contextePreference.IsSuccessAndNotNull)
                {
                    bResult.Merge(ServiceProviderHelper<IPrefGeneraleService>.Instance.EnregistrerPreferenceValeur(contextePreference.Value, newDossierId, preferences.Value));
                }
            }
            return bResult;
        }
    }
}
