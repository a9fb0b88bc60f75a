using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Contexte de la consultation du GL.
    /// </summary>
    [DataContract]
    public class ContexteConsultationGL
    {
        /// <summary>
        /// Compte courant choisi.
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Cycle de fonctionnement courant choisi.
        /// </summary>
        [DataMember]
        public System.Guid CycleIdFonc { get; set; }

        /// <summary>
        /// Date de début de la consultation. (permet de préremplir le filtre)
        /// </summary>
        [DataMember]
        public System.DateTime? DateDebutConsultation { get; set; }

        /// <summary>
        /// Date de fin de la consultation. (permet de préremplir le filtre)
        /// </summary>        
        [DataMember]
        public System.DateTime? DateFinConsultation { get; set; }

        /// <summary>
        /// Indique si le calcul de consultation s'effectue en mode extra comptable (bilan ou gestion).
        /// </summary>        
        [DataMember]
        public bool EstCalculExtraComptable { get; set; }

        /// <summary>
        /// Indique si le mode affichage GL est en mode compte bridé.
        /// </summary>        
        [DataMember]
        public bool EstCompteBride { get; set; }        

        /// <summary>
        /// Indique si le GL a été ouvert depuis une application externe. (scen, gestion des accés)
        /// </summary>        
        [DataMember]
        public bool EstDepuisApplicationExterne { get; set; }
                        
        /// <summary>
        /// Indique si la consultation est ouverte depuis un autre GL (entree manuelle, gl facture, etc ..)
        /// </summary>        
        [DataMember]
        public bool EstOuvertureAutreGL { get; set; }        

        /// <summary>
        /// Activité récupérée par l'application selon le dossier en cours.
        /// </summary>                
        [DataMember]
        public CodeActivite GLAnaActivite { get; set; }
        
        /// <summary>
        /// Type de filtre fonctionnel des affectations analytiques.
        /// </summary>        
        [DataMember]
        public EtatAffectationAnalytique? GLAnaFiltreAffectations { get; set; }

        /// <summary>
        /// Filtre sur l'etat présence de mouvement stock ou approvisionnement.
        /// </summary>        
        [DataMember]
        public EtatCompteStockAppro? GLAnaFiltreEtatCompteStockAppro { get; set; }

        /// <summary>
        /// ActiveStockAppro lorsuq'on est en affichage analytique.
        /// </summary>
        [DataMember]
        public bool? GLAnaEstGestionStockApproActivee { get; set; }

        /// <summary>
        /// Identifiant de l'exercice demandé par l'appelant (pour savoir si la période consultée est à cheval sur plusieurs exercices).
        /// </summary>
        [DataMember]
        public System.Guid? ExerciceIdDemande { get; set; }
             
        /// <summary>
        /// Identifiant du mouvement sélectionné.
        /// </summary>        
        [DataMember]
        public System.Guid? IdMouvementSelectionne { get; set; }

        /// <summary>
        /// Libelle du projet GA.
        /// </summary>        
        [DataMember]
        public string LibBranche { get; set; }
        
        /// <summary>
        /// Libellé de la nature de la branche.
        /// </summary>        
        [DataMember]
        public string LibNatureBranche { get; set; }

        /// <summary>
        /// Mode de gestion fiscale.
        /// </summary>        
        [DataMember]
        public ModeFiscalGestion ModeFiscalGestion { get; set; }

        /// <summary>
        /// Module ayant lancé l'appel.
        /// </summary>        
        [DataMember]
        public ModuleAppelant ModuleAppelant { get; set; }

        /// <summary>
        /// Periode de situation sélectionnée au fonctionnement courant
        /// </summary>        
        [DataMember]
        public System.Guid? PeriodeSituationId { get; set; }
       
        /// <summary>
        /// Type de l'operateur ayant lancé le GL.
        /// </summary>        
        [DataMember]
        public ProgTrvBrancheType TypeBranche { get; set; }

        /// <summary>
        /// Liste des intervalles autorisés.
        /// </summary>
        [ DataMember ]
        public List<short> ListeIntervallesAutorises { get; set; }

        /// <summary>
        /// Liste des détails associés aux intervalles (compte d'attente, racine,...)
        /// </summary>
        [ DataMember ]
        public List<IntervalleDetail> ListeIntervalleDetail { get; set; }

        /// <summary>
        /// Liste des intervalles interdits.
        /// </summary>
        [ DataMember ]
        public List<short> ListeIntervallesInterdits { get; set; }
    }
}
