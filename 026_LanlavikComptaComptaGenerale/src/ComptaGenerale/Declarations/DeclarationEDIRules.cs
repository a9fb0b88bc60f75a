/*
 * Maps an EDI recipient code to a recipient type, defaulting to Autre. Both tests run in turn, so
 * the OGA test wins: a code that starts with DGFIP and also contains OGA yields OGA.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    public static partial class DeclarationEDIRules
    {
        public static TypeDestinataireEDI ObtenirTypeDestinataireDepuisCodeDestinataire(string codeDestinataire)
        {
            TypeDestinataireEDI typeDestinataire = TypeDestinataireEDI.Autre;

            if (codeDestinataire.StartsWith("DGFIP"))
            {
                typeDestinataire = TypeDestinataireEDI.DGFIP;
            }

            if (codeDestinataire.Contains("OGA"))
            {
                typeDestinataire = TypeDestinataireEDI.OGA;
            }

            return typeDestinataire;
        }

    }
}
