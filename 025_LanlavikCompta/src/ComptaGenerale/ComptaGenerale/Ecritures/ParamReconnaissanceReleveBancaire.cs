using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres de la reconnaissance automatique des opérations d'un relevé bancaire.
    /// </summary>
    public class ParamReconnaissanceReleveBancaire
    {
        /// <summary> Identifiant du dossier. </summary>
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        public Guid ExerciceId { get; set; }

        /// <summary> Compte bancaire du relevé. </summary>
        public CompteBancaire CompteBancaire { get; set; }

        /// <summary> Journal du relevé. </summary>
        public Journal Journal { get; set; }

        /// <summary> Taille du numéro de compte du dossier. </summary>
        public short TailleNumeroCompte { get; set; }

        /// <summary> Mode de tenue de la comptabilité. </summary>
        public ModeTenueComptabilite? TypeComptabilite { get; set; }

        /// <summary> Le dossier est assujetti à la TVA. </summary>
        public bool EstAssujettiTVA { get; set; }

        /// <summary> Le compte reconnu est affecté au mouvement. </summary>
        public bool EstCompteAffecter { get; set; }

        /// <summary> La catégorie détectée est utilisée. </summary>
        public bool UtiliseCategorieDetectee { get; set; }
    }
}
