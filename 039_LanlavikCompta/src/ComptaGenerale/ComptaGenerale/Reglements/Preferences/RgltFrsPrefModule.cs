/*
 * Manages the dossier-level preferences for supplier payments: it maps preference data kinds to
 * grid data types and lookups, opens a folder picker for directory values, and switches some
 * preferences between editable and read-only depending on another preference. When a value
 * changes, GererAccessibiliteProprietes finds the preference that depends on the current one and
 * passes it to SurchargerAccessibilite. That method names the controlling preference and calls
 * VerifierAccessibiliteAvecBool or VerifierAccessibiliteSansBool. Both read the controlling value
 * at the level where the dependent preference can still be edited. The lookup for report
 * preferences gets an Initialize handler that limits the report list to supplier payment reports
 * for the current dossier and collaborator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences
{
	public class RgltFrsPrefModule : PreferenceDossierModuleBase<CO_PrefRgltFrs, RgltFrsPrefDataProvider, ParametrageRgltFrsPrefAttribute, TypeParametrageRgltFrs>
	{
        /// <summary>
        /// Runs the base handling for the dossier-level value first, then recomputes which
        /// dependent preference is editable.
        /// </summary>
        protected override void ChangementValeurEsclave(object valeurCourante, object valeurPrecedente)
        {
            base.ChangementValeurEsclave(valeurCourante, valeurPrecedente);
            GererAccessibiliteProprietes();
        }   
        
        /// <summary>
        /// A change of the master-level value only recomputes accessibility; the base handler is
        /// not called here.
        /// </summary>
        protected override void ChangementValeurMaitre(object valeurCourante, object valeurPrecedente)
        {
            GererAccessibiliteProprietes();
        }

        /// <summary>
        /// Maps the current preference to the one it controls. CalculerDateAvecReport controls
        /// ReportDateMaxi, ReportDateMaxi controls PeriodiciteReporterMax,
        /// UtiliserPeriodiciteCategorie controls PeriodCateoPreavis, and Analytique controls
        /// SaisirCodificationAnalytiquePayePrev. Only that one direct dependent is passed on from
        /// here.
        /// </summary>
        private void GererAccessibiliteProprietes()
        {            
            PreferenceComptaView<TypeParametrageRgltFrs> prefs = null;
            if (CurrentItems.CurrentItem.EnumIdentifiant == TypeParametrageRgltFrs.CalculerDateAvecReport)
            {
                prefs = CurrentItems.FirstOrDefault(x => { return x.EnumIdentifiant == TypeParametrageRgltFrs.ReportDateMaxi; });
            } else if(CurrentItems.CurrentItem.EnumIdentifiant == TypeParametrageRgltFrs.UtiliserPeriodiciteCategorie){
                prefs = CurrentItems.FirstOrDefault(x => { return x.EnumIdentifiant == TypeParametrageRgltFrs.PeriodCateoPreavis; });
            } else if(CurrentItems.CurrentItem.EnumIdentifiant == TypeParametrageRgltFrs.ReportDateMaxi) {
                prefs = CurrentItems.FirstOrDefault(x => { return x.EnumIdentifiant == TypeParametrageRgltFrs.PeriodiciteReporterMax; });
            } else if(CurrentItems.CurrentItem.EnumIdentifiant == TypeParametrageRgltFrs.Analytique) {
                prefs = CurrentItems.FirstOrDefault(x => { return x.EnumIdentifiant == TypeParametrageRgltFrs.SaisirCodificationAnalytiquePayePrev; });
            }


            // The dependent is null when the current preference controls nothing, or when the
            // dependent is not among CurrentItems. In both cases nothing is updated.
            if (prefs != null)
            {
                SurchargerAccessibilite(prefs);                
            }
        }

        /// <summary>
        /// Inverse of the mapping in GererAccessibiliteProprietes. It names the controlling
        /// preference of each dependent and picks the rule: for a bool, the control must be true;
        /// otherwise any non-null value will do. Every other preference goes to the base rules.
        /// </summary>
        protected override void SurchargerAccessibilite(PreferenceComptaView<TypeParametrageRgltFrs> preference)
        {            
            switch (preference.EnumIdentifiant) 
            {
                case TypeParametrageRgltFrs.SaisirCodificationAnalytiquePayePrev:
                    VerifierAccessibiliteAvecBool(preference, TypeParametrageRgltFrs.Analytique);
                    break;
                case TypeParametrageRgltFrs.PeriodiciteReporterMax:
                    VerifierAccessibiliteSansBool(preference, TypeParametrageRgltFrs.ReportDateMaxi);
                break;
                case TypeParametrageRgltFrs.PeriodCateoPreavis:
                    VerifierAccessibiliteSansBool(preference, TypeParametrageRgltFrs.UtiliserPeriodiciteCategorie);
                break;
                case TypeParametrageRgltFrs.ReportDateMaxi:
                    VerifierAccessibiliteAvecBool(preference, TypeParametrageRgltFrs.CalculerDateAvecReport);
                break;
                default:
                    base.SurchargerAccessibilite(preference);
                    break;
            }
        }

        /// <summary>
        /// Makes the preference editable only when the controlling value is a true bool. A false
        /// value, a null value, a missing controlling preference, or a value that is not a bool all
        /// give ReadOnly.
        /// </summary>
        private void VerifierAccessibiliteAvecBool(PreferenceComptaView<TypeParametrageRgltFrs> preference, TypeParametrageRgltFrs typeParamVerif)
        {            
            RightType droit;            
            bool? valeur = null;
           
            var preferenceVerif = CurrentItems.FirstOrDefault(x => { return x.EnumIdentifiant == typeParamVerif; });

            // Picks the most specific level at which the dependent is not read-only: the dossier
            // (esclave) value, then the master value, and otherwise the standard value. The
            // control is read at that same level.
            if (preference.Accessibilite != RightType.ReadOnly)
            {
                if (preferenceVerif != null && preferenceVerif.ValeurEsclave != null)
                {
                    valeur = preferenceVerif.ValeurEsclave.Valeur as bool?;
                }
            } 
            else if(preference.AccessibiliteMaitre != RightType.ReadOnly) 
            {
                if (preferenceVerif != null && preferenceVerif.ValeurMaitre != null)
                {                    
                    valeur = preferenceVerif.ValeurMaitre.Valeur as bool?;
                }
            }
            else
            {
                if (preferenceVerif != null && preferenceVerif.ValeurStandard != null)
                {
                    valeur = preferenceVerif.ValeurStandard.Valeur as bool?;
                }
            }

            // GetValueOrDefault turns null into false. For example, a Valeur holding the string
            // "true" gives null from the as-cast, and so the result is ReadOnly.
            droit = valeur.GetValueOrDefault() ? RightType.Update : RightType.ReadOnly;
            AffecterAccessibilite(preference, droit);
        }

        /// <summary>
        /// Same choice of level as VerifierAccessibiliteAvecBool, but the test is only whether a
        /// value exists. A value of 0 or false still gives Update; only null gives ReadOnly.
        /// </summary>
        private void VerifierAccessibiliteSansBool(PreferenceComptaView<TypeParametrageRgltFrs> preference, TypeParametrageRgltFrs typeParamVerif)
        {
            RightType droit;
            var preferenceVerif = CurrentItems.FirstOrDefault(x => { return x.EnumIdentifiant == typeParamVerif; });
            object valeur = null;

            if (preference.Accessibilite != RightType.ReadOnly)
            {
                if (preferenceVerif != null && preferenceVerif.ValeurEsclave != null)
                {
                    valeur = preferenceVerif.ValeurEsclave.Valeur;
                }
            }
            else if (preference.AccessibiliteMaitre != RightType.ReadOnly)
            {
                if (preferenceVerif != null && preferenceVerif.ValeurMaitre != null)
                {
                    valeur = preferenceVerif.ValeurMaitre.Valeur;
                }
            }
            else
            {
                if (preferenceVerif != null && preferenceVerif.ValeurStandard != null)
                {
                    valeur = preferenceVerif.ValeurStandard.Valeur;
                }
            }

            droit = valeur != null ? RightType.Update : RightType.ReadOnly;
            AffecterAccessibilite(preference, droit);
      }

        /// <summary>
        /// Binaire preferences are edited as booleans and directory paths as strings. All other
        /// data kinds use the base mapping.
        /// </summary>
        public override Lanlavik.Data.DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            switch (typeDonnee)
            {
                case TypeDonneePreference.Binaire:
                    return DynamicDataType.Boolean;                    
                case TypeDonneePreference.Repertoire:
                    return DynamicDataType.String;
                default:
                    return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);                    
            }
        }

		/// <summary>
		/// Chooses the lookup used to edit a cell from the preference's data kind.
		/// </summary>
		public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeParametrageRgltFrs preferenceEnum, DynamicCell cellule)
		{
            switch (typeDonnee)
            {
                case TypeDonneePreference.Binaire:
                    return LookupKindsManager.GetKind("EnumBooleenLookupCombo");
                case TypeDonneePreference.EtatRF:
                    // For report preferences, the Initialize handler is attached to this cell's
                    // lookup events before the lookup kind is returned. The handler then sets the
                    // report filter each time that lookup initializes.
                    PrefEtatLookupModule.LookupEvents[cellule].Initialize += RgltFrsPrefModule_Initialize;                    
                    return (LookupKindBase)LookupKindsManager.GetKind("CO.Common.PrefEtatLookupKind");                    
                case TypeDonneePreference.ModeGenNoPiece:
                    return LookupKindsManager.GetKind("CO.Reglements.ModeGenererNoPiece");
                case TypeDonneePreference.ModeGenDtPiece:
                    return LookupKindsManager.GetKind("CO.Reglements.ModeGenererDtPiece");
                case TypeDonneePreference.ModeAlimLibSEPA:
                    return LookupKindsManager.GetKind("CO.Reglements.ModeAlimLibelleSepa");
                default:
                    return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
            }
		}

        /// <summary>
        /// Directory preferences always allow their command, so the folder picker stays available.
        /// This holds whatever access level the base would give.
        /// </summary>
        public override bool ObtenirCanExecuteCommandeDePreference(PreferenceComptaView<TypeParametrageRgltFrs> preferenceComptaView)
        {
            if (preferenceComptaView.TypeDonnee == TypeDonneePreference.Repertoire)
            {
                return true;
            }
            else
            {
                return base.ObtenirCanExecuteCommandeDePreference(preferenceComptaView);
            }
            
        }

        /// <summary>
        /// Gives directory preferences the folder picker as their command. Other kinds keep
        /// whatever action the base provides.
        /// </summary>
        protected override Action<PreferenceComptaView<TypeParametrageRgltFrs>> ObtenirExecutedCommandeDePreference(PreferenceComptaView<TypeParametrageRgltFrs> preferenceComptaView)
        {
            if (preferenceComptaView.TypeDonnee == TypeDonneePreference.Repertoire)
            {
                return ObtenirExecutedCommandePourCheminRepertoire;
            }
            else 
            {
                return base.ObtenirExecutedCommandeDePreference(preferenceComptaView);
            }
            
        }

        #region Commande chemin de fichier

        /// <summary>
        /// Opens a folder picker that starts at the current dossier-level path. It uses null when
        /// that value is not a string. On cancel nothing changes.
        /// </summary>
        private void ObtenirExecutedCommandePourCheminRepertoire(PreferenceComptaView<TypeParametrageRgltFrs> preferenceComptaView)
        {            
            System.Windows.Forms.FolderBrowserDialog saveFileDialog = new System.Windows.Forms.FolderBrowserDialog();
            saveFileDialog.SelectedPath = preferenceComptaView.ValeurEsclave.Valeur as string;
            saveFileDialog.ShowNewFolderButton = true;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen path is written to whichever value level the base reports as
                // modifiable, not always the dossier-level value read above. BeginEdit is called
                // before the assignment so the change goes through the value view's edit cycle.
                IPreferenceComptaValeurView valeurView = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceComptaView);
                valeurView.BeginEdit();
                valeurView.Valeur = saveFileDialog.SelectedPath;
            }            
        }   

        #endregion

        #region "Liste des états de type règlement"

        /// <summary>
        /// Limits the report lookup to reports of type RglFrs, within the dossier and for the
        /// collaborator of the default UI context.
        /// </summary>
        private void RgltFrsPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<Administrations.GenerateurEtats.EtatQuery> e)
        {
            e.Params.ListeTypeEtat = new List<Editions.Enumerations.TypeEtat> { Editions.Enumerations.TypeEtat.RglFrs };

            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
            // Pour éviter de filtrer les états suivant les conditions AccesDroit/DroitsCo des états.
            e.Params.FiltrerConditions = false;
        }

        #endregion
        
        /// <summary>
        /// Gets the module's data provider instance from InstanceFor, keyed by the provider's
        /// Description.
        /// </summary>
        public override PreferenceDataProviderBase<RgltFrsPrefDataProvider, CO_PrefRgltFrs, ParametrageRgltFrsPrefAttribute, TypeParametrageRgltFrs, Guid> DataProvider
        {
            get { return InstanceFor<RgltFrsPrefDataProvider>(PreferenceDataProviderBase<RgltFrsPrefDataProvider, CO_PrefRgltFrs, ParametrageRgltFrsPrefAttribute, TypeParametrageRgltFrs, Guid>.Description); }
        }

        /// <summary>
        /// Always true for this module; what grouping does is decided by the base class.
        /// </summary>
        protected override bool GererRegroupement
        {
            get { return true; }
        }
	}
}
