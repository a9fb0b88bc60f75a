namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
  using System.Globalization;
  using System.Linq;
  using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
  using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
  using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
  using Lanlavik.Data;
  using Lanlavik.Data.Transfer;

  /// <summary>
  /// Met à niveau le fichier d'échange de la V1.3 EchangePrestataire "Lien des dossiers étalons" pour la version V13b.
  /// </summary>
  public class MiseANiveauFormatV13LienDossierEtalon : MiseANiveauFormatV13EchangePrestBase
  {
    private EchangeLienDossierEtalon lienDossierEtalon;

    private EchangeLienDossierEtalonRole lienDossierEtalonRole;

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13LienDossierEtalon"/>.
    /// </summary>
    /// <param name="fournisseur">Le fournisseur des données d'échanges prestataires.</param>
    /// <param name="definition">Les paramètres de la mise à niveau.</param>
    public MiseANiveauFormatV13LienDossierEtalon(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition)
      : base(fournisseur, definition)
    {
      this.lienDossierEtalon = new EchangeLienDossierEtalon();
      this.lienDossierEtalonRole = new EchangeLienDossierEtalonRole();
    }

    /// <summary>
    /// Met a niveau le conteneur unique.
    /// </summary>
    /// <param name="conteneur">Le conteneur à niveau.</param>
    /// <returns>Une <see cref="BusinessResult"/>.</returns>
    protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
    {
      // Rows are read before the relation and tables are dropped, because the child role rows can
      // only be reached through that relation.
      BusinessResult business = this.ConteneurLienDossierEtalonVersEntiteLienDossierEtalon(conteneur);

      // The relation goes before either table, and the child role table before the parent link
      // table.
      conteneur.DropRelation(this.lienDossierEtalon.NomTable, this.lienDossierEtalonRole.NomTable);

      EchangeLienDossierEtalonRole echangeLienDossierEtalonRole = new EchangeLienDossierEtalonRole();
      conteneur.DropTable(echangeLienDossierEtalonRole.NomTable);

      EchangeLienDossierEtalon echangeLienDossierEtalon = new EchangeLienDossierEtalon();
      conteneur.DropTable(echangeLienDossierEtalon.NomTable);

      return business;
    }

    /// <summary>
    /// Construit les entités du type <see cref="LienDossierEtalon"/> à partir d'un conteneur unique.
    /// </summary>
    /// <param name="conteneur">Le conteneur.</param>
    /// <returns>Une <see cref="BusinessResult"/> contenant les entités.</returns>
    private BusinessResult ConteneurLienDossierEtalonVersEntiteLienDossierEtalon(IDataTransferContainer conteneur)
    {
      BusinessResult business = new BusinessResult();
      if (conteneur != null)
      {
        // Every row is linked to the upgrade definition's DossierId, not to a folder id read from
        // the row.
        foreach (var row in conteneur[this.lienDossierEtalon.NomTable])
        {
          var continuer = true;
          LienDossierEtalon lienCourant = new LienDossierEtalon();
          lienCourant.DossierId = this.Definition.DossierId;

          // Without a DossierId there is nothing to link, so each row is skipped and no lookup is
          // made.
          if (lienCourant.DossierId.IsNullOrEmpty())
          {
            continue;
          }

          lienCourant.DossierEtalonCode = row.Field<string>(this.lienDossierEtalon.DossierEtalonCode.ColumnName);

          // The existing links are looked up once per row and used both to spot duplicates and to
          // decide whether the row is added.
          var busDonner = this.Fournisseur.DonnerListeLienDossierEtalon(lienCourant.DossierId);
          if (busDonner.IsSuccess && !busDonner.Value.IsNullOrEmpty())
          {
            // An exact, case-sensitive code match with a link the folder already has marks the row
            // so it is not kept as new.
            continuer = busDonner.Value.FirstOrDefault(l => string.Equals(l.DossierEtalonCode, lienCourant.DossierEtalonCode)) == null;
          }

          lienCourant.Ordre = row.Field<short>(this.lienDossierEtalon.Ordre.ColumnName);

          lienCourant.ListeRoleAssocies = new System.Collections.Generic.List<RoleEtalon>();
          foreach (var rowRoleEtalon in conteneur.GetChildRows(row, this.lienDossierEtalonRole.NomTable))
          {
            // The short is parsed as text and then checked with IsDefined, because TryParse also
            // accepts numbers that match no enum member; undefined role ids are dropped.
            if (System.Enum.TryParse(rowRoleEtalon.Field<short>(this.lienDossierEtalonRole.RoleEtalonId.ColumnName).ToString(CultureInfo.InvariantCulture), out RoleEtalon roleEtalon) && System.Enum.IsDefined(typeof(RoleEtalon), roleEtalon))
            {
              lienCourant.ListeRoleAssocies.Add(EnumHelper.GetValueOfEnum<RoleEtalon>(rowRoleEtalon.Field<short>(this.lienDossierEtalonRole.RoleEtalonId.ColumnName)));
            }
          }

          // When the lookup fails the row is not added, but its failure is still merged into the
          // result below.
          if (busDonner.IsSuccess)
          {
            // The row is added even when it duplicates an existing link; the last argument carries
            // whether it should go on.
            conteneur.AddRow(this.lienDossierEtalon.NomEntite, lienCourant, continuer);
          }

          // Each row's lookup result is merged, so a single failed lookup is enough to make the
          // overall result fail.
          business.Merge(busDonner);
        }
      }

      return business;
    }
  }
}
