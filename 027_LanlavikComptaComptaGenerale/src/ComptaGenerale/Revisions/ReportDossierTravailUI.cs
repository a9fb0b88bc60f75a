/*
 * Holds the options for carrying a working dossier over to a destination period: whether specific
 * questions and worksheets are included, and, for both branch and account comments, whether they
 * carry over and whether all of them do.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class ReportDossierTravailUI
    {
        [Data.Key]
        public Guid Key { get; set; }

        public Guid PeriodeDestinationId { get; set; }

        public bool EstQuestionEtFeuilTrvSpecifique { get; set; }

        public bool EstCommentaireBrancheReportable { get; set; }

        public bool EstTousCommentaireBranche { get; set; }

        public bool EstCommentaireCompteReportable { get; set; }

        public bool EstTousCommentaireCompte { get; set; }

    }
}
