/*
 * Holds the last module visa, which callers can both read and replace.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Visa;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces
{
    public interface IVisaModule
    {
        VisaModule DernierVisaModule { get; set; }
    }
}
