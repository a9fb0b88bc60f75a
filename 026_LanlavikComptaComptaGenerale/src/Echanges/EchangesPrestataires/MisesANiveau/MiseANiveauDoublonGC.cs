using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
  /// <summary>
  /// La classe <see cref="MiseANiveauDoublonGC"/> permet la mise à niveau de fichiers des versions Ciel à SDI et supérieures (SQL) vers une version de Doublon de GC.
  /// </summary>
  public class MiseANiveauDoublonGC : MiseANiveauFormatV13CollaboratifEchangePrest
  {
    private readonly EchangeEcriture _echangeEcriture;

    /// <summary>
    /// Construit une nouvelle instance de <see cref="MiseANiveauDoublonGC"/>.
    /// </summary>
    /// <param name="fournisseur">Fournisseur de données des échanges prestataires.</param>
    /// <param name="definition">Paramétrage du format des échanges prestataires de la version 13.</param>
    /// <param name="entrepotDonnees">Entrepôt de données pour les échanges prestataires en versions collaboratives.</param>
    public MiseANiveauDoublonGC(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
      : base(fournisseur, definition, entrepotDonnees)
    {
      // Gives access to the entry table and column names used to read and match rows.
      _echangeEcriture = new EchangeEcriture();
    }

    /// <inheritdoc />
    protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
    {
      BusinessResult br = new BusinessResult();

      // A null container is not an error. It returns an empty successful result.
      if (conteneur != null)
      {
        // Tells the preload which columns of the entry table form the functional id, so it can
        // match entries by those columns.
        DescriptionTableIdFonctionnelEcriture descriptionTableIdFonctionnel = new DescriptionTableIdFonctionnelEcriture
        {
          NomTable = _echangeEcriture.NomTable,
          NomColonneCollaCreation = _echangeEcriture.CollaCreation.ColumnName,
          NomColonneSiteCreation = _echangeEcriture.SiteCreation.ColumnName,
          NomColonneNoOrdre = _echangeEcriture.NoOrdre.ColumnName,
          NomColonneDateCreation = _echangeEcriture.DtCreation.ColumnName,
          NomColonneProvenance = _echangeEcriture.ProvenanceEcriId.ColumnName
        };

        var listeEcrituresProvenanceGC = RechercheEcritureRules.PrechargerListeEcritureProvenanceGC(conteneur, Fournisseur, descriptionTableIdFonctionnel, Definition);
        // A failed preload stops processing. The dictionary is left untouched and the failure is
        // returned.
        br.Merge(listeEcrituresProvenanceGC);

        if (br.IsSuccess)
        {
          foreach (IDataTransferContainerRow ligneEcriture in conteneur[_echangeEcriture.NomTable])
          {
            // Only entries whose origin is the unit commercial management one are checked for
            // duplicates.
            if (RechercheEcritureRules.DonnerProvenanceEcriture(ligneEcriture.Field<int?>(_echangeEcriture.ProvenanceEcriId.ColumnName)).Equals(ProvenanceEcriture.UnitaireGC))
            {
              // On construit l'IdFonctionnel à partir de la ligne d'écriture du conteneur
              IdFonctionnelEcriture idFonctionnel = new IdFonctionnelEcriture();
              // The id is built with the unit origin from the other accounting product as its
              // origin, unlike the row's own origin. The returned filter type drives the search
              // that follows.
              TypeFiltreCollaCreation typeFiltre = RechercheEcritureRules.InitialiserIdFonctionnel(
                idFonctionnel,
                ligneEcriture.Field<string>(_echangeEcriture.CollaCreation.ColumnName),
                ligneEcriture.Field<string>(_echangeEcriture.SiteCreation.ColumnName),
                ligneEcriture.Field<int>(_echangeEcriture.NoOrdre.ColumnName),
                ligneEcriture.Field<DateTime?>(_echangeEcriture.DtCreation.ColumnName),
                ligneEcriture.Field<int?>(_echangeEcriture.ProvenanceEcriId.ColumnName),
                Definition,
                ProvenanceEcriture.UnitaireCiel);

              // The search runs against the preloaded list, so no per-row query is made here.
              var ecritureGC = RechercheEcritureRules.DonnerEcritureSuivantIdFonctionnel(idFonctionnel, typeFiltre, listeEcrituresProvenanceGC.Value);

              if (ecritureGC != null && !ecritureGC.Id.IsNullOrEmpty())
              {
                // The time is dropped so the key matches the dictionary keys by day only. Value is
                // read without a check, which assumes the id builder set a creation date.
                idFonctionnel.DateCreation = idFonctionnel.DateCreation.Value.Date;
                EntityKey idFonctionnelKey = EntityKey.Create(idFonctionnel);

                // Once a matching commercial management entry exists, the pending duplicate for
                // this id is removed. A missing key is simply ignored.
                if (EntrepotDonnees.DicoDoublonEcritureGCId.ContainsKey(idFonctionnelKey))
                  EntrepotDonnees.DicoDoublonEcritureGCId.Remove(idFonctionnelKey);
              }
            }
          }
        }
      }

      return br;
    }
  }
}
