/*
 * Plain container for search criteria with no logic of its own: an account range, a movement date
 * range, a label, two flags, amount bounds and a list of selected ids.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
    using System;
    using System.Collections.Generic;

    public class FiltreRechercheEcritures 
    {
        public String CompteDebut { get; set; }

        public String CompteFin { get; set; }

        public DateTime DateMouvementDebut { get; set; }

        public DateTime DateMouvementFin { get; set; }

        public bool EstCommentairePresent { get; set; }

        public bool EstEnDoublon { get; set; }

        public String Libelle { get; set; }

        /// <summary>
        /// Both amount bounds are nullable, so either limit can be left unset.
        /// </summary>
        public Decimal? MontantMin { get; set; }

        public Decimal? MontantMax { get; set; }

        public List<Guid> ListeExercicesSelectionnes { get; set; }
    }
}
