/*
 * Shows a read-only list of transfer-report entries and derives the screen's labels and column
 * visibility from the report type. InitialiserModule is the entry point: it stores the report type
 * and then loads the given list. All the other properties are computed on read from TypeRapport.
 * The header label, the three column visibilities and the transfer-type label are marked as
 * depending on TypeRapport, and CompteurRapport also counts the currently loaded items.
 * TypeRapport is stored through the static TypeRapportProperty registration.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPS;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Module de gestion de la consultation d'un rapport de transfert poste serveur.
    /// </summary>
    public class ConsultationRapportTransfPSModule : UIListModule<RapportTransfPSUI, RapportTransfPSUIView>
    {
        /// <summary>
        /// Instancie un nouveau module de consultation de rapport de transfert poste serveur.
        /// </summary>
        public ConsultationRapportTransfPSModule() : base(UIModuleBaseOptions.ReadOnly) { }

        /// <summary>
        /// Initialise le module à partir d'une liste de rapports de transfert poste serveur.
        /// </summary>
        public void InitialiserModule(List<RapportTransfPSUI> listeRapportTransfPS, TypeRapportTransfPS typeRapport)
        {
            // The report type is stored before the entities are loaded, so the type-driven
            // properties already match when the list fills.
            TypeRapport = typeRapport;
            CurrentEntities.LoadFrom(listeRapportTransfPS);
        }

        /// <summary>
        /// Retourne le contenu du label du compteur des folders concernés.
        /// </summary>
        public string CompteurRapport
        {
            get
            {
                // The total covers every current item, while the warning count keeps only entries
                // whose Statut is Warning; for example, five items with two warnings give 2 and 5.
                var total = CurrentItems.Count;
                var totalWarnings = CurrentItems.Where(dossier => dossier.Entity.Statut == TypeStatutRapportTransfPS.Warning).Count();

                string compteurRapport = String.Empty;
                // Both update report types use the CompteurMAJ text, and every other type uses
                // CompteurDossier; each is formatted with the warning count first and the total
                // second.
                if(TypeRapport == TypeRapportTransfPS.MiseAJourEtat || TypeRapport == TypeRapportTransfPS.MiseAJourListeDossier)
                {
                    compteurRapport = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.CompteurMAJ",
                                                                                    System.Threading.Thread.CurrentThread.CurrentUICulture,
                                                                                    totalWarnings,
                                                                                    total);
                }
                else
                {
                    compteurRapport = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.CompteurDossier",
                                                                                    System.Threading.Thread.CurrentThread.CurrentUICulture,
                                                                                    totalWarnings,
                                                                                    total);
                }

                return compteurRapport;
            }
        }

        /// <summary>
        /// Retourne le text de la colonne des dossiers en fonction du type de rapport.
        /// </summary>
        [DependOn(nameof(TypeRapport))]
        public string LibelleColonneDossierMAJ
        {
            get
            {
                string libelle = String.Empty;
                // The header follows the same split as the counter: the MAJ text for the two
                // update types and the Dossier text for the others.
                if (TypeRapport == TypeRapportTransfPS.MiseAJourEtat || TypeRapport == TypeRapportTransfPS.MiseAJourListeDossier)
                {
                    libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.MAJ",
                                                                                    System.Threading.Thread.CurrentThread.CurrentUICulture);
                }
                else
                {
                    libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.Dossier",
                                                                                    System.Threading.Thread.CurrentThread.CurrentUICulture);
                }

                return libelle;
            }
        }

        /// <summary>
        /// Propriété représentant le type de rapport de transfert.
        /// </summary>
        public TypeRapportTransfPS TypeRapport
        {
            get
            {
                // The value is read from and written to the TypeRapportProperty registration
                // declared at the end of the class.
                return GetValue(TypeRapportProperty);
            }
            set
            {
                SetValue(TypeRapportProperty, value);
            }
        }

        /// <summary>
        /// Propriété qui retourne la visibilité de la colonne Destination
        /// </summary>
        [DependOn(nameof(TypeRapport))]
        public System.Windows.Visibility ColDestinationVisibility
        {
            get
            {
                var visibility = System.Windows.Visibility.Visible;

                // The Destination column shows only for Destination reports; every other type
                // collapses it.
                if(TypeRapport != TypeRapportTransfPS.Destination)
                {
                    visibility = System.Windows.Visibility.Collapsed;
                }

                return visibility;
            }
        }

        /// <summary>
        /// Propriété qui retourne la visibilité de la colonne Origine
        /// </summary>
        [DependOn(nameof(TypeRapport))]
        public System.Windows.Visibility ColOrigineVisibility
        {
            get
            {
                var visibility = System.Windows.Visibility.Visible;

                // The Origine column shows only for Origine reports, so at most one of the Origine
                // and Destination columns is visible at a time.
                if (TypeRapport != TypeRapportTransfPS.Origine)
                {
                    visibility = System.Windows.Visibility.Collapsed;
                }

                return visibility;
            }
        }

        /// <summary>
        /// Propriété qui retourne la visibilité de la colonne Type Mise à jour
        /// </summary>
        [DependOn(nameof(TypeRapport))]
        public System.Windows.Visibility ColTypeMiseAJour
        {
            get
            {
                var visibility = System.Windows.Visibility.Visible;

                // The update-type column shows for either update report type and is collapsed for
                // Destination, Origine and any other value.
                if (TypeRapport != TypeRapportTransfPS.MiseAJourEtat &&
                    TypeRapport != TypeRapportTransfPS.MiseAJourListeDossier)
                {
                    visibility = System.Windows.Visibility.Collapsed;
                }

                return visibility;
            }
        }

        /// <summary>
        /// Propriété qui retourne le text pour le type de transfert origine/destination en fonction du type de rapport présent
        /// </summary>
        [DependOn(nameof(TypeRapport))]
        public string LibelleTypeTransfert
        {
            get
            {
                string libelle = String.Empty;

                // Only Destination and Origine get a label; for every other report type, including
                // both update types, the label stays an empty string.
                if (TypeRapport == TypeRapportTransfPS.Destination)
                {
                    libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.Destination");
                }
                else if (TypeRapport == TypeRapportTransfPS.Origine)
                {
                    libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.Origine");
                }

                return libelle;
            }
        }

        /// <summary>
        /// The property registration is keyed by the name TypeRapport and backs that property's
        /// getter and setter.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationRapportTransfPSModule, TypeRapportTransfPS> TypeRapportProperty = new ViewValueProperty<ConsultationRapportTransfPSModule, TypeRapportTransfPS>(nameof(TypeRapport));
    }
}
