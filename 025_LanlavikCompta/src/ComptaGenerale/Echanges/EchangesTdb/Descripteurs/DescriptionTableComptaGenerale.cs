using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
    /// <summary>
    /// Description de table des indicateurs du tableau de bord (schéma CO).
    /// </summary>
    public abstract class DescriptionTableTbIndicateur
        : DescripteurTableEchangeBasique
    {
        /// <inheritdoc/>
        public override string Schema => "CO";

        /// <summary>Retourner la valeur de la colonne DomaineID.</summary>
        public abstract DataColumn DonnerColonneDomaineId();

        /// <summary>Retourner la valeur de la colonne TbIndicateurId.</summary>
        public abstract DataColumn DonnerColonneTbIndicateurId();

        /// <summary>Retourner le nom du champ PerimetreId, null par défaut.</summary>
        public virtual string DonnerNomChampPerimetreId() { return null; }

    }

    /// <summary>Description de table du tableau de bord (schéma CO).</summary>
    public abstract class DescriptionTableTbBord
        : DescripteurTableEchangeBasique
    {
        /// <inheritdoc/>
        public override string Schema => "CO";

        /// <summary>Retourner la valeur de la colonne DomaineID.</summary>
        public abstract DataColumn DonnerColonneDomaineId();

        /// <summary>Retourner la valeur de la colonne TbBordId.</summary>
        public abstract DataColumn DonnerColonneTbBordId();

        /// <summary>Retourner le nom du champ PerimetreId, null par défaut.</summary>
        public virtual string DonnerNomChampPerimetreId() { return null; }
    }
}
