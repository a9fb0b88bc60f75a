/*
 * Lists payment means valued 0 (Especes) to 10 (MoyenDePaiementProvisoire) in declaration order,
 * so Especes is the default.
 */
using System.Xml.Serialization;

namespace Lanlavik.Data.FacturX.Extended.Enums
{
    public enum TypesPaiement
    {
        Especes,

        Cheque,

        Virement,

        PaiementCompteBancaire,

        PaiementCarteBancaire,

        Prelevement,

        MoyenDePaiement,

        VirementSEPA,

        PrelevementSEPA,

        Report,

        MoyenDePaiementProvisoire,
    }
}
