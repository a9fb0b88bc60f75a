#region Bibliothèques à inclure

using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.Common;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Module declare pour le parametrage des preferences de la gestion par poste ---  
    /// </summary>    
    public class SaisiePrefSauvegardeModule : PreferencePosteModuleBase<CO_PrefSvg, SauvegardePrefDataProvider, PrefSauvegardeAttribute, PrefSauvegarde>
    {
        /// <summary>
        /// Retourne pour un type de sous-repertoire de sauvegarde local, le chemin d'accès local détaillé en fonction du type de sous-repertoire
        /// </summary>
        /// <param name="typeSousRepSauvegarde">Le type de sous-répertoire</param>
        /// <param name="cheminDossiers">Le chemin défini par la préférence</param>
        /// <returns>le chemin de destination local</returns>
        internal static string ObtientRepertoireLocalDeSauvegarde(TypeSousRepertoire? typeSousRepSauvegarde, string cheminDossiers)
        {
            // The local backup root is always a "Sauve" folder under the given path; Path.Combine
            // throws on a null path and drops the prefix if the second part is rooted.
            string cheminFinal = Path.Combine(cheminDossiers, "Sauve");
            // A null or SansSousRepertoire type leaves the path as root\Sauve, since no case below
            // matches it.
            if (typeSousRepSauvegarde != null)
            {
                switch (typeSousRepSauvegarde)
                {
                    case TypeSousRepertoire.ParTypeDatesJmA:
                        {
                            // For a run on 5 March 2024 this adds "20240305", so each day gets its
                            // own folder that is never reused.
                            cheminFinal = Path.Combine(cheminFinal, String.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", DateTime.Now));
                            break;
                        }
                    case TypeSousRepertoire.ParTypeJour:
                        {
                            // The weekday name follows the current culture, e.g. "mardi" under
                            // fr-FR, so only seven folders rotate and each is reused a week later.
                            cheminFinal = Path.Combine(cheminFinal, String.Format(CultureInfo.CurrentCulture, "{0:dddd}", DateTime.Now));
                            break;
                        }
                    case TypeSousRepertoire.ParTypeMois:
                        {
                            // The month name also follows the current culture, e.g. "mars", giving
                            // twelve folders reused a year later.
                            cheminFinal = Path.Combine(cheminFinal, String.Format(CultureInfo.CurrentCulture, "{0:MMMM}", DateTime.Now));
                            break;
                        }
                }
            }
            return cheminFinal;
        }

        #region Implémentation des accesseurs

        public override PreferenceDataProviderBase<SauvegardePrefDataProvider, CO_PrefSvg, PrefSauvegardeAttribute, PrefSauvegarde, string> DataProvider
        {
            get
            {
                return InstanceFor<SauvegardePrefDataProvider>(PreferenceDataProviderBase<SauvegardePrefDataProvider, CO_PrefSvg, PrefSauvegardeAttribute, PrefSauvegarde, string>
              .Description);
            }
        }
        #endregion


        #region Méthodes génériques

        /// <summary>
        /// Obtient le Lookup spécifique à associer à une cellule de la grille des préférences compta.
        /// </summary>
        /// <param name="typeDonnee">Le type de la donnée manipulée par la préférence.</param>
        /// <param name="preferenceEnum">La valeur énuméré du paramétrage préférence concernée.</param>
        /// <param name="cellule">La cellule réalisant le paramétrage.</param>
        /// <returns>LookupKindBase associé.</returns>
        public override Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, PrefSauvegarde preferenceEnum, DynamicCell cellule)
        {
            Lanlavik.Windows.Lookups.LookupKindBase lookupKindBase;
            switch (typeDonnee)
            {
                case TypeDonneePreference.TypeDossierSvg:
                    // Each backup-specific data type maps to its own named lookup kind; any other
                    // type falls back to the base module.
                    lookupKindBase = Lanlavik.Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.TransfPS.TypeDossier");
                    break;
                case TypeDonneePreference.ConditionSvg:
                    lookupKindBase = Lanlavik.Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.TransfPS.ConditionSvg");
                    break;
                case TypeDonneePreference.TypeSousRepertoire:
                    lookupKindBase = Lanlavik.Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.TransfPS.TypeSousRepertoire");
                    break;
                case TypeDonneePreference.RemonterDocuments:
                    lookupKindBase = Lanlavik.Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.TransfPS.RemonterDocuments");
                    break;
                case TypeDonneePreference.SauvegardeDocuments:
                    lookupKindBase = Lanlavik.Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.TransfPS.SauvegardeDocuments");
                    break;
                default:
                    lookupKindBase = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }
            return lookupKindBase;
        }
        /// <summary>
        /// Obtient le DataType dont doit disposer le champ associé à une cellule de la grille des préférences compta.
        /// </summary>
        /// <param name="typeDonnee">Le type de la donnée manipulée par la préférence.</param>
        /// <returns>DynamicDataType associé.</returns>
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            DynamicDataType dataType;
            switch (typeDonnee)
            {
                case TypeDonneePreference.TypeDossierSvg:
                    dataType = DynamicDataType.TypedEnum;
                    break;
                case TypeDonneePreference.TypeSousRepertoire:
                case TypeDonneePreference.ConditionSvg:
                    // Both enumerations are edited as whole numbers with no decimals, so the cell
                    // stores their integer value.
                    dataType = DynamicDataType.Integer;
                    break;
                case TypeDonneePreference.EmplacementSvgLocal:
                    // A long string type is used because a local backup path can exceed the usual
                    // preference string length.
                    dataType = DynamicDataType.String;
                    break;
                default:
                    dataType = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
                    break;
            }

            return dataType;
        }

        #endregion

        /// <summary>
        /// Indique si la gestion des regroupement est gérée par le module.
        /// </summary>
        protected override bool GererRegroupement
        {
            // Le module dispose d'un cas de regroupement
            get { return true; }
        }

        protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<PrefSauvegarde>> listePreference)
        {
            // Find returns null when an entry is absent, and List.Remove(null) then returns false
            // without throwing.
            PreferenceCompta<PrefSauvegarde> valueemplacement = listePreference.Find(e => e.EnumIdentifiant == PrefSauvegarde.EmplacementSvgLocalRegroupe);
            PreferenceCompta<PrefSauvegarde> valuetypesousRep = listePreference.Find(e => e.EnumIdentifiant == PrefSauvegarde.TypeSousRepertoireRegroupe);

            // On supprime les valeurs trouvées
            listePreference.Remove(valueemplacement);
            listePreference.Remove(valuetypesousRep);

            // on complète la colonne aide
            listePreference.Where(preference => preference.EnumIdentifiant == PrefSauvegarde.TypeDossier).FirstOrDefault().Aide = DonnerAidePreferenceRepertoireLocalSvg(listePreference);

            // Récupération des type de Dossier de type "Sauvegarde"
            List<PreferenceCompta<PrefSauvegarde>> listpreferenceTypeDossier = listePreference.FindAll(e => e.EnumIdentifiant == PrefSauvegarde.ConditionSvg);
            // The ConditionSvg entries are hidden from the grid after the help text is built, so
            // they are removed last.
            listePreference.RemoveRange(listpreferenceTypeDossier);
        }

        private string DonnerAidePreferenceRepertoireLocalSvg(List<PreferenceCompta<PrefSauvegarde>> listePreference)
        {
            // A partir de la liste, on récupère les valeurs actuelles du chemin de destination actuel de la sauvegarde locale et du type sousRepertoire
            PreferenceCompta<PrefSauvegarde> preferenceEmblacement = listePreference.Where(preference => preference.EnumIdentifiant == PrefSauvegarde.TypeSousRepertoire).FirstOrDefault();
            // Stays SansSousRepertoire at the Systeme level or when the stored value is not a
            // TypeSousRepertoire, so the help shows root\Sauve.
            TypeSousRepertoire typeSousRepertoire = TypeSousRepertoire.SansSousRepertoire;

            // The value read matches the level currently being edited, so the help reflects what
            // this level would apply.
            switch (NiveauModifiable)
            {
                case TypeNiveauPreference.Esclave:
                    if(preferenceEmblacement.ValeurEsclave.Valeur is TypeSousRepertoire)
                    {
                        typeSousRepertoire = (TypeSousRepertoire)preferenceEmblacement.ValeurEsclave.Valeur;
                    }
                    break;
                case TypeNiveauPreference.Maitre:
                    if ( preferenceEmblacement.ValeurMaitre.Valeur is TypeSousRepertoire)
                    {
                        typeSousRepertoire = (TypeSousRepertoire)preferenceEmblacement.ValeurMaitre.Valeur;
                    }
                    break;
                case TypeNiveauPreference.Standard:
                    if (preferenceEmblacement.ValeurStandard.Valeur is TypeSousRepertoire)
                    {
                        typeSousRepertoire = (TypeSousRepertoire)preferenceEmblacement.ValeurStandard.Valeur;
                    }
                    break;
                case TypeNiveauPreference.Systeme:
                    // Nothing to do ;-)
                    break;
            }
            // The help text shows the path the backup would use today, which changes daily, weekly
            // or monthly with the subfolder type.
            return String.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Common.PreferenceForm.SauvegardeRepertoireLocal"), ObtientRepertoireLocalDeSauvegarde(typeSousRepertoire, Lanlavik.Compta.Common.ApplicationHelper.ObtenirRepertoireDossiers()));
        }


        public override void InitialiserContexte()
        {
            base.InitialiserContexte();
            // indique que les données provient des preferences du maître
            Contexte.ContextePrefTransfPS.EstValeurMaitreSurTablePrefTransfPS = true;
        }

        protected override BusinessResult Controler(IEnumerable<PreferenceCompta<PrefSauvegarde>> listePreferenceCompta)
        {
            BusinessResult resultat = new BusinessResult();
            PreferenceCompta<PrefSauvegarde> preferenceSVGsurThisPoste = new PreferenceCompta<PrefSauvegarde>();
            PreferenceCompta<PrefSauvegarde> preferenceEmplacementSVGLocale = new PreferenceCompta<PrefSauvegarde>();

            // On recupere les deux valeurs
            foreach (PreferenceCompta<PrefSauvegarde> preferenceCompta in listePreferenceCompta)
            {
                switch (preferenceCompta.EnumIdentifiant)
                {
                    case PrefSauvegarde.SauvegardeSurCeP:
                        // Both objects start as empty preferences so the checks below still run
                        // when one entry is absent from the list.
                        preferenceSVGsurThisPoste = listePreferenceCompta.FirstOrDefault(p => p.EnumIdentifiant == PrefSauvegarde.SauvegardeSurCeP);
                        break;
                    case PrefSauvegarde.EmplacementSvgLocal:
                        preferenceEmplacementSVGLocale = listePreferenceCompta.FirstOrDefault(p => p.EnumIdentifiant == PrefSauvegarde.EmplacementSvgLocal);
                        break;
                }
            }
            // si la preference de sauvegarde en local est sur true, et que l'emplaccement n'est pas valide, on affiche un message d'erreur
            if ((preferenceSVGsurThisPoste.ValeurEsclave.Valeur != null) && (preferenceSVGsurThisPoste.ValeurEsclave.Valeur.Equals(true)))
            {
                // A location that is null, empty or only whitespace counts as missing.
                if (((preferenceEmplacementSVGLocale.ValeurEsclave.Valeur == null) || (String.IsNullOrWhiteSpace(preferenceEmplacementSVGLocale.ValeurEsclave.Valeur.ToString())))
                    )
                {
                    // The error is attached to EmplacementSvgLocal so that cell is the one
                    // flagged, not the switch.
                    resultat.AddError<PrefSauvegarde>(p => PrefSauvegarde.EmplacementSvgLocal, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.Sauvegarde.Sauvegarde.ErreurEmplacementSauvegardeManuelle");
                }


            }
            return resultat;
        }
    }
}
