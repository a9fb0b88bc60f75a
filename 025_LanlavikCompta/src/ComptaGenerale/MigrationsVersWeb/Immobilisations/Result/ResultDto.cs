/*
 * Reports a batch outcome with completion and error flags, a total count, a Treated wrapper and a
 * list of errors.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Result
{
    public class ResultDto
    {
        public bool IsComplete { get; set; }
        public bool HasError { get; set; }
        public int Total { get; set; }
        public Treated Treated { get; set; }
        public List<MessageError> Errors { get; set; }
    }
}
