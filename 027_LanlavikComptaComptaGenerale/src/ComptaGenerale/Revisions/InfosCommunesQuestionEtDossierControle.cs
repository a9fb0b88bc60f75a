/*
 * Holds the fields a question and a control dossier share: a Guid key, a code, a label and an
 * exercise-specific flag.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class InfosCommunesQuestionEtDossierControle
    {
        [Data.Key]
        public Guid Key { get; set; }
        public string Code { get; set; }
        public bool EstSpecifiqueExo { get; set; }
        public string Libelle { get; set; }
    }
}
