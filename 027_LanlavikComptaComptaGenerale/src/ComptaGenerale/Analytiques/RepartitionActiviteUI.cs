using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Affectation de compte faite sur la structure niveau 1 sur sous activité.
    /// </summary>
    public class AffectationAnalytiqueMvtUI
    {
        #region Propriétés

        /// <summary>
        /// AxeId is the key, so there can be only one assignment set per axis.
        /// </summary>
        [Key]
        public Guid AxeId { get; set; }

        /// <summary>
        /// Nullable; null means editability was not set.
        /// </summary>
        public Boolean? EstModifiable { get; set; }

        /// <summary>
        /// La liste des activités parent avec leur découpe sur les activités structures de l'ensemble des activités 
        /// feuilles de schéma.
        /// </summary>
        public List<LigneAffectationAnalytique> ListeAffectations { get; set; }

        #endregion
    }

    /// <summary>
    /// Same content as SaisieRepartitionAnalytiqueUI, plus EstGereDecoupe.
    /// </summary>
    public class ParametreSaisieRepartitionAnalytique : IInformationsRepartitionAnalytiqueUI
    {
        #region propriétés privées

        private List<LigneAffectationAnalytique> _lignes;
        private TotalAffectationAnalytique _totalARepartir;
        private TotalAffectationAnalytique _totalReparti;

        private Guid? _compteId;
        private Guid _anaAxeId;
        private Guid _exerciceId;
        private Guid _dossierId;
        private int _precisionDevise;
        private Boolean _estGereDecoupe;

        #endregion
        #region Constructeurs

        #endregion
        #region Propriétés

        // <summary>
        /// Liste des lignes de même activité et même compte au débit et au crédit
        /// </summary>
        public List<LigneAffectationAnalytique> Lignes
        {
            get
            {
                // Created on first read, so this getter never returns null.
                if (_lignes == null)
                {
                    _lignes = new List<LigneAffectationAnalytique>();
                }
                // There is no setter: callers fill the returned list in place.
                return _lignes;
            }
        }

        /// <summary>
        /// Caracteristiques montant des lignes de même activité et même compte au débit et au crédit
        /// </summary>
        public TotalAffectationAnalytique TotalARepartir
        {
            get
            {
                // Created on first read, so this getter never returns null; setting it to null
                // only resets it to a new empty total on the next read.
                if (_totalARepartir == null)
                {
                    _totalARepartir = new TotalAffectationAnalytique();
                }
                return _totalARepartir;
            }
            set
            {
                _totalARepartir = value;
            }
        }

        /// <summary>
        /// Caracteristiques montant des lignes de même activité et même compte au débit et au crédit
        /// </summary>
        public TotalAffectationAnalytique TotalReparti
        {
            get
            {
                // Same lazy rule as TotalARepartir: it is never null when read.
                if (_totalReparti == null)
                {
                    _totalReparti = new TotalAffectationAnalytique();
                }
                return _totalReparti;
            }
            set
            {
                _totalReparti = value;
            }
        }

        /// <summary>
        /// Le compte sélectionné où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid? CompteId
        {
            get
            {
                return _compteId;
            }
            set
            {
                _compteId = value;
            }
        }

        /// <summary>
        /// La structure sélectionnée où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid AnaAxeId
        {
            get
            {
                return _anaAxeId;
            }
            set
            {
                _anaAxeId = value;
            }
        }

        /// <summary>
        /// L'exercice sélectionné où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid ExerciceId
        {
            get
            {
                return _exerciceId;
            }
            set
            {
                _exerciceId = value;
            }
        }

        /// <summary>
        /// Le dossier sélectionné où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return _dossierId;
            }
            set
            {
                _dossierId = value;
            }
        }

        /// <summary>
        /// La précision de la devise en cours d'utilisation 
        /// </summary>
        public int PrecisionDevise
        {
            // Number of decimals of the currency, used when rounding the amounts split.
            get
            {
                return _precisionDevise;
            }
            set
            {
                _precisionDevise = value;
            }
        }

        /// <summary>
        /// The only member that SaisieRepartitionAnalytiqueUI lacks.
        /// </summary>
        public Boolean EstGereDecoupe
        {
            get
            {
                return _estGereDecoupe;
            }
            set
            {
                _estGereDecoupe = value;
            }
        }

        #endregion

        #region Méthodes
        #endregion
    }

    /// <summary>
    /// Split entry for one activity; the entry details sit in SaisieRepartitionAnalytique, which
    /// may be null.
    /// </summary>
    public class RepartitionActiviteUI : IRepartitionActivite
    {
        #region Propriétés

        public Guid ActiviteARepartirId { get; set; }

        public CodeActivite CodeActivite { get; set; }

        public Boolean EstReporteeExerciceSuivant { get; set; }

        /// <summary>
        /// Id is the key for the data layer.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        public String Libelle { get; set; }

        public Int32 Ordre { get; set; }

        public SaisieRepartitionAnalytiqueUI SaisieRepartitionAnalytique { get; set; }

        #endregion
    }

    /// <summary>
    /// Infos Front utilisé pour la saisie ... Objet non repris dans le BackEnd
    /// Quand ce sera le cas cet objet renhéritera de SaisieRepartitionAnalytique de backend.
    /// </summary>
    #region SaisieRepartitionAnalytique

    public class SaisieRepartitionAnalytiqueUI : IInformationsRepartitionAnalytiqueUI
    {
        #region propriétés privées

        /// <summary>
        /// Same lazy-creation rule as in ParametreSaisieRepartitionAnalytique: Lignes,
        /// TotalARepartir and TotalReparti are never null when read.
        /// </summary>
        private List<LigneAffectationAnalytique> _lignes;
        private TotalAffectationAnalytique _totalARepartir;
        private TotalAffectationAnalytique _totalReparti;

        private Guid? _compteId;
        private Guid _anaAxeId;
        private Guid _exerciceId;
        private Guid _dossierId;
        private int _precisionDevise;

        #endregion
        #region Constructeurs

        #endregion
        #region Propriétés

        // <summary>
        /// Liste des lignes de même activité et même compte au débit et au crédit
        /// </summary>
        public List<LigneAffectationAnalytique> Lignes
        {
            get
            {
                // Created on first read; there is no setter, so callers fill the list in place.
                if (_lignes == null)
                {
                    _lignes = new List<LigneAffectationAnalytique>();
                }
                return _lignes;
            }
        }

        /// <summary>
        /// Caracteristiques montant des lignes de même activité et même compte au débit et au crédit
        /// </summary>
        public TotalAffectationAnalytique TotalARepartir
        {
            get
            {
                // Setting this to null only resets it to a new empty total on the next read.
                if (_totalARepartir == null)
                {
                    _totalARepartir = new TotalAffectationAnalytique();
                }
                return _totalARepartir;
            }
            set
            {
                _totalARepartir = value;
            }
        }

        /// <summary>
        /// Caracteristiques montant des lignes de même activité et même compte au débit et au crédit
        /// </summary>
        public TotalAffectationAnalytique TotalReparti
        {
            get
            {
                if (_totalReparti == null)
                {
                    _totalReparti = new TotalAffectationAnalytique();
                }
                return _totalReparti;
            }
            set
            {
                _totalReparti = value;
            }
        }

        /// <summary>
        /// Le compte sélectionné où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid? CompteId
        {
            get
            {
                return _compteId;
            }
            set
            {
                _compteId = value;
            }
        }

        /// <summary>
        /// La structure sélectionnée où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid AnaAxeId
        {
            get
            {
                return _anaAxeId;
            }
            set
            {
                _anaAxeId = value;
            }
        }

        /// <summary>
        /// L'exercice sélectionné où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid ExerciceId
        {
            get
            {
                return _exerciceId;
            }
            set
            {
                _exerciceId = value;
            }
        }

        /// <summary>
        /// Le dossier sélectionné où on désire répartir les lignes de même activité au débit et au crédit
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return _dossierId;
            }
            set
            {
                _dossierId = value;
            }
        }

        /// <summary>
        /// La précision de la devise en cours d'utilisation 
        /// </summary>
        public int PrecisionDevise
        {
            get
            {
                return _precisionDevise;
            }
            set
            {
                _precisionDevise = value;
            }
        }
        #endregion

        #region Méthodes
        #endregion
    }
    #endregion

    /// <summary>
    /// Grid description for the allocation entry: the columns are axes and the rows are lines of
    /// cells.
    /// </summary>
    public class ParamSaisieAffectationUI
    {
        #region Propriétés

        public Boolean EstMultiAxe { get; set; }

        public Guid ContexteDossierId { get; set; }

        public Guid ContexteExerciceId { get; set; }

        public List<ParamSaisieAffectationColonneUI> ListeColonne { get; set; }

        public List<ParamSaisieAffectationLigneUI> ListeLigne { get; set; }

        #endregion
    }

    public class ParamSaisieAffectationColonneUI
    {
        #region Propriétés

        /// <summary>
        /// One column per axis; AxeId is the column key.
        /// </summary>
        [Key]
        public Guid AxeId { get; set; }

        public String Titre { get; set; }

        public String InfoBulle { get; set; }

        #endregion
    }

    public class ParamSaisieAffectationLigneUI
    {
        #region Propriétés

        public Boolean EstLigneActiviteDecoupe { get; set; }

        public Boolean EstMultiAxe { get; set; }

        public List<ParamSaisieAffectationCelluleUI> ListeCellule { get; set; }

        /// <summary>
        /// The key here is a PropParamSaisieAffectation value, not a Guid, so its equality decides
        /// which rows count as the same.
        /// </summary>
        [Key]
        public PropParamSaisieAffectation PropParamSaisieAffectation { get; set; }

        #endregion
    }

    public class ParamSaisieAffectationCelluleUI
    {
        #region Propriétés

        /// <summary>
        /// Cell key; it stays Guid.Empty until a caller sets it.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Valeur de la ligne activité ou de l'axe utilisé pour renseigner la cellule afin d'être réaffichée dans le contexte de l'IHM associé.
        /// </summary>
        public Object Valeur { get; set; }

        /// <summary>
        /// Indique que la découpe a déjà été saisie sur la ligne / colonne considérée.
        /// </summary>
        public Boolean EstCelluleActiviteDecoupe { get; set; }

        /// <summary>
        /// Allocation lines attached to this cell; null until assigned.
        /// </summary>
        public List<LigneAffectationAnalytique> ListeLigneAffectationAnalytique { get; set; }

        #endregion
    }
}
