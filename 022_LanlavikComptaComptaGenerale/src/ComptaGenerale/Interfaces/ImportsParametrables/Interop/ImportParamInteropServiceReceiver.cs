/*
 * Answers commands sent by the native host program for parametrable import interfaces:
 * CallFromNativeWorld matches the command name, reads its arguments (a SOAP-serialized object, a
 * GUID, or semicolon-separated ids), calls the interface, column-type, perimeter, streaming and
 * exchange services, and writes a serialized reply or a "1"/"0" flag into the event result beside
 * the merged BusinessResult. The Transformer overloads convert between the interop shapes
 * exchanged with the host (string ids, -1 for absent integers, CRLF-joined lists, rupture names as
 * strings) and the business types. File commands move help and pre-processing files between the
 * streaming service and a local directory. Every method except the dispatcher is static, and the
 * only shared context they read is ClientContext.Current.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
    using TypeInterface = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface;
    using Lanlavik.Compta.ComptaGenerale.Echanges;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Repertoires;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.IO;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Runtime.InteropServices.Serialization;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

    /// <summary>
    /// Receveur du service interop du composant Import param.
    /// </summary>
    public partial class ImportParamInteropServiceReceiver : CONativeObjectBase
    {
        #region Constantes

        /// <summary>
        /// Commande : chargement de la liste des interfaces de paramétrage.
        /// </summary>
        private const string commandChargerListeInterfaceParametrage = "ChargerListeInterfaceParametrage";

        /// <summary>
        /// Commande : charger la liste d'interfaces du domaine et du dossier.
        /// </summary>
        private const string commandChargerListeCitpCol = "ChargerListeCitpCol";

        /// <summary>
        /// Commande: charger la liste des perimetres..
        /// </summary>
        private const string commandChargerListePerimetre = "ChargerListePerimetre";

        /// <summary>
        /// Commande : chargement d'un fichier.
        /// </summary>
        private const string commandChargerFichier = "ChargerFichier";

        /// <summary>
        /// Commande : chargement d'une interface de paramétrage.
        /// </summary>
        private const string commandChargerInterfaceParametrage = "ChargerInterfaceParametrage";

        /// <summary>
        /// Commande : enregistrement d'une interface de paramétrage.
        /// </summary>
        private const string commandEnregistrerInterfaceParametrage = "EnregistrerInterfaceParametrage";

        /// <summary>
        /// Commande : enregistrement d'une liste d'interfaces de paramétrage.
        /// </summary>
        private const string commandEnregistrerListeInterfaceParametrage = "EnregistrerListeInterfaceParametrage";

        /// <summary>
        /// Commande : enregistrement de l'interface par domaine.
        /// </summary>
        private const string commandEnregistrerInterfaceDomaine = "EnregistrerInterfaceDomaine";

        /// <summary>
        /// Commande : enregistrement d'un fichier.
        /// </summary>
        private const string commandEnregistrerFichier = "EnregistrerFichier";

        /// <summary>
        /// Commande : duplication d'un interface de paramétrage.
        /// </summary>
        private const string commandDupliquerInterfaceParametrage = "DupliquerInterfaceParametrage";

        /// <summary>
        /// Commande : suppression d'une interface de paramétrage.
        /// </summary>
        private const string commandSupprimerInterfaceParametrage = "SupprimerInterfaceParametrage";

        /// <summary>
        /// Commande : vérifier la présence d'interface pour les domaines autorisés.
        /// </summary>
        private const string commandExisteDomaineAutorise = "ExisteDomaineAutorise";

        /// <summary>
        /// Commande: exporter une liste d'interfaces.
        /// </summary>
        private const string commandExporterListeInterfaceParametrage = "ExporterListeInterfaceParametrage";

        /// <summary>
        /// Commande: vérifier si la formule d'une colonne est valide.
        /// </summary>
        private const string commandEstFormuleValide = "EstFormuleValide";

        /// <summary>
        /// Commande : charger la liste d'interfaces du domaine et du dossier.
        /// </summary>
        private const string commandChargerListeInterfaceDossier = "ChargerListeInterfaceDossier";

        /// <summary>
        /// Commande : charger l'interface de paramétrage depuis le dossier pour delphi.
        /// </summary>
        private const string commandChargerInterfaceParametrageDepuisDossierPourDelphi = "ChargerInterfaceParametrageDepuisDossierPourDelphi";

        /// <summary>
        /// Commande : déterminer si c'est un poste SL
        /// </summary>
        private const string commandDeterminerSiPosteSL = "DeterminerSiPosteSL";
        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode appelée depuis le programme principal.
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement.</param>
        /// <param name="e">Paramètre de l'évènement.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Errors from every branch are merged into this one result, which is handed back to
            // the caller at the end. e.Result starts as an empty string, so any branch that fails
            // or produces nothing replies with an empty string rather than null.
            BusinessResult<string> result = new BusinessResult<string>();
            e.Result = string.Empty;
            // Commands are matched by exact, case-sensitive ordinal comparison, one branch per
            // command. The final else groups the commands whose arguments are
            // "interfaceId;domaineId" and parses those two values before testing the command a
            // second time.
            if (string.Equals(e.Command, commandExisteDomaineAutorise, StringComparison.Ordinal))
            {
                // The reply is the string "1" when at least one authorised domain is flagged
                // EstParamDivers, otherwise "0".
                e.Result = ExisteDomaineAutoriseInterop();
            }
            else if (string.Equals(e.Command, commandEstFormuleValide, StringComparison.Ordinal))
            {
                FormuleInterop formule;
                // The arguments carry a SOAP-serialized FormuleInterop with the formula text, the
                // raw value, the trim flag and the related cell contents.
                SoapFormater.DeserializeString(e.Arguments, out formule);
                // EvaluerFormule prefixes its reply with a status character, so the host reads the
                // first character as success or failure and the rest as the value or the error
                // message.
                e.Result = EvaluerFormule(formule);
            }
            else if (string.Equals(e.Command, commandDeterminerSiPosteSL, StringComparison.Ordinal))
            {
                // The reply is "1" when the POSTESL flag is present on the process command line
                // and "0" otherwise; no service is called.
                e.Result = CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.POSTESL) ? "1" : "0";
            }
            else if (string.Equals(e.Command, commandChargerListeInterfaceDossier, StringComparison.Ordinal))
            {
                // The arguments are a bare dossier GUID; new Guid throws FormatException if the
                // text is not a valid GUID, and that exception is not caught here.
                BusinessResult<ListeInterfaceDossierInterop> cdResult = ChargerListeInterfaceDossier(new Guid(e.Arguments));
                result.Merge(cdResult);
                // The reply is serialized only when the load succeeded and returned a list;
                // otherwise e.Result stays empty and the errors travel in the BusinessResult.
                if (cdResult.IsSuccess && cdResult.Value != null)
                {
                    e.Result = SoapFormater.Serialize(cdResult.Value);
                }
            }
            else if (string.Equals(e.Command, commandExporterListeInterfaceParametrage, StringComparison.Ordinal))
            {
                ListeInterfaceExportInteropContainer listeInterfaceExportInteropContainer;
                // The arguments are a SOAP-serialized export container holding the target file
                // name, the interfaces to export and the rights options.
                SoapFormater.DeserializeString(e.Arguments, out listeInterfaceExportInteropContainer);
                // Export writes its output file through the exchange machinery, so nothing is put
                // in e.Result; success or failure is reported only through the merged
                // BusinessResult.
                result.Merge(ExportListeInterface(listeInterfaceExportInteropContainer));
            }
            else if (string.Equals(e.Command, commandChargerListeInterfaceParametrage, StringComparison.Ordinal))
            {
                // This method already returns the serialized SOAP text of the list, so its Value
                // is copied into e.Result as it stands, with no further serialization.
                BusinessResult<string> liResult = ChargerListeInterfaceParametrage();
                result.Merge(liResult);
                if (liResult.IsSuccess && liResult.Value != null)
                {
                    e.Result = liResult.Value;
                }
            }
            else if (string.Equals(e.Command, commandEnregistrerInterfaceParametrage, StringComparison.Ordinal))
            {
                InterfaceParametrageInterop interfaceParametrageInterop;
                // The payload is one SOAP-serialized interface; Enregistrer maps it to the
                // business type and saves it, and only the merged BusinessResult is returned.
                SoapFormater.DeserializeString(e.Arguments, out interfaceParametrageInterop);
                result.Merge(Enregistrer(interfaceParametrageInterop));
            }
            else if (string.Equals(e.Command, commandEnregistrerListeInterfaceParametrage, StringComparison.Ordinal))
            {
                // The StreamReader(string) constructor treats e.Arguments as a file path, so for
                // this command the host sends the path of a file whose whole content is the
                // SOAP-serialized list of interfaces.
                StreamReader reader = new StreamReader(e.Arguments);
                try
                {
                    List<InterfaceParametrageInterop> listeInterfaceParametrageInterop;

                    // The full file text is read into memory and deserialized as a List of
                    // InterfaceParametrageInterop; a deserialization failure throws and is caught
                    // below.
                    SoapFormater.DeserializeString(reader.ReadToEnd(), out listeInterfaceParametrageInterop);
                    // Perimeters for the domains and the standards are loaded once so that the
                    // current domain's perimeter can be assigned to imported interfaces.
                    BusinessResult<List<Perimetre>> perimetreResult = ServiceProviderHelper<Lanlavik.CFGIP.Common.IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();
                    result.Merge(perimetreResult);

                    if (perimetreResult.IsSuccess && perimetreResult.Value != null)
                    {
                        // Only the first perimeter whose DomaineId equals the current domain is
                        // used. If there is none, the loop below does not run and no interface is
                        // saved, without any error being added by this block.
                        Perimetre perimetreCourant = perimetreResult.Value.Where(p => p.DomaineId == ClientContext.Current.DomainId).FirstOrDefault();
                        if (perimetreCourant != null)
                        {
                            foreach (InterfaceParametrageInterop interfacePrmtrgInterop in listeInterfaceParametrageInterop)
                            {
                                // An interface keeps its own domain and perimeter when its
                                // DomaineId is 100 or already the current domain. Any other is
                                // moved to the current one: with the current domain 3, an item of
                                // domain 7 gets DomaineId 3 and the current perimeter's Id as a
                                // string, while items of domain 100 or 3 are left untouched.
                                if (interfacePrmtrgInterop.DomaineId != 100 && interfacePrmtrgInterop.DomaineId != ClientContext.Current.DomainId)
                                {
                                    interfacePrmtrgInterop.DomaineId = ClientContext.Current.DomainId;
                                    interfacePrmtrgInterop.PerimetreId = perimetreCourant.Id.ToString();
                                }

                                // Each interface is saved on its own; a failed save merges its
                                // errors but the loop carries on with the remaining items.
                                result.Merge(Enregistrer(interfacePrmtrgInterop));
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception in the block above, from reading, deserializing or a service
                    // call, becomes one unexpected-error entry with the text "Format
                    // incompatible". Errors already merged before the exception stay in result.
                    result.AddError(COBusinessErrorKinds.ErreurInattendue, "Format incompatible");
                }

                // The reader is closed after both the normal path and the caught-exception path,
                // since the catch swallows the exception and control falls through to this line.
                reader.Close();
            }
            else if (string.Equals(e.Command, commandEnregistrerFichier, StringComparison.Ordinal))
            {
                FluxFichierInterop fluxFichierInterop;
                // The payload names an interface id, a domain id, a file type and, for an upload,
                // a local file path. EnregistrerFluxFichier either uploads that file or deletes
                // the stored one when the path is empty.
                SoapFormater.DeserializeString(e.Arguments, out fluxFichierInterop);
                result.Merge(EnregistrerFluxFichier(fluxFichierInterop));
            }
            else if (string.Equals(e.Command, commandChargerFichier, StringComparison.Ordinal))
            {
                FluxFichierInterop fluxFichierInterop;
                // The incoming object identifies which interface and which kind of file to fetch;
                // the same object is returned with LocalisationFichier filled in.
                SoapFormater.DeserializeString(e.Arguments, out fluxFichierInterop);

                BusinessResult<FluxFichierInterop> chargerFluxFichierInterop = ChargerFluxFichier(fluxFichierInterop);
                result.Merge(chargerFluxFichierInterop);
                // The test reads the accumulated result, so any earlier error prevents the reply;
                // on success the host receives the object whose LocalisationFichier is the local
                // copy's full path.
                if (result.IsSuccess && chargerFluxFichierInterop.Value != null)
                {
                    e.Result = SoapFormater.Serialize(chargerFluxFichierInterop.Value);
                }
            }
            else if (string.Equals(e.Command, commandEnregistrerInterfaceDomaine, StringComparison.Ordinal))
            {
                InterfaceParametrageDomaineInterop interfaceParametrageDomaineInterop;
                // The payload carries the interface id as a string, the InterfaceDomaineId and the
                // active flag.
                SoapFormater.DeserializeString(e.Arguments, out interfaceParametrageDomaineInterop);
                // The domain is always taken from the client context, not from the payload, so the
                // host can only change activation of an interface for the current domain. new Guid
                // throws on a malformed InterfaceId.
                InterfaceDomaine interfaceDomaine = new InterfaceDomaine
                {
                    DomaineId = ClientContext.Current.DomainId,
                    InterfaceDomaineId = interfaceParametrageDomaineInterop.InterfaceDomaineId,
                    InterfaceId = new Guid(interfaceParametrageDomaineInterop.InterfaceId),
                    EstActif = interfaceParametrageDomaineInterop.EstActif
                };
                // The save goes straight to the service with no mapping helper, since
                // InterfaceDomaine needs only the four fields set above.
                BusinessResult enregistrerInterfaceDomaineBr = ServiceProviderHelper<IInterfaceParametrageService>.Instance.EnregistrerInterfaceDomaine(interfaceDomaine);

                result.Merge(enregistrerInterfaceDomaineBr);

                // The host receives "1" or "0" from the service outcome alone, and the same errors
                // are also merged into the BusinessResult.
                e.Result = enregistrerInterfaceDomaineBr.IsSuccess ? "1" : "0";
            }
            else if (string.Equals(e.Command, commandChargerListeCitpCol, StringComparison.Ordinal))
            {
                // The argument is the numeric interface type in invariant culture, for example "3"
                // becomes the enum member whose value is 3; a non-numeric argument makes int.Parse
                // throw.
                TypeInterface typeInterfaceEnum = EnumHelper.GetValueOfEnum<TypeInterface>(int.Parse(e.Arguments, CultureInfo.InvariantCulture));
                ListeCitpTypColInteropContainer listeCitpTypColInteropContainer;

                // The full list of column types for every interface type is loaded; the filtering
                // by interface type happens in Transformer.
                BusinessResult<List<TypeCol>> listeTypeColResult = ServiceProviderHelper<ITypeColonneService>.Instance.ChargerListeTypeColonne();
                result.Merge(listeTypeColResult);
                // If the load failed and Value is null, Transformer still returns a container with
                // an empty Items list, so a serialized empty container is sent while the errors
                // are carried by the merged result.
                listeCitpTypColInteropContainer = Transformer(typeInterfaceEnum, listeTypeColResult.Value);
                // The container is serialized even when the list is empty, so this command never
                // leaves e.Result as the empty string.
                e.Result = SoapFormater.Serialize(listeCitpTypColInteropContainer);
            }
            else if (string.Equals(e.Command, commandChargerListePerimetre, StringComparison.Ordinal))
            {
                // The container and its list are created up front so that an empty container is
                // serialized when the perimeter load fails or returns nothing.
                ListePerimetreInteropContainer listePerimetreInteropContainer = new ListePerimetreInteropContainer
                {
                    Items = new List<PerimetreInterop>()
                };

                // This call's BusinessResult is only tested here, not merged into result, so a
                // failed load shows up to the host as an empty list rather than as an error.
                BusinessResult<List<Perimetre>> listePerimetresResult = ServiceProviderHelper<Lanlavik.CFGIP.Common.IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();

                if (listePerimetresResult.IsSuccess && listePerimetresResult.Value != null)
                {
                    foreach (Perimetre perimetre in listePerimetresResult.Value)
                    {
                        // Each perimeter becomes an interop item with a string id; EstDomaineActif
                        // is true only for the perimeter of the current domain, and TypePerimetre
                        // carries the numeric value of the perimeter type.
                        listePerimetreInteropContainer.Items.Add(new PerimetreInterop()
                        {
                            PerimetreId = perimetre.Id.ToString(),
                            DomaineId = perimetre.DomaineId,
                            Libelle = perimetre.Libelle,
                            EstDomaineActif = perimetre.DomaineId == ClientContext.Current.DomainId,
                            TypePerimetre = EnumHelper.GetNumericValue(perimetre.TypePerimetreId)
                        });
                    }
                }

                e.Result = SoapFormater.Serialize(listePerimetreInteropContainer);
            }
            else if (string.Equals(e.Command, commandChargerInterfaceParametrageDepuisDossierPourDelphi, StringComparison.Ordinal))
            {
                // The arguments are "dossierId;interfaceDossierId", two GUIDs separated by a
                // semicolon; a missing second part makes the index throw, and a malformed GUID
                // makes new Guid throw.
                var listeArgument = e.Arguments.Split(';');
                Guid dossierId = new Guid(listeArgument[0]);
                Guid interfaceDossierId = new Guid(listeArgument[1]);
                BusinessResult<InterfaceParametrageInterop> chargerInterfaceResult = ChargerInterfaceDossierPourDelphi(dossierId, interfaceDossierId);

                result.Merge(chargerInterfaceResult);
                // The reply holds only the dossier-level correspondences built by
                // ChargerInterfaceDossierPourDelphi, serialized only when the accumulated result
                // is a success.
                if (result.IsSuccess && chargerInterfaceResult.Value != null)
                {
                    e.Result = SoapFormater.Serialize(chargerInterfaceResult.Value);
                }
            }
            else
            {
                // Every remaining command, including an unrecognised one, is expected to carry
                // "interfaceId;domaineId", for example "<guid>;12" gives domain 12. The parsing
                // happens before the command is tested again, so a command matching none of the
                // three inner branches only parses its arguments and returns an empty reply.
                var listeArgument = e.Arguments.Split(';');
                Guid interfaceParametrageId = new Guid(listeArgument[0]);
                int domaineId = int.Parse(listeArgument[1], CultureInfo.InvariantCulture);
                if (string.Equals(e.Command, commandSupprimerInterfaceParametrage, StringComparison.Ordinal))
                {
                    // Deletion returns no value; e.Result stays empty and the host reads the
                    // outcome from the BusinessResult.
                    BusinessResult supprimerParametrageResult = ServiceProviderHelper<IInterfaceParametrageService>.Instance.SupprimerInterfaceParametrage(domaineId, interfaceParametrageId);

                    result.Merge(supprimerParametrageResult);
                }
                else if (string.Equals(e.Command, commandChargerInterfaceParametrage, StringComparison.Ordinal))
                {
                    // The interface is loaded at the complete level given by DonnerNiveauComplet,
                    // so that segments, columns and correspondences are present for the conversion
                    // below.
                    BusinessResult<InterfaceParametrage> chargerParametrageResult = ServiceProviderHelper<IInterfaceParametrageService>.Instance.ChargerInterfaceParId(interfaceParametrageId, domaineId, InterfaceParametrageRules.DonnerNiveauComplet());

                    result.Merge(chargerParametrageResult);
                    if (result.IsSuccess && chargerParametrageResult.Value != null)
                    {
                        // Transformer wraps the interface in a one-item list and reuses the list
                        // conversion, turning ids into strings and absent integers into -1.
                        BusinessResult<InterfaceParametrageInterop> transformerParametrageResult = Transformer(chargerParametrageResult.Value);

                        result.Merge(transformerParametrageResult);
                        if (result.IsSuccess && transformerParametrageResult.Value != null)
                        {
                            e.Result = SoapFormater.Serialize(transformerParametrageResult.Value);
                        }
                    }
                }
                else if (string.Equals(e.Command, commandDupliquerInterfaceParametrage, StringComparison.Ordinal))
                {
                    // Dupliquer loads the source interface, saves a copy in the current domain and
                    // perimeter, copies its help and pre-processing files, and returns the copy in
                    // interop form.
                    BusinessResult<InterfaceParametrageInterop> dupliquerResult = Dupliquer(interfaceParametrageId, domaineId);

                    // The duplicated interface is serialized only when duplication succeeded, and
                    // any failure is merged into the returned result.
                    result.Merge(dupliquerResult);
                    if (result.IsSuccess && dupliquerResult.Value != null)
                    {
                        e.Result = SoapFormater.Serialize(dupliquerResult.Value);
                    }
                }
            }

            // The accumulated result is always attached to the event arguments, whatever branch
            // ran, so the host gets both e.Result and the errors.
            e.BusinessResult = result;
        }

        /// <summary>
        /// Evaluation de la formule.
        /// </summary>
        /// <param name="formule">Formule à évaluer.</param>
        /// <returns>Retourne la formule testée.</returns>
        private static string EvaluerFormule(FormuleInterop formule)
        {
            // The formula is tested through the interface service, and the outcome is encoded in
            // one string whose first character is the status flag.
            string resEvaluer;

            // The value being tested wraps a transient column carrying only the formula text and
            // the trim-spaces flag, plus the raw cell value; no other column property is set.
            Collaboratif.ImportValeurChamps formuleInterop = new Collaboratif.ImportValeurChamps()
            {
                ColAssociee = new Collaboratif.Colonne
                {
                    EstSupprEspaces = formule.EstSupprEspaces,
                    FormuleTexte = formule.Formule
                },
                ValeurBrute = formule.ValeurBrute
            };
            // The related values are built from formule.Items in their original order, each
            // holding only a raw cell content, so the service can resolve references to other
            // cells.
            List<Collaboratif.ImportValeurChamps> formuleRelatives = new List<Collaboratif.ImportValeurChamps>();

            foreach (ContenuCelluleInterop conteneuCelluleInterop in formule.Items)
            {
                formuleRelatives.Add(new Collaboratif.ImportValeurChamps() { ValeurBrute = conteneuCelluleInterop.Contenu });
            }

            // TesterFormule returns a BusinessResult whose Value is the evaluated text on success
            // and whose Violations describe the failure otherwise.
            var evaluerFormuleBr = ServiceProviderHelper<IInterfaceParametrageService>.Instance.TesterFormule(formuleInterop, formuleRelatives);

            if (evaluerFormuleBr.IsSuccess)
            {
                // Success is encoded as "1" followed by the value, for example a computed value
                // "42" gives "142"; the host strips the first character to recover the value.
                resEvaluer = "1" + evaluerFormuleBr.Value;
            }
            else
            {
                // Failure is encoded as "0" followed by the message of the first violation only;
                // further violations are not sent.
                resEvaluer = "0" + evaluerFormuleBr.Violations[0].Message;
            }

            return resEvaluer;
        }

        /// <summary>
        /// Exporter la liste d'interface selectionné.
        /// </summary>
        /// <param name="listeInterfaceExportInteropContainer">List des interfaces à exporter.</param>
        /// <returns>Message d'erreur le cas échéant.</returns>
        private static BusinessResult ExportListeInterface(ListeInterfaceExportInteropContainer listeInterfaceExportInteropContainer)
        {
            // The returned result gathers errors from the authorised-domain load and from the
            // export run; it carries no value.
            BusinessResult brExport = new BusinessResult();

            // With a null or empty target file name the method returns an empty successful result
            // and exports nothing.
            if (!listeInterfaceExportInteropContainer.NomFichier.IsNullOrEmpty())
            {
                List<int> domaineAutoriseIdSelectionne = new List<int>();

                // Remplissage du domaine autorisé si l'option désiré est de prendre en compte tous les domaines autorisés
                if (listeInterfaceExportInteropContainer.EstAutoriseRemontee)
                {
                    // The authorised domains are loaded only when the export must also cover
                    // authorised domains; otherwise the list passed to the exchange stays empty.
                    BusinessResult<List<DomaineAutoriseParametrage>> domaineAutoriseBr = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.IPerimetreService>.Instance.ChargementListeDomaineAutorise();
                    brExport.Merge(domaineAutoriseBr);

                    // A failed load stops here and, through the IsSuccess check further down, also
                    // prevents the export.
                    if (brExport.IsSuccess && !domaineAutoriseBr.Value.IsNullOrEmpty())
                    {
                        foreach (DomaineAutoriseParametrage domaine in domaineAutoriseBr.Value)
                        {
                            // Only domains flagged EstParamDivers and having an id are kept. For
                            // example, [{true, 5}, {false, 6}, {true, no id}] yields [5].
                            if (domaine.EstParamDivers)
                            {
                                if (domaine.DomaineAutoriseId.HasValue)
                                {
                                    domaineAutoriseIdSelectionne.Add(domaine.DomaineAutoriseId.Value);
                                }
                            }
                        }
                    }
                }

                // The export runs only if nothing failed so far, which matters only when the
                // authorised-domain list was loaded.
                if (brExport.IsSuccess)
                {
                    RapportNotificationClientEchangeBasique<NotificationEchangeBasique> notificationClientExport;
                    ParametreRetourEchangeBasique retourExport;

                    // The exchange definition combines the fixed IPA interface exchange id, the
                    // logged-in user's login, a localized report title, the chosen interfaces, the
                    // rights settings and the target file path.
                    DefinitionEchangeIpa definitionExport = new DefinitionEchangeIpa()
                    {
                        IdentifiantEchange = EchangesRules.IdentifiantEchangeIpaInterface,
                        CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                        TitreRapport = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesIpa.EchangesIpaMessages.RapportTitreExportInterfaceParametrable"),
                        TypeRapport = EnumTreatmentType.eAssistantExportImportInterfaceParam,
                        InterfacesAExporter = listeInterfaceExportInteropContainer.Items,
                        ParametrageDroits = new ParametrageDroitsEchangeBasique()
                        {
                            DomaineSourceEchange = ClientContext.Current.DomainId,
                            EstTransfertPropriete = listeInterfaceExportInteropContainer.EstTransfertPropriete,
                            EstRemonteePourDomainesAutorises = listeInterfaceExportInteropContainer.EstAutoriseRemontee,
                            DomainesAutorises = domaineAutoriseIdSelectionne,
                            DomaineCibleTransfertPropriete = listeInterfaceExportInteropContainer.DomaineIdDestinataire
                        },
                        CheminFichierEchange = listeInterfaceExportInteropContainer.NomFichier
                    };

                    // One new GUID identifies this exchange for both the notification report and
                    // the extractor, tying them together.
                    Guid echangeIdNotifierExport = Guid.NewGuid();

                    notificationClientExport = new RapportNotificationClientEchangeBasique<NotificationEchangeBasique>(echangeIdNotifierExport, definitionExport);
                    // The extractor is created from the exchange id, the notification report and
                    // the definition; it does not know which remote service to use until the
                    // handler below is attached.
                    var extracteurExport = EchangeBasiqueHelper.CreerExtracteur<DefinitionEchangeIpa, NotificationEchangeBasique, ParametreRetourEchangeBasique>(echangeIdNotifierExport, notificationClientExport, definitionExport);
                    // The handler must be attached before LancerTraitement, because it is the
                    // handler that supplies the remote IPA export service.
                    extracteurExport.AddServiceDistant += Extracteur_AddServiceDistant;

                    extracteurExport.LancerTraitement();

                    // The extractor's own BusinessResult, read from its notifiable after
                    // LancerTraitement returns, is merged so the host sees errors raised during
                    // the export.
                    brExport.Merge(extracteurExport.Notifiable.BusinessResult);
                }
            }

            return brExport;
        }

        /// <summary>
        /// Verifier la présence d'interface pour les domaines autorisés.
        /// </summary>
        /// <returns>1 quand résultat valide, sinon 0 quand résultat invalide.</returns>
        private static string ExisteDomaineAutoriseInterop()
        {
            // The answer starts at "0" and becomes "1" only when the load succeeds, returns a
            // non-empty list and at least one item has EstParamDivers set; a failed load therefore
            // also gives "0".
            string resultat = "0";

            BusinessResult<List<DomaineAutoriseParametrage>> domaineAutoriseBr = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.IPerimetreService>.Instance.ChargementListeDomaineAutorise();
            if (domaineAutoriseBr.IsSuccess && !domaineAutoriseBr.Value.IsNullOrEmpty())
            {
                if (domaineAutoriseBr.Value.Where(domaine => domaine.EstParamDivers).Any())
                {
                    resultat = "1";
                }
            }

            return resultat;
        }

        /// <summary>
        /// Duplication d'une interface.
        /// </summary>
        /// <param name="interfaceParametrageId">Id de l'interface à dupliquer.</param>
        /// <param name="domaineId">Id du domaine.</param>
        /// <returns>La nouvelle interface de param.</returns>
        private static BusinessResult<InterfaceParametrageInterop> Dupliquer(Guid interfaceParametrageId, int domaineId)
        {
            // The result gathers errors from every step; Value is set only at the very end, once
            // the copy is saved, its files are copied and it is converted.
            BusinessResult<InterfaceParametrageInterop> result = new BusinessResult<InterfaceParametrageInterop>();

            // The source is loaded at the complete level so that the copy carries all segments,
            // columns and correspondences.
            BusinessResult<InterfaceParametrage> chargerInterface = ServiceProviderHelper<IInterfaceParametrageService>.Instance.ChargerInterfaceParId(interfaceParametrageId, domaineId, InterfaceParametrageRules.DonnerNiveauComplet());
            result.Merge(chargerInterface);
            if (result.IsSuccess && chargerInterface.Value != null)
            {
                // An ObjectContext with a null argument gives access to the perimeter data
                // provider, which is used to find the perimeter of the current domain.
                ObjectContext objContext = new ObjectContext(null);

                BusinessResult<Perimetre> perimetreBr = objContext.InstanceFor(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                result.Merge(perimetreBr);
                if (result.IsSuccess && perimetreBr.Value != null)
                {
                    // The copy is built for the current domain and its perimeter, whatever domain
                    // the source came from; the copy's own Id is used below when writing files.
                    InterfaceParametrage interfaceParametrageAEnregistrer = InterfaceParametrageRules.DupliquerInterfaceParametrage(ClientContext.Current.DomainId, perimetreBr.Value.Id, chargerInterface.Value);
                    // The copy must be saved before its files, since the file writes target the
                    // new interface's domain and id.
                    BusinessResult enregistrerBr = ServiceProviderHelper<IInterfaceParametrageService>.Instance.EnregistrerInterfaceParametrage(interfaceParametrageAEnregistrer);
                    result.Merge(enregistrerBr);
                    if (result.IsSuccess)
                    {
                        // These parameters point at the source interface, its domain and id,
                        // because the files are read from the original and then written to the
                        // copy.
                        ParamChargerFichier paramChargerFichier = new ParamChargerFichier { DomaineId = chargerInterface.Value.DomaineId, InterfaceId = chargerInterface.Value.Id };
                        // The streaming service instance is released in the finally block whether
                        // or not a file copy fails.
                        IInterfaceParametrageStreamingService interfaceParamService = ServiceProviderHelper<IInterfaceParametrageStreamingService>.Instance;
                        try
                        {
                            // The help file is copied only if the copy names one; each streamed
                            // file is disposed by its using block once written.
                            if (result.IsSuccess && !interfaceParametrageAEnregistrer.FichierAideNom.IsNullOrEmpty())
                            {
                                using (RetourChargerFichier chargerFichierAide = interfaceParamService.ChargerFichierAide(paramChargerFichier))
                                {
                                    result.Merge(chargerFichierAide.Br);
                                    if (result.IsSuccess)
                                    {
                                        // The read stream of the source file is passed straight as
                                        // the input stream of the write to the copy, so the
                                        // content is not staged locally.
                                        ParamEnregistrerFichier paramEnregistrerFichier = new ParamEnregistrerFichier { DomaineId = interfaceParametrageAEnregistrer.DomaineId, InterfaceId = interfaceParametrageAEnregistrer.Id, NomFichier = interfaceParametrageAEnregistrer.FichierAideNom, InStream = chargerFichierAide.Stream };
                                        result.Merge(interfaceParamService.EnregistrerFichierAide(paramEnregistrerFichier).Br);
                                    }
                                }
                            }

                            // The pre-processing file follows the same path as the help file and
                            // is skipped once an earlier step has failed.
                            if (result.IsSuccess && !interfaceParametrageAEnregistrer.FichierPreTraitementNom.IsNullOrEmpty())
                            {
                                using (RetourChargerFichier chargerFichierPretraitement = interfaceParamService.ChargerFichierPreTraitement(paramChargerFichier))
                                {
                                    result.Merge(chargerFichierPretraitement.Br);
                                    if (result.IsSuccess)
                                    {
                                        ParamEnregistrerFichier paramEnregistrerFichier = new ParamEnregistrerFichier { DomaineId = interfaceParametrageAEnregistrer.DomaineId, InterfaceId = interfaceParametrageAEnregistrer.Id, NomFichier = interfaceParametrageAEnregistrer.FichierPreTraitementNom, InStream = chargerFichierPretraitement.Stream };
                                        result.Merge(interfaceParamService.EnregistrerFichierPreTraitement(paramEnregistrerFichier).Br);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            ServiceStreamingHelper.LibererServiceStreaming(interfaceParamService);
                        }

                        if (result.IsSuccess)
                        {
                            // The saved copy, not the source, is converted, so the host receives
                            // the new interface with its new ids.
                            BusinessResult<InterfaceParametrageInterop> transformerParametrageResult = Transformer(interfaceParametrageAEnregistrer);
                            result.Merge(transformerParametrageResult);
                            if (result.IsSuccess && transformerParametrageResult.Value != null)
                            {
                                result.Value = transformerParametrageResult.Value;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Enregistrer une interface de paramétrage passée en argument.
        /// </summary>
        /// <param name="interfaceParametrageInterop">Interface de paramétrage passée en argument.</param>
        /// <returns>Business result de l'opération.</returns>
        private static BusinessResult Enregistrer(InterfaceParametrageInterop interfaceParametrageInterop)
        {
            // The interop interface cannot be saved without the column-type list, since every
            // column's type is resolved from it.
            BusinessResult result = new BusinessResult();

            BusinessResult<List<TypeCol>> listeTypeColBr = ServiceProviderHelper<ITypeColonneService>.Instance.ChargerListeTypeColonne();
            result.Merge(listeTypeColBr);
            // When the column-type list fails to load or comes back empty, nothing is saved; an
            // empty list gives a successful result even though no save happened.
            if (listeTypeColBr.IsSuccess
                && !listeTypeColBr.Value.IsNullOrEmpty())
            {
                // Transformer maps the whole interop tree, including segments, columns and
                // correspondences, into one InterfaceParametrage ready to save.
                InterfaceParametrage interfaceParametrageToSave = Transformer(listeTypeColBr.Value, interfaceParametrageInterop);
                BusinessResult interfaceParamServiceBr = ServiceProviderHelper<IInterfaceParametrageService>.Instance.EnregistrerInterfaceParametrage(interfaceParametrageToSave);
                result.Merge(interfaceParamServiceBr);
            }

            return result;
        }

        /// <summary>
        /// <para>Charger le binaire d'un flux fichier</para>
        /// </summary>
        /// <param name="fluxFichierInterop">Contient le flux fichier à charger.</param>
        /// <returns>Retourne le flux fichier chargé</returns>
        private static BusinessResult<FluxFichierInterop> ChargerFluxFichier(FluxFichierInterop fluxFichierInterop)
        {
            var result = new BusinessResult<FluxFichierInterop>();
            BusinessResult<string> fichierPersisteBr = null;
            RetourChargerFichier retourChargerFichier = null;

            // The load targets the interface and domain named in the request; new Guid throws on a
            // malformed interface id.
            ParamChargerFichier paramChargerFichier = new ParamChargerFichier() { DomaineId = fluxFichierInterop.DomaineId, InterfaceId = new Guid(fluxFichierInterop.Id) };
            IInterfaceParametrageStreamingService interfaceParamService = ServiceProviderHelper<IInterfaceParametrageStreamingService>.Instance;
            try
            {
                // The file type picks the streaming call; any other value loads nothing and the
                // method returns a successful result with a null Value.
                if (fluxFichierInterop.TypeFichier == (int)TypeFichierInterop.Aide)
                {
                    using (retourChargerFichier = interfaceParamService.ChargerFichierAide(paramChargerFichier))
                    {
                        // The downloaded stream is written to a local file while the using block
                        // still holds it open, and the local path comes back in fichierPersisteBr.
                        fichierPersisteBr = PersisterFluxFichier(retourChargerFichier);
                        result.Merge(fichierPersisteBr);
                    }
                }
                else if (fluxFichierInterop.TypeFichier == (int)TypeFichierInterop.PreTraitement)
                {
                    using (retourChargerFichier = interfaceParamService.ChargerFichierPreTraitement(paramChargerFichier))
                    {
                        fichierPersisteBr = PersisterFluxFichier(retourChargerFichier);
                        result.Merge(fichierPersisteBr);
                    }
                }
            }
            finally
            {
                // The streaming service is always released, even when loading or writing the file
                // throws.
                ServiceStreamingHelper.LibererServiceStreaming(interfaceParamService);
            }

            // The input object is reused as the reply, with LocalisationFichier set to the local
            // copy's full path; if no file was persisted, Value stays null.
            if (result.IsSuccess && fichierPersisteBr != null && fichierPersisteBr.Value != null)
            {
                fluxFichierInterop.LocalisationFichier = fichierPersisteBr.Value;
                result.Value = fluxFichierInterop;
            }

            return result;
        }

        /// <summary>
        /// Persister le fichier chargé par le service Interface Parametrage Streaming.
        /// </summary>
        /// <param name="retourChargerFichier">Flux fichier contenu dans un objet retourné par le sevice Interface Parametrage Streaming.</param>
        /// <returns>Renvoi le chemin complet du fichier persisté en local.</returns>
        private static BusinessResult<string> PersisterFluxFichier(RetourChargerFichier retourChargerFichier)
        {
            var result = new BusinessResult<string>();

            // A file is written only when the load succeeded and returned a file name. Otherwise
            // the method returns an empty result with no error and a null Value, and the load's
            // own errors are not merged here.
            if (retourChargerFichier.Br.IsSuccess && !retourChargerFichier.NomFichier.IsNullOrEmpty())
            {
                BusinessResult<string> fichierPersisteBr = PersisterFluxFichier(retourChargerFichier.InterfaceId, retourChargerFichier.Stream, retourChargerFichier.NomFichier);
                result.Merge(fichierPersisteBr);

                if (fichierPersisteBr.IsSuccess)
                {
                    result.Value = fichierPersisteBr.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Enregistrer un fichier via le service streaming de l'interface paramétrage.
        /// </summary>
        /// <param name="fluxFichierInterop">Interface de flux fichier.</param>
        private static BusinessResult EnregistrerFluxFichier(FluxFichierInterop fluxFichierInterop)
        {
            var result = new BusinessResult();
            RetourEnregistrerFichier retourEnregistrerFichier = null;

            // A non-empty local path means upload that file as the interface's help or
            // pre-processing file; an empty path means delete the stored file of that type.
            if (!fluxFichierInterop.LocalisationFichier.IsNullOrEmpty())
            {
                string nomFichier;
                // LireFluxFichier checks the size, opens the local file and returns its bare file
                // name through nomFichier, which becomes the stored file name.
                BusinessResult<Stream> lectureFluxFichierBr = LireFluxFichier(fluxFichierInterop.LocalisationFichier, out nomFichier);
                result.Merge(lectureFluxFichierBr);

                if (result.IsSuccess)
                {
                    // The stored file takes the local file's name, and the interface id is parsed
                    // from the request string.
                    ParamEnregistrerFichier paramEnregistrerFichier = new ParamEnregistrerFichier { DomaineId = fluxFichierInterop.DomaineId, InterfaceId = new Guid(fluxFichierInterop.Id), NomFichier = nomFichier, InStream = lectureFluxFichierBr.Value };
                    IInterfaceParametrageStreamingService interfaceParamService = ServiceProviderHelper<IInterfaceParametrageStreamingService>.Instance;
                    try
                    {
                        // The file type chooses between the help-file and pre-processing-file
                        // upload; both take the same parameters.
                        if (fluxFichierInterop.TypeFichier == (int)TypeFichierInterop.Aide)
                        {
                            retourEnregistrerFichier = interfaceParamService.EnregistrerFichierAide(paramEnregistrerFichier);
                        }
                        else if (fluxFichierInterop.TypeFichier == (int)TypeFichierInterop.PreTraitement)
                        {
                            retourEnregistrerFichier = interfaceParamService.EnregistrerFichierPreTraitement(paramEnregistrerFichier);
                        }

                        // The local file is closed right after the upload and disposed again in
                        // the finally block, so it is released even when the upload throws.
                        lectureFluxFichierBr.Value.Close();
                        result.Merge(retourEnregistrerFichier.Br);
                    }
                    finally
                    {
                        ServiceStreamingHelper.LibererServiceStreaming(interfaceParamService);
                        lectureFluxFichierBr.Value.Dispose();
                    }
                }
            }
            else
            {
                // On deletion the file type chooses which stored file to remove from the
                // interface.
                BusinessResult supprimerFluxFichierBr = null;
                if (fluxFichierInterop.TypeFichier == (int)TypeFichierInterop.Aide)
                {
                    supprimerFluxFichierBr = ServiceProviderHelper<IInterfaceParametrageService>.Instance.SupprimerFichierAide(fluxFichierInterop.DomaineId, new Guid(fluxFichierInterop.Id));
                }
                else if (fluxFichierInterop.TypeFichier == (int)TypeFichierInterop.PreTraitement)
                {
                    supprimerFluxFichierBr = ServiceProviderHelper<IInterfaceParametrageService>.Instance.SupprimerFichierPreTraitement(fluxFichierInterop.DomaineId, new Guid(fluxFichierInterop.Id));
                }

                result.Merge(supprimerFluxFichierBr);
            }

            return result;
        }

        /// <summary>
        /// Lire un fichier depuis une localisation donnée (fichier local).
        /// </summary>
        /// <param name="localisationFichier">Localisation du fichier à lire.</param>
        /// <param name="nomFichier">Nom du fichier lu.</param>
        /// <returns>Un flux contenu dans un BusinessResult.</returns>
        private static BusinessResult<Stream> LireFluxFichier(string localisationFichier, out string nomFichier)
        {
            // The caller owns the returned stream and must dispose it; nomFichier stays null
            // unless the file was opened.
            BusinessResult<Stream> result = new BusinessResult<Stream>();
            nomFichier = null;

            try
            {
                // The size is checked before opening, so a file over the allowed size is rejected
                // with the rules' error and is never read.
                BusinessResult verifierTailleFichierBr = InterfaceParametrageRules.VerifierTailleFichierAideEtPreTraitement(localisationFichier);
                result.Merge(verifierTailleFichierBr);

                if (result.IsSuccess)
                {
                    // FileMode.Open throws when the file is missing or locked, and that exception
                    // becomes a localized read error naming the path.
                    result.Value = new FileStream(localisationFichier, FileMode.Open);
                    nomFichier = Path.GetFileName(localisationFichier);
                }
            }
            catch (Exception exception)
            {
                // The localized message takes the path and the exception text as its two
                // arguments.
                string message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportsParametrablesErreur.ErreurLectureFluxFichier", localisationFichier, exception.Message);
                result.AddError(BusinessErrorKinds.IORef.ThrownError, message);
            }

            return result;
        }

        /// <summary>
        /// Persister un flux fichier passé en argument.
        /// </summary>
        /// <param name="interfaceId">Id de l'interface.</param>
        /// <param name="flux">Flux fichier.</param>
        /// <param name="nomFichier">Nom du fichier.</param>
        /// <returns>Chemin complet du fichier persisté.</returns>
        private static BusinessResult<string> PersisterFluxFichier(Guid interfaceId, Stream flux, string nomFichier)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            string repertoire;
            // The base directory is fetched from the directory service, which is disposed as soon
            // as the path has been read.
            using (RepertoireInteropService repertoireService = new RepertoireInteropService())
            {
                repertoire = repertoireService.DonnerRepertoireBellatroCowt();
            }

            try
            {
                // The file is placed under the base directory in an "Interface" folder named after
                // the interface GUID, so each interface keeps its own files apart.
                string fullPathRepertoire = Path.Combine(repertoire, "Interface", interfaceId.ToString());
                // CreateDirectory creates any missing folder along the path and does nothing when
                // it already exists.
                Directory.CreateDirectory(fullPathRepertoire);
                // The variable holding the base directory now holds the full file path, which is
                // also the value returned.
                repertoire = Path.Combine(fullPathRepertoire, nomFichier);

                // FileMode.Create replaces any earlier file of the same name, so loading again
                // overwrites the previous local copy.
                using (FileStream fichierInterfaceParamStream = new FileStream(repertoire, FileMode.Create))
                {
                    StreamHelper.CopyStream(flux, fichierInterfaceParamStream);
                }

                result.Value = repertoire;
            }
            catch (Exception exception)
            {
                // Any failure creating the folder or writing the file becomes a localized write
                // error naming the file, and Value stays null.
                string message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportsParametrablesErreur.ErreurEnregistrementFluxFichier", nomFichier, exception.Message);
                result.AddError(BusinessErrorKinds.IORef.ThrownError, message);
            }

            return result;
        }

        /// <summary>
        /// Chargement de la liste des interfaces de paramétrage.
        /// </summary>
        /// <returns>Liste des interfaces de paramétrage rendues compréhensibles par Delphi.</returns>
        private static BusinessResult<string> ChargerListeInterfaceParametrage()
        {
            BusinessResult<string> result = new BusinessResult<string>();
            // Value starts as the empty string so that the caller sends "" when the list is empty
            // or a step fails.
            result.Value = string.Empty;

            // The list is loaded for the current domain only, whatever domain the host works in.
            BusinessResult<List<InterfaceParametrage>> listeInterfaceParametrageBr = ServiceProviderHelper<IInterfaceParametrageService>.Instance.ChargerListeInterfacePourParametrage(ClientContext.Current.DomainId);
            result.Merge(listeInterfaceParametrageBr);
            if (result.IsSuccess && listeInterfaceParametrageBr.Value != null)
            {
                // An empty list makes Transformer return a null Value, in which case nothing is
                // serialized and Value stays "".
                BusinessResult<ListeInterfaceParametrageInterop> listeInterfaceParametrageInteropResult = Transformer(listeInterfaceParametrageBr.Value);
                result.Merge(listeInterfaceParametrageInteropResult);
                if (result.IsSuccess && listeInterfaceParametrageInteropResult.Value != null)
                {
                    result.Value = SoapFormater.Serialize(listeInterfaceParametrageInteropResult.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Chargement de la liste des interfaces pour le dossier.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <returns>Liste des interfaces de paramétrage rendues compréhensibles par Delphi.</returns>
        private static BusinessResult<ListeInterfaceDossierInterop> ChargerListeInterfaceDossier(Guid dossierId)
        {
            // The list is created before the service call so the caller always receives a non-null
            // list, empty when the load fails.
            BusinessResult<ListeInterfaceDossierInterop> result = new BusinessResult<ListeInterfaceDossierInterop>
            {
                Value = new ListeInterfaceDossierInterop
                {
                    Items = new List<InterfaceDossierInterop>()
                }
            };

            // Each tuple pairs an interface id with its label; only those two fields are sent to
            // the host.
            BusinessResult<List<Tuple<Guid, string>>> listInterfaceDossierResult = ServiceProviderHelper<IInterfaceParametrageService>.Instance.ChargerListeInterfaceDossierPourDelphi(ClientContext.Current.DomainId, dossierId);
            result.Merge(listInterfaceDossierResult);
            if (listInterfaceDossierResult.IsSuccess && listInterfaceDossierResult.Value != null)
            {
                foreach (Tuple<Guid, string> tuple in listInterfaceDossierResult.Value)
                {
                    result.Value.Items.Add(new InterfaceDossierInterop()
                    {
                        Id = tuple.Item1.ToString(),
                        Libelle = tuple.Item2
                    });
                }

                // Items are sorted by label with the current culture's rules, so the order the
                // host shows depends on the user's culture.
                result.Value.Items.Sort((InterfaceDossierInterop a, InterfaceDossierInterop b) => { return a.Libelle.CompareTo(b.Libelle, StringComparison.CurrentCulture); });
            }

            return result;
        }

        /// <summary>
        /// Charger l'interface du dossier pour Delphi..
        /// </summary>
        /// <param name="dossierId">Dossier id.</param>
        /// <param name="interfaceDossierId">Interface dossier id.</param>
        /// <returns>Interface de paramétrage interop.</returns>
        private static BusinessResult<InterfaceParametrageInterop> ChargerInterfaceDossierPourDelphi(Guid dossierId, Guid interfaceDossierId)
        {
            BusinessResult<InterfaceParametrageInterop> result = new BusinessResult<InterfaceParametrageInterop>();
            // The service returns the dossier-level overrides of an interface for the current
            // domain.
            BusinessResult<Collaboratif.InterfaceDossier> interfaceDossierResult = ServiceProviderHelper<IInterfaceParametrageService>.Instance.ChargerInterfaceDossierPourDelphi(ClientContext.Current.DomainId, dossierId, interfaceDossierId);
            result.Merge(interfaceDossierResult);
            if (interfaceDossierResult.IsSuccess && interfaceDossierResult.Value != null)
            {
                // On success the result is replaced by the one built by Transformer, which
                // contains only the correspondences flagged as overridden at dossier level.
                result = Transformer(interfaceDossierResult.Value);
            }

            return result;
        }

        /// <summary>
        /// Transformer InterfaceDossier en InterfaceParametrageInterop.
        /// </summary>
        /// <param name="interfaceDossier">Interface à transformer.</param>
        /// <returns>Résultat de l'opération avec la valeur.</returns>
        private static BusinessResult<InterfaceParametrageInterop> Transformer(Collaboratif.InterfaceDossier interfaceDossier)
        {
            // All five correspondence containers are created empty, so each list the host receives
            // is non-null even when nothing is overridden.
            BusinessResult<InterfaceParametrageInterop> result = new BusinessResult<InterfaceParametrageInterop>
            {
                Value = new InterfaceParametrageInterop
                {
                    CorrespondancesActivite = new ListeCorrespondanceActiviteInteropContainer
                    {
                        Items = new List<CorrespondanceActiviteInterop>()
                    },
                    CorrespondancesCompte = new ListeCorrespondanceCompteInteropContainer
                    {
                        Items = new List<CorrespondanceCompteInterop>()
                    },
                    CorrespondancesCompteAuxiliaire = new ListeCorrespondanceCompteAuxiliaireInteropContainer
                    {
                        Items = new List<CorrespondanceCompteAuxiliaireInterop>()
                    },
                    CorrespondancesJournal = new ListeCorrespondanceJournalInteropContainer
                    {
                        Items = new List<CorrespondanceJournalInterop>()
                    },
                    CorrespondancesTVA = new ListeCorrespondanceTVAInteropContainer
                    {
                        Items = new List<CorrespondanceTVAInterop>()
                    }
                }
            };

            // Each correspondence kind is copied only when its override flag is true; a false or
            // absent flag leaves its container empty. Only the masks and kind-specific fields are
            // copied, not the ids or order numbers.
            if (interfaceDossier.EstSurchargeCorrActivite == true)
            {
                foreach (var correspondanceDossierActivite in interfaceDossier.ListeCorrespondanceDossierActivite)
                {
                    result.Value.CorrespondancesActivite.Items.Add(new CorrespondanceActiviteInterop()
                    {
                        MasqueEntree = correspondanceDossierActivite.ValeurEntree,
                        MasqueSortie = correspondanceDossierActivite.ValeurSortie
                    });
                }
            }

            if (interfaceDossier.EstSurchargeCorrCompte == true)
            {
                foreach (var correspondanceDossierCompte in interfaceDossier.ListeCorrespondancCompte)
                {
                    result.Value.CorrespondancesCompte.Items.Add(new CorrespondanceCompteInterop()
                    {
                        MasqueEntree = correspondanceDossierCompte.ValeurEntree,
                        MasqueSortie = correspondanceDossierCompte.ValeurSortie,
                        LibelleCompteSortie = correspondanceDossierCompte.LibCptSortie
                    });
                }
            }

            if (interfaceDossier.EstSurchargeCorrCptAuxiliaire == true)
            {
                foreach (var correspondanceDossierCptAuxiliaire in interfaceDossier.ListeCorrespondancCptAuxilaire)
                {
                    result.Value.CorrespondancesCompteAuxiliaire.Items.Add(new CorrespondanceCompteAuxiliaireInterop()
                    {
                        MasqueEntree = correspondanceDossierCptAuxiliaire.ValeurEntree,
                        MasqueSortie = correspondanceDossierCptAuxiliaire.ValeurSortie,
                        LibelleCompteSortie = correspondanceDossierCptAuxiliaire.LibCptSortie,
                        CompteCentralisateur = correspondanceDossierCptAuxiliaire.CptCentralisateur,
                        EstTroncatureFin = correspondanceDossierCptAuxiliaire.EstTroncatureFin
                    });
                }
            }

            if (interfaceDossier.EstSurchargeCorrTVA == true)
            {
                foreach (var correspondanceDossierTva in interfaceDossier.ListeCorrespondancTVA)
                {
                    result.Value.CorrespondancesTVA.Items.Add(new CorrespondanceTVAInterop()
                    {
                        MasqueEntree = correspondanceDossierTva.ValeurEntree,
                        MasqueSortie = correspondanceDossierTva.ValeurSortie
                    });
                }
            }

            if (interfaceDossier.EstSurchargeCorrJournal == true)
            {
                foreach (var correspondanceDossierJournal in interfaceDossier.ListeCorrespondancJnl)
                {
                    result.Value.CorrespondancesJournal.Items.Add(new CorrespondanceJournalInterop()
                    {
                        MasqueEntree = correspondanceDossierJournal.ValeurEntree,
                        MasqueSortie = correspondanceDossierJournal.ValeurSortie,
                        CompteContrepartie = correspondanceDossierJournal.CptContrepartie,
                        EstJournalExclu = correspondanceDossierJournal.EstJnlExclu,
                        Rupture1 = Transformer(correspondanceDossierJournal.Rupture1Id),
                        Rupture2 = Transformer(correspondanceDossierJournal.Rupture2Id),
                        Rupture3 = Transformer(correspondanceDossierJournal.Rupture3Id),
                        Rupture4 = Transformer(correspondanceDossierJournal.Rupture4Id)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Transformer ImportParametrables à l'InterfaceParametrage.
        /// </summary>
        /// <param name="listeTypeCol">Liste des types colonnes.</param>
        /// <param name="interfaceParametrageInterop">Getter de la liste des types colonnes.</param>
        /// <returns>Résultat de l'opération avec la valeur.</returns>
        private static InterfaceParametrage Transformer(List<TypeCol> listeTypeCol, InterfaceParametrageInterop interfaceParametrageInterop)
        {
            // The id is parsed once and given to every child row so that segments, columns and
            // correspondences all belong to this interface; a malformed id throws.
            Guid interfaceParametrageId = new Guid(interfaceParametrageInterop.Id);
            // The numeric interface type is turned into the enum once; it drives the balance-type
            // mapping and the column-type lookup below.
            TypeInterface typeInterface = EnumHelper.GetValueOfEnum<TypeInterface>(interfaceParametrageInterop.TypeInterface);
            // Origine is always set to an empty string, and NoLigneDebut and NoLigneFin become
            // null when the host sends -1. Empty help and pre-processing file names are stored as
            // null so that later checks see no file.
            return new InterfaceParametrage
            {
                Id = interfaceParametrageId,
                DomaineId = interfaceParametrageInterop.DomaineId,
                PerimetreId = new Guid(interfaceParametrageInterop.PerimetreId),
                Libelle = interfaceParametrageInterop.Libelle,
                TypeInterface = typeInterface,
                Version = interfaceParametrageInterop.Version,
                Logiciel = interfaceParametrageInterop.Logiciel,
                Editeur = interfaceParametrageInterop.Editeur,
                EstValide = interfaceParametrageInterop.EstValide,
                Origine = string.Empty,
                MotDePasse = interfaceParametrageInterop.MotDePasse,
                Commentaire = interfaceParametrageInterop.Commentaire,
                NomFichier = interfaceParametrageInterop.LocalisationFichierDonnees,
                EstPressePapier = interfaceParametrageInterop.EstPressePapier,
                NoLigneDebut = TransformerIntInteropEnIntNullable(interfaceParametrageInterop.NoLigneDebut),
                NoLigneFin = TransformerIntInteropEnIntNullable(interfaceParametrageInterop.NoLigneFin),
                TypeJeuCaractere = EnumHelper.GetValueOfEnum<TypeJeuCaractere>(interfaceParametrageInterop.TypeJeuCaractere),
                StructureFichier = EnumHelper.GetValueOfEnum<StructureFichier>(interfaceParametrageInterop.StructureFichier),
                NoCptContrepartie = interfaceParametrageInterop.NoCptContrepartie,
                EstEcritureVerrouillee = interfaceParametrageInterop.EstEcritureVerrouillee,
                EstCreationJnl = interfaceParametrageInterop.EstCreationJnx,
                ListeIgnorerLigneSelonRadical = TransformerLigneRadical(interfaceParametrageInterop.DomaineId, interfaceParametrageId, interfaceParametrageInterop.ListeRadicalAIgnorer),
                ListeSeparateurLigne = TransformerSeparateurLigne(interfaceParametrageInterop.DomaineId, interfaceParametrageId, interfaceParametrageInterop.ListeSeparateurLigne),
                EstSupprLigneMontantsNuls = interfaceParametrageInterop.EstSupprLigneMontantsNuls,
                EstTypageColPossibleEnExec = interfaceParametrageInterop.EstModifiable,
                TypeBalance = Transformer(typeInterface, interfaceParametrageInterop.TypeBalance),
                EstSuppressionEcriture = interfaceParametrageInterop.EstSuprEcri,
                EstLibCptFichierPrioSurEtalon = interfaceParametrageInterop.EstLibCptFichierPrioSurEtalon,
                EstCreerJnlModifiableDossier = interfaceParametrageInterop.EstCreationJnxModifiable,
                EstCompteContrepartieJournal = interfaceParametrageInterop.EstCptContrepartieJnl,
                EstAffectationCodesTVA = interfaceParametrageInterop.EstAffectationCodesTVA,
                ListeSegment = Transformer(interfaceParametrageInterop.DomaineId, interfaceParametrageId, typeInterface, listeTypeCol, interfaceParametrageInterop.Segments),
                ListeCorrespondanceActivite = Transformer(interfaceParametrageInterop.DomaineId, interfaceParametrageId, interfaceParametrageInterop.CorrespondancesActivite),
                ListeCorrespondanceCompte = Transformer(interfaceParametrageInterop.DomaineId, interfaceParametrageId, interfaceParametrageInterop.CorrespondancesCompte),
                ListeCorrespondanceCptAuxilaire = Transformer(interfaceParametrageInterop.DomaineId, interfaceParametrageId, interfaceParametrageInterop.CorrespondancesCompteAuxiliaire),
                ListeCorrespondanceJnl = Transformer(interfaceParametrageInterop.DomaineId, interfaceParametrageId, interfaceParametrageInterop.CorrespondancesJournal),
                ListeCorrespondanceTVA = Transformer(interfaceParametrageInterop.DomaineId, interfaceParametrageId, interfaceParametrageInterop.CorrespondancesTVA),
                FichierAideNom = interfaceParametrageInterop.NomFichierAide.IsNullOrEmpty() ? null : interfaceParametrageInterop.NomFichierAide,
                FichierPreTraitementNom = interfaceParametrageInterop.NomFichierPreTraitement.IsNullOrEmpty() ? null : interfaceParametrageInterop.NomFichierPreTraitement
            };
        }

        /// <summary>
        /// Transformation du type de la balance du paramètre passé en paramètre dans un type Nullable<TypeBalance>.
        /// </summary>
        /// <param name="typeInterface">Type d'interface en cours d'édition.</param>
        /// <param name="typeBalance">Type de la balance non transformé.</param>
        /// <returns>Type de la balance transformé dans un type Nullable<TypeBalance>.</returns>
        private static Nullable<TypeBalance> Transformer(TypeInterface typeInterface, int typeBalance)
        {
            // The balance type is kept only for balance-import interfaces. For example typeBalance
            // 2 on a balance import gives the TypeBalance member of value 2, and any value on
            // another interface type gives null.
            Nullable<TypeBalance> typeBalanceNullable = null;
            if (typeInterface == TypeInterface.eInterfaceImportBalance)
            {
                typeBalanceNullable = new Nullable<TypeBalance>(EnumHelper.GetValueOfEnum<TypeBalance>(typeBalance));
            }

            return typeBalanceNullable;
        }

        /// <summary>
        /// Transformer ImportParametrables à l'InterfaceParametrage.
        /// </summary>
        /// <param name="domaineId">Id du domaine.</param>
        /// <param name="interfaceId">Id de l'interface parametrage.</param>
        /// <param name="typeInterface">Type de l'interface.</param>
        /// <param name="listeTypeCol">Liste types colonnes.</param>
        /// <param name="segments">Liste de segments.</param>
        /// <returns>Résultat de l'opération avec la valeur.</returns>
        private static List<Segment> Transformer(int domaineId, Guid interfaceId, TypeInterface typeInterface, List<TypeCol> listeTypeCol, ListeSegmentInteropContainer segments)
        {
            // A null container or an empty item list gives an empty list, so the interface can be
            // saved with no segments.
            List<Segment> listeSegment = new List<Segment>();
            if (segments != null && !segments.Items.IsNullOrEmpty())
            {
                foreach (SegmentInterop item in segments.Items)
                {
                    // The segment id is parsed once because its columns and end columns are linked
                    // to it.
                    Guid segmentId = new Guid(item.Id);
                    Segment segment = new Segment
                    {
                        DomaineId = domaineId,
                        InterfaceId = interfaceId,
                        Id = segmentId,
                        NoOrdre = item.NoOrdre,
                        EstSeparateurAutre = item.EstSeparateurAutre,
                        EstSeparateurEspace = item.EstSeparateurEspace,
                        EstSeparateurPointVirgule = item.EstSeparateurPointVirgule,
                        EstSeparateurTabulation = item.EstSeparateurTabulation,
                        EstSeparateurVirgule = item.EstSeparateurVirgule,
                        TypeSegment = EnumHelper.GetValueOfEnum<TypeSegment>(item.TypeSegment),
                        CaractereDebut = item.CaractereDebut,
                        NbColonneLigne = item.NbColonneLigne,
                        Position = item.Position,
                        ListeColonne = Transformer(domaineId, interfaceId, segmentId, typeInterface, listeTypeCol, item.Colonnes),
                        ListeColonneFin = Transformer(domaineId, interfaceId, segmentId, item.ListeIndexColonneFin),
                        ListeSeparateurAutre = item.ListeSeparateurAutre,
                        TexteDelimiteur = item.IdentificateurTexte
                    };

                    listeSegment.Add(segment);
                }
            }

            return listeSegment;
        }

        /// <summary>
        /// Transformer Segment Req en ImportParametrables Segment.
        /// </summary>
        /// <param name="domaineId">Domaine Id.</param>
        /// <param name="interfaceId">Interface Id.</param>
        /// <param name="segmentId">Segment Id.</param>
        /// <param name="typeInterface">Type interface.</param>
        /// <param name="listeTypeCol">Liste des types de colonne.</param>
        /// <param name="listeColonne">Liste des colonne à transformer.</param>
        /// <returns>Liste des colonnes transformées.</returns>
        private static List<Colonne> Transformer(int domaineId, Guid interfaceId, Guid segmentId, TypeInterface typeInterface, List<TypeCol> listeTypeCol, ListeColonneInteropContainer listeColonne)
        {
            // A null container or an empty item list gives an empty column list.
            List<Colonne> listColonne = new List<Colonne>();
            if (listeColonne != null && !listeColonne.Items.IsNullOrEmpty())
            {
                foreach (ColonneInterop item in listeColonne.Items)
                {
                    Guid colonneId = new Guid(item.Id);
                    // Every column gets the ids of its domain, interface and segment; NbDecimal is
                    // cast to short.
                    Colonne col = new Colonne
                    {
                        DomaineId = domaineId,
                        InterfaceId = interfaceId,
                        Id = colonneId,
                        EstSupprEspaces = item.EstSupprEspaces,
                        FlagIndicateurVrai = item.IndicateurVrai,
                        FormatDate = item.FormatDate,
                        FormuleTexte = item.Formule,
                        NbDecimal = (short)item.NbDecimal,
                        OrdreBrut = item.NoOrdreBrut,
                        OrdreConcatenation = item.OrdreConcatenation,
                        PositionDebutColonneFixe = item.PositionDebutColonneFixe,
                        SegmentId = segmentId,
                        SeparateurDecimal = item.SeparateurDecimal,
                        SeparateurMillier = item.SeparateurMillier,
                        TypeCol = GetTypeColByEnumString(typeInterface, listeTypeCol, item.Nature),
                        TypeInterface = typeInterface
                    };
                    listColonne.Add(col);
                }
            }

            return listColonne;
        }

        /// <summary>
        /// Transformer la correspondance compte du format Interop au format Import Parametrable.
        /// </summary>
        /// <param name="domaineId">Le domaine Id.</param>
        /// <param name="interfaceId">Id du paramétrage.</param>
        /// <param name="correspondancesComptes">La liste de compte à transformer.</param>
        /// <returns>La liste des comptes transformés.</returns>
        private static List<CorrespondanceCompte> Transformer(int domaineId, Guid interfaceId, ListeCorrespondanceCompteInteropContainer correspondancesComptes)
        {
            // Each of these correspondence mappers copies the masks and order number, takes the
            // domain and interface ids from the parent, and parses the row id; a null or empty
            // container gives an empty list.
            List<CorrespondanceCompte> listeCorrespondanceCompte = new List<CorrespondanceCompte>();
            if (correspondancesComptes != null && !correspondancesComptes.Items.IsNullOrEmpty())
            {
                foreach (CorrespondanceCompteInterop item in correspondancesComptes.Items)
                {
                    Guid corrspondanceCompteId = new Guid(item.Id);
                    CorrespondanceCompte col = new CorrespondanceCompte
                    {
                        DomaineId = domaineId,
                        InterfaceId = interfaceId,
                        Id = corrspondanceCompteId,
                        NoOrdre = item.NoOrdre,
                        LibCptSortie = item.LibelleCompteSortie,
                        ValeurEntree = item.MasqueEntree,
                        ValeurSortie = item.MasqueSortie
                    };
                    listeCorrespondanceCompte.Add(col);
                }
            }

            return listeCorrespondanceCompte;
        }

        /// <summary>
        /// Transformer la correspondance compte auxilaire du format Interop au format Import Parametrable.
        /// </summary>
        /// <param name="domaineId">Le Domaine Id.</param>
        /// <param name="interfaceId">Id du paramétrage.</param>
        /// <param name="correspondancesComptesAuxiliaires">La liste des compte auxilaire à transformer.</param>
        /// <returns>La liste des compte auxilaires transformer.</returns>
        private static List<CorrespondanceCompteAuxiliaire> Transformer(int domaineId, Guid interfaceId, ListeCorrespondanceCompteAuxiliaireInteropContainer correspondancesComptesAuxiliaires)
        {
            // Besides the masks, the auxiliary account rows carry the centralising account and the
            // end-truncation flag.
            List<CorrespondanceCompteAuxiliaire> listeCorrespondanceCompteAuxiliaire = new List<CorrespondanceCompteAuxiliaire>();
            if (correspondancesComptesAuxiliaires != null && !correspondancesComptesAuxiliaires.Items.IsNullOrEmpty())
            {
                foreach (CorrespondanceCompteAuxiliaireInterop item in correspondancesComptesAuxiliaires.Items)
                {
                    Guid corrspondanceCompteAuxiliaireId = new Guid(item.Id);
                    CorrespondanceCompteAuxiliaire col = new CorrespondanceCompteAuxiliaire
                    {
                        DomaineId = domaineId,
                        InterfaceId = interfaceId,
                        Id = corrspondanceCompteAuxiliaireId,
                        NoOrdre = item.NoOrdre,
                        LibCptSortie = item.LibelleCompteSortie,
                        ValeurEntree = item.MasqueEntree,
                        ValeurSortie = item.MasqueSortie,
                        CptCentralisateur = item.CompteCentralisateur,
                        EstTroncatureFin = item.EstTroncatureFin
                    };
                    listeCorrespondanceCompteAuxiliaire.Add(col);
                }
            }

            return listeCorrespondanceCompteAuxiliaire;
        }

        /// <summary>
        /// Transformer la correspondance journal du format Interop au format Import Parametrable.
        /// </summary>
        /// <param name="domaineId">Domaine Id.</param>
        /// <param name="interfaceId">Interface Id.</param>
        /// <param name="correspondancesJournal">Liste des journaux à transformer.</param>
        /// <returns>Liste des journaux transformés.</returns>
        private static List<CorrespondanceJournal> Transformer(int domaineId, Guid interfaceId, ListeCorrespondanceJournalInteropContainer correspondancesJournal)
        {
            // Journal rows also carry the counterpart account, the exclusion flag and four rupture
            // names turned into TypeRupture, where an unknown name becomes Vide.
            List<CorrespondanceJournal> listeCorrespondanceJournal = new List<CorrespondanceJournal>();
            if (correspondancesJournal != null && !correspondancesJournal.Items.IsNullOrEmpty())
            {
                foreach (CorrespondanceJournalInterop item in correspondancesJournal.Items)
                {
                    Guid corrspondanceJournalId = new Guid(item.Id);
                    CorrespondanceJournal col = new CorrespondanceJournal
                    {
                        DomaineId = domaineId,
                        InterfaceId = interfaceId,
                        Id = corrspondanceJournalId,
                        NoOrdre = item.NoOrdre,
                        ValeurEntree = item.MasqueEntree,
                        ValeurSortie = item.MasqueSortie,
                        CptContrepartie = item.CompteContrepartie,
                        EstJnlExclu = item.EstJournalExclu,
                        Rupture1Id = Transformer(item.Rupture1),
                        Rupture2Id = Transformer(item.Rupture2),
                        Rupture3Id = Transformer(item.Rupture3),
                        Rupture4Id = Transformer(item.Rupture4)
                    };
                    listeCorrespondanceJournal.Add(col);
                }
            }

            return listeCorrespondanceJournal;
        }

        /// <summary>
        /// Transformer la correspondance TVA du format Interop au format Import Parametrable.
        /// </summary>
        /// <param name="domaineId">Domaine Id.</param>
        /// <param name="interfaceId">Interface Id.</param>
        /// <param name="correspondancesTVA">liste de TVA à transformer.</param>
        /// <returns>Liste TVA transformé.</returns>
        private static List<CorrespondanceTVA> Transformer(int domaineId, Guid interfaceId, ListeCorrespondanceTVAInteropContainer correspondancesTVA)
        {
            // TVA rows carry only the masks and the order number.
            List<CorrespondanceTVA> listeCorrespondanceTVA = new List<CorrespondanceTVA>();
            if (correspondancesTVA != null && !correspondancesTVA.Items.IsNullOrEmpty())
            {
                foreach (CorrespondanceTVAInterop item in correspondancesTVA.Items)
                {
                    Guid corrspondanceTveId = new Guid(item.Id);
                    CorrespondanceTVA col = new CorrespondanceTVA
                    {
                        DomaineId = domaineId,
                        InterfaceId = interfaceId,
                        Id = corrspondanceTveId,
                        NoOrdre = item.NoOrdre,
                        ValeurEntree = item.MasqueEntree,
                        ValeurSortie = item.MasqueSortie
                    };
                    listeCorrespondanceTVA.Add(col);
                }
            }

            return listeCorrespondanceTVA;
        }

        /// <summary>
        /// Transformer la correspondance activité du format Interop au format Import Parametrable.
        /// </summary>
        /// <param name="domaineId">Domaine Id.</param>
        /// <param name="interfaceId">Interface Id.</param>
        /// <param name="correspondancesActivite">Liste des activités à transformer.</param>
        /// <returns>Liste des transformer des activités.</returns>
        private static List<CorrespondanceActivite> Transformer(int domaineId, Guid interfaceId, ListeCorrespondanceActiviteInteropContainer correspondancesActivite)
        {
            // Activity rows carry only the masks and the order number, like the TVA rows.
            List<CorrespondanceActivite> listeCorrespondanceActivite = new List<CorrespondanceActivite>();
            if (correspondancesActivite != null && !correspondancesActivite.Items.IsNullOrEmpty())
            {
                foreach (CorrespondanceActiviteInterop item in correspondancesActivite.Items)
                {
                    Guid corrspondanceTveId = new Guid(item.Id);
                    CorrespondanceActivite col = new CorrespondanceActivite
                    {
                        DomaineId = domaineId,
                        InterfaceId = interfaceId,
                        Id = corrspondanceTveId,
                        NoOrdre = item.NoOrdre,
                        ValeurEntree = item.MasqueEntree,
                        ValeurSortie = item.MasqueSortie
                    };
                    listeCorrespondanceActivite.Add(col);
                }
            }

            return listeCorrespondanceActivite;
        }

        /// <summary>
        /// Transformer SegmentColonneFin Interop en ImportsParametrables.
        /// </summary>
        /// <param name="domaineId">Id du domaine.</param>
        /// <param name="interfaceId">Id de l'interface de paramétrage.</param>
        /// <param name="segmentId">Id du segment.</param>
        /// <param name="listeIndexColonneFin">Liste des index en format de chaînes.</param>
        /// <returns>Segments transformés de type ImportsParametrables.</returns>
        private static List<ColonneFin> Transformer(int domaineId, Guid interfaceId, Guid segmentId, string listeIndexColonneFin)
        {
            // End columns arrive as one string of indexes separated by CRLF and become rows with
            // fresh GUIDs, so each save replaces the earlier ids.
            List<ColonneFin> colonneFinList = new List<ColonneFin>();

            if (!string.IsNullOrEmpty(listeIndexColonneFin))
            {
                // Empty entries are dropped, for example "3\r\n\r\n7" gives indexes 3 and 7;
                // int.Parse uses the current culture and throws on non-numeric text.
                foreach (string indexEnChaineString in listeIndexColonneFin.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList<string>())
                {
                    ColonneFin colFin = new ColonneFin
                    {
                        DomaineId = domaineId,
                        Id = Guid.NewGuid(),
                        InterfaceId = interfaceId,
                        SegmentId = segmentId,
                        Index = int.Parse(indexEnChaineString, CultureInfo.CurrentCulture)
                    };
                    colonneFinList.Add(colFin);
                }
            }

            return colonneFinList;
        }

        /// <summary>
        /// Transformer SeparateurLigne Interop en ImportsParametrables.
        /// </summary>
        /// <param name="domaineId">Id du domaine.</param>
        /// <param name="interfaceId">Id de l'interface de paramétrage.</param>
        /// <param name="listeSeparateurLigne">Liste des index en format de chaînes.</param>
        /// <returns>Segments transformés de type ImportsParametrables.</returns>
        private static List<SeparateurLigne> TransformerSeparateurLigne(int domaineId, Guid interfaceId, string listeSeparateurLigne)
        {
            // Line separators arrive as one CRLF-separated string; each non-empty entry becomes a
            // row with a fresh GUID.
            List<SeparateurLigne> listeSeparateurLigneTransformer = new List<SeparateurLigne>();

            if (!string.IsNullOrEmpty(listeSeparateurLigne))
            {
                foreach (string separateurLigneEnString in listeSeparateurLigne.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList<string>())
                {
                    SeparateurLigne separateurLigne = new SeparateurLigne
                    {
                        DomaineId = domaineId,
                        Id = Guid.NewGuid(),
                        InterfaceId = interfaceId,
                        Separateur = separateurLigneEnString
                    };
                    listeSeparateurLigneTransformer.Add(separateurLigne);
                }
            }

            return listeSeparateurLigneTransformer;
        }

        /// <summary>
        /// Transformer IgnorerSelonLeRadicalParametrage Interop en ImportsParametrables.
        /// </summary>
        /// <param name="domaineId">Id du domaine.</param>
        /// <param name="interfaceId">Id de l'interface de paramétrage.</param>
        /// <param name="listeRadicalAIgnorer">Liste des index en format de chaînes.</param>
        /// <returns>Segments transformés de type ImportsParametrables.</returns>
        private static List<IgnorerLigneSelonRadical> TransformerLigneRadical(int domaineId, Guid interfaceId, string listeRadicalAIgnorer)
        {
            // Radicals to ignore arrive as one CRLF-separated string; each non-empty entry gets a
            // fresh GUID and is passed through Tronquer(10) before storage.
            List<IgnorerLigneSelonRadical> listeRadicalTransformer = new List<IgnorerLigneSelonRadical>();

            if (!string.IsNullOrEmpty(listeRadicalAIgnorer))
            {
                foreach (string radical in listeRadicalAIgnorer.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList<string>())
                {
                    IgnorerLigneSelonRadical ligneRadical = new IgnorerLigneSelonRadical
                    {
                        DomaineId = domaineId,
                        Id = Guid.NewGuid(),
                        InterfaceId = interfaceId,
                        Radical = radical.Tronquer(10)
                    };
                    listeRadicalTransformer.Add(ligneRadical);
                }
            }

            return listeRadicalTransformer;
        }

        /// <summary>
        /// Transformer un Int 32 venant de Delphi en un Nullable<int> C# (-1 correspond à l'absence de valeur).
        /// </summary>
        /// <param name="valeur">Le Int32.</param>
        /// <returns>Le Nullable.</returns>
        private static Nullable<int> TransformerIntInteropEnIntNullable(int valeur)
        {
            // The host has no nullable integers, so -1 marks an absent value: 5 gives 5, 0 gives 0
            // and -1 gives null.
            Nullable<int> valeurNullableRetour = null;
            if (valeur != -1)
            {
                valeurNullableRetour = new Nullable<int>(valeur);
            }

            return valeurNullableRetour;
        }

        /// <summary>
        /// Transformer une liste de colonne en CitpTypColInteropContainer.
        /// </summary>
        /// <param name="typeInterface">Type d'ordre de l'interface.</param>
        /// <param name="listeTypCol">Liste des types de colonnes à transformer.</param>
        /// <returns>CitpTypColInteropContainer.</returns>
        private static ListeCitpTypColInteropContainer Transformer(TypeInterface typeInterface, List<TypeCol> listeTypCol)
        {
            // Items starts empty, so a null or empty type list yields an empty container rather
            // than null.
            ListeCitpTypColInteropContainer listeCitpTypColInteropContainer = new ListeCitpTypColInteropContainer();
            listeCitpTypColInteropContainer.Items = new List<CitpTypColInterop>();
            if (!listeTypCol.IsNullOrEmpty())
            {
                foreach (TypeCol item in listeTypCol)
                {
                    // Only column types belonging to the requested interface type are sent.
                    if (item.TypeInterface == typeInterface)
                    {
                        CitpTypColInterop citpTypColInterop = new CitpTypColInterop
                        {
                            EnumColonne = item.EnumColonne,
                            EnumColonneDestination = GetColonneName(typeInterface, (short)(item.ColonneDestinationId.HasValue ? item.ColonneDestinationId.Value : 0), listeTypCol),
                            EnumColonneLiee = GetColonneName(typeInterface, (short)(item.ColonneLieeId.HasValue ? item.ColonneLieeId.Value : 0), listeTypCol),
                            ColonneCachee = item.ColonneCachee.HasValue ? item.ColonneCachee.Value : 0,
                            DisplayWidth = item.LargeurAffichage.HasValue ? item.LargeurAffichage.Value : 0,
                            FlColonneEcrivainOblig = item.EstColonneEcrivainObligatoire,
                            FlColonneObligatoire = item.EstColonneObligatoire,
                            LibGrid = item.LibelleGrille,
                            LongueurOrigineAutorisee = TransformerIntNullablePourInterop(item.LongueurOrigineAutorisee),
                            LongueurString = TransformerIntNullablePourInterop(item.LongueurString),
                            TypColonne = EnumHelper.GetResourceString(item.TypeDonnee).Tronquer(1),
                            TypInterface = EnumHelper.GetNumericValue(item.TypeInterface),
                            Libelle = item.Libelle,
                            EstColonneRestreinte = item.EstColonneRestreinte
                        };

                        listeCitpTypColInteropContainer.Items.Add(citpTypColInterop);
                    }
                }
            }

            return listeCitpTypColInteropContainer;
        }

        /// <summary>
        /// Obtenir le nom de l'enum de la colonne d'un type d'interface.
        /// </summary>
        /// <param name="typeInterface">Type d'interface.</param>
        /// <param name="colonneId">Id de la colonne.</param>
        /// <param name="listeTypCol">Liste des colonnes de type de col.</param>
        /// <returns>Le nom de l'enum.</returns>
        private static string GetColonneName(TypeInterface typeInterface, short colonneId, List<TypeCol> listeTypCol)
        {
            // The first column type matching both the interface type and the id is taken, and its
            // EnumColonne is returned.
            return listeTypCol.Where(item => item.TypeInterface == typeInterface && item.Id == colonneId).FirstOrDefault().EnumColonne;
        }

        /// <summary>
        /// Transformer la liste des interfaces de paramétrage en interface d'interop.
        /// </summary>
        /// <param name="listeInterfaceParametrage">Liste des interfaces de paramétrage.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static BusinessResult<ListeInterfaceParametrageInterop> Transformer(IList<InterfaceParametrage> listeInterfaceParametrage)
        {
            BusinessResult<ListeInterfaceParametrageInterop> transformerListeInterfaceResult = new BusinessResult<ListeInterfaceParametrageInterop>();
            // A null or empty list leaves Value null; callers test for null before serializing.
            if (!listeInterfaceParametrage.IsNullOrEmpty())
            {
                transformerListeInterfaceResult.Value = new ListeInterfaceParametrageInterop();
                transformerListeInterfaceResult.Value.Items = new List<InterfaceParametrageInterop>();
                foreach (InterfaceParametrage interfaceParametrage in listeInterfaceParametrage)
                {
                    // Interfaces of type eInterfaceUIClient are skipped and never sent to the
                    // host.
                    if (interfaceParametrage.TypeInterface != TypeInterface.eInterfaceUIClient)
                    {
                        // Ids become strings, absent integers become -1, and TypeBalance falls
                        // back to eTbTypeCol when it is null. Empty help and pre-processing file
                        // names become empty strings rather than null.
                        InterfaceParametrageInterop interfaceParametrageInterop = new InterfaceParametrageInterop
                        {
                            Id = interfaceParametrage.Id.ToString(),
                            DomaineId = interfaceParametrage.DomaineId,
                            PerimetreId = interfaceParametrage.PerimetreId.ToString(),
                            Libelle = interfaceParametrage.Libelle,
                            TypeInterface = EnumHelper.GetNumericValue(interfaceParametrage.TypeInterface),
                            Version = interfaceParametrage.Version,
                            Logiciel = interfaceParametrage.Logiciel,
                            Editeur = interfaceParametrage.Editeur,
                            EstValide = interfaceParametrage.EstValide,
                            MotDePasse = interfaceParametrage.MotDePasse,
                            Commentaire = interfaceParametrage.Commentaire,
                            LocalisationFichierDonnees = interfaceParametrage.NomFichier,
                            EstPressePapier = interfaceParametrage.EstPressePapier,
                            NoLigneDebut = TransformerIntNullablePourInterop(interfaceParametrage.NoLigneDebut),
                            NoLigneFin = TransformerIntNullablePourInterop(interfaceParametrage.NoLigneFin),
                            TypeJeuCaractere = EnumHelper.GetNumericValue(interfaceParametrage.TypeJeuCaractere),
                            StructureFichier = EnumHelper.GetNumericValue(interfaceParametrage.StructureFichier),
                            NoCptContrepartie = interfaceParametrage.NoCptContrepartie,
                            EstEcritureVerrouillee = interfaceParametrage.EstEcritureVerrouillee,
                            EstCreationJnx = interfaceParametrage.EstCreationJnl,
                            EstCreationJnxModifiable = interfaceParametrage.EstCreerJnlModifiableDossier,
                            EstSuprEcri = interfaceParametrage.EstSuppressionEcriture,
                            TypeBalance = EnumHelper.GetNumericValue(interfaceParametrage.TypeBalance.GetValueOrDefault(TypeBalance.eTbTypeCol)),
                            EstActive = interfaceParametrage.EstActivePourDomaineCourant,
                            EstSupprLigneMontantsNuls = interfaceParametrage.EstSupprLigneMontantsNuls,
                            EstLibCptFichierPrioSurEtalon = interfaceParametrage.EstLibCptFichierPrioSurEtalon,
                            EstModifiable = interfaceParametrage.EstTypageColPossibleEnExec,
                            EstCptContrepartieJnl = interfaceParametrage.EstCompteContrepartieJournal,
                            EstAffectationCodesTVA = interfaceParametrage.EstAffectationCodesTVA,
                            ListeRadicalAIgnorer = Transformer(interfaceParametrage.ListeIgnorerLigneSelonRadical),
                            ListeSeparateurLigne = Transformer(interfaceParametrage.ListeSeparateurLigne),
                            Segments = new ListeSegmentInteropContainer
                            {
                                Items = new List<SegmentInterop>()
                            },
                            CorrespondancesCompte = Transformer(interfaceParametrage.ListeCorrespondanceCompte),
                            CorrespondancesCompteAuxiliaire = Transformer(interfaceParametrage.ListeCorrespondanceCptAuxilaire),
                            CorrespondancesJournal = Transformer(interfaceParametrage.ListeCorrespondanceJnl),
                            CorrespondancesActivite = Transformer(interfaceParametrage.ListeCorrespondanceActivite),
                            CorrespondancesTVA = Transformer(interfaceParametrage.ListeCorrespondanceTVA),
                            NomFichierAide = interfaceParametrage.FichierAideNom.IsNullOrEmpty() ? string.Empty : interfaceParametrage.FichierAideNom,
                            NomFichierPreTraitement = interfaceParametrage.FichierPreTraitementNom.IsNullOrEmpty() ? string.Empty : interfaceParametrage.FichierPreTraitementNom
                        };
                        // Segments are added after the object is built, each through the Segment
                        // overload, which also sorts and converts its columns.
                        if (!interfaceParametrage.ListeSegment.IsNullOrEmpty())
                        {
                            foreach (Segment segment in interfaceParametrage.ListeSegment)
                            {
                                SegmentInterop segmentInterop = Transformer(segment);
                                interfaceParametrageInterop.Segments.Items.Add(segmentInterop);
                            }
                        }

                        transformerListeInterfaceResult.Value.Items.Add(interfaceParametrageInterop);
                    }
                }
            }

            return transformerListeInterfaceResult;
        }

        /// <summary>
        /// Tarnformer une interface de paramétrage en interface d'interop.
        /// </summary>
        /// <param name="interfaceParametrage">Interface de paramétrage.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static BusinessResult<InterfaceParametrageInterop> Transformer(InterfaceParametrage interfaceParametrage)
        {
            BusinessResult<InterfaceParametrageInterop> transformerInterfaceResult = new BusinessResult<InterfaceParametrageInterop>();
            // A single interface is converted by reusing the list overload with a one-item list.
            var interfaceParametrageResult = Transformer(new List<InterfaceParametrage> { interfaceParametrage });

            transformerInterfaceResult.Merge(interfaceParametrageResult);
            if (transformerInterfaceResult.IsSuccess
                && interfaceParametrageResult.Value != null)
            {
                // The first item of the converted list is returned as the single interop
                // interface.
                transformerInterfaceResult.Value = interfaceParametrageResult.Value.Items[0];
            }

            return transformerInterfaceResult;
        }

        /// <summary>
        /// Tarnformer un segment d'interface de paramétrage en interface d'interop.
        /// </summary>
        /// <param name="segment">Segment à transformer.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static SegmentInterop Transformer(Segment segment)
        {
            SegmentInterop segmentInterop = new SegmentInterop
            {
                CaractereDebut = segment.CaractereDebut,
                EstSeparateurAutre = segment.EstSeparateurAutre,
                EstSeparateurPointVirgule = segment.EstSeparateurPointVirgule,
                EstSeparateurEspace = segment.EstSeparateurEspace,
                EstSeparateurTabulation = segment.EstSeparateurTabulation,
                EstSeparateurVirgule = segment.EstSeparateurVirgule,
                Id = segment.Id.ToString(),
                IdentificateurTexte = segment.TexteDelimiteur,
                ListeIndexColonneFin = Transformer(segment.ListeColonneFin),
                ListeSeparateurAutre = segment.ListeSeparateurAutre,
                NbColonneLigne = segment.NbColonneLigne.GetValueOrDefault(),
                NoOrdre = TransformerIntNullablePourInterop(segment.NoOrdre),
                Position = TransformerIntNullablePourInterop(segment.Position),
                TypeSegment = EnumHelper.GetNumericValue<TypeSegment>(segment.TypeSegment),
                Colonnes = new ListeColonneInteropContainer
                {
                    Items = new List<ColonneInterop>()
                }
            };
            if (!segment.ListeColonne.IsNullOrEmpty())
            {
                // Columns are sorted by their GUID in place, which also reorders the segment's own
                // list, so the host receives them in GUID order.
                segment.ListeColonne.Sort((Colonne a, Colonne b) => { return a.Id.CompareTo(b.Id); });
                foreach (var colonne in segment.ListeColonne)
                {
                    ColonneInterop colonneInterop = Transformer(colonne);
                    segmentInterop.Colonnes.Items.Add(colonneInterop);
                }
            }

            return segmentInterop;
        }

        /// <summary>
        /// Tarnformer une colonne en interface d'interop.
        /// </summary>
        /// <param name="colonne">Colonne à transformer.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static ColonneInterop Transformer(Colonne colonne)
        {
            ColonneInterop colonneInterop = new ColonneInterop
            {
                EstSupprEspaces = colonne.EstSupprEspaces,
                IndicateurVrai = colonne.FlagIndicateurVrai,
                FormatDate = colonne.FormatDate,
                Formule = colonne.FormuleTexte
            };
            colonneInterop.Id = colonne.Id.ToString();
            // The column's nature is its type's EnumColonne, the same name GetTypeColByEnumString
            // matches when saving.
            colonneInterop.Nature = colonne.TypeCol.EnumColonne;
            // Absent decimals, concatenation order and fixed-column start become -1 for the host.
            colonneInterop.NbDecimal = TransformerIntNullablePourInterop(colonne.NbDecimal);
            colonneInterop.NoOrdreBrut = colonne.OrdreBrut;
            colonneInterop.OrdreConcatenation = TransformerIntNullablePourInterop(colonne.OrdreConcatenation);
            colonneInterop.PositionDebutColonneFixe = TransformerIntNullablePourInterop(colonne.PositionDebutColonneFixe);
            colonneInterop.SeparateurDecimal = colonne.SeparateurDecimal;
            colonneInterop.SeparateurMillier = colonne.SeparateurMillier;
            return colonneInterop;
        }

        /// <summary>
        /// Tarnformer une liste de correspondance compte en interface d'interop.
        /// </summary>
        /// <param name="listeCorrespondanceCompte">Correspondances comptes à transformer.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static ListeCorrespondanceCompteInteropContainer Transformer(List<CorrespondanceCompte> listeCorrespondanceCompte)
        {
            // Each business-to-interop correspondence mapper starts from an empty container, so a
            // null or empty list gives an empty, non-null list; ids become strings.
            ListeCorrespondanceCompteInteropContainer listeCorrespondanceCompteInteropContainer = new ListeCorrespondanceCompteInteropContainer
            {
                Items = new List<CorrespondanceCompteInterop>()
            };
            if (!listeCorrespondanceCompte.IsNullOrEmpty())
            {
                foreach (CorrespondanceCompte correspondanceCompte in listeCorrespondanceCompte)
                {
                    CorrespondanceCompteInterop correspondanceCompteInterop = new CorrespondanceCompteInterop
                    {
                        Id = correspondanceCompte.Id.ToString(),
                        LibelleCompteSortie = correspondanceCompte.LibCptSortie,
                        MasqueEntree = correspondanceCompte.ValeurEntree,
                        MasqueSortie = correspondanceCompte.ValeurSortie,
                        NoOrdre = correspondanceCompte.NoOrdre
                    };
                    listeCorrespondanceCompteInteropContainer.Items.Add(correspondanceCompteInterop);
                }
            }

            return listeCorrespondanceCompteInteropContainer;
        }

        /// <summary>
        /// Tarnformer une liste de correspondance compte auxiliaire en interface d'interop.
        /// </summary>
        /// <param name="listeCorrespondanceCptAuxilaire">Correspondance compte auxiliaire à transformer.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static ListeCorrespondanceCompteAuxiliaireInteropContainer Transformer(List<CorrespondanceCompteAuxiliaire> listeCorrespondanceCptAuxilaire)
        {
            // Auxiliary account rows also pass the centralising account and the end-truncation
            // flag.
            ListeCorrespondanceCompteAuxiliaireInteropContainer listeCorrespondanceCompteInteropContainer = new ListeCorrespondanceCompteAuxiliaireInteropContainer
            {
                Items = new List<CorrespondanceCompteAuxiliaireInterop>()
            };
            if (!listeCorrespondanceCptAuxilaire.IsNullOrEmpty())
            {
                foreach (CorrespondanceCompteAuxiliaire correspondanceCompte in listeCorrespondanceCptAuxilaire)
                {
                    CorrespondanceCompteAuxiliaireInterop correspondanceCompteInterop = new CorrespondanceCompteAuxiliaireInterop
                    {
                        Id = correspondanceCompte.Id.ToString(),
                        CompteCentralisateur = correspondanceCompte.CptCentralisateur,
                        LibelleCompteSortie = correspondanceCompte.LibCptSortie,
                        MasqueEntree = correspondanceCompte.ValeurEntree,
                        MasqueSortie = correspondanceCompte.ValeurSortie,
                        NoOrdre = correspondanceCompte.NoOrdre,
                        EstTroncatureFin = correspondanceCompte.EstTroncatureFin
                    };
                    listeCorrespondanceCompteInteropContainer.Items.Add(correspondanceCompteInterop);
                }
            }

            return listeCorrespondanceCompteInteropContainer;
        }

        /// <summary>
        /// Tarnformer une liste de correspondance journal en interface d'interop.
        /// </summary>
        /// <param name="listeCorrespondanceJnl">Correspondance journal à transformer.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static ListeCorrespondanceJournalInteropContainer Transformer(List<CorrespondanceJournal> listeCorrespondanceJnl)
        {
            // Journal rows turn each rupture into the host's rupture name; an unlisted value
            // becomes "eRuptureVide".
            ListeCorrespondanceJournalInteropContainer listeCorrespondanceJournalInteropContainer = new ListeCorrespondanceJournalInteropContainer
            {
                Items = new List<CorrespondanceJournalInterop>()
            };
            if (!listeCorrespondanceJnl.IsNullOrEmpty())
            {
                foreach (CorrespondanceJournal correspondanceJnl in listeCorrespondanceJnl)
                {
                    CorrespondanceJournalInterop correspondanceJournalInterop = new CorrespondanceJournalInterop
                    {
                        Id = correspondanceJnl.Id.ToString(),
                        CompteContrepartie = correspondanceJnl.CptContrepartie,
                        MasqueEntree = correspondanceJnl.ValeurEntree,
                        MasqueSortie = correspondanceJnl.ValeurSortie,
                        NoOrdre = correspondanceJnl.NoOrdre,
                        EstJournalExclu = correspondanceJnl.EstJnlExclu,
                        Rupture1 = Transformer(correspondanceJnl.Rupture1Id),
                        Rupture2 = Transformer(correspondanceJnl.Rupture2Id),
                        Rupture3 = Transformer(correspondanceJnl.Rupture3Id),
                        Rupture4 = Transformer(correspondanceJnl.Rupture4Id)
                    };
                    listeCorrespondanceJournalInteropContainer.Items.Add(correspondanceJournalInterop);
                }
            }

            return listeCorrespondanceJournalInteropContainer;
        }

        /// <summary>
        /// Tarnformer une liste de correspondance TVA en interface d'interop.
        /// </summary>
        /// <param name="listeCorrespondanceTVA">Liste des TVA à transformer.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static ListeCorrespondanceTVAInteropContainer Transformer(List<CorrespondanceTVA> listeCorrespondanceTVA)
        {
            // TVA rows pass only the id, the masks and the order number.
            ListeCorrespondanceTVAInteropContainer listeCorrespondanceTVAInteropContainer = new ListeCorrespondanceTVAInteropContainer
            {
                Items = new List<CorrespondanceTVAInterop>()
            };
            if (!listeCorrespondanceTVA.IsNullOrEmpty())
            {
                foreach (CorrespondanceTVA correspondanceTVA in listeCorrespondanceTVA)
                {
                    CorrespondanceTVAInterop correspondanceTVAInterop = new CorrespondanceTVAInterop
                    {
                        Id = correspondanceTVA.Id.ToString(),
                        MasqueEntree = correspondanceTVA.ValeurEntree,
                        MasqueSortie = correspondanceTVA.ValeurSortie,
                        NoOrdre = correspondanceTVA.NoOrdre
                    };
                    listeCorrespondanceTVAInteropContainer.Items.Add(correspondanceTVAInterop);
                }
            }

            return listeCorrespondanceTVAInteropContainer;
        }

        /// <summary>
        /// Tarnformer une liste de correspondance activité en interface d'interop.
        /// </summary>
        /// <param name="listeCorrespondanceActivite">Liste des activités à transformer.</param>
        /// <returns>Résultat de transformation du métier en résultat attendu par Interop.</returns>
        private static ListeCorrespondanceActiviteInteropContainer Transformer(List<CorrespondanceActivite> listeCorrespondanceActivite)
        {
            // Activity rows pass only the id, the masks and the order number.
            ListeCorrespondanceActiviteInteropContainer listeCorrespondanceActiviteInteropContainer = new ListeCorrespondanceActiviteInteropContainer
            {
                Items = new List<CorrespondanceActiviteInterop>()
            };
            if (!listeCorrespondanceActivite.IsNullOrEmpty())
            {
                foreach (CorrespondanceActivite correspondanceActiv in listeCorrespondanceActivite)
                {
                    CorrespondanceActiviteInterop correspondanceActivInterop = new CorrespondanceActiviteInterop
                    {
                        Id = correspondanceActiv.Id.ToString(),
                        MasqueEntree = correspondanceActiv.ValeurEntree,
                        MasqueSortie = correspondanceActiv.ValeurSortie,
                        NoOrdre = correspondanceActiv.NoOrdre
                    };
                    listeCorrespondanceActiviteInteropContainer.Items.Add(correspondanceActivInterop);
                }
            }

            return listeCorrespondanceActiviteInteropContainer;
        }

        /// <summary>
        /// Transformer la liste sépateur ligne en string.
        /// </summary>
        /// <param name="listeSeparateurLigne">Liste des séparateurs de ligne à Transformer.</param>
        /// <returns>Séparateur de ligne transformé.</returns>
        private static string Transformer(List<SeparateurLigne> listeSeparateurLigne)
        {
            // Separators are joined with CRLF, the same delimiter TransformerSeparateurLigne
            // splits on when saving.
            string separateurLigneChaineString = string.Empty;
            if (!listeSeparateurLigne.IsNullOrEmpty())
            {
                List<string> listeSeparateurLigneTransformer = new List<string>();
                foreach (var separateurLigne in listeSeparateurLigne)
                {
                    listeSeparateurLigneTransformer.Add(separateurLigne.Separateur);
                }

                // The default string sort is applied, for example ["b", "a"] becomes "a\r\nb", so
                // the stored row order is not kept.
                listeSeparateurLigneTransformer.Sort();
                separateurLigneChaineString = string.Join("\r\n", listeSeparateurLigneTransformer);
            }

            return separateurLigneChaineString;
        }

        /// <summary>
        /// Transformer la liste ignorer ligne selon radical en string.
        /// </summary>
        /// <param name="listeIgnorerLigneSelonRadical">Liste des radicaux à transformer.</param>
        /// <returns>Radicaux transformé.</returns>
        private static string Transformer(List<IgnorerLigneSelonRadical> listeIgnorerLigneSelonRadical)
        {
            // Radicals are sorted and joined with CRLF, the delimiter TransformerLigneRadical
            // splits on.
            string ignorerLigneSelonRadicalChaineString = string.Empty;
            if (!listeIgnorerLigneSelonRadical.IsNullOrEmpty())
            {
                List<string> listeRadicalTransformer = new List<string>();
                foreach (IgnorerLigneSelonRadical ignorerLigneSelonRadical in listeIgnorerLigneSelonRadical)
                {
                    listeRadicalTransformer.Add(ignorerLigneSelonRadical.Radical);
                }

                listeRadicalTransformer.Sort();
                ignorerLigneSelonRadicalChaineString = string.Join("\r\n", listeRadicalTransformer);
            }

            return ignorerLigneSelonRadicalChaineString;
        }

        /// <summary>
        /// Transformer la liste colonne fin en liste d'index en format de chaînes.
        /// </summary>
        /// <param name="listeColonneFin">Liste des index des colomne FIN.</param>
        /// <returns>La liste des index en format de chaînes.</returns>
        private static string Transformer(List<ColonneFin> listeColonneFin)
        {
            // End-column indexes are sorted numerically, for example [7, 3] gives "3\n7".
            string listeIndexColonneFin = string.Empty;
            if (!listeColonneFin.IsNullOrEmpty())
            {
                List<int> listeIndexTransformer = new List<int>();
                foreach (ColonneFin colFin in listeColonneFin)
                {
                    listeIndexTransformer.Add(colFin.Index);
                }

                listeIndexTransformer.Sort();
                listeIndexColonneFin = string.Join("\n", listeIndexTransformer);
            }

            return listeIndexColonneFin;
        }

        /// <summary>
        /// Transformer un Nullable<int> C# en un Int 32 pour rendre compatible avec Delphi.
        /// </summary>
        /// <param name="ordreConcatenation">Le Nullable.</param>
        /// <returns>Le Int32 pour interop.</returns>
        private static int TransformerIntNullablePourInterop(Nullable<int> ordreConcatenation)
        {
            // The host has no nullable integers, so null becomes -1 and any other value passes
            // unchanged, for example 4 gives 4.
            int valeurNullable = -1;
            if (ordreConcatenation.HasValue)
            {
                valeurNullable = ordreConcatenation.Value;
            }

            return valeurNullable;
        }

        /// <summary>
        /// Transformer la chaîne de rupture Delphi en rupture C#.
        /// </summary>
        /// <param name="rupture">Chaîne de rupture à transformer.</param>
        /// <returns>La rupture C#.</returns>
        private static TypeRupture Transformer(string rupture)
        {
            // Each host rupture name maps to its TypeRupture member, and any other string,
            // including "eRuptureVide" or null, becomes Vide.
            switch (rupture)
            {
                case "eRuptureCodeJournal":
                    return TypeRupture.CodeJournal;
                case "eRuptureLibelleEcriture":
                    return TypeRupture.LibelleEcriture;
                case "eRuptureDatePiece":
                    return TypeRupture.DatePiece;
                case "eRuptureAnneeMoisPiece":
                    return TypeRupture.AnneeMoisPiece;
                case "eRuptureNumero":
                    return TypeRupture.Numero;
                case "eRuptureNumeroPiece":
                    return TypeRupture.NumeroPiece;
                case "eRuptureMouvement":
                    return TypeRupture.Mouvement;
                case "eRuptureSolde":
                    return TypeRupture.Solde;
                default:
                    return TypeRupture.Vide;
            }
        }

        /// <summary>
        /// Obtenir le type de colonne dont la propriété enum colonne est égale à la chaîne de caractères passée en paramètre.
        /// </summary>
        /// <param name="typeInterface">Type d'interface.</param>
        /// <param name="listeTypeCol">Liste de types de colonne dans laquelle, il s'agit de chercher le type de colonne correspondant à la chaîne de caractères passée en paramètre.</param>
        /// <param name="nature">Nature de la colonne sous forme de chaîne de caractères.</param>
        /// <returns>Le type de colonne correspondant.</returns>
        private static TypeCol GetTypeColByEnumString(TypeInterface typeInterface, List<TypeCol> listeTypeCol, string nature)
        {
            // The nature name is compared exactly with ordinal, case-sensitive string.Equals,
            // within the given interface type only.
            TypeCol typeColonne = listeTypeCol.Where(item => item.TypeInterface == typeInterface && string.Equals(item.EnumColonne, nature)).FirstOrDefault();
            if (typeColonne == null)
            {
                // When no name matches, the type with id 0 for the same interface type is used; if
                // none exists either, null is returned.
                typeColonne = listeTypeCol.Where(item => item.TypeInterface == typeInterface && item.Id == 0).FirstOrDefault();
            }

            return typeColonne;
        }

        /// <summary>
        /// Transformer la rupture C# en chaîne de rupture Delphi.
        /// </summary>
        /// <param name="typeRupture">Type rupture à transformer.</param>
        /// <returns>Chaîne de rupture Delphi.</returns>
        private static string Transformer(TypeRupture typeRupture)
        {
            // This is the reverse of the string-to-rupture mapping, so a rupture survives a round
            // trip; a value outside the listed members becomes "eRuptureVide".
            switch (typeRupture)
            {
                case TypeRupture.Vide:
                    return "eRuptureVide";
                case TypeRupture.Solde:
                    return "eRuptureSolde";
                case TypeRupture.NumeroPiece:
                    return "eRuptureNumeroPiece";
                case TypeRupture.Numero:
                    return "eRuptureNumero";
                case TypeRupture.Mouvement:
                    return "eRuptureMouvement";
                case TypeRupture.LibelleEcriture:
                    return "eRuptureLibelleEcriture";
                case TypeRupture.DatePiece:
                    return "eRuptureDatePiece";
                case TypeRupture.CodeJournal:
                    return "eRuptureCodeJournal";
                case TypeRupture.AnneeMoisPiece:
                    return "eRuptureAnneeMoisPiece";
                default:
                    return "eRuptureVide";
            }
        }

        /// <summary>
        /// Donne le service distant d'export IPA.
        /// </summary>
        private static Func<ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeIpa>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Extracteur_AddServiceDistant()
        {
            // The IPA exchange service's ExporterIpa method is returned as the delegate the
            // extractor calls to run the export remotely.
            return ServiceProviderHelper<IEchangesIpaService>.Instance.ExporterIpa;
        }
        #endregion
    }
}
