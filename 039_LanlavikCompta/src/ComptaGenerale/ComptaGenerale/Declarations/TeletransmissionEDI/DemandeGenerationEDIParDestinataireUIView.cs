/*
 * Shows one per-recipient EDI generation request and drives its two commands: refreshing its state
 * from the SOAP generation service, and downloading the generated file to disk. Refresh pulls the
 * state, last-update date and document reference into the view without marking it edited, then
 * asks the parent request view to refresh too. Download fetches the document by ReferenceId and
 * builds the target path from the partner convention and an optional path template. It then writes
 * the file, finalises the request on the service and records one or four EDI exchange entries.
 * Download reads the exercise, liasse, millesime and period from the module two parent views up.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI;

using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Jokers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Migrations.PFD;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents.Entities;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.IO;
using System.Linq;

public class DemandeGenerationEDIParDestinataireUIView : EntityViewBase<DemandeGenerationEDIParDestinataireUI>
{
	/// <summary>
	/// Each command binds its Execute and CanExecute handlers; the command getters below carry
	/// DependOn("EtatGeneration"), so availability is re-evaluated whenever the state changes.
	/// </summary>
	public static readonly ViewCommandProperty<DemandeGenerationEDIParDestinataireUIView> RafraichirDemandeCommandProperty = new("RafraichirDemandeCommand", RafraichirDemandeCommandProperty_Execute, RafraichirDemandeCommandProperty_CanExecute);
    public static readonly ViewCommandProperty<DemandeGenerationEDIParDestinataireUIView> TelechargerEDIDestinataireCommandProperty = new("TelechargerEDIDestinataireCommand", TelechargerEDIDestinataireCommandProperty_Execute, TelechargerEDIDestinataireCommandProperty_CanExecute);

    /// <summary>
    /// Each value property's string must match the name of the matching entity member, since the
    /// property is looked up by that name.
    /// </summary>
    public static readonly EntityInstanceProperty<DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView> DemandeGenerationEDIParDestinataireUIViewInstance = new();
    public static readonly EntityValueProperty<DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView, Guid> IdProperty = new("Id");
    public static readonly EntityValueProperty<DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView, string> CodeDestinataireProperty = new("CodeDestinataire");
    public static readonly EntityValueProperty<DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView, EtatGenerationEDIUI> EtatGenerationProperty = new("EtatGeneration");
    public static readonly EntityValueProperty<DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView, DateTime?> DateDerniereMiseAJourProperty = new("DateDerniereMiseAJour");
    public static readonly EntityValueProperty<DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView, string> ReferenceIdProperty = new("ReferenceId");
    public static readonly EntityValueProperty<DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView, Guid> DemandeParenteIdProperty = new("DemandeParenteId");

    /// <summary>
    /// Obtient la chaine de caractère représentant l'état de la demande à partir de l'état lui même.
    /// </summary>
    /// <remarks>
    /// Getter Only
    /// </remarks>
    [DependOn("EtatGeneration")]
    public string EtatGenerationString
    {
        get
        {
            // Maps the enum value to its localized resource text; DependOn makes bindings re-read
            // this when EtatGeneration changes.
            return EnumHelper.GetResourceString(this.EtatGeneration);
        }
    }

    /// <summary>
    /// Obtient le code destinataire pour affichage sur l'interface.
    /// </summary>
    public string FormatDestinatairePourLibelleUI
    {
        get
        {
            // Only the bank recipient type gets a prefix; for example a bank code "X1" displays as
            // "Banque X1", and any other type shows the raw code.
            if (DeclarationEDIRules.ObtenirTypeDestinataireDepuisCodeDestinataire(this.CodeDestinataire) == TypeDestinataireEDI.Banque)
            {
                return "Banque " + this.CodeDestinataire;
            }

            return this.CodeDestinataire;
        }
    }

    /// <summary>
    /// Obtient la date de dernière mise à jour formatée pour l'affichage.
    /// </summary>
    [DependOn("DateDerniereMiseAJour")]
    public string DateDerniereMiseAJourFormatee
    {
        get
        {
            // A null date and DateTime.MinValue both count as never updated and display blank.
            if (this.DateDerniereMiseAJour == null || System.DateTime.Compare(this.DateDerniereMiseAJour.Value, System.DateTime.MinValue) == 0)
            {
                return string.Empty;
            }

            // Formats with the current culture through Nullable.ToString.
            return this.DateDerniereMiseAJour.ToString();
        }
    }

    /// <summary>
    /// Obtient la commande permettant de rafraichir l'état de la demande auprès du service de génération.
    /// </summary>
    [DependOn("EtatGeneration")]
    public ViewCommand RafraichirDemandeCommand
    {
        get
        {
            return this.GetValue(RafraichirDemandeCommandProperty);
        }
    }

    /// <summary>
    /// Obtient ou définit l'identifiant de la demande.
    /// </summary>
    public Guid Id
    {
        get
        {
            return this.GetValue(IdProperty);
        }

        set
        {
            this.SetValue(IdProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit le code du destinataire.
    /// </summary>
    public string CodeDestinataire
    {
        get
        {
            return this.GetValue(CodeDestinataireProperty);
        }

        set
        {
            this.SetValue(CodeDestinataireProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit l'état de génération de la demande.
    /// </summary>
    public EtatGenerationEDIUI EtatGeneration
    {
        get
        {
            return this.GetValue(EtatGenerationProperty);
        }

        set
        {
            this.SetValue(EtatGenerationProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit la date de dernière mise à jour.
    /// </summary>
    public DateTime? DateDerniereMiseAJour
    {
        get
        {
            return this.GetValue(DateDerniereMiseAJourProperty);
        }

        set
        {
            this.SetValue(DateDerniereMiseAJourProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit la référence du document généré.
    /// </summary>
    public string ReferenceId
    {
        get
        {
            return this.GetValue(ReferenceIdProperty);
        }

        set
        {
            this.SetValue(ReferenceIdProperty, value);
        }
    }

    /// <summary>
    /// Obtient ou définit l'identifiant de la demande parente.
    /// </summary>
    public Guid DemandeParenteId
    {
        get
        {
            return this.GetValue(DemandeParenteIdProperty);
        }

        set
        {
            this.SetValue(DemandeParenteIdProperty, value);
        }
    }

    /// <summary>
    /// Gestionnaire de l'évènement CanExecute de RafraichirDemandeCommandProperty.
    /// </summary>
    /// <param name="sender">Emetteur de l'évènement.</param>
    /// <param name="e">Argument de l'évènement.</param>
    private static void RafraichirDemandeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DemandeGenerationEDIParDestinataireUIView> e)
    {
        e.CanExecute = false;
        // Refresh is allowed only for a saved request (non-empty Id) that is not rejected,
        // generated or finalised. For example a request in GenerationEnCours can be refreshed,
        // while a Finalise one cannot and offers download instead.
        e.CanExecute = !e.EntityView.Id.IsNullOrEmpty() && e.EntityView.EtatGeneration != EtatGenerationEDIUI.Rejete &&
            (e.EntityView.EtatGeneration != EtatGenerationEDIUI.GenereNonFinalise && e.EntityView.EtatGeneration != EtatGenerationEDIUI.Finalise);
    }

    /// <summary>
    /// Gestionnaire de l'évènement Execute de RafraichirDemandeCommandProperty.
    /// </summary>
    /// <param name="sender">Emetteur de l'évènement.</param>
    /// <param name="e">Argument de l'évènement.</param>
    private static void RafraichirDemandeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DemandeGenerationEDIParDestinataireUIView> e)
    {
        // True only when the service answered and the new state is no longer GenerationEnCours; a
        // failed call also yields false.
        bool demandeTerminee = e.EntityView.RafraichirDemande();

        // The parent's own refresh keeps the overall request in step with this recipient's new
        // state.
        if (e.EntityView.ParentView is DemandeGenerationEDIUIView)
        {
            (e.EntityView.ParentView as DemandeGenerationEDIUIView).RafraichirDemande();
        }

        // A finished request gets an information message chosen by state: one text for
        // GenereNonFinalise, another for every other finished state such as Rejete.
        if (demandeTerminee)
        {
            if (e.EntityView.EtatGeneration == EtatGenerationEDIUI.GenereNonFinalise)
            {
                DialogBox.ShowInformation("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.MiseAJourEtatGenere");
            }
            else
            {
                DialogBox.ShowInformation("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.MiseAJourEtat");
            }
        }
        else
        {
            // While still generating, or when the call failed, the parent shows its report instead
            // of a message.
            if (e.EntityView.ParentView is DemandeGenerationEDIUIView)
            {
                (e.EntityView.ParentView as DemandeGenerationEDIUIView).AfficherRapport();
            }
        }
    }

    /// <summary>
    /// Rafraichi la demande auprès du service de génération.
    /// </summary>
    /// <returns>Un booléen indiquant si la demande n'est plus en cours de génération.</returns>
    public bool RafraichirDemande()
    {
        bool demandeFinalisee = false;

        // The service is addressed by the current dossier, the parent request and this request, so
        // DemandeParenteId must be set before refreshing.
        BusinessResult<DemandePourDestinataireSOAPDTO> resultatRafraichissement = ServiceProviderHelper<IEDISOAPContract>.Instance.RafraichirDemandePourDestinataire(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.DemandeParenteId, this.Id);

        // Values are written only for a successful, non-null answer; otherwise the view keeps its
        // previous state and false is returned.
        if (resultatRafraichissement.IsSuccess && resultatRafraichissement.Value != null)
        {
            // SetValueWithoutEdit updates the displayed values without putting the view into edit
            // mode.
            this.SetValueWithoutEdit(EtatGenerationProperty, TeletransmissionEDIConverter.EtatGenerationEDISOAPDTOVersEtatGenerationEDIUI(resultatRafraichissement.Value.EtatGenerationEdi));
            this.SetValueWithoutEdit(DateDerniereMiseAJourProperty, resultatRafraichissement.Value.DateDerniereMiseAJour);
            this.SetValueWithoutEdit(ReferenceIdProperty, resultatRafraichissement.Value.ReferenceId);
            demandeFinalisee = this.EtatGeneration != EtatGenerationEDIUI.GenerationEnCours;
        }

        // Violations are cleared before CheckBusinessResult, so the check sees none of the
        // violations the service reported.
        resultatRafraichissement.Violations.Clear();
        this.CheckBusinessResult(resultatRafraichissement);

        return demandeFinalisee;
    }

    /// <summary>
    /// Obtient la commande permettant récupérer le fichier EDI téléchargé.
    /// </summary>
    [DependOn("EtatGeneration")]
    public ViewCommand TelechargerEDIDestinataireCommand
    {
        get
        {
            return this.GetValue(TelechargerEDIDestinataireCommandProperty);
        }
    }

    /// <summary>
    /// Gestionnaire de l'évènement CanExecute de TelechargerEDIDestinataireCommandProperty.
    /// </summary>
    /// <param name="sender">Emetteur de l'évènement.</param>
    /// <param name="e">Argument de l'évènement.</param>
    private static void TelechargerEDIDestinataireCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DemandeGenerationEDIParDestinataireUIView> e)
    {
        // Download is offered only once a file exists: in GenereNonFinalise or Finalise.
        e.CanExecute = e.EntityView.EtatGeneration == EtatGenerationEDIUI.GenereNonFinalise || e.EntityView.EtatGeneration == EtatGenerationEDIUI.Finalise;
    }

    /// <summary>
    /// Gestionnaire de l'évènement Execute de TelechargerEDIDestinataireCommandProperty.
    /// </summary>
    /// <param name="sender">Emetteur de l'évènement.</param>
    /// <param name="e">Argument de l'évènement.</param>
    private static void TelechargerEDIDestinataireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DemandeGenerationEDIParDestinataireUIView> e)
    {
        // The wait status stays on for the whole fetch, path resolution and save sequence.
        Wait.EnableWaitStatus();

        DemandeGenerationEDIParDestinataireUIView demande = e.EntityView;
        DemandeGenerationEDIParDestinataireUI instance = demande.Entity;
        // The view's parent must be a DemandeGenerationEDIUIView whose own parent is the
        // TeletransmissionEDIModule; otherwise these casts throw.
        TeletransmissionEDIModule module = (TeletransmissionEDIModule)((DemandeGenerationEDIUIView)demande.ParentView).ParentView;

        // The generated document is retrieved by the ReferenceId received during refresh.
        BusinessResult<DocumentContent> fileResult = new FournisseurDocumentPFD().FournirDocumentPFD(instance.ReferenceId);

        // Each step runs only if the previous result passed CheckBusinessResult and carried a
        // value, so a missing document or path stops the download silently here.
        if (demande.CheckBusinessResult(fileResult)
            && fileResult.Value != null)
        {
            // The file name is built from the current period's end date, while the exchange
            // records below receive the exercise's end date.
            BusinessResult<string> fileCible = demande.ObtenirCheminCompletFichierEDI(module.ExerciceCourant.Id, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, instance.CodeDestinataire, module.LiasseSelectionne, module.Millesime, module.PeriodeCourante.DtFin);
            if (demande.CheckBusinessResult(fileCible)
            && fileCible.Value != null)
            {
                demande.FinaliseRecuperationFichierEDI(fileResult.Value.Stream, fileCible.Value, instance.CodeDestinataire, module.Millesime, module.LiasseSelectionne, module.ExerciceCourant.DtFin);
            }
        }

        Wait.DisableWaitStatus();
    }

    /// <summary>
    /// Saves the file only if it is absent or the user agrees to replace it. On success it
    /// finalises the request and marks it Finalise locally with the current time, then refreshes
    /// the parent.
    /// </summary>
    private void FinaliseRecuperationFichierEDI(Stream fluxEDI, string cheminDestination, string codeDestinataire, string millesime, string liasse, DateTime dateFinPeriode)
    {
        if (DemandeUtilisateurRemplacementFichierSiExistant(cheminDestination))
        {
            BusinessResult resultatEDI = EnregistreFichierEDIEtFinaliseDemande(fluxEDI, cheminDestination, codeDestinataire, millesime, liasse, dateFinPeriode);
            if (this.CheckBusinessResult(resultatEDI))
            {
                // The local Finalise state and timestamp are written after Refresh, and without an
                // edit.
                this.Refresh();
                this.SetValueWithoutEdit(EtatGenerationProperty, EtatGenerationEDIUI.Finalise);
                this.SetValueWithoutEdit(DateDerniereMiseAJourProperty, System.DateTime.Now);
                if (this.ParentView is DemandeGenerationEDIUIView)
                {
                    (this.ParentView as DemandeGenerationEDIUIView).RafraichirDemande();
                }
            }
        }
    }

    private static bool DemandeUtilisateurRemplacementFichierSiExistant(string cheminfichier)
    {
        // Returns true when no file exists yet; otherwise true only if the user answers OK to the
        // replacement prompt, which shows the file name alone.
        return !File.Exists(cheminfichier) ||
            (File.Exists(cheminfichier) && DialogBox.Confirm(ApplicationResources.Instance.GetString(
                    "ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.DemandeRemplacementFichier"), Path.GetFileName(cheminfichier))
                     == System.Windows.MessageBoxResult.OK);
    }

    /// <summary>
    /// Builds the target directory in two stages. First a default under the program folder chosen
    /// by recipient type, with the convention's EDI partner code as an optional subfolder. Then, if
    /// the "PATHGENERTDFC" parameter record exists, its Memo is expanded through the joker
    /// interpreter, and a non-empty expansion replaces the default.
    /// </summary>
    private static BusinessResult<string> ObtenirRepertoireFichierParametresEDITFDC(Guid exerciceId, Guid dossierId, string codeDestinataire, string millesime)
    {
        var result = new BusinessResult<string>();
        var repertoireEDI = string.Empty;

        var partenaireResult = ObtenirPartenaireEDI(dossierId);
        result.Merge(partenaireResult);

        if (result.IsSuccess && partenaireResult.Value != null)
        {
            // Path.Combine with a leading backslash yields "\" plus the code. For example partner
            // code "P1" with an Impot recipient gives ProgramPath\EDI-TDFC\P1\DGI, and without a
            // partner ProgramPath\EDI-TDFC\DGI.
            repertoireEDI = Path.Combine(@"\", partenaireResult.Value.Code);
        }

        // A recipient type other than the three handled leaves Value null unless the parameter
        // template supplies a path.
        switch (DeclarationEDIRules.ObtenirTypeDestinataireDepuisCodeDestinataire(codeDestinataire))
        {
            case TypeDestinataireEDI.Impot:
                result.Value = Path.Combine(ApplicationHelper.ProgramPath, "EDI-TDFC" + repertoireEDI + "\\DGI");
                break;
            case TypeDestinataireEDI.CGA:
                result.Value = Path.Combine(ApplicationHelper.ProgramPath, "EDI-TDFC" + repertoireEDI + "\\CGA");
                break;
            case TypeDestinataireEDI.Banque:
                result.Value = Path.Combine(ApplicationHelper.ProgramPath, "EDI-TDFC" + repertoireEDI + "\\BANQUE");
                break;
        }

        var paracResult = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("PATHGENERTDFC");
        result.Merge(paracResult);

        if (result.IsSuccess && paracResult.Value != null)
        {
            IInterpreteurJoker interpreteurJokers = new InterpreteurJokerEDITDFC(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exerciceId, codeDestinataire, millesime, new FournisseursValeurJokers(), ApplicationHelper.ProgramPath);
            var jokersResult = interpreteurJokers.InterpreterJokers(paracResult.Value.Memo);
            result.Merge(jokersResult);

            // An empty expansion keeps the default directory computed above.
            if (result.IsSuccess && !string.IsNullOrEmpty(jokersResult.Value))
            {
                result.Value = jokersResult.Value;
            }
        }

        return result;
    }

    /// <summary>
    /// Combines the directory and the rule-built file name, normalises the result to a full path
    /// and creates the directory if needed. An early failure returns the merged errors without a
    /// path.
    /// </summary>
    private BusinessResult<string> ObtenirCheminCompletFichierEDI(Guid exerciceId, Guid dossierId, string codeDestinataire, string codeLiasse, string millesime, DateTime dateFinPeriode)
    {
        var result = new BusinessResult<string>();
        var nomFichierEDI = DemandeGenerationEDIUIRules.ObtientNomFichierEDI(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier, codeLiasse, codeDestinataire, dateFinPeriode);

        var repertoireCible = ObtenirRepertoireFichierParametresEDITFDC(exerciceId, dossierId, codeDestinataire, millesime);
        result.Merge(repertoireCible);
        if (!result.IsSuccess)
        {
            return result;
        }

        result.Value = Path.Combine(repertoireCible.Value, nomFichierEDI);

        // Invalid, unsupported, forbidden or too-long paths become a DonneeIncorrecte error that
        // carries the system message, rather than an exception.
        try
        {
            result.Value = Path.GetFullPath(result.Value);
            result.Merge(Lanlavik.Compta.Common.DirectoryHelper.CreationRepertoireSiInexistant(Path.GetDirectoryName(result.Value)));
        }
        catch (Exception e)
        when (e is ArgumentException || e is SecurityException || e is NotSupportedException || e is PathTooLongException)
        {
            result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Declarations.EDI.GenerationEdi.ErreurParamFichierEDITDFC", e.Message);
        }

        return result;
    }

    /// <summary>
    /// Order matters: the file is written first, then the request is finalised on the service, and
    /// exchange records are written only if finalisation succeeded. Any exception in these steps is
    /// turned into an error on the returned result.
    /// </summary>
    private BusinessResult EnregistreFichierEDIEtFinaliseDemande(Stream fluxEDI, string cheminDestination, string codeDestinataire, string millesime, string liasse, DateTime dateFinPeriode)
    {
        BusinessResult result = new BusinessResult();

        try
        {
            // The using block disposes the stream that was passed in once it has been copied to
            // the file, overwriting any existing file.
            using (Stream output = fluxEDI)
            {
                output.ToFile(cheminDestination, true);
            }

            result.Merge(ServiceProviderHelper<IEDISOAPContract>.Instance.FinaliserDemandePourDestinataire(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.Id));

            if (!result.IsSuccess)
            {
                return result;
            }

            result.Merge(AlimentationEchangeEDI(codeDestinataire, millesime, liasse, dateFinPeriode));
        }
        catch (Exception temp)
        {
            result.AddError(0, temp.Message);
        }

        return result;
    }

    /// <summary>
    /// Records one EDI exchange for Impot and Banque recipients and four for CGA. With CGA the
    /// iterations yield DGI/IDF, OGA/IDF, OGA/IAA and OGA/BCG as recipient and message type.
    /// </summary>
    private BusinessResult AlimentationEchangeEDI(string codeDestinataire, string millesime, string liasse, DateTime dateFinExercice)
    {
        BusinessResult result = new BusinessResult();

        // One timestamp is captured for the whole batch; each record adds its iteration index in
        // seconds, so the four CGA records get codes and generation times one second apart.
        var dateActuelle = System.DateTime.Now;
        var typeDestinataire = DeclarationEDIRules.ObtenirTypeDestinataireDepuisCodeDestinataire(codeDestinataire);
        var nombreIterations = typeDestinataire == TypeDestinataireEDI.CGA ? 4 : 1;

        for (int i = 0; i < nombreIterations; i++)
        {
            // A failed save or an unknown recipient stops the remaining iterations.
            if (!result.IsSuccess)
            {
                break;
            }

            var destinataire = ObtenirDestinataireEchangeEDI(i == 0, typeDestinataire);
            var typeMessage = ObtenirTypeMessageEchangeEDI(i, typeDestinataire);

            // An unhandled recipient type yields empty strings here and is reported as an unknown
            // recipient.
            if (string.IsNullOrEmpty(destinataire) || string.IsNullOrEmpty(typeMessage))
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Declarations.EDI.GenerationEdi.TypeDestinataireInconnu", codeDestinataire);
                continue;
            }

            EchangeEDI echangeEdi = new EchangeEDI
            {
                CodeDocument = string.Format("{0}{1:yyyyMMddHHmmss}", UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier, dateActuelle.AddSeconds(i)),
                Destinataire = destinataire,
                Societe = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                DateImposition = dateFinExercice,
                Millesime = millesime.Substring(2),
                DateGeneration = dateActuelle.AddSeconds(i),
                Format = "TDFC",
                CodeDeclaration = liasse,
                TypeMessage = typeMessage
            };
            result.Merge(ServiceProviderHelper<IEchangeEDIService>.Instance.EnregistrerEchangeEDI(echangeEdi));
        }

        return result;
    }

    /// <summary>
    /// Finds the EDI partner named in the dossier's convention type. Without a convention type or a
    /// partner id the result succeeds with no value, and no partner subfolder is used.
    /// </summary>
    private static BusinessResult<PartenaireCFGIP> ObtenirPartenaireEDI(Guid dossierId)
    {
        var result = new BusinessResult<PartenaireCFGIP>();

        var typeConventionResult = ChargerTypeConvention(dossierId);
        result.Merge(typeConventionResult);

        if (result.IsSuccess && typeConventionResult.Value != null)
        {
            if (typeConventionResult.Value.PartenaireEDIId != null)
            {
                // The partner read result becomes the returned result.
                result = ServiceProviderHelper<IPartenaireService>.Instance.LirePartenaire((Guid)typeConventionResult.Value.PartenaireEDIId);
            }
        }

        return result;
    }

    /// <summary>
    /// Loads the dossier's EDI conventions and the tax-type partners, keeps the conventions tied to
    /// those partners, and loads the convention type only when exactly one such convention remains.
    /// </summary>
    private static BusinessResult<TypeConvention> ChargerTypeConvention(Guid dossierId)
    {
        var result = new BusinessResult<TypeConvention>();

        var conventionsResult = ServiceProviderHelper<IPartenaireService>.Instance.ChargerListeConvention(dossierId, TypeFlux.EchangesDonneesInformatisee, FormatEDI.Nouveau);
        result.Merge(conventionsResult);

        if (result.IsSuccess)
        {
            var partenaireResult = ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaires(new CriteresPartenaire { TypePartenaire = TypePartenaire.IMPOT });
            result.Merge(partenaireResult);

            if (result.IsSuccess)
            {
                var conventionsImpots = DonnerConventionsImpotsDepuisConventionsEtPartenairesImpots(conventionsResult.Value, partenaireResult.Value.Select(part => part.Id));

                // Zero or several matching conventions give a result without a value instead of an
                // error.
                if (conventionsImpots.Count != 1)
                {
                    return result;
                }

                var typeConventionResultat = ServiceProviderHelper<IPartenaireService>.Instance.ChargerTypeConvention(conventionsImpots[0].TypeConventionId);
                result.Merge(typeConventionResultat);

                if (typeConventionResultat.IsSuccess)
                {
                    result.Value = typeConventionResultat.Value;
                }
            }
        }

        return result;
    }

    private static List<Convention> DonnerConventionsImpotsDepuisConventionsEtPartenairesImpots(List<Convention> conventions, IEnumerable<Guid> partenairesImpotsIds)
    {
        // Keeps each convention whose company partner id equals any tax partner id, in the
        // original order; for example three conventions of which one belongs to a tax partner
        // leave a list of one.
        return conventions.Where(c => partenairesImpotsIds.Any(p => c.PartenaireEntrepriseTiersId.IsEqual(p))).ToList();
    }

    /// <summary>
    /// Only CGA depends on the iteration: its first record goes to "DGI" and the later ones to
    /// "OGA". An unknown type returns an empty string.
    /// </summary>
    private static string ObtenirDestinataireEchangeEDI(bool firstIteration, TypeDestinataireEDI typeDestinataire)
    {
        string destinataire = string.Empty;

        switch (typeDestinataire)
        {
            case TypeDestinataireEDI.Impot:
                destinataire = "DGI";
                break;

            case TypeDestinataireEDI.CGA:
                if (firstIteration)
                {
                    destinataire = "DGI";
                }
                else
                {
                    destinataire = "OGA";
                }

                break;

            case TypeDestinataireEDI.Banque:
                destinataire = "BAN";
                break;

            default:
                break;
        }

        return destinataire;
    }

    /// <summary>
    /// For CGA, iterations 0 and 1 share "IDF", 2 gives "IAA" and any later index gives "BCG".
    /// Unknown types return an empty string, which the caller treats as an error.
    /// </summary>
    private static string ObtenirTypeMessageEchangeEDI(int iteration, TypeDestinataireEDI typeDestinataire)
    {
        var typeMessage = string.Empty;

        switch (typeDestinataire)
        {
            case TypeDestinataireEDI.Impot:
                typeMessage = "IDF";
                break;

            case TypeDestinataireEDI.CGA:
                switch (iteration)
                {
                    case 0:
                        typeMessage = "IDF";
                        break;

                    case 1:
                        typeMessage = "IDF";
                        break;

                    case 2:
                        typeMessage = "IAA";
                        break;

                    default:
                        typeMessage = "BCG";
                        break;
                }

                break;
            case TypeDestinataireEDI.Banque:
                typeMessage = "ILF";
                break;

            default:
                break;
        }

        return typeMessage;
    }
}
