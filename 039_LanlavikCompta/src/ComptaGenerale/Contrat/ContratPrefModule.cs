namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;

    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.LookupKinds;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Compta.ComptaGenerale.Common.Lookups;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
    using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;


    /// <summary>
    /// Module associé au formulaire ContratPrefForm.
    /// </summary>
    public class ContratPrefModule : PreferenceDossierModuleBase<CO_PrefContrat, ContratPrefDataProvider, PrefContratAttribute, PrefContrat>
    {
        #region Methods

        /// <summary>
        /// Retourne le masque de saisie associé au type de préférence passé en paramètre.
        /// </summary>
        /// <param name="enumIdentifiant">Enumérateur associé au masque de saisie pour lequel retrouver le masque de saisie.</param>
        /// <returns>Le masque de saisie associé.</returns>
        public override string ObtenirFormatTextDepuisTypePreference(PrefContrat enumIdentifiant)
        {
            // Both memorised constant values are amounts kept with four decimals; every other
            // preference uses the base input mask.
            String formatText = null;

            //Montant avec 4 chiffres après la virgule
            if (enumIdentifiant == PrefContrat.DeviseMemoValeurConstanteLorsMaj 
                || enumIdentifiant == PrefContrat.ContratMemoValeurConstanteLorsMaj)
            {
                formatText = PreferenceRules.MasqueSaisieMontant4Decimales;
            }
            else
            {
                formatText = base.ObtenirFormatTextDepuisTypePreference(enumIdentifiant);
            }

            return formatText;
        }

        /// <summary>
        /// Retourne le Lookup à utiliser en fonction du type de donnée de la préférence courante.
        /// </summary>
        /// <param name="cellule">Description des préférences dynamiques pour les préférences de niveaux intermédiaire qui possèdent des préférences filles.</param>
        /// <returns>Le type ILookupKind à utiliser.</returns>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, PrefContrat preferenceEnum, DynamicCell cellule)
        {
            LookupKindBase kind;

            switch (typeDonnee)
            {
                //ENUM BOOLEEN TypeDonnee = 0
                case TypeDonneePreference.EnumBooleenLookupCombo:
                    kind = LookupKindsManager.GetKind("EnumBooleenLookupCombo");
                    break;

                //PREF JOKER TypeDonnee = 11 
                case TypeDonneePreference.PreferenceJokerExterne:
                    {
                        //on donne à manger à l'externe
                        JokerPreferenceExternalLookupModule.LookupEvents[cellule].Initialize += ContratPrefModule_Initialize;

                        kind = LookupKindsManager.GetKind("JokerPreferenceExternalLookupKind");
                        break;
                    }
                //COMPTE TypeDonnee = 4  
                case TypeDonneePreference.CompteExterne:
                    {
                        //on donne à manger à l'externe
                        CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += ContratPrefModule_Initialize;

                        kind = LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                        break;
                    }
                //JOURNAL TypeDonnee = 3  
                case TypeDonneePreference.JournalExterne:
                    {
                        //on donne à manger à l'externe
                        JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += ContratPrefModule_Initialize;

                        kind = LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");

                        break;
                    }
                case TypeDonneePreference.TypeControleEcartLookUpCombo:
                    {
                        kind = LookupKindsManager.GetKind("TypeControleEcartLookUpCombo");
                        break;
                    }
                case TypeDonneePreference.TypeArrondiLookUpCombo:
                    {
                        kind = LookupKindsManager.GetKind("TypeArrondiLookUpCombo"); ;
                        break;
                    }
                case TypeDonneePreference.SaisieTableauExterne:
                    {
                        SaisieTableauExternalLookupModule.LookupEvents[cellule].Initialize += ContratPrefModule_Initialize;
                        kind = LookupKindsManager.GetKind("SaisieTableauExternalLookupKind");

                        break;
                    }
                default:
                    // Any data type not listed here, such as plain text or numbers, keeps the
                    // lookup chosen by the base module.
                    kind = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }

            return kind;
        }

        /// <summary>
        /// Initialise le lookup des SaisieTableauExternalLookupModule pour les pref de contrat
        /// </summary>
        private void ContratPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParametresSaisieTableauVisuel> e)
        {
            // Table-style preference values for contracts are split on a semicolon, so "A;B;C"
            // gives three entries.
            e.Params.Separateur = ';';
        }

        /// <summary>
        /// Initialise le lookup des JokerPreferenceExternalLookupModule pour les pref de contrat
        /// </summary>
        private void ContratPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JokerPreferenceParametre> e)
        {
            //on envoi à l'external lookup l'ID de la rubrique sur laquelle le filtre s'applique                    
            e.Params.IdRubrique = this.RubriqueParenteCourante;
        }

        /// <summary>
        /// Initialise le lookup des JournalIntervalleLookupModule pour les pref de contrat
        /// </summary>
        private void ContratPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // The dossier filter takes the company id of the default context, while the general
            // preferences below are loaded with its dossier id.
            e.Params.Filtres.DossierId = UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.Filtres.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;

            // Only existing journals may be chosen; a code typed in that matches no journal is
            // refused.
            e.Params.AutoriseSaisieInexistant = false;

            e.Params.Filtres.EstMensuel = false;

            // Class and type lists depend on the preference being edited; they are empty for
            // ContratCompteAlimFactSite, where the custom filter below decides alone.
            e.Params.Filtres.ListeClassesEcriture = DetermineClasseJournalContrat();
            e.Params.Filtres.ListeTypesJournaux = DetermineTypeJournalContrat();

            if (this.CurrentItems.CurrentItem != null
                && this.CurrentItems.CurrentItem.EnumIdentifiant == PrefContrat.ContratCompteAlimFactSite)
            {
                //constitution de l'argument de provider passé dans le filtre, à partir de l'identifiant du dossier en cours
                BusinessResult<CO_PrefGenerale> prefs = this.InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);

                Boolean estGestion = this.InstanceFor<ContextDossierCourant>().EstEnGestion;
                // If the general preferences fail to load, extra-accounting journals stay excluded
                // and the failure is reported by CheckBusinessResult.
                Boolean estExtraComptable = false;

                if (this.CheckBusinessResult(prefs))
                {
                    estExtraComptable = prefs.Value != null && prefs.Value.JnlExtraCompta.Value;
                }

                // By operator precedence a journal passes if it is an accounting journal of type
                // monthly sale or monthly deposit, or a management journal when the dossier is in
                // management, or an extra-accounting journal when that option is on.
                e.Params.Filtres.FiltrePersoLookup = jnl =>
                {
                    if (jnl.ClasseEcriture == ClasseEcriture.Normale
                        && (jnl.TypeJournal == TypeJournal.VenteMensuelle
                        || jnl.TypeJournal == TypeJournal.ACompterMensuel)
                        || (estGestion && jnl.ClasseEcriture == ClasseEcriture.Gestion)
                        || (estExtraComptable && jnl.ClasseEcriture == ClasseEcriture.Extracomptable))
                    {
                        return true;
                    }

                    return false;
                };
                
            }
        }

        /// <summary>
        /// Determine les classes de journaux sur lequels peuvent etre pointées les préférences
        /// </summary>
        /// <returns></returns>
        private List<ClasseEcriture> DetermineClasseJournalContrat()
        {
            // With no current item, or for ContratCompteAlimFactSite, the list stays empty, so no
            // class restriction is set here.
            List<ClasseEcriture> classe = new List<ClasseEcriture>();
            
            if (this.CurrentItems.CurrentItem != null
                && this.CurrentItems.CurrentItem.EnumIdentifiant != PrefContrat.ContratCompteAlimFactSite)
            {
                classe.Add(ClasseEcriture.Normale);
            }

            return classe;
        }

        /// <summary>
        /// Determine les types de journaux sur lequels peuvent etre pointées les préférences
        /// </summary>
        /// <returns></returns>
        private List<TypeJournal> DetermineTypeJournalContrat()
        {
            // Preferred journals are limited to the plain sale or deposit type, default journals
            // of both kinds to the monthly sale type; other preferences get an empty list.
            List<TypeJournal> type = new List<TypeJournal>();

            if (this.CurrentItems.CurrentItem != null)
            {
                switch (this.CurrentItems.CurrentItem.EnumIdentifiant)
                {
                    case PrefContrat.ContratCompteAlimFactSite:
                        break;
                    case PrefContrat.ContratVenteJournalPrefere:
                        {
                            type.Add(TypeJournal.Vente);
                            break;
                        }
                    case PrefContrat.ContratAcJournalPrefere:
                        {
                            type.Add(TypeJournal.ACompte);
                            break;
                        }
                    case PrefContrat.ContratVenteJournalDefaut:
                    case PrefContrat.ContratAcJournalDefaut:
                        {
                            type.Add(TypeJournal.VenteMensuelle);
                            break;
                        }
                }
            }

            return type;
        }

        /// <summary>
        /// Initialise le lookup des CompteIntervalleLookupModule pour les pref de contrat
        /// </summary>
        private void ContratPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Account lookups are limited to the current dossier and its default fiscal year, the
            // same scope as the journal lookup.
            e.Params.Filtres.FiltreCompte.DossierId = UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
        }

        #endregion Methods

        /// <summary>
        /// Renvoie vrai si on est en train de gérer les Enum non Dynamique du regroupement des préférences
        /// </summary>
        protected override Boolean GererRegroupement
        {
            // Contract preferences are shown without the grouping of non-dynamic enum values.
            get { return false; }
        }

        /// <summary>
        /// Fournisseur de données en relation avec ce module.
        /// </summary>
        public override PreferenceDataProviderBase<ContratPrefDataProvider, CO_PrefContrat, PrefContratAttribute, PrefContrat, Guid> DataProvider
        {
            get { return this.InstanceFor<ContratPrefDataProvider>(); }
        }
    }
}
