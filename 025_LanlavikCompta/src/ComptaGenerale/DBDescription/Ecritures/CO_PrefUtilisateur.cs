/*
 * Holds two user preferences. Each value is nullable, so it can be absent, and is tagged with its
 * PrefUtilisateur identifier through the attribute.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures
{
    public class CO_PrefUtilisateur
    {
        [PrefUtilisateur(EnumIdentifiant = PrefUtilisateur.SaisieParDefaut)]
        public MasqueSaisieEcriture? SaisieParDefaut { get; set; }

        /// <summary>
        /// This flag has no PrefUtilisateur attribute, so it is not bound to an identifier the way
        /// the tagged properties are.
        /// </summary>
        public bool EstSaisieParDefautObligatoire { get; set; }

        [PrefUtilisateur(EnumIdentifiant = PrefUtilisateur.PositionnementPeriode)]
        public bool? PositionnementPeriode { get; set; }

        public bool EstPositionnementPeriodeObligatoire { get; set; }
    }
}
