/*
 * Summary of an import run: completion and error flags, a total count, treated details and the
 * collected error messages.
 */
using Lanlavik.Data;
using System.Collections.Generic;
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Result
{
    public class ResultImport
    {
        public bool IsComplete { get; set; }
        public bool HasError { get; set; }
        public int Total { get; set; }
        public Treated Treated { get; set; }
        public List<MessageError> Errors { get; set; }
    }
}
