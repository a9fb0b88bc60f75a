using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Refresh scenario of a user preference, keyed by domain, so one instance per domain.
    /// </summary>
    public class ScenarioActuPrefUtilUI
    {
        /// <summary>
        /// Identifiant du domaine courant.
        /// </summary>
        [Key]
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Label of the selected preference.
        /// </summary>
        public String Libelle { get; set; }

        /// <summary>
        /// Liste des masques de saisie possibles dans le cas ou la préf uti sélectionnée est de type méta data.
        /// </summary>
        public List<MasqueSaisieEcriture> ListeMasqueSaisieEcriture { get; set; }
        /// <summary>
        /// Chemin complet du fichier courant.
        /// </summary>
        public String CheminFichierComplet { get; set; }
        /// <summary>
        /// Nom du dernier fichier ouvert sur lequel le scenario à été appliqué.
        /// </summary>
        public String NomDernierFichierOuvert { get; set; }
        /// <summary>
        /// Nom du dernier fichier enregistré sur lequel le scenario à été appliqué.
        /// </summary>
        public String NomDernierFichierEnregistre { get; set; }
        /// <summary>
        /// Liste des paramètres ou scenarios associés pour l'actualisation du masque de la saisie des écritures.
        /// </summary>
        public List<ParametreActualisation> ListeParametreSaisieEcriture { get; set; }
        /// <summary>
        /// Liste des paramètres ou scenarios associés pour l'actualisation de la consultation des Relevés bancaires.
        /// </summary>
        public List<ParametreActualisation> ListeParametreReleveBancaire { get; set; }
        /// <summary>
        /// Liste des paramètres ou scenarios associés pour l'actualisation de la consultation/édition des ecritures sur la période.
        /// </summary>
        public List<ParametreActualisation> ListeParametreVue { get; set; }
    }
}
