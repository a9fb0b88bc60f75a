using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Colonnes de la table des paramètres annuels d'un code TVA, liée à la table des codes TVA par le code.
    /// </summary>
    public class EchangeTVAExo
    {
        public virtual string NomTable { get { return "TVAExo"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }
        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }
        public virtual DataColumn TVACode { get { return new DataColumn("TVACode", typeof(System.String)); } }
        public virtual DataColumn CompteNumero { get { return new DataColumn("CompteNumero", typeof(System.String)); } }
        public virtual DataColumn TauxLibre { get { return new DataColumn("TauxLibre", typeof(System.Decimal)); } }
    }
}
