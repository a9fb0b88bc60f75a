using Lanlavik.GI.External.GestionInterne.Tiers;
using System;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
  /// <summary>
  /// Site record with address, contacts, billing code and responsible collaborator. Unlike the
  /// other types shown, it has no DataContract or DataMember attributes, so a serializer applies
  /// its default rules.
  /// </summary>
  public class SiteV2
  {
    #region Propriétés

    public Guid Id { get; set; }
    public AdresseV2 Adresse { get; set; }
    public string Code { get; set; }
    public string Libelle { get; set; }
    public string Email { get; set; }
    /// <summary>
    /// Nullable, so a site may have no responsible collaborator.
    /// </summary>
    public Guid? CollaborateurResponsableId { get; set; }
    public string Telephone { get; set; }
    public bool NePasMontrerListes { get; set; }

    public string Fax { get; set; }
    public string IndicatifFacturation { get; set; }

    #endregion
  }
}
