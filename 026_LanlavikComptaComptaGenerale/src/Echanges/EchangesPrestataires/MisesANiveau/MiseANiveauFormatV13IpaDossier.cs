/*
 * Converts the tables of a V13 provider exchange for one dossier's parametrable import settings
 * into typed entities. Each converter reads the rows of one named table in the transfer container,
 * builds an entity from the row's columns, stamps it with the definition's dossier and domain ids,
 * and adds it back to the same container under an entity name. The container is therefore both the
 * source and the destination shared by every step. MettreANiveauConteneur runs the steps in a
 * fixed order: favourite dossier first, then the six correspondence tables, then column
 * definitions. It merges each step's result and stops calling further steps once the merged result
 * is no longer a success.
 */
using System.Data;

using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Dossier-level upgrade step built on MiseANiveauFormatV13EchangePrestBase. It inherits
    /// Definition, which supplies the DossierId and DomaineId written into every entity this class
    /// produces.
    /// </summary>
    public class MiseANiveauFormatV13IpaDossier : MiseANiveauFormatV13EchangePrestBase
    {
        /// <summary>
        /// Builds the favourite-dossier exchange description once per instance. Only its NomEntite
        /// is read later, when favourite-dossier entities are added to the container.
        /// </summary>
        public MiseANiveauFormatV13IpaDossier(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
        {
            this.EchangeIpaDossierFavori = new EchangeIpaDossierFavori();
        }

        /// <summary>
        /// Used only for the entity name at the end of the favourite-dossier conversion. The table
        /// and column names for that conversion come from a separate local instance.
        /// </summary>
        private EchangeIpaDossierFavori EchangeIpaDossierFavori { get; }

        /// <summary>
        /// Steps are chained through a single BusinessResult. When a step leaves it unsuccessful,
        /// the remaining steps are skipped, but any entities already added to the container stay
        /// there.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Favourite dossiers go first. The correspondence and column rows built afterwards all
            // carry an InterfaceDossierId read from their own IpaDossierFavoriId column.
            BusinessResult res = this.ConteneurIpaDossierFavoriVersEntiteIpaDossierFavori(conteneur);

            if (res.IsSuccess)
            {
                // Runs the six correspondence conversions as one sub-chain, and only if the
                // favourite-dossier step succeeded.
                res.Merge(this.ConteneurTableCorrespondance(conteneur));
            }

            if (res.IsSuccess)
            {
                // Column definitions are converted last, and only when every correspondence table
                // succeeded.
                res.Merge(this.ConteneurIpaColonneDossier(conteneur));
            }

            return res;
        }

        /// <summary>
        /// Turns each row of the column-definition table into an InterfaceDossierColonne and
        /// appends it to the container. A null container adds nothing and returns a fresh result.
        /// </summary>
        private BusinessResult ConteneurIpaColonneDossier(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            // With a null container there is nothing to read or write, so the method returns the
            // result it created without touching anything.
            if (conteneur != null)
            {
                EchangeIpaColonneDossier echangeIpaColonneDossier = new EchangeIpaColonneDossier();

                // Reads from the table named NomTable but writes under NomEntite. New entities
                // therefore land in a different collection from the one being iterated.
                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaColonneDossier.NomTable])
                {
                    // TypeColonneId and TypeInterfaceId are stored as int in the row and narrowed
                    // with Convert.ToInt16. A value such as 3 becomes 3, while anything outside
                    // -32768..32767 (for example 40000) throws OverflowException and stops the
                    // whole upgrade.
                    InterfaceDossierColonne personne = new InterfaceDossierColonne
                    {
                        ColonneDossierId = rowContainer.Field<System.Guid>(echangeIpaColonneDossier.Id.ColumnName),
                        DossierId = this.Definition.DossierId,
                        DomaineId = this.Definition.DomaineId,
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaColonneDossier.IpaDossierFavoriId.ColumnName),
                        FormatDate = rowContainer.Field<string>(echangeIpaColonneDossier.FormatDate.ColumnName),
                        NumeroColonne = rowContainer.Field<int>(echangeIpaColonneDossier.NoOrdre.ColumnName),
                        TypeColonneId = System.Convert.ToInt16(rowContainer.Field<int>(echangeIpaColonneDossier.IpaTypeColonneId.ColumnName)),
                        TypeInterfaceId = System.Convert.ToInt16(rowContainer.Field<int>(echangeIpaColonneDossier.IpaTypeInterfaceId.ColumnName)),
                    };

                    // Appends the entity under the column-definition entity name. One entity is
                    // added per source row, so 5 rows yield 5 entities.
                    conteneur.AddRow(echangeIpaColonneDossier.NomEntite, personne);
                }
            }

            return res;
        }

        /// <summary>
        /// Converts all six correspondence tables in a fixed order: activity, account, auxiliary
        /// account, journal, payment mode, VAT. Each later table is attempted only while the merged
        /// result is still a success.
        /// </summary>
        private BusinessResult ConteneurTableCorrespondance(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            // Activity correspondences run unconditionally, because the result starts fresh here.
            res.Merge(this.ConteneurIpaCorrespondanceDossierActivite(conteneur));

            if (res.IsSuccess)
            {
                // Account correspondences, gated on the activity step.
                res.Merge(this.ConteneurIpaCorrespondanceDossierCpt(conteneur));
            }

            if (res.IsSuccess)
            {
                // Auxiliary-account correspondences, gated on every previous correspondence step.
                res.Merge(this.ConteneurIpaCorrespondanceDossierCptAuxiliaire(conteneur));
            }

            if (res.IsSuccess)
            {
                // Journal correspondences.
                res.Merge(this.ConteneurIpaCorrespondanceDossierJnl(conteneur));
            }

            if (res.IsSuccess)
            {
                // Payment-mode correspondences.
                res.Merge(this.ConteneurIpaCorrespondanceDossierModeRglt(conteneur));
            }

            if (res.IsSuccess)
            {
                // VAT correspondences come last. Their result becomes the sub-chain's result,
                // which the caller merges.
                res.Merge(this.ConteneurIpaCorrespondanceDossierTVA(conteneur));
            }

            return res;
        }

        /// <summary>
        /// Maps each activity-correspondence row to a CorrespondanceDossierActivite. The row holds
        /// an input mask and an output mask plus an order number.
        /// </summary>
        private BusinessResult ConteneurIpaCorrespondanceDossierActivite(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                EchangeIpaCorrespondanceDossierActivite echangeIpaCorrespondanceDossierActivite = new EchangeIpaCorrespondanceDossierActivite();

                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaCorrespondanceDossierActivite.NomTable])
                {
                    // The entity's Id is the row's Id column. The row's order number goes into the
                    // lower-case ordre member, and the input and output masks go into ValeurEntree
                    // and ValeurSortie.
                    CorrespondanceDossierActivite personne = new CorrespondanceDossierActivite
                    {
                        Id = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierActivite.Id.ColumnName),
                        DossierId = this.Definition.DossierId,
                        DomaineId = this.Definition.DomaineId,
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierActivite.IpaDossierFavoriId.ColumnName),
                        ordre = rowContainer.Field<int>(echangeIpaCorrespondanceDossierActivite.NoOrdre.ColumnName),
                        ValeurEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierActivite.MasqueActiEntree.ColumnName),
                        ValeurSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierActivite.MasqueActiSortie.ColumnName),
                    };

                    // Adds the activity correspondence under its entity name in the shared
                    // container.
                    conteneur.AddRow(echangeIpaCorrespondanceDossierActivite.NomEntite, personne);
                }
            }

            return res;
        }

        /// <summary>
        /// Maps each account-correspondence row to a CorrespondanceDossierCompte. Unlike the
        /// activity mapping, it also copies the input and output account labels.
        /// </summary>
        private BusinessResult ConteneurIpaCorrespondanceDossierCpt(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                EchangeIpaCorrespondanceDossierCpt echangeIpaCorrespondanceDossierCpt = new EchangeIpaCorrespondanceDossierCpt();

                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaCorrespondanceDossierCpt.NomTable])
                {
                    // Masks go to ValeurEntree and ValeurSortie; labels go to LibCptEntree and
                    // LibCptSortie. The order column fills ordre.
                    CorrespondanceDossierCompte personne = new CorrespondanceDossierCompte
                    {
                        Id = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierCpt.Id.ColumnName),
                        DossierId = this.Definition.DossierId,
                        DomaineId = this.Definition.DomaineId,
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierCpt.IpaDossierFavoriId.ColumnName),
                        ordre = rowContainer.Field<int>(echangeIpaCorrespondanceDossierCpt.NoOrdre.ColumnName),
                        LibCptEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCpt.LibCptEntree.ColumnName),
                        LibCptSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCpt.LibCptSortie.ColumnName),
                        ValeurEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCpt.MasqueCptEntree.ColumnName),
                        ValeurSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCpt.MasqueCptSortie.ColumnName),
                    };

                    // Adds the account correspondence under its entity name.
                    conteneur.AddRow(echangeIpaCorrespondanceDossierCpt.NomEntite, personne);
                }
            }

            return res;
        }

        /// <summary>
        /// Maps each auxiliary-account row to a CorrespondanceDossierCompteAuxiliaire. It copies
        /// the same fields as the account mapping plus a centralising account and a boolean
        /// truncation flag.
        /// </summary>
        private BusinessResult ConteneurIpaCorrespondanceDossierCptAuxiliaire(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                // The exchange type is named EchangeIpaCorrespondanceDossierCptAuxilaire. The
                // declared type must keep this exact spelling to resolve.
                EchangeIpaCorrespondanceDossierCptAuxilaire echangeIpaCorrespondanceDossierCptAuxilaire = new EchangeIpaCorrespondanceDossierCptAuxilaire();

                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaCorrespondanceDossierCptAuxilaire.NomTable])
                {
                    // CptCentralisateur is read as a string and EstTroncatureFin as a bool. Their
                    // column names come from the auxiliary exchange description, not from the
                    // account one.
                    CorrespondanceDossierCompteAuxiliaire personne = new CorrespondanceDossierCompteAuxiliaire
                    {
                        Id = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierCptAuxilaire.Id.ColumnName),
                        DossierId = this.Definition.DossierId,
                        DomaineId = this.Definition.DomaineId,
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierCptAuxilaire.IpaDossierFavoriId.ColumnName),
                        ordre = rowContainer.Field<int>(echangeIpaCorrespondanceDossierCptAuxilaire.NoOrdre.ColumnName),
                        LibCptEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCptAuxilaire.LibCptEntree.ColumnName),
                        LibCptSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCptAuxilaire.LibCptSortie.ColumnName),
                        ValeurEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCptAuxilaire.MasqueCptEntree.ColumnName),
                        ValeurSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCptAuxilaire.MasqueCptSortie.ColumnName),
                        CptCentralisateur = rowContainer.Field<string>(echangeIpaCorrespondanceDossierCptAuxilaire.CptCentralisateur.ColumnName),
                        EstTroncatureFin = rowContainer.Field<bool>(echangeIpaCorrespondanceDossierCptAuxilaire.EstTroncatureFin.ColumnName),
                    };

                    // Adds the auxiliary-account correspondence under its entity name.
                    conteneur.AddRow(echangeIpaCorrespondanceDossierCptAuxilaire.NomEntite, personne);
                }
            }

            return res;
        }

        /// <summary>
        /// Maps each journal-correspondence row to a CorrespondanceDossierJournal. Besides the
        /// masks, it copies four break settings, an exclusion flag and a contra account.
        /// </summary>
        private BusinessResult ConteneurIpaCorrespondanceDossierJnl(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                EchangeIpaCorrespondanceDossierJnl echangeIpaCorrespondanceDossierJnl = new EchangeIpaCorrespondanceDossierJnl();

                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaCorrespondanceDossierJnl.NomTable])
                {
                    // The four break columns are stored as int and converted to TypeRupture
                    // through EnumHelper.GetValueOfEnum, so each stored number is turned into the
                    // matching enumeration member. EstJnlExclu is a bool and CptContrepartie a
                    // string.
                    CorrespondanceDossierJournal personne = new CorrespondanceDossierJournal
                    {
                        Id = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierJnl.Id.ColumnName),
                        DossierId = this.Definition.DossierId,
                        DomaineId = this.Definition.DomaineId,
                        Rupture1Id = EnumHelper.GetValueOfEnum<TypeRupture>(rowContainer.Field<int>(echangeIpaCorrespondanceDossierJnl.Rupture1Id.ColumnName)),
                        Rupture2Id = EnumHelper.GetValueOfEnum<TypeRupture>(rowContainer.Field<int>(echangeIpaCorrespondanceDossierJnl.Rupture2Id.ColumnName)),
                        Rupture3Id = EnumHelper.GetValueOfEnum<TypeRupture>(rowContainer.Field<int>(echangeIpaCorrespondanceDossierJnl.Rupture3Id.ColumnName)),
                        Rupture4Id = EnumHelper.GetValueOfEnum<TypeRupture>(rowContainer.Field<int>(echangeIpaCorrespondanceDossierJnl.Rupture4Id.ColumnName)),
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierJnl.IpaDossierFavoriId.ColumnName),
                        ordre = rowContainer.Field<int>(echangeIpaCorrespondanceDossierJnl.NoOrdre.ColumnName),
                        EstJnlExclu = rowContainer.Field<bool>(echangeIpaCorrespondanceDossierJnl.EstJnlExclu.ColumnName),
                        CptContrepartie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierJnl.CptContrepartie.ColumnName),
                        ValeurEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierJnl.MasqueJnlEntree.ColumnName),
                        ValeurSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierJnl.MasqueJnlSortie.ColumnName),
                    };

                    // Adds the journal correspondence under its entity name.
                    conteneur.AddRow(echangeIpaCorrespondanceDossierJnl.NomEntite, personne);
                }
            }

            return res;
        }

        /// <summary>
        /// Maps each payment-mode correspondence row to a CorrespondanceDossierModeReglement. It
        /// uses the same shape as the activity mapping: id, interface dossier, order and the two
        /// masks.
        /// </summary>
        private BusinessResult ConteneurIpaCorrespondanceDossierModeRglt(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                EchangeIpaCorrespondanceDossierModeRglt echangeIpaCorrespondanceDossierModeRglt = new EchangeIpaCorrespondanceDossierModeRglt();

                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaCorrespondanceDossierModeRglt.NomTable])
                {
                    // Input and output payment-mode masks become ValeurEntree and ValeurSortie.
                    CorrespondanceDossierModeReglement personne = new CorrespondanceDossierModeReglement
                    {
                        Id = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierModeRglt.Id.ColumnName),
                        DossierId = this.Definition.DossierId,
                        DomaineId = this.Definition.DomaineId,
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierModeRglt.IpaDossierFavoriId.ColumnName),
                        ordre = rowContainer.Field<int>(echangeIpaCorrespondanceDossierModeRglt.NoOrdre.ColumnName),
                        ValeurEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierModeRglt.MasqueModeEntree.ColumnName),
                        ValeurSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierModeRglt.MasqueModeSortie.ColumnName),
                    };

                    // Adds the payment-mode correspondence under its entity name.
                    conteneur.AddRow(echangeIpaCorrespondanceDossierModeRglt.NomEntite, personne);
                }
            }

            return res;
        }

        /// <summary>
        /// Maps each VAT-correspondence row to a CorrespondanceDossierTva, again with id, interface
        /// dossier, order and the two masks.
        /// </summary>
        private BusinessResult ConteneurIpaCorrespondanceDossierTVA(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                EchangeIpaCorrespondanceDossierTVA echangeIpaCorrespondanceDossierTVA = new EchangeIpaCorrespondanceDossierTVA();

                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaCorrespondanceDossierTVA.NomTable])
                {
                    // The masks come from the MasqueTVAEntree and MasqueTVASortie columns of the
                    // VAT exchange description.
                    CorrespondanceDossierTva personne = new CorrespondanceDossierTva
                    {
                        Id = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierTVA.Id.ColumnName),
                        DossierId = this.Definition.DossierId,
                        DomaineId = this.Definition.DomaineId,
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaCorrespondanceDossierTVA.IpaDossierFavoriId.ColumnName),
                        ordre = rowContainer.Field<int>(echangeIpaCorrespondanceDossierTVA.NoOrdre.ColumnName),
                        ValeurEntree = rowContainer.Field<string>(echangeIpaCorrespondanceDossierTVA.MasqueTVAEntree.ColumnName),
                        ValeurSortie = rowContainer.Field<string>(echangeIpaCorrespondanceDossierTVA.MasqueTVASortie.ColumnName),
                    };

                    // Adds the VAT correspondence under its entity name.
                    conteneur.AddRow(echangeIpaCorrespondanceDossierTVA.NomEntite, personne);
                }
            }

            return res;
        }

        /// <summary>
        /// Builds one InterfaceDossier per favourite-dossier row. These are the entities that the
        /// correspondence and column rows refer to through InterfaceDossierId.
        /// </summary>
        private BusinessResult ConteneurIpaDossierFavoriVersEntiteIpaDossierFavori(IDataTransferContainer conteneur)
        {
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                // This local description supplies the table name and the column names for reading.
                // The entity name used for writing comes from the instance property instead.
                EchangeIpaDossierFavori echangeIpaDossierFavori = new EchangeIpaDossierFavori();
                // Used only for the name of the Memo column. That column is read from the same
                // favourite-dossier row, so the row must carry it.
                EchangeIpaDossierFavoriMemo echangeIpaDossierFavoriMemo = new EchangeIpaDossierFavoriMemo();

                foreach (IDataTransferContainerRow rowContainer in conteneur[echangeIpaDossierFavori.NomTable])
                {
                    // The row's Id becomes InterfaceDossierId, and the row's IpaInterfaceId
                    // becomes InterfaceParametrageId. Several property names differ from their
                    // column names, for example EstCreeJnl fills EstCreatJnlAbsentEtalon and
                    // EstEcriVerrouillee fills EstVerrouillerEcriture. DateModification is read as
                    // a non-nullable DateTime.
                    InterfaceDossier personne = new InterfaceDossier
                    {
                        InterfaceDossierId = rowContainer.Field<System.Guid>(echangeIpaDossierFavori.Id.ColumnName),
                        Libelle = rowContainer.Field<string>(echangeIpaDossierFavori.Libelle.ColumnName),
                        DomaineId = this.Definition.DomaineId,
                        DossierId = this.Definition.DossierId,
                        InterfaceParametrageId = rowContainer.Field<System.Guid>(echangeIpaDossierFavori.IpaInterfaceId.ColumnName),
                        IpaInterfaceDomaineId = rowContainer.Field<int>(echangeIpaDossierFavori.IpaInterfaceDomaineId.ColumnName),
                        Ordre = rowContainer.Field<int>(echangeIpaDossierFavori.NoOrdre.ColumnName),
                        CodeJournal = rowContainer.Field<string>(echangeIpaDossierFavori.CodeJnl.ColumnName),
                        NoCptContrepartie = rowContainer.Field<string>(echangeIpaDossierFavori.CptContrepartie.ColumnName),
                        EstAffectationCodesTVA = rowContainer.Field<bool>(echangeIpaDossierFavori.EstAffectationCodesTVA.ColumnName),
                        EstCptContrepartieJnl = rowContainer.Field<bool>(echangeIpaDossierFavori.EstCptContrepartieJnl.ColumnName),
                        EstCreatJnlAbsentEtalon = rowContainer.Field<bool>(echangeIpaDossierFavori.EstCreeJnl.ColumnName),
                        EstCreatJnlAbsentEtalonModif = rowContainer.Field<bool>(echangeIpaDossierFavori.EstCreeJnlModifiable.ColumnName),
                        EstVerrouillerEcriture = rowContainer.Field<bool>(echangeIpaDossierFavori.EstEcriVerrouillee.ColumnName),
                        EstLibCptFichierPrioSurEtalon = rowContainer.Field<bool>(echangeIpaDossierFavori.EstLibCptFichierPrioSurEtalon.ColumnName),
                        EstMajLibCptSystematique = rowContainer.Field<bool>(echangeIpaDossierFavori.EstMajLibCptSystematique.ColumnName),
                        EstOrigineParametrage = rowContainer.Field<bool>(echangeIpaDossierFavori.EstOrigineParametrage.ColumnName),
                        EstSupprEcriture = rowContainer.Field<bool>(echangeIpaDossierFavori.EstSupprEcri.ColumnName),
                        EstSupprLigneMontantsNuls = rowContainer.Field<bool>(echangeIpaDossierFavori.EstSupprLigneMontantsNuls.ColumnName),
                        EstSurchargeCorrActivite = rowContainer.Field<bool>(echangeIpaDossierFavori.EstSurchargeCorrespondanceActivite.ColumnName),
                        EstSurchargeCorrCompte = rowContainer.Field<bool>(echangeIpaDossierFavori.EstSurchargeCorrespondanceCpt.ColumnName),
                        EstSurchargeCorrCptAuxiliaire = rowContainer.Field<bool>(echangeIpaDossierFavori.EstSurchargeCorrespondanceCptAuxiliaire.ColumnName),
                        EstSurchargeCorrJournal = rowContainer.Field<bool>(echangeIpaDossierFavori.EstSurchargeCorrespondanceJnl.ColumnName),
                        EstSurchargeCorrTVA = rowContainer.Field<bool>(echangeIpaDossierFavori.EstSurchargeCorrespondanceTVA.ColumnName),
                        CodeUtilisateurModification = rowContainer.Field<string>(echangeIpaDossierFavori.CodeUtilisateurModification.ColumnName),
                        DateModification = rowContainer.Field<System.DateTime>(echangeIpaDossierFavori.DateModification.ColumnName),
                        Memo = rowContainer.Field<string>(echangeIpaDossierFavoriMemo.Memo.ColumnName),
                    };

                    // Adds the favourite dossier under the entity name of the instance created in
                    // the constructor.
                    conteneur.AddRow(this.EchangeIpaDossierFavori.NomEntite, personne);
                }
            }

            return res;
        }
    }
}
