/*
 * Wraps a list of TVA codes; the list is null until assigned.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public class CodeTVAUI
    {
        public List<TVA> ListeCodeTVA { get; set; }
    }
}
