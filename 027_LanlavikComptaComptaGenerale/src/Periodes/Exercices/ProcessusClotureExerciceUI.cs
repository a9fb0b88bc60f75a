using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcritures;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
	/// UIEntity représentant la classe de saisi Processus de clotûre.
	/// </summary>
	public class ProcessusClotureExerciceUI
    {
        /// <summary>
        /// Id du dossier
        /// </summary>       
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de l'exercice à clôturer
        /// </summary> 
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Contient les propriétés nécessaires à la fonctionnalité arrêté/validation des écritures
        /// </summary> 
        public ArreteEtValidationEcrituresUI ArreteEtValidationEcrituresUI { get; set; }

        /// <summary>
        /// Contient les propriétés de la fonctionnaité Extournes des exercices
        /// </summary>
        public GenererExtournesUI GenererExtournesUI { get; set; }

        /// <summary>
        /// Contient les propriétés de la fonctionnaité clture des immobilisations
        /// </summary>
        public ClotureImmosUI ClotureImmosUI { get; set; }

        /// <summary>
        /// Contient les propriétés de la fonctionnaité Report des valeurs
        /// </summary>
        public ReportValeursUI ReportValeursUI { get; set; }

        /// <summary>
        /// Contient les propriétés de la fonctionnaité Report ANs
        /// </summary>
        public ReportANouveauxUI ReportANouveauxUI { get; set; }

        /// <summary>
        /// Contient les propriétés de la fonctionnaité Affectation du résultat (par page carcatéristiques exercices)
        /// </summary>
        public AffectationResultatUI AffectationResultatUI { get; set; }

        /// <summary>
        /// Contient les propriétés de la fonctionnaité de création de l'exercice
        /// </summary>
        public CreationExerciceUI CreationExerciceUI { get; set; }

        /// <summary>
        /// Contient les propriétés de la fonctionnaité Clotûre des stocks
        /// </summary>
        public ClotureStocksUI ClotureStocksUI { get; set; }
    }

    /// <summary>
    /// Création de l'Exercice suivant
    /// sélectionné à partir d'un "règlement" de l'exercice précédent
    /// </summary>
    public class CreationExerciceUI
    {
        /// <summary>
        /// Exercice de sélection courant
        /// </summary>
        public Exercice ExerciceN { get; set; }

        /// <summary>
        /// Exercice de sélection suivant ExerciceN
        /// </summary>
        public Exercice ExerciceN1 { get; set; }
    }

    /// <summary>
    /// Parameters passed to the entry-lock and entry-validation feature. The two call-origin flags
    /// tell which screen started the call, validation of entries or the monthly closing, so the
    /// same processing can adapt its behaviour to the caller.
    /// </summary>
    public class ParametreVerrouillageMouvementsEtValidationEcritures
    {
        /// <summary>
        /// The properties below are backed by explicit fields but add no logic. They behave exactly
        /// like auto-properties, so Guid fields start as Guid.Empty and booleans start as false
        /// until they are set.
        /// </summary>
        private Guid _exerciceId;

        private Guid _dossierId;

        private bool _appelValidationEcritures;

        /// <summary>
        /// Both origin flags can be true at once, or false at once. The only thing that sets them
        /// is whatever the caller writes.
        /// </summary>
        private bool _appelArreteMensuel;

        /// <summary>
        /// Afficher une demande de synchro des soldes à l'utilisateur ?
        /// </summary>
        public bool AfficherSynchroApresValidation
        { get; set; }

        /// <summary>
        /// Id de l'exercice d'ArreteEtValidationEcritures
        /// </summary>
        public Guid ExerciceId { get => _exerciceId; set => _exerciceId = value; }

        /// <summary>
        /// Id du dossier d'ArreteEtValidationEcritures
        /// </summary>
        public Guid DossierId { get => _dossierId; set => _dossierId = value; }

        /// <summary>
        /// L'appel est il effectué à partir de la validation des écritures
        /// </summary>
        public bool AppelValidationEcritures { get => _appelValidationEcritures; set => _appelValidationEcritures = value; }

        /// <summary>
        /// L'appel est il effectué à partir de l'arrêté mensuel Isalys
        /// </summary>
        public bool AppelArreteMensuel { get => _appelArreteMensuel; set => _appelArreteMensuel = value; }
    }

    /// <summary>
    /// UIEntity représentant un noeud lors de la construction du processus de clôture
    /// </summary>
    public class NoeudProcessusClotureExercice
    {

        /// <summary>
        /// Représente l'étape du processus
        /// </summary>
        public EtapeProcessusCloture Etape { get; set; }

        /// <summary>
        /// Le libelle du noeud
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Représente les noeuds enfants
        /// </summary>
        public List<NoeudProcessusClotureExercice> ListeNoeudEnfant { get; set; }
    }
}
