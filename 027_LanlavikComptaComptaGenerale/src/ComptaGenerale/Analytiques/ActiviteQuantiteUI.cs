using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Résultat des calculs de stocks sur les activités pour la période sélectionnée.
    /// </summary>
    public class CelluleValeurQuantiteUI
    {
        #region Propriétés

        /// <summary>
        /// Ordre de la quantité.
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// Contexte dossier associé au résultat.
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Valeur calculée du stock de l'année N.
        /// Il ne peut y avoir de valeur négative.
        /// </summary>
        public decimal? Valeur { get; set; }

        /// <summary>
        /// Indicateur d'édition possible de la quantité.
        /// </summary>
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Contexte exercice associé au résultat.
        /// </summary>
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Identifiers are not nullable; when unset they read as Guid.Empty.
        /// </summary>
        public Guid AxeId { get; set; }

        public Guid QuantiteId { get; set; }

        public Guid ActiviteId { get; set; }

        /// <summary>
        /// Indique si la valeur de cette cellule est totalisée.
        ///  - Cellule calculée de la ligne activité catégorie 1a / 2a du 2nd niveau / 3a du 3eme niveau etc ...
        /// </summary>
        public bool EstCelluleTotal { get; set; }

        /// <summary>
        /// Indique si la valeur de cette cellule est totalisée.
        ///  - Cellule calculée de la ligne activité catégorie global du 1er niveau / de la catégorie 1b du 2nd niveau / 3b du 3eme niveau etc ...
        /// </summary>
        public bool EstCelluleTotalGlobal { get; set; }

        /// <summary>
        /// Indique que l'activité de la ligne a un lien avec une activité d'un code activité situé à un niveau 
        /// hiérarchique inférieur
        /// Vrai pour les lignes suivantes :
        ///    - 2a pour le 2nd niveau,
        ///    - 3a pour le 3ème niveau,
        ///    - 4a pour le 4ème niveau,
        ///    - 1b pour le 2nd niveau,
        ///    - 2b pour le 3ème niveau,
        ///    - 3b pour le 4ème niveau,
        /// </summary>
        public bool EstCalculAutoSousActivite { get; set; }

        /// <summary>
        /// Code de l'activité associée à cette cellule.
        /// </summary>
        public CodeActivite CodeActivite { get; set; }

        #endregion
    }

    /// <summary>
    /// Résultat des calculs de stocks sur les activités pour la période sélectionnée.
    /// </summary>
    public class ColonneQuantiteUI
    {
        #region Propriétés

        /// <summary>
        /// Indicateur de la valeur calculée modifiée par l'utilisateur.
        /// </summary>
        public bool EstModifieeParForcageUtilisateur { get; set; }

        /// <summary>
        /// Indicateur de quantité désignée comme calculée.
        /// </summary>
        public bool EstQuantiteCalculee { get; set; }

        /// <summary>
        /// Indicateur de quantité désignée comme cumulable.
        /// </summary>
        public bool EstQuantiteCumulable { get; set; }

        /// <summary>
        /// Indicateur de quantité désignée comme modifiable.
        /// </summary>
        public bool EstQuantiteModifiable { get; set; }

        /// <summary>
        /// Indicateur de lien entre quantité et dossier valorisé.
        /// </summary>
        public bool ExisteLienQuantiteSurDossier { get; set; }

        /// <summary>
        /// Format d'affichage de la quantité.
        /// </summary>
        public String Format { get; set; }

        /// <summary>
        /// Libellé de la quantité apparaissant en colonne.
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre de la quantité.
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// Identifiant de la quantité.
        /// </summary>
        public Guid QuantiteId { get; set; }

        /// <summary>
        /// TypeExercice est paramètré à Standard ou NACC.
        /// </summary>
        public TypeExercice TypeExercice { get; set; }

        #endregion
    }

    /// <summary>
    /// Critères de recherche des stocks d'activités.
    /// </summary>
    [DataContract]
    public class FiltreConsultationCalculsAnaUI
    {
        #region Propriétés

        /// <summary>
        /// Identifiant de la période 
        /// Obligatoire soit au niveau exercice, soit période.
        /// </summary>
        [DataMember]
        public Guid? PeriodeId { get; set; }

        #endregion
    }

    /// <summary>
    /// Ligne de stocks d'activités associés métier.
    /// </summary>
    public class LigneActiviteUI
    {
        /// <summary>
        /// Informations calculées lors de la consultation de stocks analytiques.
        /// </summary>
        #region Propriétés

        /// <summary>
        /// Libellé du 1er niveau de l'axe / projet structure.
        /// </summary>
        public String LibelleAxe { get; set; }

        /// <summary>
        /// Libellé du regroupement affiché en première ligne dans l'écran IHM.
        /// </summary>
        public String Regroupement { get; set; }

        /// <summary>
        /// Libellé de l'activité du code activité considéré.
        /// </summary>
        public String LibelleActivite { get; set; }

        /// <summary>
        /// Indique si la ligne de résultats est une ligne total comprenant les cellules sommées.
        /// </summary>
        public bool EstLigneTotal { get; set; }

        /// <summary>
        /// Indique si la ligne de résultats est une ligne total final comprenant les cellules sommées.
        /// </summary>
        public bool EstLigneTotalGlobal { get; set; }

        /// <summary>
        /// Résultats des stocks calculés pour chaque code activité et axe / structure.
        /// </summary>
        public List<CelluleValeurQuantiteUI> ListeCellule { get; set; }

        /// <summary>
        /// Code de l'activité considérée.
        /// </summary>
        public CodeActivite CodeActivite { get; set; }

        #endregion
    }

    /// <summary>
    /// Résultats des stocks d'activités et des quantités physiques.
    /// </summary>
    public class ModeleQuantiteUI
    {
        #region Propriétés

        /// <summary>
        /// Code de la ligne à afficher dans écran IHM.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libellé de la ligne à afficher dans l'écran IHM.
        /// </summary>
        public String Libelle { get; set; }

        /// <summary>
        /// Ordre.
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// <see cref="LigneActiviteUI"/>
        /// </summary>
        public List<LigneActiviteUI> ListeLigne { get; set; }

        /// <summary>
        /// <see cref="ColonneQuantiteUI"/>
        /// </summary>
        public List<ColonneQuantiteUI> ListeColonne { get; set; }

        #endregion
    }
}
