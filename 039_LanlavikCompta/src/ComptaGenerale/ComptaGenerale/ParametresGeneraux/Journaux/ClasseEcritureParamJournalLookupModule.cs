using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// La lookup des classes d'ecriture utilisable dans le parametre journal.
    /// </summary>
    public class ClasseEcritureParamJournalLookupModule : EnumLookupModule<ClasseEcritureParamJournalLookupModule, ClasseEcriture>
    {
        /// <summary>
        /// Charge la liste des classes d'ecriture utilisable dans le parametre journal.
        /// </summary>
        /// <returns>La liste des classe d'ecriture</returns>
        protected override IEnumerable<ClasseEcriture> LoadValues()
        {
            // The enum values are narrowed according to the general preferences of the current
            // file taken from the default context.
            BusinessResult<CO_PrefGenerale> resultat = ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(EntreeComptaUIContext.DefaultContext.DossierId);
            if (CheckBusinessResult(resultat))
            {
                return JournalRules.DonnerListeClasseEcritureUtilisables(base.LoadValues(), resultat.Value);
            }

            // When the preferences fail to load, an empty list is returned, so no entry class can
            // be picked.
            return new List<ClasseEcriture>();
        }        
    }
}
