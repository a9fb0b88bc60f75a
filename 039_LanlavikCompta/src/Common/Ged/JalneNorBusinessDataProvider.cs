namespace Lanlavik.Compta.Common.Ged
{
  using Compta.Common.Ged.DataProviders;
  using Lanlavik.CFGIP.General.Tiers.GED;
  using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
  using Lanlavik.Compta.ComptaGenerale.Editions;
  using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
  using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs;
  using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs.Commun;
  using GEDRemotingV2_01 = Lanlavik.GED.Remoting.V2_01;
  using GEDRemotingV2_20 = Lanlavik.GED.Remoting.V2_20;
  using Lanlavik.Data;
  using Lanlavik.Runtime.Remoting;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Windows;
  using System.Globalization;

  /// <summary>
  /// Gère la ged Bellatro Office
  /// </summary>
  public class JalneNorBusinessDataProvider : GEDBusinessDataProvider
  {
    #region "membres privés"

    /// <summary>
    /// Description du fournisseur de données
    /// </summary>
    private static Lanlavik.Data.BusinessDataProviderDescription<JalneNorBusinessDataProvider> _description = new Lanlavik.Data.BusinessDataProviderDescription<JalneNorBusinessDataProvider>(Lanlavik.ComponentModel.ObjectScope.Context);

    /// <summary>
    /// <b>True</b> si le service a été initialisé; sinon <b>False</b>.
    /// </summary>
    private bool _estInitialiser;

    /// <summary>
    /// Pour les services
    /// </summary>
    private Lanlavik.ComponentModel.ObjectContext _contextForSercices;

    #endregion "membres privés"

    #region "Constructeur"

    /// <summary>
    /// Initialise une nouvelle instance.
    /// </summary>
    public JalneNorBusinessDataProvider()
    {
    }

    #endregion "Constructeur"

    #region "Globals"

    /// <inheritdoc />
    public static Lanlavik.Data.BusinessDataProviderDescription<JalneNorBusinessDataProvider> Description { get { return _description; } }

    /// <summary>
    /// Retourne le SectionGedDataProvider
    /// </summary>
    private SectionGedDataProvider SectionGedDataProvider
    {
      get
      {
        return InstanceFor<SectionGedDataProvider>(SectionGedDataProvider.Description);
      }
    }

    /// <summary>
    /// Retourne le ParamGedDataProvider
    /// </summary>
    private ParamGedBusinessDataProvider ParamGedDataProvider
    {
      get
      {
        return InstanceFor<ParamGedBusinessDataProvider>(ParamGedBusinessDataProvider.Description);
      }
    }

    #endregion "Globals"

    #region "Méthodes publiques"

    /// <summary>
    /// Permet d'initialiser ise-Office
    /// </summary>
    /// <returns>Résultat contenant les données</returns>
    private Data.BusinessResult Initialiser()
    {
      Data.BusinessResult br = new Data.BusinessResult();

      if (!_estInitialiser)
      {
        Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed> brPara = ObtenirParametrageGED();
        br.Merge(brPara);

        if (br.IsSuccess)
        {
          InitialiserServicesGED(brPara.Value, br);
        }

        _estInitialiser = br.IsSuccess;
      }

      return br;
    }

    /// <summary>
    /// VérifierJalneNorActive
    /// </summary>
    /// <returns>Résultat contenant les données</returns>
    public static Data.BusinessResult<bool> VerifierJalneNorActive()
    {
      Data.BusinessResult<bool> br = new Data.BusinessResult<bool>();

      // Outside proxy mode, no service call is made and the result keeps its default value, false.
      if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Mandataire)
      {
        Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context = new Lanlavik.Progiciel.ServiceModel.ExternalContextV1
        {
          ClientId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.ClientId,
          DomainId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId,
          UserId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.UserId,
          Language = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.Language.TwoLetterISOLanguageName,
          DataSetLabel = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataSetLabel,
          RadicalApplication = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.RadicalApplication,
        };

        Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.PreferencesGeneralesV1> brPrefGenerales = new Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Parametres.PreferencesGeneralesV1>();

        // Appel du service externes des préférences Générales du Dossier
        try
        {
          brPrefGenerales = Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1>().LirePreferencesGenerales(context);
        }
        catch (Lanlavik.ServiceModel.ContractNotExistException ex)
        {
          br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Editions.Preference.ErreursPrefEdition.ExceptionServiceExterne", ex.Message);
        }
        catch (Lanlavik.ServiceModel.ExternalCommunicationException ex)
        {
          br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Editions.Preference.ErreursPrefEdition.ExceptionServiceExterne", ex.Message);
        }

        if (brPrefGenerales.HasViolations(Data.SimpleViolationLevelV2.Error))
        {
          br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Editions.Preference.ErreursPrefEdition.ExceptionServiceExterne", brPrefGenerales.GetAllViolations());
        }

        if (br.IsSuccess)
        {
          // A missing preferences object counts as not enabled.
          br.Value = brPrefGenerales.Value != null && brPrefGenerales.Value.GEDActivee;
        }
      }

      return (br);
    }

    /// <summary>
    /// Permet de savoir si  JalneNor est active et parametrée.
    /// </summary>
    /// <returns>Résultat contenant les données</returns>
    public Data.BusinessResult<bool> VerifierJalneNorActiveEtParametree()
    {
      Data.BusinessResult<bool> br = VerifierJalneNorActive();

      // The store access check runs only when the store is enabled.
      if (br.IsSuccess && br.Value)
      {
        AutorisationAccesRemotingGed(br, true);
      }

      return br;
    }

    /// <summary>
    /// Lancement de BellatroOffice
    /// </summary>
    /// <param name="codeDossier">Code du dossier actif</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    public void LancerApplication(string codeDossier, out Data.BusinessResult br)
    {
      br = new Data.BusinessResult();

      this.LancerApplication(codeDossier, br);

      if (!br.IsSuccess)
      {
        // The store's launch errors from both protocol versions are mapped to this application's
        // messages.
        br.ReplaceMessage(GEDRemotingV2_01.RemotingBusinessErrorKindsGED.Commun.ApplicationNonTrouvee, "Common.Ged.Erreurs.ApplicationJalnenorInexistante");
        br.ReplaceMessage(GEDRemotingV2_01.RemotingBusinessErrorKindsGED.Commun.OuvertureApplicationImpossible, "Common.Ged.Erreurs.ApplicationJalnenorOuvertureImpossible");
        br.ReplaceMessage(GEDRemotingV2_01.RemotingBusinessErrorKindsGED.Commun.OuvertureApplicationImpossibleAccesRefuse, "Common.Ged.Erreurs.ApplicationJalnenorOuvertureImpossibleAccesRefuse");
        br.ReplaceMessage(GEDRemotingV2_20.RemotingBusinessErrorKindsGED.Commun.ApplicationNonTrouvee, "Common.Ged.Erreurs.ApplicationJalnenorInexistante");
        br.ReplaceMessage(GEDRemotingV2_20.RemotingBusinessErrorKindsGED.Commun.OuvertureApplicationImpossible, "Common.Ged.Erreurs.ApplicationJalnenorOuvertureImpossible");
      }
    }

    /// <summary>
    /// Cette méthode permet de retourner les sections de la ged
    /// </summary>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Liste des Sections</returns>
    public List<SectionGed> ObtenirSections(out Data.BusinessResult br)
    {
      br = new Data.BusinessResult();

      List<SectionGed> liste = ObtenirSections(br);

      if (br.IsSuccess && liste != null)
      {
        // Sections are sorted by label, ignoring case, in the current UI culture.
        liste.Sort((a, b) => string.Compare(a.Libelle, b.Libelle, true, CultureInfo.CurrentUICulture));
      }

      return liste;
    }

    /// <summary>
    /// Permet d'obtenir une liste en BR composé d'un objet qui contient les informations du document contenues dans la ged
    /// </summary>
    /// <param name="codeSection">Code section</param>
    /// <param name="filtre">Filtre</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Objet contenant les informations des document de la GED.</returns>
    public IEnumerable<DocumentEditionGed> ObtenirListeInfosDocumentEdition(string codeSection, string filtre, Data.BusinessResult br)
    {
      IEnumerable<DocumentEditionGed> liste = ObtenirListeInfosDocumentEdition(codeSection, br);

      if (liste != null && !string.IsNullOrEmpty(filtre))
      {
        string[] filtres = filtre.Split(';');
        // Filters are split on ';' and compared exactly and case-sensitively with the stored
        // extension, which includes the dot, e.g. ".pdf;.xlsx". The filtering runs lazily.
        liste = liste.Where(d => filtres.Contains(d.Infos.Extension));
      }

      return liste;
    }

    /// <summary>
    /// Permet d'obtenir une liste en BR composé d'un objet qui contient les informations du document contenues dans la ged
    /// </summary>
    /// <param name="codeSection">Code section</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Objet contenant les informations des document de la GED.</returns>
    public IEnumerable<DocumentEditionGed> ObtenirListeInfosDocumentEdition(string codeSection, Data.BusinessResult br)
    {
      SectionGed section = null;

      // if code seciton is filled // test vide ne doit pas etre nul
      if (!string.IsNullOrEmpty(codeSection))
      {
        Data.BusinessResult br2;
        section = this.SectionGedDataProvider.KeyToEntity(codeSection, out br2);
        br.Merge(br2);
        // A lookup error clears the section cache so the next call reads the sections again.
        if (br2.HasViolations(Data.BusinessViolationLevel.Error))
        {
          this.SectionGedDataProvider.ClearCache();
          return null;
        }
      }

      // An empty code or an unknown section gives null.
      if (section == null)
      {
        return null;
      }

      BusinessResult<VersionGed> brVersion = this.VersionGedCourante;
      br.Merge(brVersion);
      if (br.IsSuccess)
      {
        if (brVersion.Value == VersionGed.V2_01)
        {
          IEnumerable<GEDRemotingV2_01.RemotingDocument> liste = RechercherDocumentsV201(section, GEDRemotingV2_01.RemotingFiltreDetailDocument.Complet, br);

          // The store's SectionIncoherent errors are replaced by one SectionExistePas error naming
          // the requested code. Iterating backwards keeps the indexes valid while items are
          // removed.
          if (br.HasViolations(GEDRemotingV2_01.RemotingBusinessErrorKindsGED.Production.SectionIncoherent))
          {
            // Remonte nous affichons un message spécifique plus haut en cas de section inexistante.
            for (int i = br.Violations.Count - 1; i >= 0; i--)
            {
              Data.Internal.BusinessViolation violation = br.Violations[i];

              if (violation.ErrorKind == GEDRemotingV2_01.RemotingBusinessErrorKindsGED.Production.SectionIncoherent)
              {
                br.Violations.Remove(violation);
              }
            }

            br.Violations.Add(BusinessErrorKindsCompta.Ged.SectionExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.SectionExistePas, codeSection);
          }

          // No documents gives null rather than an empty sequence.
          if (liste == null || !liste.Any())
          {
            return null;
          }

          // The projection is lazy and runs again on each enumeration. A document without a
          // last-modified date throws when enumerated, not here.
          return liste.Select(rd => new DocumentEditionGed
            {
              Id = rd.Id,
              Infos = new InfosDocumentGed
              {
                Nom = rd.Fichier.Libelle,
                Extension = rd.Fichier.Extension,
                DateModification = ObtenirProprieteDate(rd.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF).Value,
                ModifiePar = ObtenirProprieteStringV201(rd, ProprieteJalneNorCst.APPORTEUR)
              },
              Libelle = rd.Libelle,
              CodeEtat = ObtenirProprieteStringV201(rd, ProprieteJalneNorCst.CODEETAT),
              ExoComptableCode = ObtenirProprieteStringV201(rd, ProprieteJalneNorCst.EXOCOMPTACODE),
              ExoComptableDebut = ObtenirProprieteDate(rd.Proprietes, ProprieteJalneNorCst.EXOCOMPTADEBUT),
              ExoComptableFin = ObtenirProprieteDate(rd.Proprietes, ProprieteJalneNorCst.EXOCOMPTAFIN),
              ProprieteTypeEtat = ObtenirProprieteStringV201(rd, ProprieteJalneNorCst.TYPEETAT),
              TypeDocument = ObtenirProprieteStringV201(rd, ProprieteJalneNorCst.TYPEDOCUMENT),
              Destinataire = ObtenirProprieteStringV201(rd, ProprieteJalneNorCst.DESTINATAIRE),
            });
        }

        IEnumerable<GEDRemotingV2_20.RemotingDocument> liste2 = RechercherDocumentsV220(section, GEDRemotingV2_20.RemotingFiltreDetailDocument.Complet, br);

        // The store's SectionIncoherent errors are replaced by one SectionExistePas error naming
        // the requested code. Iterating backwards keeps indexes valid during removal.
        if (br.HasViolations(GEDRemotingV2_20.RemotingBusinessErrorKindsGED.Production.SectionIncoherent))
        {
          // Remonte nous affichons un message spécifique plus haut en cas de section inexistante.
          for (int i = br.Violations.Count - 1; i >= 0; i--)
          {
            Data.Internal.BusinessViolation violation = br.Violations[i];

            if (violation.ErrorKind == GEDRemotingV2_20.RemotingBusinessErrorKindsGED.Production.SectionIncoherent)
            {
              br.Violations.Remove(violation);
            }
          }

          br.Violations.Add(BusinessErrorKindsCompta.Ged.SectionExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.SectionExistePas, codeSection);
        }

        if (liste2 == null || !liste2.Any())
        {
          return null;
        }

        // The projection is lazy. A document without a last-modified date throws when enumerated.
        return liste2.Select(rd => new DocumentEditionGed
        {
          Id = rd.Id,
          Infos = new InfosDocumentGed
          {
            Nom = rd.Fichier.Libelle,
            Extension = rd.Fichier.Extension,
            DateModification = ObtenirProprieteDate(rd.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF).Value,
            ModifiePar = ObtenirProprieteStringV220(rd, ProprieteJalneNorCst.APPORTEUR)
          },
          Libelle = rd.Libelle,
          CodeEtat = ObtenirProprieteStringV220(rd, ProprieteJalneNorCst.CODEETAT),
          ExoComptableCode = ObtenirProprieteStringV220(rd, ProprieteJalneNorCst.EXOCOMPTACODE),
          ExoComptableDebut = ObtenirProprieteDate(rd.Proprietes, ProprieteJalneNorCst.EXOCOMPTADEBUT),
          ExoComptableFin = ObtenirProprieteDate(rd.Proprietes, ProprieteJalneNorCst.EXOCOMPTAFIN),
          ProprieteTypeEtat = ObtenirProprieteStringV220(rd, ProprieteJalneNorCst.TYPEETAT),
          TypeDocument = ObtenirProprieteStringV220(rd, ProprieteJalneNorCst.TYPEDOCUMENT),
          Destinataire = ObtenirProprieteStringV220(rd, ProprieteJalneNorCst.DESTINATAIRE),
        });
      }

      return null;
    }

    /// <summary>
    /// Enregistrement et récupération du document en GED à partir d'un état
    /// </summary>
    /// <param name="etat">etat en cours</param>
    /// <param name="isPublicationPDF">True si le pdf sera utilisé dans le parapheur</param>
    /// <param name="nomFichierComplet">Chemin complet du fichier PDF</param>
    /// <param name="modeAutomatique">True si l'enregistrement se fait en mode automatique</param>
    /// <param name="pdfValeurJokers">Objet portant les valeurs des jokers</param>
    /// <returns>Objet en GED contenant les informations du document ajouté dans la GED (Id, Libelle, Type, ...)</returns>
    public Data.BusinessResult<GEDRemotingV2_01.RemotingDocument> AjouterDocumentEditionEtatV201(Etat etat, bool isPublicationPDF, string nomFichierComplet, bool modeAutomatique, Compta.Common.PDF.ValeurJokers pdfValeurJokers)
    {
      var br = new Data.BusinessResult<GEDRemotingV2_01.RemotingDocument>();

      string codeEtat = etat.Code;
      string codeTypeEtat = TypeEtatRules.DonnerCodeEnumTypeEtat(etat.TypeEtat);

      DocumentEditionGed documentGed;
      {
        string libelle = Path.GetFileNameWithoutExtension(nomFichierComplet);
        string extension = Path.GetExtension(nomFichierComplet);

        Exercice exercice = null;
        var filtreExercice = new FiltreExercice();
        filtreExercice.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
        // The fiscal year is the one containing the report's end date. If none is found, the
        // fiscal-year fields stay unset.
        BusinessResult<Exercice> brExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, pdfValeurJokers.DateFinEditionN);
        br.Merge(brExercice);

        if (br.IsSuccess)
        {
          InfosDocumentGed infosDoc = new InfosDocumentGed()
          {
            CheminLocal = nomFichierComplet,
            Nom = libelle,
            Extension = extension,
          };

          documentGed = new DocumentEditionGed
          {
            Libelle = libelle,
            CodeEtat = codeEtat,
            DateDebut = pdfValeurJokers.DateDebutEditionN,
            DateFin = pdfValeurJokers.DateFinEditionN,
            Emetteur = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
            Annee = pdfValeurJokers.DateFinEditionN.Year,
            AnneeMois = SectionGedRules.FormatAnneeMois(pdfValeurJokers.DateFinEditionN),
            Mois = SectionGedRules.FormatMois(pdfValeurJokers.DateFinEditionN),
            TypeDocument = codeTypeEtat,
            Infos = infosDoc
          };

          exercice = brExercice.Value;
          if (exercice != null)
          {
            documentGed.ExoComptableDebut = exercice.DtDeb;
            documentGed.ExoComptableFin = exercice.DtFin;
            documentGed.ExoComptableCode = exercice.CodeAlpha;
          }

          BusinessResult<Common.ApplicationParametree.Commun.VuePerimetre> brPerimetre = InstanceFor<Common.ApplicationParametree.Commun.VuePerimetreDataProvider>(Common.ApplicationParametree.Commun.VuePerimetreDataProvider.DataProviderDescription).ObtenirPerimetreParId(etat.PerimetreId);
          br.Merge(brPerimetre);

          if (br.IsSuccess)
          {
            EnumOrigineParametrage origineEtat;

            // Standard perimeters give the standard origin and all others the customised one. This
            // selects which storage settings apply.
            if (Common.ApplicationParametree.Commun.VuePerimetresRules.EstPerimetreStandard(brPerimetre.Value.TypePerimetre))
            {
              origineEtat = EnumOrigineParametrage.Standard;
            }
            else
            {
              origineEtat = EnumOrigineParametrage.Personnalise;
            }

            Data.BusinessResult brSelect;
            GEDRemotingV2_01.RemotingDocument remotingDocument = AjouterDocumentEditionEtatV201(codeEtat, origineEtat, codeTypeEtat, documentGed, isPublicationPDF, false, modeAutomatique, out brSelect);

            br.Merge(brSelect);

            if (br.IsSuccess)
            {
              br.Value = remotingDocument;
            }
          }
        }
      }

      return br;
    }

    /// <summary>
    /// Enregistrement et récupération du document en GED à partir d'un état
    /// </summary>
    /// <param name="etat">etat en cours</param>
    /// <param name="isPublicationPDF">True si le pdf sera utilisé dans le parapheur</param>
    /// <param name="nomFichierComplet">Chemin complet du fichier PDF</param>
    /// <param name="modeAutomatique">True si l'enregistrement se fait en mode automatique</param>
    /// <param name="pdfValeurJokers">Objet portant les valeurs des jokers</param>
    /// <returns>Objet en GED contenant les informations du document ajouté dans la GED (Id, Libelle, Type, ...)</returns>
    public Data.BusinessResult<GEDRemotingV2_20.RemotingDocument> AjouterDocumentEditionEtatV220(Etat etat, bool isPublicationPDF, string nomFichierComplet, bool modeAutomatique, Compta.Common.PDF.ValeurJokers pdfValeurJokers)
    {
      var br = new Data.BusinessResult<GEDRemotingV2_20.RemotingDocument>();

      string codeEtat = etat.Code;
      string codeTypeEtat = TypeEtatRules.DonnerCodeEnumTypeEtat(etat.TypeEtat);

      DocumentEditionGed documentGed;
      {
        string libelle = Path.GetFileNameWithoutExtension(nomFichierComplet);
        string extension = Path.GetExtension(nomFichierComplet);

        Exercice exercice = null;
        var filtreExercice = new FiltreExercice();
        filtreExercice.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
        // The fiscal year is the one containing the report's end date. If none is found, the
        // fiscal-year fields stay unset.
        BusinessResult<Exercice> brExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, pdfValeurJokers.DateFinEditionN);
        br.Merge(brExercice);

        if (br.IsSuccess)
        {
          InfosDocumentGed infosDoc = new InfosDocumentGed()
          {
            CheminLocal = nomFichierComplet,
            Nom = libelle,
            Extension = extension,
          };

          documentGed = new DocumentEditionGed
          {
            Libelle = libelle,
            CodeEtat = codeEtat,
            DateDebut = pdfValeurJokers.DateDebutEditionN,
            DateFin = pdfValeurJokers.DateFinEditionN,
            Emetteur = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
            Annee = pdfValeurJokers.DateFinEditionN.Year,
            AnneeMois = SectionGedRules.FormatAnneeMois(pdfValeurJokers.DateFinEditionN),
            Mois = SectionGedRules.FormatMois(pdfValeurJokers.DateFinEditionN),
            TypeDocument = codeTypeEtat,
            Infos = infosDoc
          };

          exercice = brExercice.Value;
          if (exercice != null)
          {
            documentGed.ExoComptableDebut = exercice.DtDeb;
            documentGed.ExoComptableFin = exercice.DtFin;
            documentGed.ExoComptableCode = exercice.CodeAlpha;
          }

          BusinessResult<Common.ApplicationParametree.Commun.VuePerimetre> brPerimetre = InstanceFor<Common.ApplicationParametree.Commun.VuePerimetreDataProvider>(Common.ApplicationParametree.Commun.VuePerimetreDataProvider.DataProviderDescription).ObtenirPerimetreParId(etat.PerimetreId);
          br.Merge(brPerimetre);

          if (br.IsSuccess)
          {
            EnumOrigineParametrage origineEtat;

            // Standard perimeters give the standard origin and all others the customised one.
            if (Common.ApplicationParametree.Commun.VuePerimetresRules.EstPerimetreStandard(brPerimetre.Value.TypePerimetre))
            {
              origineEtat = EnumOrigineParametrage.Standard;
            }
            else
            {
              origineEtat = EnumOrigineParametrage.Personnalise;
            }

            Data.BusinessResult brSelect;
            GEDRemotingV2_20.RemotingDocument remotingDocument = AjouterDocumentEditionEtatV220(codeEtat, origineEtat, codeTypeEtat, documentGed, isPublicationPDF, false, modeAutomatique, out brSelect);

            br.Merge(brSelect);

            if (br.IsSuccess)
            {
              br.Value = remotingDocument;
            }
          }
        }
      }

      return br;
    }

    /// <summary>
    /// Enregistrement et récupération du document en GED à partir d'un etat
    /// </summary>
    /// <param name="codeEtat">Code etat</param>
    /// <param name="origineEtat">Origine etat</param>
    /// <param name="codeTypeEtat">Code type etat</param>
    /// <param name="documentGed">Le document de GED</param>
    /// <param name="gestionPublication">Parapehur</param>
    /// <param name="bellatroOffice">BellatroOffice</param>
    /// <param name="modeAutomatique">True si l'enregistrement se fait en mode automatique</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Objet contenant les informations du document ajouté dans la GED (Id, Libelle, Type, ...)</returns>
    public GEDRemotingV2_01.RemotingDocument AjouterDocumentEditionEtatV201(string codeEtat, EnumOrigineParametrage origineEtat, string codeTypeEtat, DocumentEditionGed documentGed, bool gestionPublication, bool bellatroOffice, bool modeAutomatique, out Data.BusinessResult br)
    {
      br = new Data.BusinessResult();
      GEDRemotingV2_01.RemotingDocument remotingDocument = null;

      Data.BusinessResult br2;
      ParamGedDonneesEtat donneesEtatGed = ParamGedDataProvider.ObtenirDonneesParametrageEtat(codeEtat, origineEtat, codeTypeEtat, out br2);
      br.Merge(br2);
      if (br.IsSuccess)
      {
        // With no storage settings for this report, nothing is deposited and null is returned with
        // no violation.
        if (donneesEtatGed != null)
        {
          CompleterDonneesDocumentEditionGed(documentGed, donneesEtatGed);

          Dictionary<string, object> dicProprietes = new Dictionary<string, object>();
          RenseignerDicProprietesPourAjoutDocumentEdition(dicProprietes, documentGed);

          string codeSection = donneesEtatGed.CodeSectionPdf;
          if (bellatroOffice)
          {
            codeSection = donneesEtatGed.CodeSectionBellatroOffice;
          }

          // When the settings leave these unset, the defaults are to overwrite and to ask the
          // user.
          EnumTypeAction choixEnregistrement = donneesEtatGed.Action.HasValue ? donneesEtatGed.Action.Value : EnumTypeAction.Remplacement;
          bool confirmationUtilisateur = donneesEtatGed.ConfirmationUtilisateur.HasValue ? donneesEtatGed.ConfirmationUtilisateur.Value : true;
          remotingDocument = AjouterDocumentV201(null, codeSection, documentGed.Infos.CheminLocal, dicProprietes, choixEnregistrement, modeAutomatique, confirmationUtilisateur, br);

          if (br.IsSuccess && gestionPublication)
          {
            if (string.IsNullOrEmpty(donneesEtatGed.CodeSectionPublication))
            {
              // An empty publication section gives only a warning. The PDF deposit already done is
              // kept.
              br.Violations.Add(BusinessErrorKindsCompta.Ged.DepotSectionPublicationNonTraite, Data.BusinessViolationLevel.Warning, BusinessErrorResCompta.Ged.DepotSectionPublicationNonTraiteCarVide, Path.GetFileName(documentGed.Infos.Nom));
            }
            else if (!string.Equals(donneesEtatGed.CodeSectionPdf, donneesEtatGed.CodeSectionPublication))
            {
              Data.BusinessResult br3 = new Data.BusinessResult();
              choixEnregistrement = donneesEtatGed.Action.HasValue ? donneesEtatGed.Action.Value : EnumTypeAction.Remplacement;
              confirmationUtilisateur = donneesEtatGed.ConfirmationUtilisateur.HasValue ? donneesEtatGed.ConfirmationUtilisateur.Value : true;
              remotingDocument = AjouterDocumentV201(null, donneesEtatGed.CodeSectionPublication, documentGed.Infos.CheminLocal, dicProprietes, choixEnregistrement, modeAutomatique, confirmationUtilisateur, br3);
              br.Merge(br3);
            }
          }
        }
      }

      return remotingDocument;
    }

    /// <summary>
    /// Enregistrement et récupération du document en GED à partir d'un etat
    /// </summary>
    /// <param name="codeEtat">Code etat</param>
    /// <param name="origineEtat">Origine etat</param>
    /// <param name="codeTypeEtat">Code type etat</param>
    /// <param name="documentGed">Le document de GED</param>
    /// <param name="gestionPublication">Parapehur</param>
    /// <param name="bellatroOffice">BellatroOffice</param>
    /// <param name="modeAutomatique">True si l'enregistrement se fait en mode automatique</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Objet contenant les informations du document ajouté dans la GED (Id, Libelle, Type, ...)</returns>
    public GEDRemotingV2_20.RemotingDocument AjouterDocumentEditionEtatV220(string codeEtat, EnumOrigineParametrage origineEtat, string codeTypeEtat, DocumentEditionGed documentGed, bool gestionPublication, bool bellatroOffice, bool modeAutomatique, out Data.BusinessResult br)
    {
      br = new Data.BusinessResult();
      GEDRemotingV2_20.RemotingDocument remotingDocument = null;

      Data.BusinessResult br2;
      ParamGedDonneesEtat donneesEtatGed = ParamGedDataProvider.ObtenirDonneesParametrageEtat(codeEtat, origineEtat, codeTypeEtat, out br2);
      br.Merge(br2);
      if (br.IsSuccess)
      {
        // With no storage settings for this report, nothing is deposited and null is returned with
        // no violation.
        if (donneesEtatGed != null)
        {
          CompleterDonneesDocumentEditionGed(documentGed, donneesEtatGed);

          Dictionary<string, object> dicProprietes = new Dictionary<string, object>();
          RenseignerDicProprietesPourAjoutDocumentEdition(dicProprietes, documentGed);

          string codeSection = donneesEtatGed.CodeSectionPdf;
          if (bellatroOffice)
          {
            codeSection = donneesEtatGed.CodeSectionBellatroOffice;
          }

          // When the settings leave these unset, the defaults are to overwrite and to ask the
          // user.
          EnumTypeAction choixEnregistrement = donneesEtatGed.Action.HasValue ? donneesEtatGed.Action.Value : EnumTypeAction.Remplacement;
          bool confirmationUtilisateur = donneesEtatGed.ConfirmationUtilisateur.HasValue ? donneesEtatGed.ConfirmationUtilisateur.Value : true;
          remotingDocument = AjouterDocumentV220(null, codeSection, documentGed.Infos.CheminLocal, dicProprietes, choixEnregistrement, modeAutomatique, confirmationUtilisateur, br);

          if (br.IsSuccess && gestionPublication)
          {
            if (string.IsNullOrEmpty(donneesEtatGed.CodeSectionPublication))
            {
              // An empty publication section gives only a warning. The PDF deposit already done is
              // kept.
              br.Violations.Add(BusinessErrorKindsCompta.Ged.DepotSectionPublicationNonTraite, Data.BusinessViolationLevel.Warning, BusinessErrorResCompta.Ged.DepotSectionPublicationNonTraiteCarVide, Path.GetFileName(documentGed.Infos.Nom));
            }
            else if (!string.Equals(donneesEtatGed.CodeSectionPdf, donneesEtatGed.CodeSectionPublication))
            {
              Data.BusinessResult br3 = new Data.BusinessResult();
              choixEnregistrement = donneesEtatGed.Action.HasValue ? donneesEtatGed.Action.Value : EnumTypeAction.Remplacement;
              confirmationUtilisateur = donneesEtatGed.ConfirmationUtilisateur.HasValue ? donneesEtatGed.ConfirmationUtilisateur.Value : true;
              remotingDocument = AjouterDocumentV220(null, donneesEtatGed.CodeSectionPublication, documentGed.Infos.CheminLocal, dicProprietes, choixEnregistrement, modeAutomatique, confirmationUtilisateur, br3);
              br.Merge(br3);
            }
          }
        }
      }

      return remotingDocument;
    }

    /// <summary>
    /// Ajout d'un documentGed à partir d'une plaquette
    /// </summary>
    /// <param name="codePlaquette">code de la plaquette</param>
    /// <param name="originePlaquette">origine de la plaquette</param>
    /// <param name="documentGed">document GED</param>
    /// <param name="modeAutomatique">mode Automatique</param>
    /// <param name="br">Control results</param>
    /// <returns>Document GED</returns>
    public GEDRemotingV2_01.RemotingDocument AjouterDocumentEditionPlaquetteV201(string codePlaquette, EnumOrigineParametrage originePlaquette, DocumentEditionGed documentGed, bool modeAutomatique, out Data.BusinessResult br)
    {
      br = new Data.BusinessResult();
      GEDRemotingV2_01.RemotingDocument remotingDocument = null;

      Data.BusinessResult br2;
      ParamGedDonneesPlaquette donneesPlaquette = ParamGedDataProvider.ObtenirDonneesParametragePlaquette(codePlaquette, originePlaquette, out br2);
      br.Merge(br2);
      if (br.IsSuccess)
      {
        // With no storage settings for this template, nothing is deposited and null is returned
        // with no violation.
        if (donneesPlaquette != null)
        {
          CompleterDonneesDocumentEditionGed(documentGed, donneesPlaquette);

          Dictionary<string, object> dicProprietes = new Dictionary<string, object>();
          RenseignerDicProprietesPourAjoutDocumentEdition(dicProprietes, documentGed);

          // When the settings leave these unset, the defaults are to overwrite and to ask the
          // user.
          EnumTypeAction choixEnregistrement = donneesPlaquette.Action.HasValue ? donneesPlaquette.Action.Value : EnumTypeAction.Remplacement;
          bool confirmationUtilisateur = donneesPlaquette.ConfirmationUtilisateur.HasValue ? donneesPlaquette.ConfirmationUtilisateur.Value : true;
          remotingDocument = AjouterDocumentV201(null, donneesPlaquette.CodeSectionPdf, documentGed.Infos.CheminLocal, dicProprietes, choixEnregistrement, modeAutomatique, confirmationUtilisateur, br);
        }
      }

      return remotingDocument;
    }

    /// <summary>
    /// Ajout d'un documentGed à partir d'une plaquette
    /// </summary>
    /// <param name="codePlaquette">code de la plaquette</param>
    /// <param name="originePlaquette">origine de la plaquette</param>
    /// <param name="documentGed">document GED</param>
    /// <param name="modeAutomatique">mode Automatique</param>
    /// <param name="br">Control results</param>
    /// <returns>Document GED</returns>
    public GEDRemotingV2_20.RemotingDocument AjouterDocumentEditionPlaquetteV220(string codePlaquette, EnumOrigineParametrage originePlaquette, DocumentEditionGed documentGed, bool modeAutomatique, out Data.BusinessResult br)
    {
      br = new Data.BusinessResult();
      GEDRemotingV2_20.RemotingDocument remotingDocument = null;

      Data.BusinessResult br2;
      ParamGedDonneesPlaquette donneesPlaquette = ParamGedDataProvider.ObtenirDonneesParametragePlaquette(codePlaquette, originePlaquette, out br2);
      br.Merge(br2);
      if (br.IsSuccess)
      {
        // With no storage settings for this template, nothing is deposited and null is returned
        // with no violation.
        if (donneesPlaquette != null)
        {
          CompleterDonneesDocumentEditionGed(documentGed, donneesPlaquette);

          Dictionary<string, object> dicProprietes = new Dictionary<string, object>();
          RenseignerDicProprietesPourAjoutDocumentEdition(dicProprietes, documentGed);

          // When the settings leave these unset, the defaults are to overwrite and to ask the
          // user.
          EnumTypeAction choixEnregistrement = donneesPlaquette.Action.HasValue ? donneesPlaquette.Action.Value : EnumTypeAction.Remplacement;
          bool confirmationUtilisateur = donneesPlaquette.ConfirmationUtilisateur.HasValue ? donneesPlaquette.ConfirmationUtilisateur.Value : true;
          remotingDocument = AjouterDocumentV220(null, donneesPlaquette.CodeSectionPdf, documentGed.Infos.CheminLocal, dicProprietes, choixEnregistrement, modeAutomatique, confirmationUtilisateur, br);
        }
      }

      return remotingDocument;
    }

    /// <summary>
    /// Ajouter document V2.0.1.11
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="codeSection">Code Section</param>
    /// <param name="cheminFichier">Chemin fichier</param>
    /// <param name="libelleDocument">Libelle Document</param>
    /// <param name="extensionDocument">Extension document</param>
    /// <param name="dicProprietes">Liste proprietes</param>
    /// <param name="action">Action</param>
    /// <param name="isModeSilencieux">Si le mode est silencieux</param>
    /// <param name="isConfirmationUtilisateur">Si l'utilisateur doit confirmer l'action</param>
    /// <param name="br">Bussiness Resuslt</param>
    /// <returns>Document Remoting</returns>
    private GEDRemotingV2_01.RemotingDocument AjouterDocumentV201(Guid? id, string codeSection, string cheminFichier, string libelleDocument, string extensionDocument, Dictionary<string, object> dicProprietes, EnumTypeAction action, bool isModeSilencieux, bool isConfirmationUtilisateur, Data.BusinessResult br)
    {
      GEDRemotingV2_01.RemotingDocument doc = null;
      EnumTypeAction choixInitial = action;

      // The existing document is searched for only when overwriting is requested, or when
      // Inexistant comes with a confirmation request. Any other action skips the search and leaves
      // doc null, so a new document is always created.
      if (action == EnumTypeAction.Remplacement || (action == EnumTypeAction.Ajout && isConfirmationUtilisateur))
      {
        if (!string.IsNullOrEmpty(codeSection))
        {
          Guid? guid = id;
          int? anneeMois = ObtenirProprieteInteger(dicProprietes, ProprieteJalneNorCst.ANNEEMOIS);
          DateTime? dateDebutEdition = ObtenirProprieteDate(dicProprietes, ProprieteJalneNorCst.DATEDEBUT);
          DateTime? dateFinEdition = ObtenirProprieteDate(dicProprietes, ProprieteJalneNorCst.DATEFIN);
          string codeEtat = ObtenirProprieteString(dicProprietes, ProprieteJalneNorCst.CODEETAT);
          string destinataire = ObtenirProprieteString(dicProprietes, ProprieteJalneNorCst.DESTINATAIRE);

          doc = RechercherUnDocumentV201(guid, codeSection, libelleDocument, extensionDocument, anneeMois, dateDebutEdition, dateFinEdition, codeEtat, destinataire, GEDRemotingV2_01.RemotingFiltreDetailDocument.Complet, br);
        }

        // SectionIncoherent violations are removed so a section the store reports as inconsistent
        // does not stop the deposit. Any other error from the search ends here with null.
        if (br.HasViolations(GEDRemotingV2_01.RemotingBusinessErrorKindsGED.Production.SectionIncoherent))
        {
          // Remonte nous affichons un message spécifique plus haut en cas de section inexistante.
          for (int i = br.Violations.Count - 1; i >= 0; i--)
          {
            Data.Internal.BusinessViolation violation = br.Violations[i];

            if (violation.ErrorKind == GEDRemotingV2_01.RemotingBusinessErrorKindsGED.Production.SectionIncoherent)
            {
              br.Violations.Remove(violation);
            }
          }
        }
        else if (br.HasViolations(Data.BusinessViolationLevel.Error))
        {
          return null;
        }

        // The requested action is replaced by what the search found. A hit means the existing
        // document is overwritten, no hit means a new document is created. A caller asking for
        // Ecraser on an absent document therefore still gets a new one.
        action = doc == null ? EnumTypeAction.Ajout : EnumTypeAction.Remplacement;

        // A confirmation dialog is shown only when a matching document was found, the call is not
        // silent, and the caller asked for confirmation. In every other case the action found by
        // the search is applied without asking.
        isConfirmationUtilisateur = isConfirmationUtilisateur && !isModeSilencieux && doc != null;

        if (isConfirmationUtilisateur)
        {
          // The default button follows the requested action: Yes when overwriting was requested,
          // No when only creation was.
          MessageBoxResult defaultResult = MessageBoxResult.No;

          if (choixInitial == EnumTypeAction.Remplacement)
          {
            defaultResult = MessageBoxResult.Yes;
          }

          MessageBoxResult result = Lanlavik.Windows.DialogBox.ShowMessage(
              Lanlavik.ApplicationResources.Instance.GetString("Common.Ged.SaisieParametrageGedForm.ConfirmationRemplacementDocument", new object[] { doc.Classement.CodeDossier, doc.Classement.CheminSection, doc.LibelleWithExtension(), ObtenirProprieteDate(doc.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF) }),
              MessageBoxButton.YesNoCancel, defaultResult);

          // Cancel aborts the whole deposit and leaves a warning, not an error, so callers still
          // see IsSuccess.
          if (result == MessageBoxResult.Cancel)
          {
            br.Violations.Add(BusinessErrorKindsCompta.Ged.AnnulationUtilisateurDeposeDocument, Data.BusinessViolationLevel.Warning, BusinessErrorResCompta.Ged.AnnulationUtilisateurDeposeDocument, Path.GetFileName(cheminFichier));
            return null;
          }

          if (result == MessageBoxResult.Yes)
          {
            action = EnumTypeAction.Remplacement;
          }
          else
          {
            action = EnumTypeAction.Ajout;
          }
        }
      }

      if (action == EnumTypeAction.Remplacement)
      {
        // Overwriting keeps the properties of the stored document that the caller did not supply.
        // Caller values win on shared keys: stored {A=1, B=2} merged with new {A=9} gives {A=9,
        // B=2}.
        dicProprietes = FusionnerProprietesV201(doc, dicProprietes);
      }
      else
      {
        // Clearing doc makes EnregistrerDocument create a new document instead of a new version of
        // the found one. This applies even after the user answered No to replacing it.
        doc = null;
      }

      var resBr = EnregistrerDocument(new DocumentGed201(doc), codeSection, new FileInfo(cheminFichier), dicProprietes);
      br.Merge(resBr);
      if (br.IsSuccess && resBr.Value != null)
      {
        return resBr.Value.RemontigDocument;
      }

      return null;
    }

    /// <summary>
    /// Ajouter document V2.0.2.0
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="codeSection">Code Section</param>
    /// <param name="cheminFichier">Chemin fichier</param>
    /// <param name="libelleDocument">Libelle Document</param>
    /// <param name="extensionDocument">Extension document</param>
    /// <param name="dicProprietes">Liste proprietes</param>
    /// <param name="action">Action</param>
    /// <param name="isModeSilencieux">Si le mode est silencieux</param>
    /// <param name="isConfirmationUtilisateur">Si l'utilisateur doit confirmer l'action</param>
    /// <param name="br">Bussiness Resuslt</param>
    /// <returns>Document Remoting</returns>
    private GEDRemotingV2_20.RemotingDocument AjouterDocumentV220(Guid? id, string codeSection, string cheminFichier, string libelleDocument, string extensionDocument, Dictionary<string, object> dicProprietes, EnumTypeAction action, bool isModeSilencieux, bool isConfirmationUtilisateur, Data.BusinessResult br)
    {
      GEDRemotingV2_20.RemotingDocument doc = null;
      EnumTypeAction choixInitial = action;

      if (action == EnumTypeAction.Remplacement || (action == EnumTypeAction.Ajout && isConfirmationUtilisateur))
      {
        if (!string.IsNullOrEmpty(codeSection))
        {
          Guid? guid = id;
          int? anneeMois = ObtenirProprieteInteger(dicProprietes, ProprieteJalneNorCst.ANNEEMOIS);
          DateTime? dateDebutEdition = ObtenirProprieteDate(dicProprietes, ProprieteJalneNorCst.DATEDEBUT);
          DateTime? dateFinEdition = ObtenirProprieteDate(dicProprietes, ProprieteJalneNorCst.DATEFIN);
          string codeEtat = ObtenirProprieteString(dicProprietes, ProprieteJalneNorCst.CODEETAT);
          string destinataire = ObtenirProprieteString(dicProprietes, ProprieteJalneNorCst.DESTINATAIRE);

          doc = RechercherUnDocumentV220(guid, codeSection, libelleDocument, extensionDocument, anneeMois, dateDebutEdition, dateFinEdition, codeEtat, destinataire, GEDRemotingV2_20.RemotingFiltreDetailDocument.Complet, br);
        }

        // SectionIncoherent violations are removed so a section the store reports as inconsistent
        // does not stop the deposit. Any other error from the search ends here with null.
        if (br.HasViolations(GEDRemotingV2_20.RemotingBusinessErrorKindsGED.Production.SectionIncoherent))
        {
          // Remonte nous affichons un message spécifique plus haut en cas de section inexistante.
          for (int i = br.Violations.Count - 1; i >= 0; i--)
          {
            Data.Internal.BusinessViolation violation = br.Violations[i];

            if (violation.ErrorKind == GEDRemotingV2_20.RemotingBusinessErrorKindsGED.Production.SectionIncoherent)
            {
              br.Violations.Remove(violation);
            }
          }
        }
        else if (br.HasViolations(Data.BusinessViolationLevel.Error))
        {
          return null;
        }

        // The requested action is replaced by what the search found. A hit means overwrite, no hit
        // means a new document.
        action = doc == null ? EnumTypeAction.Ajout : EnumTypeAction.Remplacement;

        // The dialog is shown only when a document was found, the call is not silent, and
        // confirmation was requested.
        isConfirmationUtilisateur = isConfirmationUtilisateur && !isModeSilencieux && doc != null;

        if (isConfirmationUtilisateur)
        {
          MessageBoxResult defaultResult = MessageBoxResult.No;

          if (choixInitial == EnumTypeAction.Remplacement)
          {
            defaultResult = MessageBoxResult.Yes;
          }

          MessageBoxResult result = Lanlavik.Windows.DialogBox.ShowMessage(
              Lanlavik.ApplicationResources.Instance.GetString("Common.Ged.SaisieParametrageGedForm.ConfirmationRemplacementDocument", new object[] { doc.Classement.CodeDossier, doc.Classement.CheminSection, doc.LibelleWithExtension(), ObtenirProprieteDate(doc.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF) }),
              MessageBoxButton.YesNoCancel, defaultResult);

          if (result == MessageBoxResult.Cancel)
          {
            br.Violations.Add(BusinessErrorKindsCompta.Ged.AnnulationUtilisateurDeposeDocument, Data.BusinessViolationLevel.Warning, BusinessErrorResCompta.Ged.AnnulationUtilisateurDeposeDocument, Path.GetFileName(cheminFichier));
            return null;
          }

          if (result == MessageBoxResult.Yes)
          {
            action = EnumTypeAction.Remplacement;
          }
          else
          {
            action = EnumTypeAction.Ajout;
          }
        }
      }

      if (action == EnumTypeAction.Remplacement)
      {
        // Overwriting keeps stored properties the caller did not supply. Caller values win on
        // shared keys.
        dicProprietes = FusionnerProprietesV220(doc, dicProprietes);
      }
      else
      {
        // Clearing doc makes EnregistrerDocument create a new document rather than a new version.
        doc = null;
      }

      var resBr = EnregistrerDocument(new DocumentGed220(doc), codeSection, new FileInfo(cheminFichier), dicProprietes);
      br.Merge(resBr);
      if (br.IsSuccess && resBr.Value != null)
      {
        return resBr.Value.RemontigDocument;
      }

      return null;
    }

    /// <summary>
    /// Ajouter document V2.0.1.11
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="codeSection">Code Section</param>
    /// <param name="cheminFichier">Chemin fichier</param>
    /// <param name="dicProprietes">Liste proprietes</param>
    /// <param name="action">Action</param>
    /// <param name="isModeSilencieux">Si le mode est silencieux</param>
    /// <param name="isConfirmationUtilisateur">Si l'utilisateur doit confirmer l'action</param>
    /// <param name="br">Bussiness Resuslt</param>
    /// <returns>Document Remoting</returns>
    private GEDRemotingV2_01.RemotingDocument AjouterDocumentV201(Guid? id, string codeSection, string cheminFichier, Dictionary<string, object> dicProprietes, EnumTypeAction action, bool isModeSilencieux, bool isConfirmationUtilisateur, Data.BusinessResult br)
    {
      string fileName = null;
      if (!string.IsNullOrEmpty(cheminFichier))
      {
        fileName = Path.GetFileName(cheminFichier);
      }

      // Normalement on passe ici pour les documents qui sont replacés, donc on a PAS libelle mais info + type
      string libelleDocument = ObtenirProprieteString(dicProprietes, ProprieteJalneNorCst.LIBELLE);
      // With no file path, fileName is null and Path.GetExtension returns null.
      string extensionDocument = Path.GetExtension(fileName);

      return AjouterDocumentV201(id, codeSection, cheminFichier, libelleDocument, extensionDocument, dicProprietes, action, isModeSilencieux, isConfirmationUtilisateur, br);
    }

    /// <summary>
    /// Ajouter document V2.0.2.0
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="codeSection">Code Section</param>
    /// <param name="cheminFichier">Chemin fichier</param>
    /// <param name="dicProprietes">Liste proprietes</param>
    /// <param name="action">Action</param>
    /// <param name="isModeSilencieux">Si le mode est silencieux</param>
    /// <param name="isConfirmationUtilisateur">Si l'utilisateur doit confirmer l'action</param>
    /// <param name="br">Bussiness Result</param>
    /// <returns>Document Remoting</returns>
    private GEDRemotingV2_20.RemotingDocument AjouterDocumentV220(Guid? id, string codeSection, string cheminFichier, Dictionary<string, object> dicProprietes, EnumTypeAction action, bool isModeSilencieux, bool isConfirmationUtilisateur, Data.BusinessResult br)
    {
      string fileName = null;
      if (!string.IsNullOrEmpty(cheminFichier))
      {
        fileName = Path.GetFileName(cheminFichier);
      }

      // Normalement on passe ici pour les documents qui sont replacés, donc on a PAS libelle mais info + type
      string libelleDocument = ObtenirProprieteString(dicProprietes, ProprieteJalneNorCst.LIBELLE);
      // With no file path, fileName is null and Path.GetExtension returns null.
      string extensionDocument = Path.GetExtension(fileName);

      return AjouterDocumentV220(id, codeSection, cheminFichier, libelleDocument, extensionDocument, dicProprietes, action, isModeSilencieux, isConfirmationUtilisateur, br);
    }

    /// <summary>
    /// Ajouter un document modele V2.0.1.11
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="cheminFichier">Chemin du fichier à Ajouter</param>
    /// <param name="isModeSilencieux">Mode Silencieux</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document Ged Ajouté </returns>
    public GEDRemotingV2_01.RemotingDocument AjouterDocumentModeleV201(Guid? id, string cheminFichier, bool isModeSilencieux, Data.BusinessResult br)
    {
      // Le codeSection, codeDossier, libelle, extension sont null car il sont géré au dessus en fonction des éventuelles propriétés
      return AjouterDocumentV201(id, null, cheminFichier, null, null, new Dictionary<string, object>(), EnumTypeAction.Remplacement, isModeSilencieux, true, br);
    }

    /// <summary>
    /// Ajouter un document modele V2.0.2.0
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="cheminFichier">Chemin du fichier à Ajouter</param>
    /// <param name="isModeSilencieux">Mode Silencieux</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document Ged Ajouté </returns>
    public GEDRemotingV2_20.RemotingDocument AjouterDocumentModeleV220(Guid? id, string cheminFichier, bool isModeSilencieux, Data.BusinessResult br)
    {
      // Le codeSection, codeDossier, libelle, extension sont null car il sont géré au dessus en fonction des éventuelles propriétés
      return AjouterDocumentV220(id, null, cheminFichier, null, null, new Dictionary<string, object>(), EnumTypeAction.Remplacement, isModeSilencieux, true, br);
    }

    /// <summary>
    /// Ajouter un document modele V2.0.1.11
    /// </summary>
    /// <param name="codeSection">Code de la section de destination</param>
    /// <param name="cheminFichier">Chemin du fichier à Ajouter</param>
    /// <param name="dicProprietes">Liste des propriétés a ajouter à la GED</param>
    /// <param name="isModeSilencieux">Mode Silencieux</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document Ged Ajouté</returns>
    public GEDRemotingV2_01.RemotingDocument AjouterDocumentModeleV201(string codeSection, string cheminFichier, Dictionary<string, object> dicProprietes, bool isModeSilencieux, Data.BusinessResult br)
    {
      // The label and extension come from the local file name, e.g. "C:\t\Bilan.pdf" gives "Bilan"
      // and ".pdf".
      string libelleDocument = Path.GetFileNameWithoutExtension(cheminFichier);
      string extensionDocument = Path.GetExtension(cheminFichier);

      return AjouterDocumentV201(null, codeSection, cheminFichier, libelleDocument, extensionDocument, dicProprietes, EnumTypeAction.Remplacement, isModeSilencieux, true, br);
    }

    /// <summary>
    /// Ajouter un document modele V2.0.2.0
    /// </summary>
    /// <param name="codeSection">Code de la section de destination</param>
    /// <param name="cheminFichier">Chemin du fichier à Ajouter</param>
    /// <param name="dicProprietes">Liste des propriétés a ajouter à la GED</param>
    /// <param name="isModeSilencieux">Mode Silencieux</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document Ged Ajouté</returns>
    public GEDRemotingV2_20.RemotingDocument AjouterDocumentModeleV220(string codeSection, string cheminFichier, Dictionary<string, object> dicProprietes, bool isModeSilencieux, Data.BusinessResult br)
    {
      string libelleDocument = Path.GetFileNameWithoutExtension(cheminFichier);
      string extensionDocument = Path.GetExtension(cheminFichier);

      return AjouterDocumentV220(null, codeSection, cheminFichier, libelleDocument, extensionDocument, dicProprietes, EnumTypeAction.Remplacement, isModeSilencieux, true, br);
    }

    /// <summary>
    /// Ajouter un document modèle dans la ged selon le choix de l'utilisateur Bellatro-Office
    /// convention:
    ///   - Chemin complet => D001\Factures\123456,pdf (code modele + nom final du pdf)
    /// </summary>
    /// <param name="cheminComplet">Chemin complet du code de section dans bellatro-office</param>
    /// <param name="cheminFichier">Chemin du fichier à ajouter dans bellatro-office</param>
    /// <param name="isModeSilencieux">Indique si on affiche les messages à l'utilisateur en cas de problème</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document Ged Ajouté</returns>
    public GEDRemotingV2_01.RemotingDocument AjouterDocumentModeleSelonCheminCompletV201(string cheminComplet, string cheminFichier, bool isModeSilencieux, Data.BusinessResult br)
    {
      GEDRemotingV2_01.RemotingDocument documentRetour = null;

      string codeDossierSelonChemin;
      string cheminSectionSelonChemin;
      string libelleSelonChemin;

      SectionGedRules.Decouper(cheminComplet, out codeDossierSelonChemin, out cheminSectionSelonChemin, out libelleSelonChemin);

      Data.BusinessResult br2;
      string codeSection = this.SectionGedDataProvider.DonnerCodeSection(codeDossierSelonChemin, out br2);
      br.Merge(br2);

      if (br.IsSuccess)
      {
        // An unknown dossier code gives an error naming the code taken from the path.
        if (string.IsNullOrEmpty(codeSection))
        {
          br.Violations.Add(BusinessErrorKindsCompta.Ged.SectionExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.SectionExistePas, codeDossierSelonChemin);

          return null;
        }

        documentRetour = AjouterDocumentModeleV201(codeSection, cheminFichier, new Dictionary<string, object>(), isModeSilencieux, br);
      }

      return documentRetour;
    }

    /// <summary>
    /// Ajouter un document modèle dans la ged selon le choix de l'utilisateur Bellatro-Office
    /// convention:
    ///   - Chemin complet => D001\Factures\123456,pdf (code modele + nom final du pdf)
    /// </summary>
    /// <param name="cheminComplet">Chemin complet du code de section dans bellatro-office</param>
    /// <param name="cheminFichier">Chemin du fichier à ajouter dans bellatro-office</param>
    /// <param name="isModeSilencieux">Indique si on affiche les messages à l'utilisateur en cas de problème</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document Ged Ajouté</returns>
    public GEDRemotingV2_20.RemotingDocument AjouterDocumentModeleSelonCheminCompletV220(string cheminComplet, string cheminFichier, bool isModeSilencieux, Data.BusinessResult br)
    {
      GEDRemotingV2_20.RemotingDocument documentRetour = null;

      string codeDossierSelonChemin;
      string cheminSectionSelonChemin;
      string libelleSelonChemin;

      SectionGedRules.Decouper(cheminComplet, out codeDossierSelonChemin, out cheminSectionSelonChemin, out libelleSelonChemin);

      Data.BusinessResult br2;
      string codeSection = this.SectionGedDataProvider.DonnerCodeSection(codeDossierSelonChemin, out br2);
      br.Merge(br2);

      if (br.IsSuccess)
      {
        // An unknown dossier code gives an error naming the code taken from the path.
        if (string.IsNullOrEmpty(codeSection))
        {
          br.Violations.Add(BusinessErrorKindsCompta.Ged.SectionExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.SectionExistePas, codeDossierSelonChemin);

          return null;
        }

        documentRetour = AjouterDocumentModeleV220(codeSection, cheminFichier, new Dictionary<string, object>(), isModeSilencieux, br);
      }

      return documentRetour;
    }

    /// <summary>
    /// Remplis les propriétés pour le ajout d'un document à partir d'un état
    /// </summary>
    /// <param name="dicProprietes">Liste des propriétés</param>
    /// <param name="documentGed">Document ged</param>
    private static void RenseignerDicProprietesPourAjoutDocumentEdition(Dictionary<string, object> dicProprietes, DocumentEditionGed documentGed)
    {
      // Add throws on a duplicate key, so the dictionary must not already hold any of these
      // properties. Callers pass a new one.
      dicProprietes.Add(ProprieteJalneNorCst.LIBELLE, documentGed.Libelle);
      dicProprietes.Add(ProprieteJalneNorCst.CODEETAT, documentGed.CodeEtat);
      dicProprietes.Add(ProprieteJalneNorCst.TYPEETAT, documentGed.ProprieteTypeEtat);
      dicProprietes.Add(ProprieteJalneNorCst.TYPEDOCUMENT, documentGed.TypeDocument);
      dicProprietes.Add(ProprieteJalneNorCst.THEME, documentGed.Theme);
      dicProprietes.Add(ProprieteJalneNorCst.MOTSCLES, documentGed.MotsClesInternes);
      dicProprietes.Add(ProprieteJalneNorCst.APPORTEUR, documentGed.Apporteur);
      dicProprietes.Add(ProprieteJalneNorCst.DESTINATAIRE, documentGed.Destinataire);
      dicProprietes.Add(ProprieteJalneNorCst.EMETTEUR, documentGed.Emetteur);
      dicProprietes.Add(ProprieteJalneNorCst.DOSSIERPERMANENT, documentGed.DossierPermanent);
      // The CAC flag is true for the type written with or without the accent. The comparison is
      // ordinal, so other letter casing gives false.
      dicProprietes.Add(ProprieteJalneNorCst.DOSSIERCAC, string.Equals(documentGed.ProprieteTypeEtat, "Revision", StringComparison.Ordinal) || string.Equals(documentGed.ProprieteTypeEtat, "Révision", StringComparison.Ordinal));
      dicProprietes.Add(ProprieteJalneNorCst.MOIS, documentGed.Mois);
      dicProprietes.Add(ProprieteJalneNorCst.ANNEE, documentGed.Annee);
      dicProprietes.Add(ProprieteJalneNorCst.ANNEEMOIS, documentGed.AnneeMois);
      dicProprietes.Add(ProprieteJalneNorCst.DATEDEBUT, documentGed.DateDebut);
      dicProprietes.Add(ProprieteJalneNorCst.DATEFIN, documentGed.DateFin);
      dicProprietes.Add(ProprieteJalneNorCst.EXOCOMPTADEBUT, documentGed.ExoComptableDebut);
      dicProprietes.Add(ProprieteJalneNorCst.EXOCOMPTAFIN, documentGed.ExoComptableFin);
      dicProprietes.Add(ProprieteJalneNorCst.EXOCOMPTACODE, documentGed.ExoComptableCode);
    }

    /// <summary>
    /// Complète l'objet documentGed
    /// </summary>
    /// <param name="documentGed">Le document a complete</param>
    /// <param name="donneesEtat">Les données</param>
    private static void CompleterDonneesDocumentEditionGed(DocumentEditionGed documentGed, ParamGedDonneesEtat donneesEtat)
    {
      documentGed.TypeDocument = donneesEtat.TypeDoc;
      documentGed.ProprieteTypeEtat = donneesEtat.Propriete;
      documentGed.MotsClesInternes = donneesEtat.MotsCles;
      // A missing permanent-file setting means false.
      documentGed.DossierPermanent = donneesEtat.EstDossierPermanent.HasValue ? donneesEtat.EstDossierPermanent.Value : false;
      // The theme takes the same value as the document type.
      documentGed.Theme = donneesEtat.TypeDoc;
    }

    /// <summary>
    /// Complète l'objet documentGed
    /// </summary>
    /// <param name="documentGed">Le document a complete</param>
    /// <param name="donneesPlaquette">Les données</param>
    private static void CompleterDonneesDocumentEditionGed(DocumentEditionGed documentGed, ParamGedDonneesPlaquette donneesPlaquette)
    {
      documentGed.TypeDocument = donneesPlaquette.TypeDoc;
      documentGed.ProprieteTypeEtat = donneesPlaquette.Propriete;
      documentGed.MotsClesInternes = donneesPlaquette.MotsCles;
      // A missing permanent-file setting means false.
      documentGed.DossierPermanent = donneesPlaquette.EstDossierPermanent.HasValue ? donneesPlaquette.EstDossierPermanent.Value : false;
      // The theme takes the same value as the document type.
      documentGed.Theme = donneesPlaquette.TypeDoc;
    }

    /// <summary>
    /// Obtenir la Liste des Documents Ged à partir d'une section et chemin de fichier
    /// </summary>
    /// <param name="cheminFichier">cheminFichier (Bellatro-Office)</param>
    /// <param name="dossierTemp">Chemin Dossier Temporaire</param>
    /// <param name="dateFiltreFinPeriode">Si document filtré sur date fin</param>
    /// <param name="br">Contient les violations</param>
    public IEnumerable<KeyValuePair<GEDRemotingV2_01.RemotingDocument, string>> ObtenirDocumentsGedParCheminSectionCompletV201(string cheminFichier, string dossierTemp, DateTime? dateFiltreFinPeriode, Data.BusinessResult br)
    {
      IEnumerable<KeyValuePair<GEDRemotingV2_01.RemotingDocument, string>> listeRetour = null;

      string codeDossierSelonChemin = string.Empty;
      string cheminSectionSelonChemin = string.Empty;
      string libelleSelonChemin = string.Empty;

      SectionGedRules.Decouper(cheminFichier, out codeDossierSelonChemin, out cheminSectionSelonChemin, out libelleSelonChemin);

      // The code, section path and label must all come out of the split. Otherwise the path is
      // reported as invalid.
      if (!string.IsNullOrEmpty(codeDossierSelonChemin) && !string.IsNullOrEmpty(cheminSectionSelonChemin) && !string.IsNullOrEmpty(libelleSelonChemin))
      {
        Data.BusinessResult br2;
        SectionGed sectionGed = this.SectionGedDataProvider.DonnerSection(codeDossierSelonChemin, out br2);
        br.Merge(br2);
        // Any violation, even a warning, clears the section cache and stops.
        if (br2.HasViolations())
        {
          this.SectionGedDataProvider.ClearCache();
          return null;
        }

        if (sectionGed == null)
        {
          br.Violations.Add(BusinessErrorKindsCompta.Ged.SectionExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.SectionExistePas, codeDossierSelonChemin);

          return null;
        }

        listeRetour = ObtenirListeDocumentGedParCodeSectionV201(sectionGed.Code, cheminSectionSelonChemin, libelleSelonChemin, dossierTemp, dateFiltreFinPeriode, br);
      }
      else
      {
        br.Violations.Add(BusinessErrorKindsCompta.Ged.CheminSectionNonValide, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.CheminSectionNonValide, cheminFichier);
      }

      return listeRetour;
    }

    /// <summary>
    /// Obtenir la Liste des Documents Ged à partir d'une section et chemin de fichier
    /// </summary>
    /// <param name="cheminFichier">cheminFichier (Bellatro-Office)</param>
    /// <param name="dossierTemp">Chemin Dossier Temporaire</param>
    /// <param name="dateFiltreFinPeriode">Si document filtré sur date fin</param>
    /// <param name="br">Contient les violations</param>
    public IEnumerable<KeyValuePair<GEDRemotingV2_20.RemotingDocument, string>> ObtenirDocumentsGedParCheminSectionCompletV220(string cheminFichier, string dossierTemp, DateTime? dateFiltreFinPeriode, Data.BusinessResult br)
    {
      IEnumerable<KeyValuePair<GEDRemotingV2_20.RemotingDocument, string>> listeRetour = null;

      string codeDossierSelonChemin = string.Empty;
      string cheminSectionSelonChemin = string.Empty;
      string libelleSelonChemin = string.Empty;

      SectionGedRules.Decouper(cheminFichier, out codeDossierSelonChemin, out cheminSectionSelonChemin, out libelleSelonChemin);

      // All three parts must come out of the split. Otherwise the path is reported as invalid.
      if (!string.IsNullOrEmpty(codeDossierSelonChemin) && !string.IsNullOrEmpty(cheminSectionSelonChemin) && !string.IsNullOrEmpty(libelleSelonChemin))
      {
        Data.BusinessResult br2;
        SectionGed sectionGed = this.SectionGedDataProvider.DonnerSection(codeDossierSelonChemin, out br2);
        br.Merge(br2);
        // Any violation, even a warning, clears the section cache and stops.
        if (br2.HasViolations())
        {
          this.SectionGedDataProvider.ClearCache();
          return null;
        }

        if (sectionGed == null)
        {
          br.Violations.Add(BusinessErrorKindsCompta.Ged.SectionExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.SectionExistePas, codeDossierSelonChemin);

          return null;
        }

        listeRetour = ObtenirListeDocumentGedParCodeSectionV220(sectionGed.Code, cheminSectionSelonChemin, libelleSelonChemin, dossierTemp, dateFiltreFinPeriode, br);
      }
      else
      {
        br.Violations.Add(BusinessErrorKindsCompta.Ged.CheminSectionNonValide, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.CheminSectionNonValide, cheminFichier);
      }

      return listeRetour;
    }

    /// <summary>
    /// Renvoi la liste des documents de la Ged, si le document existe
    /// </summary>
    /// <param name="codeSection">Code de section</param>
    /// <param name="libelle">Libellé du document</param>
    /// <param name="extension">Extension du document</param>
    /// <param name="dossierTemp">Dossier Temporaire pour checkout des fichiers</param>
    /// <param name="dateFiltreFinPeriode">filtre sur la fin de période</param>
    /// <param name="br">Contient les violations</param>
    public IEnumerable<KeyValuePair<GEDRemotingV2_01.RemotingDocument, string>> ObtenirListeDocumentGedParCodeSectionV201(string codeSection, string libelle, string extension, string dossierTemp, DateTime? dateFiltreFinPeriode, Data.BusinessResult br)
    {
      if (string.IsNullOrEmpty(codeSection))
      {
        throw new ArgumentNullException(codeSection);
      }

      if (string.IsNullOrEmpty(libelle))
      {
        throw new ArgumentNullException(libelle);
      }

      if (string.IsNullOrEmpty(extension))
      {
        throw new ArgumentNullException(extension);
      }

      var listeRetour = new List<KeyValuePair<GEDRemotingV2_01.RemotingDocument, string>>();

      var proprieteLibelleExtension = new GEDRemotingV2_01.RemotingPropriete();

      // Note: Dans les propriétés on filtre soit avec le Libellé soit avec l'extension.
      // Pourquoi !? car si on a du coup X fichiers .pas sur une même section le filtre nous retournera tous les fichiers ayant une extension ".pas"..
      // Hors on a générer un libellé avec une GUID donc ca snipe tout
      // Sachant qu'on ne peut filtrer que sur le libellé OU l'extension dans cette methode.
      // Pour palier a ca, je fais une liste et je garde le document le plus récent en date de modification
      if (!libelle.Equals("*"))
      {
        proprieteLibelleExtension.Add(ProprieteJalneNorCst.LIBELLE, libelle);
      }

      // The file-name filter is the extension with a leading wildcard, e.g. ".pdf" gives "*.pdf".
      proprieteLibelleExtension.Add(ProprieteJalneNorCst.NOMFICHIER, "*" + extension);

      IEnumerable<GEDRemotingV2_01.RemotingDocument> liste = this.RechercherDocumentsV201(codeSection, GEDRemotingV2_01.RemotingFiltreDetailDocument.Complet, proprieteLibelleExtension, br);
      liste = this.Filtrer(liste, libelle + extension, dateFiltreFinPeriode, doc => ObtenirProprieteDate(doc.Proprietes, ProprieteJalneNorCst.EXOCOMPTAFIN), doc => ObtenirProprieteInteger(doc.Proprietes, ProprieteJalneNorCst.ANNEEMOIS), doc => doc.LibelleWithExtension(), doc => ObtenirProprieteDate(doc.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF).Value);

      //// Une fois filtré on peut enfin récupérer tous les docs avec la section,libelle,extension définit
      if (!liste.IsNullOrEmpty())
      {
        // The first search only returns properties. The documents that pass the filter are fetched
        // again by id with the download detail so their content can be written to disk.
        Data.BusinessResult<IEnumerable<GEDRemotingV2_01.RemotingDocument>> br2 = this.RechercherDocumentsV201(liste.Select(d => d.Id).ToList(), GEDRemotingV2_01.RemotingFiltreDetailDocument.Complet);
        br.Merge(br2);
        if (br.IsSuccess)
        {
          liste = br2.Value;
          if (liste.IsNullOrEmpty())
          {
            br.Violations.Add(BusinessErrorKindsCompta.Ged.DocumentExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.DocumentExistePas, libelle + extension, codeSection);
          }
          else
          {
            // Files are written in name order. The first write failure stops the loop, and the
            // pairs already written stay in the returned list.
            liste = liste.OrderBy(o => o.LibelleWithExtension());
            foreach (var d in liste)
            {
              var brEnregistrerFlux = EnregistrerFluxFichier(new DocumentGed201(d), dossierTemp);
              br.Merge(brEnregistrerFlux);
              if (!br.IsSuccess)
              {
                break;
              }
              else
              {
                listeRetour.Add(new KeyValuePair<GEDRemotingV2_01.RemotingDocument, string>(d, brEnregistrerFlux.Value));
              }
            }
          }
        }
      }

      return listeRetour;
    }

    /// <summary>
    /// Filtre des documents pour ne prendre que les documents de la fin de période et le plus récent pour éliminer les doublons
    /// </summary>
    /// <typeparam name="T">GEDRemotingV2_01.RemotingDocument et GEDRemotingV2_20.RemotingDocument</typeparam>
    /// <param name="listeOrigine">Elements à filtrer</param>
    /// <param name="nomCompletRecherche">Nom du fichier recherché</param>
    /// <param name="dateFiltreFinPeriode">Filtre sur la date de fin de période</param>
    /// <param name="donnerDateFin">Fonction pour récupérer la date de fin d'un document</param>
    /// <param name="donnerAnneeMois">Fonction pour récupérer l'annee mois d'un document</param>
    /// <param name="donnerNomCompet">Fonction pour récupérer le nom d'un document</param>
    /// <param name="donnerDateDerniereModification">Fonction pour récupérer la date de derniere modificaition d'un document</param>
    /// <returns>Liste de documents filtrés</returns>
    private IEnumerable<T> Filtrer<T>(IEnumerable<T> listeOrigine, string nomCompletRecherche, DateTime? dateFiltreFinPeriode, Func<T, DateTime?> donnerDateFin, Func<T, int?> donnerAnneeMois, Func<T, string> donnerNomCompet, Func<T, DateTime> donnerDateDerniereModification)
      where T : class
    {
      var listeFiltree = new List<T>(listeOrigine);

      // Filtering only happens when the name holds a wildcard or more than one document came back.
      // A single document is returned unchanged, with no date check.
      if (nomCompletRecherche.Contains('*') || listeOrigine.Count() > 1)
      {
        // Once filtering applies, only documents matching the period are kept. With no end date
        // given, nothing is added and the result is empty.
        listeFiltree.Clear();

        // dans un premier temps on enleve tout ce qui ne vas pas à la vue de la fin de période
        if (dateFiltreFinPeriode != null)
        {
          int? anneeMois = SectionGedRules.FormatAnneeMois(dateFiltreFinPeriode.Value);
          foreach (var doc in listeOrigine)
          {
            DateTime? dateFinGed = donnerDateFin(doc);

            // A document matches on its fiscal-year end date equal to the requested date. Failing
            // that, it matches on an AnneeMois property equal to the one derived from that date.
            if (dateFinGed != null && dateFinGed.Value.Equals(dateFiltreFinPeriode))
            {
              listeFiltree.Add(doc);
            }
            else if (donnerAnneeMois(doc) != null && donnerAnneeMois(doc).Value.Equals(anneeMois))
            {
              listeFiltree.Add(doc);
            }
          }
        }

        // Ensuite on prend le plus a jour si doublon
        if (!listeFiltree.IsNullOrEmpty())
        {
          // Names are compared lower-cased, so "Bilan.pdf" and "bilan.pdf" count as duplicates.
          // Only the most recently modified of each group is kept.
          listeFiltree = listeFiltree.GroupBy(doc => donnerNomCompet(doc).ToLower(CultureInfo.CurrentUICulture))
                                      .Select(g => g.OrderByDescending(doc => donnerDateDerniereModification(doc)).First())
                                      .ToList();
        }
      }

      return listeFiltree;
    }

    /// <summary>
    /// Renvoi la liste des documents de la Ged, si le document existe
    /// </summary>
    /// <param name="codeSection">Code de section</param>
    /// <param name="libelle">Libellé du document</param>
    /// <param name="extension">Extension du document</param>
    /// <param name="dossierTemp">Dossier Temporaire pour checkout des fichiers</param>
    /// <param name="dateFiltreFinPeriode">filtre sur la fin de période</param>
    /// <param name="br">Contient les violations</param>
    public IEnumerable<KeyValuePair<GEDRemotingV2_20.RemotingDocument, string>> ObtenirListeDocumentGedParCodeSectionV220(string codeSection, string libelle, string extension, string dossierTemp, DateTime? dateFiltreFinPeriode, Data.BusinessResult br)
    {
      if (string.IsNullOrEmpty(codeSection))
      {
        throw new ArgumentNullException(codeSection);
      }

      if (string.IsNullOrEmpty(libelle))
      {
        throw new ArgumentNullException(libelle);
      }

      if (string.IsNullOrEmpty(extension))
      {
        throw new ArgumentNullException(extension);
      }

      var listeRetour = new List<KeyValuePair<GEDRemotingV2_20.RemotingDocument, string>>();

      var proprieteLibelleExtension = new GEDRemotingV2_20.RemotingPropriete();

      // Note: Dans les propriétés on filtre soit avec le Libellé soit avec l'extension.
      // Pourquoi !? car si on a du coup X fichiers .pas sur une même section le filtre nous retournera tous les fichiers ayant une extension ".pas"..
      // Hors on a générer un libellé avec une GUID donc ca snipe tout
      // Sachant qu'on ne peut filtrer que sur le libellé OU l'extension dans cette methode.
      // Pour palier a ca, je fais une liste et je garde le document le plus récent en date de modification
      if (!libelle.Equals("*"))
      {
        proprieteLibelleExtension.Add(ProprieteJalneNorCst.LIBELLE, libelle);
      }

      // The file-name filter is the extension with a leading wildcard, e.g. ".pdf" gives "*.pdf".
      proprieteLibelleExtension.Add(ProprieteJalneNorCst.NOMFICHIER, "*" + extension);

      IEnumerable<GEDRemotingV2_20.RemotingDocument> liste = this.RechercherDocumentsV220(codeSection, GEDRemotingV2_20.RemotingFiltreDetailDocument.Complet, proprieteLibelleExtension, br);
      liste = this.Filtrer(liste, libelle + extension, dateFiltreFinPeriode, doc => ObtenirProprieteDate(doc.Proprietes, ProprieteJalneNorCst.EXOCOMPTAFIN), doc => ObtenirProprieteInteger(doc.Proprietes, ProprieteJalneNorCst.ANNEEMOIS), doc => doc.LibelleWithExtension(), doc => ObtenirProprieteDate(doc.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF).Value);

      //// Une fois filtré on peut enfin récupérer tous les docs avec la section,libelle,extension définit
      if (!liste.IsNullOrEmpty())
      {
        // Documents that passed the filter are fetched again by id with the download detail so
        // their content can be written.
        Data.BusinessResult<IEnumerable<GEDRemotingV2_20.RemotingDocument>> br2 = this.RechercherDocumentsV220(liste.Select(d => d.Id).ToList(), GEDRemotingV2_20.RemotingFiltreDetailDocument.Complet);
        br.Merge(br2);
        if (br.IsSuccess)
        {
          liste = br2.Value;
          if (liste.IsNullOrEmpty())
          {
            br.Violations.Add(BusinessErrorKindsCompta.Ged.DocumentExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.DocumentExistePas, libelle + extension, codeSection);
          }
          else
          {
            // Files are written in name order. The first failure stops the loop, and already
            // written pairs are kept.
            liste = liste.OrderBy(o => o.LibelleWithExtension());
            foreach (var d in liste)
            {
              var brEnregistrerFlux = EnregistrerFluxFichier(new DocumentGed220(d), dossierTemp);
              br.Merge(brEnregistrerFlux);
              if (!br.IsSuccess)
              {
                break;
              }
              else
              {
                listeRetour.Add(new KeyValuePair<GEDRemotingV2_20.RemotingDocument, string>(d, brEnregistrerFlux.Value));
              }
            }
          }
        }
      }

      return listeRetour;
    }

    /// <summary>
    /// Recuperation d'un document en Ged
    /// </summary>
    /// <param name="codeSection">Code de section</param>
    /// <param name="libelle">Libelle</param>
    /// <param name="extension">extension</param>
    /// <param name="dossierTemp">Dossier Temporaire pour checkout des fichiers</param>
    /// <param name="cheminCompletFichier">Chemin Complet du fichier</param>
    /// <param name="br">Contient les violations</param>
    /// <returns>Remontig document</returns>
    public GEDRemotingV2_01.RemotingDocument ObtenirDocumentGedParCodeSectionV201(string codeSection, string libelle, string extension, string dossierTemp, out string cheminCompletFichier, Data.BusinessResult br)
    {
      if (string.IsNullOrEmpty(codeSection))
      {
        throw new ArgumentNullException(codeSection);
      }

      if (string.IsNullOrEmpty(libelle))
      {
        throw new ArgumentNullException(libelle);
      }

      if (string.IsNullOrEmpty(extension))
      {
        throw new ArgumentNullException(extension);
      }

      cheminCompletFichier = string.Empty;
      GEDRemotingV2_01.RemotingDocument doc = null;

      doc = RechercherUnDocumentV201(codeSection, libelle, extension, null, null, null, null, null, GEDRemotingV2_01.RemotingFiltreDetailDocument.Complet, br);

      // A search error returns null without writing any file, and the path stays empty.
      if (br.HasViolations(Data.BusinessViolationLevel.Error))
      {
        return null;
      }

      // A missing document is an error. The path stays empty.
      if (doc == null)
      {
        br.Violations.Add(BusinessErrorKindsCompta.Ged.DocumentExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.DocumentExistePas, libelle + extension, codeSection);
      }
      else
      {
        Data.BusinessResult<string> brEnregistrerFlux = EnregistrerFluxFichier(new DocumentGed201(doc), dossierTemp);
        br.Merge(brEnregistrerFlux);
        if (br.IsSuccess)
        {
          cheminCompletFichier = brEnregistrerFlux.Value;
        }
      }

      return doc;
    }

    /// <summary>
    /// Recuperation d'un document en Ged
    /// </summary>
    /// <param name="codeSection">Code de section</param>
    /// <param name="libelle">Libelle</param>
    /// <param name="extension">extension</param>
    /// <param name="dossierTemp">Dossier Temporaire pour checkout des fichiers</param>
    /// <param name="cheminCompletFichier">Chemin Complet du fichier</param>
    /// <param name="br">Contient les violations</param>
    /// <returns>Remontig document</returns>
    public GEDRemotingV2_20.RemotingDocument ObtenirDocumentGedParCodeSectionV220(string codeSection, string libelle, string extension, string dossierTemp, out string cheminCompletFichier, Data.BusinessResult br)
    {
      if (string.IsNullOrEmpty(codeSection))
      {
        throw new ArgumentNullException(codeSection);
      }

      if (string.IsNullOrEmpty(libelle))
      {
        throw new ArgumentNullException(libelle);
      }

      if (string.IsNullOrEmpty(extension))
      {
        throw new ArgumentNullException(extension);
      }

      cheminCompletFichier = string.Empty;
      GEDRemotingV2_20.RemotingDocument doc = null;

      doc = RechercherUnDocumentV220(codeSection, libelle, extension, null, null, null, null, null, GEDRemotingV2_20.RemotingFiltreDetailDocument.Complet, br);

      if (br.HasViolations(Data.BusinessViolationLevel.Error))
      {
        return null;
      }

      if (doc == null)
      {
        br.Violations.Add(BusinessErrorKindsCompta.Ged.DocumentExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.DocumentExistePas, libelle + extension, codeSection);
      }
      else
      {
        Data.BusinessResult<string> brEnregistrerFlux = EnregistrerFluxFichier(new DocumentGed220(doc), dossierTemp);
        br.Merge(brEnregistrerFlux);
        if (br.IsSuccess)
        {
          cheminCompletFichier = brEnregistrerFlux.Value;
        }
      }

      return doc;
    }

    /// <summary>
    /// Recuperation d'un document en Ged
    /// </summary>
    /// <param name="id">Id du document</param>
    /// <param name="dossierTemp">Dossier Temporaire pour checkout des fichiers</param>
    /// <param name="cheminCompletFichier">Chemin Complet du fichier</param>
    /// <param name="br">Contient les violations</param>
    /// <returns>Document GED</returns>
    public GEDRemotingV2_01.RemotingDocument ObtenirDocumentGedParIdV201(Guid id, string dossierTemp, out string cheminCompletFichier, Data.BusinessResult br)
    {
      cheminCompletFichier = string.Empty;
      GEDRemotingV2_01.RemotingDocument doc = null;

      doc = RechercherUnDocumentV201(id, GEDRemotingV2_01.RemotingFiltreDetailDocument.Complet, br);

      // A search error returns null without writing any file, and the path stays empty.
      if (br.HasViolations(Data.BusinessViolationLevel.Error))
      {
        return null;
      }

      if (doc == null)
      {
        br.Violations.Add(BusinessErrorKindsCompta.Ged.DocumentExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.DocumentSelonIdExistePas, id);
      }
      else
      {
        Data.BusinessResult<string> brEnregistrerFlux = EnregistrerFluxFichier(new DocumentGed201(doc), dossierTemp);
        br.Merge(brEnregistrerFlux);
        if (br.IsSuccess)
        {
          cheminCompletFichier = brEnregistrerFlux.Value;
        }
      }

      return doc;
    }

    /// <summary>
    /// Recuperation d'un document en Ged
    /// </summary>
    /// <param name="id">Id du document</param>
    /// <param name="dossierTemp">Dossier Temporaire pour checkout des fichiers</param>
    /// <param name="cheminCompletFichier">Chemin Complet du fichier</param>
    /// <param name="br">Contient les violations</param>
    /// <returns>Document GED</returns>
    public GEDRemotingV2_20.RemotingDocument ObtenirDocumentGedParIdV220(Guid id, string dossierTemp, out string cheminCompletFichier, Data.BusinessResult br)
    {
      cheminCompletFichier = string.Empty;
      GEDRemotingV2_20.RemotingDocument doc = null;

      doc = RechercherUnDocumentV220(id, GEDRemotingV2_20.RemotingFiltreDetailDocument.Complet, br);

      if (br.HasViolations(Data.BusinessViolationLevel.Error))
      {
        return null;
      }

      if (doc == null)
      {
        br.Violations.Add(BusinessErrorKindsCompta.Ged.DocumentExistePas, Data.BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.DocumentSelonIdExistePas, id);
      }
      else
      {
        Data.BusinessResult<string> brEnregistrerFlux = EnregistrerFluxFichier(new DocumentGed220(doc), dossierTemp);
        br.Merge(brEnregistrerFlux);
        if (br.IsSuccess)
        {
          cheminCompletFichier = brEnregistrerFlux.Value;
        }
      }

      return doc;
    }

    /// <summary>
    /// Enregistre flux dans fichier
    /// </summary>
    /// <typeparam name="T">Type T du document GED</typeparam>
    /// <param name="documentGed">Document GED</param>
    /// <param name="dossierTemp">Dossier Temp</param>
    /// <returns>Chemin complet du fichier</returns>
    private static Data.BusinessResult<string> EnregistrerFluxFichier<T>(DocumentGed<T> documentGed, string dossierTemp)
    {
      if (documentGed == null)
      {
        // A null document is a programming error and throws, rather than being reported as a
        // violation.
        throw new ArgumentNullException("documentGed");
      }

      if (documentGed.Flux == null)
      {
        // The document must have been fetched with a detail level that includes the content.
        // Otherwise this throws.
        throw new InvalidOperationException("remotingDocument.Fichier.Flux == null");
      }

      var br = new Data.BusinessResult<string>();
      // Each document gets its own subfolder named after its id, so two documents with the same
      // name do not overwrite each other in the temporary folder.
      dossierTemp = Path.Combine(dossierTemp, documentGed.Id.ToString());
      br.Merge(Compta.Common.DirectoryHelper.CreateDirectory(dossierTemp));

      if (br.IsSuccess)
      {
        // The file keeps the stored name with its extension. The returned path is what callers
        // open.
        string cheminFichier = Path.Combine(dossierTemp, documentGed.LibelleWithExtension);

        br.Merge(DeposeGedRules.StreamToFile(documentGed.Flux, cheminFichier));

        if (br.IsSuccess)
        {
          br.Value = cheminFichier;
        }
      }

      return br;
    }

    /// <summary>
    /// Recherche documents à partir d'une section Ged
    /// </summary>
    /// <param name="sectionGed">Section Ged</param>
    /// <param name="remotingFiltreDetailDocument">Filtre</param>
    /// <param name="br">Contient les violations</param>
    /// <returns>Documents recuperer</returns>
    private IEnumerable<GEDRemotingV2_01.RemotingDocument> RechercherDocumentsV201(SectionGed sectionGed, GEDRemotingV2_01.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      // récupéré les documents d'une section
      return this.RechercherDocumentsV201(sectionGed.Code, remotingFiltreDetailDocument, new GEDRemotingV2_01.RemotingPropriete(), br);
    }

    /// <summary>
    /// Recherche documents à partir d'une section Ged
    /// </summary>
    /// <param name="sectionGed">Section Ged</param>
    /// <param name="remotingFiltreDetailDocument">Filtre</param>
    /// <param name="br">Contient les violations</param>
    /// <returns>Documents recuperer</returns>
    private IEnumerable<GEDRemotingV2_20.RemotingDocument> RechercherDocumentsV220(SectionGed sectionGed, GEDRemotingV2_20.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      // récupéré les documents d'une section
      return this.RechercherDocumentsV220(sectionGed.Code, remotingFiltreDetailDocument, new GEDRemotingV2_20.RemotingPropriete(), br);
    }

    /// <summary>
    /// Funciton pour la récupération d'un document sur la ged
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="codeSection">code de secion</param>
    /// <param name="libelle">nom de document</param>
    /// <param name="extension">extention</param>
    /// <param name="remotingFiltreDetailDocument">Detail du filtre</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <param name="anneeMois">AnneeMois</param>
    /// <param name="dateDebutEdition">Date Fin Edition</param>
    /// <param name="dateFinEdition">Date Debut Edition</param>
    /// <param name="codeEtat">Code Etat</param>
    /// <param name="destinataire">Destinataire</param>
    /// <returns>Documents recuperer</returns>
    private GEDRemotingV2_01.RemotingDocument RechercherUnDocumentV201(Guid? id, string codeSection, string libelle, string extension, int? anneeMois, DateTime? dateDebutEdition, DateTime? dateFinEdition, string codeEtat, string destinataire, GEDRemotingV2_01.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      // Without an id, the section, label and extension are all required. A missing one adds an
      // error and no search is made.
      if (Lanlavik.GuidHelper.IsNullOrEmpty(id))
      {
        if (string.IsNullOrEmpty(codeSection) || string.IsNullOrEmpty(libelle) || string.IsNullOrEmpty(extension))
        {
          br.AddError(BusinessErrorKindsCompta.Ged.DeposeImpossible, BusinessErrorResCompta.Ged.CheminFichierMalRenseigne);
        }
      }

      if (br.IsSuccess)
      {
        // A non-empty id takes precedence over the section, label and extension criteria.
        if (!Lanlavik.GuidHelper.IsNullOrEmpty(id))
        {
          return this.RechercherUnDocumentV201(id.Value, remotingFiltreDetailDocument, br);
        }

        return this.RechercherUnDocumentV201(codeSection, libelle, extension, anneeMois, dateDebutEdition, dateFinEdition, codeEtat, destinataire, remotingFiltreDetailDocument, br);
      }

      return null;
    }

    /// <summary>
    /// Funciton pour la récupération d'un document sur la ged
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="codeSection">code de secion</param>
    /// <param name="libelle">nom de document</param>
    /// <param name="extension">extention</param>
    /// <param name="remotingFiltreDetailDocument">Detail du filtre</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <param name="anneeMois">AnneeMois</param>
    /// <param name="dateDebutEdition">Date Fin Edition</param>
    /// <param name="dateFinEdition">Date Debut Edition</param>
    /// <param name="codeEtat">Code Etat</param>
    /// <param name="destinataire">Destinataire</param>
    /// <returns>Documents recuperer</returns>
    private GEDRemotingV2_20.RemotingDocument RechercherUnDocumentV220(Guid? id, string codeSection, string libelle, string extension, int? anneeMois, DateTime? dateDebutEdition, DateTime? dateFinEdition, string codeEtat, string destinataire, GEDRemotingV2_20.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      // Without an id, the section, label and extension are all required.
      if (Lanlavik.GuidHelper.IsNullOrEmpty(id))
      {
        if (string.IsNullOrEmpty(codeSection) || string.IsNullOrEmpty(libelle) || string.IsNullOrEmpty(extension))
        {
          br.AddError(BusinessErrorKindsCompta.Ged.DeposeImpossible, BusinessErrorResCompta.Ged.CheminFichierMalRenseigne);
        }
      }

      if (br.IsSuccess)
      {
        // A non-empty id takes precedence over the other criteria.
        if (!Lanlavik.GuidHelper.IsNullOrEmpty(id))
        {
          return this.RechercherUnDocumentV220(id.Value, remotingFiltreDetailDocument, br);
        }

        return this.RechercherUnDocumentV220(codeSection, libelle, extension, anneeMois, dateDebutEdition, dateFinEdition, codeEtat, destinataire, remotingFiltreDetailDocument, br);
      }

      return null;
    }

    /// <summary>
    /// Funciton pour la récupération d'un document sur la ged
    /// </summary>
    /// <param name="codeSection">code de secion</param>
    /// <param name="libelle">nom de document</param>
    /// <param name="extension">Extension du document</param>
    /// <param name="anneeMois">AnneeMois</param>
    /// <param name="dateDebutEdition">Date Fin Edition</param>
    /// <param name="dateFinEdition">Date Debut Edition</param>
    /// <param name="codeEtat">Code Etat</param>
    /// <param name="destinataire">Destinataire</param>
    /// <param name="remotingFiltreDetailDocument">Detail du filtre</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Documents recuperer</returns>
    private GEDRemotingV2_01.RemotingDocument RechercherUnDocumentV201(string codeSection, string libelle, string extension, int? anneeMois, DateTime? dateDebutEdition, DateTime? dateFinEdition, string codeEtat, string destinataire, GEDRemotingV2_01.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      var proprieteLibelleExtension = new GEDRemotingV2_01.RemotingPropriete();
      proprieteLibelleExtension.Add(ProprieteJalneNorCst.LIBELLE, libelle);
      proprieteLibelleExtension.Add(ProprieteJalneNorCst.NOMFICHIER, "*" + extension);

      // On récupère la liste des documents qui ont le même ce nom la et qui sont dans la bonne section
      var liste = this.RechercherDocumentsV201(codeSection, GEDRemotingV2_01.RemotingFiltreDetailDocument.AvecProprietes, proprieteLibelleExtension, br);

      // Optional criteria narrow the label and extension matches. Null or empty criteria are not
      // applied.
      liste = FiltreAvecLesProprietesFacultatives(liste, anneeMois, dateDebutEdition, dateFinEdition, codeEtat, destinataire);

      if (br.HasViolations(Data.BusinessViolationLevel.Error) || liste == null || !liste.Any())
      {
        return null;
      }

      // The list is known to be non-empty here. The most recently modified document wins, and it
      // is then fetched again by id at the requested detail level.
      GEDRemotingV2_01.RemotingDocument doc = liste.OrderByDescending(d => ObtenirProprieteDate(d.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF)).FirstOrDefault();
      return RechercherUnDocumentV201(doc.Id, remotingFiltreDetailDocument, br);
    }

    /// <summary>
    /// Funciton pour la récupération d'un document sur la ged
    /// </summary>
    /// <param name="codeSection">code de secion</param>
    /// <param name="libelle">nom de document</param>
    /// <param name="extension">Extension du document</param>
    /// <param name="anneeMois">AnneeMois</param>
    /// <param name="dateDebutEdition">Date Fin Edition</param>
    /// <param name="dateFinEdition">Date Debut Edition</param>
    /// <param name="codeEtat">Code Etat</param>
    /// <param name="destinataire">Destinataire</param>
    /// <param name="remotingFiltreDetailDocument">Detail du filtre</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Documents recuperer</returns>
    private GEDRemotingV2_20.RemotingDocument RechercherUnDocumentV220(string codeSection, string libelle, string extension, int? anneeMois, DateTime? dateDebutEdition, DateTime? dateFinEdition, string codeEtat, string destinataire, GEDRemotingV2_20.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      var proprieteLibelleExtension = new GEDRemotingV2_20.RemotingPropriete();
      proprieteLibelleExtension.Add(ProprieteJalneNorCst.LIBELLE, libelle);
      proprieteLibelleExtension.Add(ProprieteJalneNorCst.NOMFICHIER, "*" + extension);

      // On récupère la liste des documents qui ont le même ce nom la et qui sont dans la bonne section
      var liste = this.RechercherDocumentsV220(codeSection, GEDRemotingV2_20.RemotingFiltreDetailDocument.AvecProprietes, proprieteLibelleExtension, br);

      liste = FiltreAvecLesProprietesFacultatives(liste, anneeMois, dateDebutEdition, dateFinEdition, codeEtat, destinataire);

      if (br.HasViolations(Data.BusinessViolationLevel.Error) || liste == null || !liste.Any())
      {
        return null;
      }

      // The list is known to be non-empty here. The most recently modified document wins, and it
      // is re-fetched by id at the requested detail.
      GEDRemotingV2_20.RemotingDocument doc = liste.OrderByDescending(d => ObtenirProprieteDate(d.Proprietes, ProprieteJalneNorCst.DATEDERNIEREMODIF)).FirstOrDefault();
      return RechercherUnDocumentV220(doc.Id, remotingFiltreDetailDocument, br);
    }

    /// <summary>
    /// Filtre les propriétés facultatives
    /// Si infos fournies et qu'il n'y a pas d'enregistrement on s'appuie que sur le csv
    /// </summary>
    /// <param name="liste">Liste source</param>
    /// <param name="anneeMois">Annee et mois</param>
    /// <param name="dateDebutEdition">date debut</param>
    /// <param name="dateFinEdition">date fin</param>
    /// <param name="codeEtat">code Etat</param>
    /// <param name="destinataire">destinataire</param>
    /// <returns>Liste filtré</returns>
    private static IEnumerable<GEDRemotingV2_01.RemotingDocument> FiltreAvecLesProprietesFacultatives(IEnumerable<GEDRemotingV2_01.RemotingDocument> liste, int? anneeMois, DateTime? dateDebutEdition, DateTime? dateFinEdition, string codeEtat, string destinataire)
    {
      // An empty or null input gives null, not an empty list. Callers test for both.
      if (liste == null || liste.IsEmpty())
      {
        return null;
      }

      // Construction de la propriété
      var proprieteAncienneMode = new GEDRemotingV2_01.RemotingPropriete();

      if (anneeMois != null)
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.ANNEEMOIS, anneeMois);
      }

      if (dateDebutEdition != null)
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.DATEDEBUT, dateDebutEdition);
      }

      if (dateFinEdition != null)
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.DATEFIN, dateFinEdition);
      }

      if (!string.IsNullOrEmpty(codeEtat))
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.CODEETAT, codeEtat);
      }

      if (!string.IsNullOrEmpty(destinataire))
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.DESTINATAIRE, destinataire);
      }

      // Mais maintenant si infos on doit faire attention sur certains document car avant Paie sur les états de paie rentré manuellement n'auaient pas les info
      // Il faut donc faire 2 recherches, la recherchet stricte si pas de résultats on doit faire la recherche non strict
      List<GEDRemotingV2_01.RemotingDocument> listeFiltre = new List<GEDRemotingV2_01.RemotingDocument>();
      foreach (var d in liste)
      {
        if (ExisteV201(d, proprieteAncienneMode, true))
        {
          listeFiltre.Add(d);
        }
      }

      // Si pas de résultat on se rabat sur la recherche non-strict
      if (listeFiltre.Count <= 0)
      {
        foreach (var d in liste)
        {
          if (ExisteV201(d, proprieteAncienneMode, false))
          {
            listeFiltre.Add(d);
          }
        }
      }

      return listeFiltre;
    }

    /// <summary>
    /// Filtre les propriétés facultatives
    /// Si infos fournies et qu'il n'y a pas d'enregistrement on s'appuie que sur le csv
    /// </summary>
    /// <param name="liste">Liste source</param>
    /// <param name="anneeMois">Annee et mois</param>
    /// <param name="dateDebutEdition">date debut</param>
    /// <param name="dateFinEdition">date fin</param>
    /// <param name="codeEtat">code Etat</param>
    /// <param name="destinataire">destinataire</param>
    /// <returns>Liste filtré</returns>
    private static IEnumerable<GEDRemotingV2_20.RemotingDocument> FiltreAvecLesProprietesFacultatives(IEnumerable<GEDRemotingV2_20.RemotingDocument> liste, int? anneeMois, DateTime? dateDebutEdition, DateTime? dateFinEdition, string codeEtat, string destinataire)
    {
      // An empty or null input gives null, not an empty list.
      if (liste == null || liste.IsEmpty())
      {
        return null;
      }

      // Construction de la propriété
      var proprieteAncienneMode = new GEDRemotingV2_20.RemotingPropriete();

      if (anneeMois != null)
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.ANNEEMOIS, anneeMois);
      }

      if (dateDebutEdition != null)
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.DATEDEBUT, dateDebutEdition);
      }

      if (dateFinEdition != null)
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.DATEFIN, dateFinEdition);
      }

      if (!string.IsNullOrEmpty(codeEtat))
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.CODEETAT, codeEtat);
      }

      if (!string.IsNullOrEmpty(destinataire))
      {
        proprieteAncienneMode.Add(ProprieteJalneNorCst.DESTINATAIRE, destinataire);
      }

      // Mais maintenant si infos on doit faire attention sur certains document car avant Paie sur les états de paie rentré manuellement n'auaient pas les info
      // Il faut donc faire 2 recherches, la recherchet stricte si pas de résultats on doit faire la recherche non strict
      List<GEDRemotingV2_20.RemotingDocument> listeFiltre = new List<GEDRemotingV2_20.RemotingDocument>();
      foreach (var d in liste)
      {
        if (ExisteV220(d, proprieteAncienneMode, true))
        {
          listeFiltre.Add(d);
        }
      }

      // Si pas de résultat on se rabat sur la recherche non-strict
      if (listeFiltre.Count <= 0)
      {
        foreach (var d in liste)
        {
          if (ExisteV220(d, proprieteAncienneMode, false))
          {
            listeFiltre.Add(d);
          }
        }
      }

      return listeFiltre;
    }

    /// <summary>
    /// Verifier si le document respect le filtre
    /// </summary>
    /// <param name="remotingDocument">Document Ged</param>
    /// <param name="proprieteFacultatives">Filtre sur la piece</param>
    /// <param name="isRechercheStricte">meme comparaison sensitive</param>
    /// <returns>True si c'est le cas sinon false</returns>
    private static bool ExisteV201(GEDRemotingV2_01.RemotingDocument remotingDocument, GEDRemotingV2_01.RemotingPropriete proprieteFacultatives, bool isRechercheStricte)
    {
      // An empty filter matches every document.
      if (proprieteFacultatives.IsEmpty())
      {
        return true;
      }

      // Si recherche non stricte alors on test ta propriété par rapport a la pièce et pas l'inverse
      bool test = false;
      foreach (var p in proprieteFacultatives)
      {
        if (isRechercheStricte)
        {
          // The strict search requires every filter property to be present on the document with
          // the same value.
          test = remotingDocument.Proprietes.Contains(p);
        }
        else
        {
          // In the non-strict search, a property missing from the document counts as a match. A
          // property that is present must still hold the same value.
          test = (remotingDocument.Proprietes.Where(prop => string.Equals(prop.Key, p.Key)).IsEmpty()) || remotingDocument.Proprietes.Contains(p);
        }

        if (!test)
        {
          break;
        }
      }

      return test;
    }

    /// <summary>
    /// Verifier si le document respect le filtre
    /// </summary>
    /// <param name="remotingDocument">Document Ged</param>
    /// <param name="proprieteFacultatives">Filtre sur la piece</param>
    /// <param name="isRechercheStricte">meme comparaison sensitive</param>
    /// <returns>True si c'est le cas sinon false</returns>
    private static bool ExisteV220(GEDRemotingV2_20.RemotingDocument remotingDocument, GEDRemotingV2_20.RemotingPropriete proprieteFacultatives, bool isRechercheStricte)
    {
      // An empty filter matches every document.
      if (proprieteFacultatives.IsEmpty())
      {
        return true;
      }

      // Si recherche non stricte alors on test ta propriété par rapport a la pièce et pas l'inverse
      bool test = false;
      foreach (var p in proprieteFacultatives)
      {
        if (isRechercheStricte)
        {
          test = remotingDocument.Proprietes.Contains(p);
        }
        else
        {
          // In the non-strict search, a missing property counts as a match, while a present
          // property must hold the same value.
          test = (remotingDocument.Proprietes.Where(prop => string.Equals(prop.Key, p.Key)).IsEmpty()) || remotingDocument.Proprietes.Contains(p);
        }

        if (!test)
        {
          break;
        }
      }

      return test;
    }

    /// <summary>
    /// Obtenir Une Propriété string depuis un document ged
    /// </summary>
    /// <param name="remotingDocument">Document remoting</param>
    /// <param name="key">Key</param>
    /// <returns>Valeur propriété</returns>
    private static string ObtenirProprieteStringV201(GEDRemotingV2_01.RemotingDocument remotingDocument, string key)
    {
      if (remotingDocument.Proprietes == null)
      {
        throw new InvalidOperationException("remotingDocument.Proprietes");
      }

      return ObtenirProprieteStringV201(remotingDocument.Proprietes, key);
    }

    /// <summary>
    /// Obtenir Une Propriété string depuis un document ged
    /// </summary>
    /// <param name="remotingDocument">Document remoting</param>
    /// <param name="key">Key</param>
    /// <returns>Valeur propriété</returns>
    private static string ObtenirProprieteStringV220(GEDRemotingV2_20.RemotingDocument remotingDocument, string key)
    {
      if (remotingDocument.Proprietes == null)
      {
        throw new InvalidOperationException("remotingDocument.Proprietes");
      }

      return ObtenirProprieteStringV220(remotingDocument.Proprietes, key);
    }

    /// <summary>
    /// ObtenirProprieteStringV201
    /// </summary>
    /// <param name="remotingPropriete">Liste des propriétés</param>
    /// <param name="key">Clé de la propriété</param>
    /// <returns>Value</returns>
    private static string ObtenirProprieteStringV201(GEDRemotingV2_01.RemotingPropriete remotingPropriete, string key)
    {
      return ObtenirProprieteString(remotingPropriete, key);
    }

    /// <summary>
    /// ObtenirProprieteStringV220
    /// </summary>
    /// <param name="remotingPropriete">Liste des propriétés</param>
    /// <param name="key">Clé de la propriété</param>
    /// <returns>Value</returns>
    private static string ObtenirProprieteStringV220(GEDRemotingV2_20.RemotingPropriete remotingPropriete, string key)
    {
      return ObtenirProprieteString(remotingPropriete, key);
    }

    /// <summary>
    /// Obtenir une propriété de document ged
    /// </summary>
    /// <param name="dictionary">Liste propriété</param>
    /// <param name="key">Key</param>
    /// <returns>Valeur propriété</returns>
    private static string ObtenirProprieteString(Dictionary<string, object> dictionary, string key)
    {
      if (dictionary == null)
      {
        throw new ArgumentNullException("dictionary");
      }

      // Keys are compared ordinally and case-sensitively. The first match wins.
      var val = dictionary.Where(p =>
      {
        return string.Equals(p.Key, key);
      })
                          .Select(p =>
                          {
                            return p.Value;
                          }).FirstOrDefault();

      // The cast throws InvalidCastException if the stored value is not a string. A missing key
      // gives null.
      return val == null ? null : (string)val;
    }

    /// <summary>
    /// Obtenir une propriété de document ged
    /// </summary>
    /// <param name="dictionary">Liste propriété</param>
    /// <param name="key">Key</param>
    /// <returns>Valeur propriété</returns>
    private static DateTime? ObtenirProprieteDate(Dictionary<string, object> dictionary, string key)
    {
      if (dictionary == null)
      {
        throw new ArgumentNullException("dictionary");
      }

      var val = dictionary.Where(p =>
      {
        return string.Equals(p.Key, key);
      })
                          .Select(p =>
                          {
                            return p.Value;
                          }).FirstOrDefault();

      // Unboxing throws if the stored value is not a DateTime. A missing key gives null.
      return val == null ? (DateTime?)null : (DateTime?)val;
    }

    /// <summary>
    /// Obtenir une propriété de document ged
    /// </summary>
    /// <param name="dictionary">Liste propriété</param>
    /// <param name="key">Key</param>
    /// <returns>Valeur propriété</returns>
    private static int? ObtenirProprieteInteger(Dictionary<string, object> dictionary, string key)
    {
      if (dictionary == null)
      {
        throw new ArgumentNullException("dictionary");
      }

      var val = dictionary.Where(p =>
      {
        return string.Equals(p.Key, key);
      })
                          .Select(p =>
                          {
                            return p.Value;
                          }).FirstOrDefault();

      // Unboxing needs a boxed int. Any other numeric type, such as long, throws
      // InvalidCastException.
      return val == null ? (int?)null : (int?)val;
    }

    /// <summary>
    /// Fusionner les propriétés à partir d'un document ged V201
    /// </summary>
    /// <param name="remotingDocument">Document ged remoting</param>
    /// <param name="dicProprietes">Dictionnaire</param>
    /// <returns>Dictionnaire fusionnée</returns>
    private static Dictionary<string, object> FusionnerProprietesV201(GEDRemotingV2_01.RemotingDocument remotingDocument, Dictionary<string, object> dicProprietes)
    {
      foreach (var p in remotingDocument.Proprietes)
      {
        // Keys already in dicProprietes are left untouched, so the caller's values override the
        // stored ones. The dictionary passed in is modified and returned.
        if (!dicProprietes.ContainsKey(p.Key))
        {
          dicProprietes.Add(p.Key, p.Value);
        }
      }

      return dicProprietes;
    }

    /// <summary>
    /// Fusionner les propriétés à partir d'un document ged V220
    /// </summary>
    /// <param name="remotingDocument">Document ged remoting</param>
    /// <param name="dicProprietes">Dictionnaire</param>
    /// <returns>Dictionnaire fusionnée</returns>
    private static Dictionary<string, object> FusionnerProprietesV220(GEDRemotingV2_20.RemotingDocument remotingDocument, Dictionary<string, object> dicProprietes)
    {
      foreach (var p in remotingDocument.Proprietes)
      {
        // Keys already in dicProprietes are left untouched, so the caller's values override the
        // stored ones. The dictionary passed in is modified and returned.
        if (!dicProprietes.ContainsKey(p.Key))
        {
          dicProprietes.Add(p.Key, p.Value);
        }
      }

      return dicProprietes;
    }
    #endregion "Méthodes publiques"

    #region "Méthodes privées"

    /// <summary>
    /// Contexte pour les services
    /// </summary>
    private Lanlavik.ComponentModel.ObjectContext ContextForServices
    {
      get
      {
        // The context is created on first use and reused afterwards.
        if (this._contextForSercices == null)
        {
          this._contextForSercices = new Lanlavik.ComponentModel.ObjectContext(this);
        }

        return this._contextForSercices;
      }
    }

    /// <summary>
    /// Service de production des remonting
    /// </summary>
    internal GEDRemotingV2_01.IProductionRemotingService ProductionRemotingServiceV201
    {
      get
      {
        return this.ContextForServices.InstanceFor<GEDRemotingV2_01.IProductionRemotingService>(GEDRemotingV2_01.GEDServiceDescription.ProductionDescription);
      }
    }

    /// <summary>
    /// Service de production des remonting
    /// </summary>
    internal GEDRemotingV2_20.IProductionRemotingService ProductionRemotingServiceV220
    {
      get
      {
        return this.ContextForServices.InstanceFor<GEDRemotingV2_20.IProductionRemotingService>(GEDRemotingV2_20.GEDServiceDescription.ProductionDescription);
      }
    }

    /// <summary>
    /// Initialise des services de la GED
    /// </summary>
    /// <param name="paramGed">Parametre GED</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    private void InitialiserServicesGED(Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed paramGed, Data.BusinessResult br)
    {
      // The executable path and the base name are both required. Without them an error is added
      // and no access is attempted.
      if (paramGed == null || string.IsNullOrEmpty(paramGed.CheminExecutable) || string.IsNullOrEmpty(paramGed.NomBase))
      {
        br.AddError(BusinessErrorKindsCompta.Ged.AccesGEDErreur, "Common.Ged.Erreurs.ParametrageGEDNonRenseigne");
        return;
      }

      this.AutorisationAccesRemotingGed(br, true);
    }

    /// <summary>
    /// Décharger les configs remoting
    /// </summary>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    public void Decharger(out Data.BusinessResult br)
    {
      br = new Data.BusinessResult();

      if (_estInitialiser)
      {
        // The context is dropped before unloading the configuration, so the next service access
        // creates a new one.
        _contextForSercices = null;
        this.Manager.UnloadCurrentConfig();
        _estInitialiser = false;
      }
    }

    /// <summary>
    /// Lancer l'application
    /// Methode private car nous passons par les tests Initialiser
    /// </summary>
    /// <param name="codeDossier">Code Dossier</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    private void LancerApplication(string codeDossier, Data.BusinessResult br)
    {
      Data.BusinessResult brInit = Initialiser();
      br.Merge(brInit);

      if (br.IsSuccess)
      {
        Data.BusinessResult<VersionGed> brVersion = this.VersionGedCourante;
        br.Merge(brVersion);
        if (br.IsSuccess)
        {
          if (brVersion.Value == VersionGed.V2_01)
          {
            GEDRemotingV2_01.RemotingClassement remotingClassement = null;

            // An empty dossier code launches the application without a classement.
            if (!string.IsNullOrEmpty(codeDossier))
            {
              remotingClassement = new GEDRemotingV2_01.RemotingClassement(codeDossier);
            }

            Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;
            this.CommunRemotingServiceV2_01.LancerApplication(remotingClassement, out remotingBr);
            br.Merge(remotingBr);
          }
          else
          {
            GEDRemotingV2_20.RemotingClassement remotingClassement = null;

            if (!string.IsNullOrEmpty(codeDossier))
            {
              remotingClassement = new GEDRemotingV2_20.RemotingClassement(codeDossier);
            }

            Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;
            this.CommunRemotingServiceV2_20.LancerApplication(remotingClassement, out remotingBr);
            br.Merge(remotingBr);
          }
        }
      }
    }

    /// <summary>
    /// Methode privé des sections, ca permet de jouer lors du lancement de la GED
    /// </summary>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Liste des Sections</returns>
    private List<SectionGed> ObtenirSections(Data.BusinessResult br)
    {
      var liste = new List<SectionGed>();
      Data.BusinessResult brInit = Initialiser();
      br.Merge(brInit);

      if (br.IsSuccess)
      {
        Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;

        Data.BusinessResult<VersionGed> brVersion = this.VersionGedCourante;
        br.Merge(brVersion);
        if (br.IsSuccess)
        {
          Guid? idContexteEntreprise;

          if (brVersion.Value == VersionGed.V2_01)
          {
            idContexteEntreprise = this.ParametrageRemotingServiceV2_01.ObtenirIdContexteEntreprise(out remotingBr);
          }
          else
          {
            idContexteEntreprise = this.ParametrageRemotingServiceV2_20.ObtenirIdContexteEntreprise(out remotingBr);
          }

          br.Merge(remotingBr);
          // Any violation, including a warning, or a missing company context, returns the empty
          // list.
          if (br.HasViolations() || idContexteEntreprise == null)
          {
            return liste;
          }

          if (brVersion.Value == VersionGed.V2_01)
          {
            System.Collections.Generic.Dictionary<string, GEDRemotingV2_01.ParametrageRemotingEntity> listeSections = this.ParametrageRemotingServiceV2_01.ObtenirSections(idContexteEntreprise.Value, out remotingBr);
            br.Merge(remotingBr);
            if (br.IsSuccess && listeSections != null)
            {
              foreach (var section in listeSections)
              {
                // Sections with an empty code are skipped.
                if (!string.IsNullOrEmpty(section.Key))
                {
                  liste.Add(new SectionGed
                  {
                    Code = section.Key,
                    Libelle = section.Value.Libelle
                  });
                }
              }
            }
          }
          else
          {
            System.Collections.Generic.Dictionary<string, GEDRemotingV2_20.ParametrageRemotingEntity> listeSections = this.ParametrageRemotingServiceV2_20.ObtenirSections(idContexteEntreprise.Value, out remotingBr);
            br.Merge(remotingBr);
            if (br.IsSuccess && listeSections != null)
            {
              foreach (var section in listeSections)
              {
                if (!string.IsNullOrEmpty(section.Key))
                {
                  liste.Add(new SectionGed
                  {
                    Code = section.Key,
                    Libelle = section.Value.Libelle
                  });
                }
              }
            }
          }
        }
      }

      return liste;
    }

    /// <summary>
    /// Permet de récuperer les documents à partir d'une section
    /// </summary>
    /// <param name="codeSection">Code de la section</param>
    /// <param name="remotingFiltreDetailDocument">Filtre à appliquer</param>
    /// <param name="remotingPropriete">Filtre sur les propriétés</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Liste de documents</returns>
    private IEnumerable<GEDRemotingV2_01.RemotingDocument> RechercherDocumentsV201(string codeSection, GEDRemotingV2_01.RemotingFiltreDetailDocument remotingFiltreDetailDocument, GEDRemotingV2_01.RemotingPropriete remotingPropriete, Data.BusinessResult br)
    {
      IEnumerable<GEDRemotingV2_01.RemotingDocument> liste = null;
      Data.BusinessResult brInit = Initialiser();
      br.Merge(brInit);

      if (br.IsSuccess)
      {
        // Code dossier en cours de Bellatro sauf parametrage nous le gardons
        GEDRemotingV2_01.RemotingClassement remotingClassement = new GEDRemotingV2_01.RemotingClassement(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier, codeSection);

        Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;

        liste = this.ProductionRemotingServiceV201.RechercherDocument(remotingClassement, remotingPropriete, remotingFiltreDetailDocument, null, out remotingBr);

        Data.BusinessResult brTemporaire = new Data.BusinessResult();
        brTemporaire.Merge(remotingBr);
        // Warnings from the store are dropped, and the remaining violations are prefixed to mark
        // them as coming from the store.
        brTemporaire.ClearWarnings();
        brTemporaire.Complete(Lanlavik.ApplicationResources.Instance.GetString(BusinessErrorResCompta.Ged.PrefixeViolationOrigineGED));

        br.Merge(brTemporaire);
      }

      return liste;
    }

    /// <summary>
    /// Filtre les documents à partir de ceux passé en paramètres
    /// </summary>
    /// <param name="listeDocumentId">Liste d'ID de documents à extraire</param>
    /// <param name="remotingFiltreDetailDocument">Niveau de détail a extraire</param>
    /// <returns>Liste des documents filtrés</returns>
    private Data.BusinessResult<IEnumerable<GEDRemotingV2_01.RemotingDocument>> RechercherDocumentsV201(IEnumerable<Guid> listeDocumentId, GEDRemotingV2_01.RemotingFiltreDetailDocument remotingFiltreDetailDocument)
    {
      var br = new Data.BusinessResult<IEnumerable<GEDRemotingV2_01.RemotingDocument>>();
      br.Merge(Initialiser());

      if (br.IsSuccess)
      {
        Data.BusinessResult br2 = new Data.BusinessResult();

        Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;
        var liste = this.ProductionRemotingServiceV201.RechercherDocument(listeDocumentId, remotingFiltreDetailDocument, null, out remotingBr);
        br2.Merge(remotingBr);
        // Warnings from the store are dropped and the remaining violations are prefixed.
        br2.ClearWarnings();
        br2.Complete(Lanlavik.ApplicationResources.Instance.GetString(BusinessErrorResCompta.Ged.PrefixeViolationOrigineGED));
        br.Merge(br2);
        if (br.IsSuccess)
        {
          br.Value = liste;
        }
      }

      return br;
    }

    /// <summary>
    /// Permet de récuperer les documents à partir d'une section
    /// </summary>
    /// <param name="codeSection">Code de la section</param>
    /// <param name="remotingFiltreDetailDocument">Filtre à appliquer</param>
    /// <param name="remotingPropriete">FIltre sur les propriété</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Liste de documents</returns>
    private IEnumerable<GEDRemotingV2_20.RemotingDocument> RechercherDocumentsV220(string codeSection, GEDRemotingV2_20.RemotingFiltreDetailDocument remotingFiltreDetailDocument, GEDRemotingV2_20.RemotingPropriete remotingPropriete, Data.BusinessResult br)
    {
      IEnumerable<GEDRemotingV2_20.RemotingDocument> liste = null;
      Data.BusinessResult brInit = Initialiser();
      br.Merge(brInit);

      if (br.IsSuccess)
      {
        // Code dossier en cours de Bellatro sauf parametrage nous le gardons
        GEDRemotingV2_20.RemotingClassement remotingClassement = new GEDRemotingV2_20.RemotingClassement(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier, codeSection);

        Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;

        liste = this.ProductionRemotingServiceV220.RechercherDocument(remotingClassement, remotingPropriete, remotingFiltreDetailDocument, null, out remotingBr);

        Data.BusinessResult brTemporaire = new Data.BusinessResult();
        brTemporaire.Merge(remotingBr);
        // Warnings from the store are dropped and the remaining violations are prefixed.
        brTemporaire.ClearWarnings();
        brTemporaire.Complete(Lanlavik.ApplicationResources.Instance.GetString(BusinessErrorResCompta.Ged.PrefixeViolationOrigineGED));

        br.Merge(brTemporaire);
      }

      return liste;
    }

    /// <summary>
    /// Filtre les documents à partir de ceux passé en paramètres
    /// </summary>
    /// <param name="listeDocumentId">Liste d'ID de documents à extraire</param>
    /// <param name="remotingFiltreDetailDocument">Niveau de détail a extraire</param>
    /// <returns>Liste des documents filtrés</returns>
    private Data.BusinessResult<IEnumerable<GEDRemotingV2_20.RemotingDocument>> RechercherDocumentsV220(IEnumerable<Guid> listeDocumentId, GEDRemotingV2_20.RemotingFiltreDetailDocument remotingFiltreDetailDocument)
    {
      var br = new Data.BusinessResult<IEnumerable<GEDRemotingV2_20.RemotingDocument>>();
      br.Merge(Initialiser());

      if (br.IsSuccess)
      {
        var brTemporaire = new Data.BusinessResult();

        Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;
        var liste = this.ProductionRemotingServiceV220.RechercherDocument(listeDocumentId, remotingFiltreDetailDocument, null, out remotingBr);
        brTemporaire.Merge(remotingBr);
        brTemporaire.ClearWarnings();
        brTemporaire.Complete(Lanlavik.ApplicationResources.Instance.GetString(BusinessErrorResCompta.Ged.PrefixeViolationOrigineGED));
        br.Merge(brTemporaire);
        if (br.IsSuccess)
        {
          br.Value = liste;
        }
      }

      return br;
    }

    /// <summary>
    /// Recherche un document ged selon son Id
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="remotingFiltreDetailDocument">Filtre niveau detail</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document GED</returns>
    private GEDRemotingV2_01.RemotingDocument RechercherUnDocumentV201(Guid id, GEDRemotingV2_01.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      GEDRemotingV2_01.RemotingDocument remotingDocument = null;
      Data.BusinessResult brInit = Initialiser();
      br.Merge(brInit);

      if (br.IsSuccess)
      {
        Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;

        remotingDocument = GEDRemotingV2_01.IProductionRemotingServiceExtensions.RechercherDocument(this.ProductionRemotingServiceV201, id, remotingFiltreDetailDocument, null, out remotingBr);

        Data.BusinessResult brTemporaire = new Data.BusinessResult();
        brTemporaire.Merge(remotingBr);
        // Warnings from the store are dropped and the remaining violations are prefixed.
        brTemporaire.ClearWarnings();
        brTemporaire.Complete(Lanlavik.ApplicationResources.Instance.GetString(BusinessErrorResCompta.Ged.PrefixeViolationOrigineGED));

        br.Merge(brTemporaire);
      }

      return remotingDocument;
    }

    /// <summary>
    /// Recherche un document ged selon son Id
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="remotingFiltreDetailDocument">Filtre niveau detail</param>
    /// <param name="br">Objet d'information contenant les éventuelles violations</param>
    /// <returns>Document GED</returns>
    private GEDRemotingV2_20.RemotingDocument RechercherUnDocumentV220(Guid id, GEDRemotingV2_20.RemotingFiltreDetailDocument remotingFiltreDetailDocument, Data.BusinessResult br)
    {
      GEDRemotingV2_20.RemotingDocument remotingDocument = null;
      Data.BusinessResult brInit = Initialiser();
      br.Merge(brInit);

      if (br.IsSuccess)
      {
        Lanlavik.Runtime.Remoting.RemotingBusinessResult remotingBr;

        remotingDocument = GEDRemotingV2_20.IProductionRemotingServiceExtensions.RechercherDocument(this.ProductionRemotingServiceV220, id, remotingFiltreDetailDocument, null, out remotingBr);

        Data.BusinessResult brTemporaire = new Data.BusinessResult();
        brTemporaire.Merge(remotingBr);
        // Warnings from the store are dropped and the remaining violations are prefixed.
        brTemporaire.ClearWarnings();
        brTemporaire.Complete(Lanlavik.ApplicationResources.Instance.GetString(BusinessErrorResCompta.Ged.PrefixeViolationOrigineGED));

        br.Merge(brTemporaire);
      }

      return remotingDocument;
    }

    /// <summary>
    /// Enregistrer le document
    /// </summary>
    /// <typeparam name="T">Type remoting document</typeparam>
    /// <param name="documentGed">Document ged</param>
    /// <param name="codeSection">Code section</param>
    /// <param name="fileInfo">Information fichier</param>
    /// <param name="proprietes">Dictionnaire de proprietes</param>
    /// <returns>Document Ged Retour</returns>
    private Data.BusinessResult<DocumentGed<T>> EnregistrerDocument<T>(DocumentGed<T> documentGed, string codeSection, FileInfo fileInfo, Dictionary<string, object> proprietes)
    {
      // Informations
      if (proprietes == null)
      {
        throw new ArgumentNullException("proprietes");
      }

      var br = new Data.BusinessResult<DocumentGed<T>>();
      br.Merge(Initialiser());

      if (br.IsSuccess)
      {
        // With no existing document, a new one is created in the current dossier and the given
        // section. Otherwise a new version of the existing one is stored.
        if (documentGed.RemontigDocument == null)
        {
          br = documentGed.EnregistrerDocument(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier, codeSection, fileInfo, proprietes, DocumentGedFiltreDetail.CompletSansFlux);
        }
        else
        {
          br = documentGed.EnregistrerDocument(fileInfo, proprietes, DocumentGedFiltreDetail.CompletSansFlux);
        }

        br.Complete(Lanlavik.ApplicationResources.Instance.GetString(Compta.Common.BusinessErrorResCompta.Ged.PrefixeViolationOrigineGED));

        if (br.Value != null)
        {
          // If the store filed the document under another dossier or section, only a warning
          // reports where it went.
          if (!string.Equals(br.Value.ClassementCodeSection, codeSection) || !string.Equals(br.Value.ClassementCodeDossier, Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier))
          {
            br.Violations.Add(Compta.Common.BusinessErrorKindsCompta.Ged.CheminDeposeDifferent, Data.BusinessViolationLevel.Warning, Compta.Common.BusinessErrorResCompta.Ged.CheminDeposeDifferent, new object[] { br.Value.LibelleWithExtension, br.Value.ClassementCodeDossier, br.Value.ClassementCheminSection });
          }
        }
        else
        {
          // A store that returns no document without an error is still treated as a failed
          // deposit.
          br.Violations.Add(Compta.Common.BusinessErrorKindsCompta.Ged.DeposeImpossible, Data.BusinessViolationLevel.Error, Compta.Common.BusinessErrorResCompta.Ged.DeposeImpossible, fileInfo.Name);
        }
      }

      return br;
    }

    #endregion "Méthodes privées"
  }
}
