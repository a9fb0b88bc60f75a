/*
 * Converts a version 2 accounting dossier graph into the version 1 shape by copying values into V1
 * objects. The public dossier method is the entry point: it copies the dossier's scalar fields,
 * then descends into the client, the associates and the exercises. Each exercise in turn fans out
 * to list converters for conventions, instalments, balances, returns and declarations. Most
 * declaration types pass through one base copier that also rebuilds the EDI processing history,
 * and the TVA copiers add their own fields on top of it. The class holds no fields, so calls share
 * no state. Each converter either fills a V1 object it is handed, returns a freshly built list, or
 * maps one enum value.
 */
using Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.LienISAEDI.Rules
{
    /// <summary>
    /// Only PompeBellatroDossierV2VersBellatroDossierV1 is public, and every private method below
    /// is reached from it, directly or through another converter.
    /// </summary>
    public static class PompeVersion
    {
        /// <summary>
        /// Méthode permettant de convertir un objet v2 en objet v1
        /// </summary>
        public static void PompeBellatroDossierV2VersBellatroDossierV1(BellatroDossierV1 isadossierV1, BellatroDossierV2 isadossierV2)
        {
            // When either argument is null the method returns without touching anything and gives
            // no signal that nothing was copied. The caller must therefore allocate isadossierV1
            // beforehand.
            if (isadossierV1 != null && isadossierV2 != null)
            {
                // The scalar fields are plain assignments, so null or default V2 values overwrite
                // whatever the V1 target held. Any V1 property not assigned in this method keeps
                // its prior value.
                isadossierV1.AbreviationCategorieRevenu = isadossierV2.AbreviationCategorieRevenu;
                isadossierV1.AbreviationNatureImpot = isadossierV2.AbreviationNatureImpot;
                isadossierV1.AbreviationRegimeFiscale = isadossierV2.AbreviationRegimeFiscale;
                isadossierV1.CodeEvaluation = isadossierV2.CodeEvaluation;
                isadossierV1.CodeGroupe = isadossierV2.CodeGroupe;
                isadossierV1.CodeSecteur = isadossierV2.CodeSecteur;
                isadossierV1.CodeSite = isadossierV2.CodeSite;
                isadossierV1.ConventionEDIBanque = isadossierV2.ConventionEDIBanque;
                isadossierV1.ConventionEDIBDF = isadossierV2.ConventionEDIBDF;
                isadossierV1.ConventionEDICGA = isadossierV2.ConventionEDICGA;
                isadossierV1.ConventionEDIDRP = isadossierV2.ConventionEDIDRP;
                isadossierV1.ConventionEDIPaiement = isadossierV2.ConventionEDIPaiement;
                isadossierV1.ConventionEDIPART = isadossierV2.ConventionEDIPART;
                isadossierV1.ConventionEDITDFC = isadossierV2.ConventionEDITDFC;
                isadossierV1.ConventionEDITVA = isadossierV2.ConventionEDITVA;
                isadossierV1.DateCessionActivite = isadossierV2.DateCessionActivite;
                isadossierV1.DepotExerciceCA12 = isadossierV2.DepotExerciceCA12;
                isadossierV1.Email = isadossierV2.Email;
                isadossierV1.Id = isadossierV2.Id;
                isadossierV1.JourDepot = isadossierV2.JourDepot;
                isadossierV1.LibelleDossierComptable = isadossierV2.LibelleDossierComptable;
                isadossierV1.ListeCollaborateurId = isadossierV2.ListeCollaborateurId;
                isadossierV1.Nom = isadossierV2.Nom;
                isadossierV1.PeriodiciteTVA = isadossierV2.PeriodiciteTVA;
                isadossierV1.Reference = isadossierV2.Reference;
                isadossierV1.ResponsableId = isadossierV2.ResponsableId;

                // V1 stores the realisation mode as a nullable value. PRODUCTION and VALIDATION
                // map to their V1 counterparts, and any other V2 value falls to the default
                // branch, which clears the V1 field to null. For example, V2 VALIDATION gives V1
                // VALIDATION.
                switch (isadossierV2.RealisationDeclarationTVA)
                {
                    case BellatroRealisationDeclarationTVAV2.PRODUCTION:
                        isadossierV1.RealisationDeclarationTVA = BellatroRealisationDeclarationTVAV1.PRODUCTION;
                        break;
                    case BellatroRealisationDeclarationTVAV2.VALIDATION:
                        isadossierV1.RealisationDeclarationTVA = BellatroRealisationDeclarationTVAV1.VALIDATION;
                        break;
                    default:
                        isadossierV1.RealisationDeclarationTVA = null;
                        break;
                }
                // The V1 client is replaced only when V2 has one; with a null V2 client, any
                // client already on the V1 object stays. A fresh BellatroClientV1 is created first
                // because the client copier only fills an existing target.
                if (isadossierV2.Client != null)
                {
                    isadossierV1.Client = new BellatroClientV1();
                    PompeBellatroClientV2VersBellatroClientV1(isadossierV1.Client, isadossierV2.Client);
                }
                // A null V2 list leaves the V1 list untouched, while a non-null one always
                // replaces it with a new list, even if that list ends up empty. Null entries are
                // dropped and order is kept, so three V2 associates with one null give a V1 list
                // of two.
                if (isadossierV2.ListeAssocie != null)
                {
                    isadossierV1.ListeAssocie = new List<BellatroAssocieV1>();
                    foreach (BellatroAssocieV2 bellatroAssocieV2 in isadossierV2.ListeAssocie)
                    {
                        if (bellatroAssocieV2 != null)
                        {
                            BellatroAssocieV1 bellatroAssocieV1 = new BellatroAssocieV1();
                            PompeBellatroAssocieV2VersBellatroAssocieV1(bellatroAssocieV1, bellatroAssocieV2);
                            isadossierV1.ListeAssocie.Add(bellatroAssocieV1);
                        }

                    }
                }
                // Exercises follow the same replace-and-skip-null pattern. The dossier-level
                // AbreviationTypeDeclaTVA is passed to each call, so two exercises in one dossier
                // both receive the same abbreviation.
                if (isadossierV2.ListeExercice != null)
                {
                    isadossierV1.ListeExercice = new List<BellatroExerciceV1>();
                    foreach (BellatroExerciceV2 bellatroExerciceV2 in isadossierV2.ListeExercice)
                    {
                        if (bellatroExerciceV2 != null)
                        {
                            BellatroExerciceV1 bellatroExerciceV1 = new BellatroExerciceV1();
                            PompeBellatroExerciceV2VersV1(bellatroExerciceV1, bellatroExerciceV2, isadossierV2.AbreviationTypeDeclaTVA);
                            isadossierV1.ListeExercice.Add(bellatroExerciceV1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant de convertir les propriêtés d'un objet v2 de base en objet v1 de base
        /// </summary>
        private static void PompeBellatroClientV2VersBellatroClientV1(BellatroClientV1 bellatroClientV1, BellatroClientV2 bellatroClientV2)
        {
            // Copies the six identity fields of the client. A null on either side makes the call a
            // no-op; the dossier method never causes that, since it allocates the target and
            // checks the source first.
            if (bellatroClientV2 != null && bellatroClientV1 != null)
            {
                bellatroClientV1.FormeJuridique = bellatroClientV2.FormeJuridique;
                bellatroClientV1.Id = bellatroClientV2.Id;
                bellatroClientV1.Nom = bellatroClientV2.Nom;
                bellatroClientV1.Prenom = bellatroClientV2.Prenom;
                bellatroClientV1.SIRET = bellatroClientV2.SIRET;
                bellatroClientV1.Societe = bellatroClientV2.Societe;
            }
        }

        /// <summary>
        /// Méthode permettant de convertir les propriêtés d'un objet v2 de base en objet v1 de base
        /// </summary>
        private static void PompeBellatroAssocieV2VersBellatroAssocieV1(BellatroAssocieV1 bellatroAssocieV1, BellatroAssocieV2 bellatroAssocieV2)
        {
            // The four identity fields are copied first, then the two nested lists are rebuilt.
            // Each nested list is replaced only when its V2 list exists, and null items in it are
            // skipped.
            if (bellatroAssocieV1 != null && bellatroAssocieV2 != null)
            {
                bellatroAssocieV1.Id = bellatroAssocieV2.Id;
                bellatroAssocieV1.Nir = bellatroAssocieV2.Nir;
                bellatroAssocieV1.Nom = bellatroAssocieV2.Nom;
                bellatroAssocieV1.Prenom = bellatroAssocieV2.Prenom;

                // Rebuilds the associate's declarations in V2 order. For example, two V2
                // declarations and one null give a V1 list of two.
                if (bellatroAssocieV2.ListeDeclarationAssocie != null)
                {
                    bellatroAssocieV1.ListeDeclarationAssocie = new List<BellatroDeclarationAssocieV1>();
                    foreach (BellatroDeclarationAssocieV2 bellatroDeclarationAssocieV2 in bellatroAssocieV2.ListeDeclarationAssocie)
                    {
                        if (bellatroDeclarationAssocieV2 != null)
                        {
                            BellatroDeclarationAssocieV1 bellatroDeclarationAssocieV1 = new BellatroDeclarationAssocieV1();
                            PompeBellatroDeclarationAssocieV2VersV1(bellatroDeclarationAssocieV1, bellatroDeclarationAssocieV2);
                            bellatroAssocieV1.ListeDeclarationAssocie.Add(bellatroDeclarationAssocieV1);
                        }
                    }
                }
                // DRPMSA entries go through their own copier, which also brings in the shared
                // declaration base fields and the EDI history.
                if (bellatroAssocieV2.ListeDRPMSA != null)
                {
                    bellatroAssocieV1.ListeDRPMSA = new List<BellatroDRPMSAV1>();
                    foreach (BellatroDRPMSAV2 bellatroDRPMSAV2 in bellatroAssocieV2.ListeDRPMSA)
                    {
                        if (bellatroDRPMSAV2 != null)
                        {
                            BellatroDRPMSAV1 bellatroDRPMSAV1 = new BellatroDRPMSAV1();
                            PompeBellatroDRPMSAV2VersV1(bellatroDRPMSAV1, bellatroDRPMSAV2);
                            bellatroAssocieV1.ListeDRPMSA.Add(bellatroDRPMSAV1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This type is not routed through the base declaration copier; only the date, the
        /// declaration and the EDI value are transferred.
        /// </summary>
        private static void PompeBellatroDeclarationAssocieV2VersV1(BellatroDeclarationAssocieV1 bellatroDeclarationAssocieV1, BellatroDeclarationAssocieV2 bellatroDeclarationAssocieV2)
        {
            if (bellatroDeclarationAssocieV1 != null && bellatroDeclarationAssocieV2 != null)
            {
                bellatroDeclarationAssocieV1.DateDeclaration = bellatroDeclarationAssocieV2.DateDeclaration;
                bellatroDeclarationAssocieV1.Declaration = bellatroDeclarationAssocieV2.Declaration;
                bellatroDeclarationAssocieV1.EDI = bellatroDeclarationAssocieV2.EDI;
            }
        }

        /// <summary>
        /// The TVA type comes from the parameter, not from bellatroExerciceV2. Every list below follows
        /// one pattern: a null V2 list leaves the V1 property unchanged, and otherwise a new list
        /// is built with its capacity preset to the V2 count.
        /// </summary>
        private static void PompeBellatroExerciceV2VersV1(BellatroExerciceV1 bellatroExerciceV1, BellatroExerciceV2 bellatroExerciceV2, string abreviationTypeDeclarationTVA)
        {
            // Both objects must be non-null for anything to happen. The dossier method guarantees
            // this by allocating the V1 exercise and skipping null V2 entries.
            if (bellatroExerciceV1 != null && bellatroExerciceV2 != null)
            {
                // The abbreviation is assigned even when the parameter is null, so a dossier
                // without one leaves every V1 exercise with a null abbreviation.
                bellatroExerciceV1.AbreviationTypeDeclarationTVA = abreviationTypeDeclarationTVA;
                bellatroExerciceV1.Cloture = bellatroExerciceV2.Cloture;
                bellatroExerciceV1.DateDebut = bellatroExerciceV2.DateDebut;
                bellatroExerciceV1.DateFin = bellatroExerciceV2.DateFin;
                if (bellatroExerciceV2.ListeConvention != null)
                {
                    // The capacity is the V2 count, but the converter drops null conventions. With
                    // four V2 entries of which one is null, the V1 list has capacity four and
                    // count three.
                    bellatroExerciceV1.ListeConvention = new List<BellatroConventionV1>(bellatroExerciceV2.ListeConvention.Count);
                    // The converter builds its own list, and AddRange copies that list's items
                    // into the presized list; the intermediate list is then discarded.
                    bellatroExerciceV1.ListeConvention.AddRange(PompeListeBellatroConventionV2VersV1(bellatroExerciceV2.ListeConvention));
                }
                // The CVAE instalment converter iterates its argument without a null check, so
                // this guard is what keeps its foreach from throwing.
                if (bellatroExerciceV2.ListeBellatroAcompteCVAEV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroAcompteCVAEV1 = new List<BellatroAcompteCVAEV1>(bellatroExerciceV2.ListeBellatroAcompteCVAEV2.Count);
                    bellatroExerciceV1.ListeBellatroAcompteCVAEV1.AddRange(PompeListeBellatroAcompteCVAEV1VersV1(bellatroExerciceV2.ListeBellatroAcompteCVAEV2));
                }
                // Like the CVAE one, the IS instalment converter iterates its argument directly
                // and relies on this null check.
                if (bellatroExerciceV2.ListeBellatroAcompteISV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroAcompteISV1 = new List<BellatroAcompteISV1>(bellatroExerciceV2.ListeBellatroAcompteISV2.Count);
                    bellatroExerciceV1.ListeBellatroAcompteISV1.AddRange(PompeListeBellatroAcompteISV1VersV1(bellatroExerciceV2.ListeBellatroAcompteISV2));
                }
                // The TS converter checks for a null list itself, so here the guard only decides
                // whether the V1 property is replaced.
                if (bellatroExerciceV2.ListeBellatroAcompteTSV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroAcompteTSV1 = new List<BellatroAcompteTSV1>(bellatroExerciceV2.ListeBellatroAcompteTSV2.Count);
                    bellatroExerciceV1.ListeBellatroAcompteTSV1.AddRange(PompeListeBellatroAcompteTSV1VersV1(bellatroExerciceV2.ListeBellatroAcompteTSV2));
                }
                // The TVA instalment converter also tolerates a null list. The guard keeps an
                // existing V1 list when V2 has none.
                if (bellatroExerciceV2.ListeBellatroAcompteTVAV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroAcompteTVAV1 = new List<BellatroAcompteTVAV1>(bellatroExerciceV2.ListeBellatroAcompteTVAV2.Count);
                    // This list-level converter and the one used for declarations below
                    // skip null items.
                    bellatroExerciceV1.ListeBellatroAcompteTVAV1.AddRange(PompeListeBellatroAcompteTVAV2VersV1(bellatroExerciceV2.ListeBellatroAcompteTVAV2));
                }
                // The call passes no type arguments, and the generic overload cannot infer T from
                // the argument alone. Overload resolution therefore picks the non-generic version,
                // which returns List<BellatroDeclarationTVAV1>.
                if (bellatroExerciceV2.ListeBellatroDeclarationTVAV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroDeclarationTVAV1 = new List<BellatroDeclarationTVAV1>(bellatroExerciceV2.ListeBellatroDeclarationTVAV2.Count);
                    bellatroExerciceV1.ListeBellatroDeclarationTVAV1.AddRange(PompeListeBellatroDeclarationTVAV2VersV1(bellatroExerciceV2.ListeBellatroDeclarationTVAV2));
                }
                // The liasse converter has no null check of its own on the list, so this guard is
                // required.
                if (bellatroExerciceV2.ListeBellatroLiasseFiscaleV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroLiasseFiscaleV1 = new List<BellatroLiasseFiscaleV1>(bellatroExerciceV2.ListeBellatroLiasseFiscaleV2.Count);
                    bellatroExerciceV1.ListeBellatroLiasseFiscaleV1.AddRange(PompeListeBellatroLiasseFiscaleV2VersV1(bellatroExerciceV2.ListeBellatroLiasseFiscaleV2));
                }
                // V2 calls these balances Solde while V1 calls them Liquidation, so the IS balance
                // list ends up in ListeBellatroLiquidationISV1.
                if (bellatroExerciceV2.ListeBellatroSoldeISV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroLiquidationISV1 = new List<BellatroLiquidationISV1>(bellatroExerciceV2.ListeBellatroSoldeISV2.Count);
                    bellatroExerciceV1.ListeBellatroLiquidationISV1.AddRange(PompeListeBellatroLiquidationISV1VersV1(bellatroExerciceV2.ListeBellatroSoldeISV2));
                }
                // TS balances use the same Solde-to-Liquidation mapping as the IS balances above.
                if (bellatroExerciceV2.ListeBellatroSoldeTSV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroLiquidationTSV1 = new List<BellatroLiquidationTSV1>(bellatroExerciceV2.ListeBellatroSoldeTSV2.Count);
                    bellatroExerciceV1.ListeBellatroLiquidationTSV1.AddRange(PompeListeBellatroLiquidationTSV2VersV1(bellatroExerciceV2.ListeBellatroSoldeTSV2));
                }
                // The RCM converter also depends on this guard, because it iterates its argument
                // without checking for null.
                if (bellatroExerciceV2.ListeBellatroRCMV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroRCMV1 = new List<BellatroRCMV1>(bellatroExerciceV2.ListeBellatroRCMV2.Count);
                    bellatroExerciceV1.ListeBellatroRCMV1.AddRange(PompeListeBellatroRCMV2VersV1(bellatroExerciceV2.ListeBellatroRCMV2));
                }
                if (bellatroExerciceV2.ListeBellatroRemboursementTVAAnnuelleV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroRemboursementTVAAnnuelleV1 = new List<BellatroRemboursementTVAAnnuelleV1>(bellatroExerciceV2.ListeBellatroRemboursementTVAAnnuelleV2.Count);
                    // Refund records go through the generic TVA converter. They therefore receive
                    // the base declaration fields plus the TVA fields, so each V1 refund type must
                    // derive from BellatroDeclarationTVAV1 and have a parameterless constructor.
                    bellatroExerciceV1.ListeBellatroRemboursementTVAAnnuelleV1.AddRange(PompeListeBellatroDeclarationTVAV2VersV1<BellatroRemboursementTVAAnnuelleV1, BellatroRemboursementTVAAnnuelleV2>(bellatroExerciceV2.ListeBellatroRemboursementTVAAnnuelleV2));
                }
                // Per-period refunds take the same generic TVA path as the annual refunds above.
                if (bellatroExerciceV2.ListeBellatroRemboursementTVAV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroRemboursementTVAV1 = new List<BellatroRemboursementTVAV1>(bellatroExerciceV2.ListeBellatroRemboursementTVAV2.Count);
                    bellatroExerciceV1.ListeBellatroRemboursementTVAV1.AddRange(PompeListeBellatroDeclarationTVAV2VersV1<BellatroRemboursementTVAV1, BellatroRemboursementTVAV2>(bellatroExerciceV2.ListeBellatroRemboursementTVAV2));
                }
                // The six lists from here to the end of the method get no type-specific fields in
                // this conversion. They go through the generic base converter, which copies only
                // the shared declaration fields and the EDI history into a new instance of each V1
                // type.
                if (bellatroExerciceV2.ListeBellatroCICEV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroCICEV1 = new List<BellatroCICEV1>(bellatroExerciceV2.ListeBellatroCICEV2.Count);
                    bellatroExerciceV1.ListeBellatroCICEV1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroCICEV1, BellatroCICEV2>(bellatroExerciceV2.ListeBellatroCICEV2));
                }
                if (bellatroExerciceV2.ListeBellatroCreancesV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroCreancesV1 = new List<BellatroCreancesV1>(bellatroExerciceV2.ListeBellatroCreancesV2.Count);
                    bellatroExerciceV1.ListeBellatroCreancesV1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroCreancesV1, BellatroCreancesV2>(bellatroExerciceV2.ListeBellatroCreancesV2));
                }
                if (bellatroExerciceV2.ListeBellatroCRMissionV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroCRMissionV1 = new List<BellatroCRMissionV1>(bellatroExerciceV2.ListeBellatroCRMissionV2.Count);
                    bellatroExerciceV1.ListeBellatroCRMissionV1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroCRMissionV1, BellatroCRMissionV2>(bellatroExerciceV2.ListeBellatroCRMissionV2));
                }
                if (bellatroExerciceV2.ListeBellatroCVAEV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroCVAEV1 = new List<BellatroCVAEV1>(bellatroExerciceV2.ListeBellatroCVAEV2.Count);
                    bellatroExerciceV1.ListeBellatroCVAEV1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroCVAEV1, BellatroCVAEV2>(bellatroExerciceV2.ListeBellatroCVAEV2));
                }
                if (bellatroExerciceV2.ListeBellatroDAS2V2 != null)
                {
                    bellatroExerciceV1.ListeBellatroDAS2V1 = new List<BellatroDAS2V1>(bellatroExerciceV2.ListeBellatroDAS2V2.Count);
                    bellatroExerciceV1.ListeBellatroDAS2V1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroDAS2V1, BellatroDAS2V2>(bellatroExerciceV2.ListeBellatroDAS2V2));
                }
                if (bellatroExerciceV2.ListeBellatroDecLoyerV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroDecLoyerV1 = new List<BellatroDecLoyerV1>(bellatroExerciceV2.ListeBellatroDecLoyerV2.Count);
                    bellatroExerciceV1.ListeBellatroDecLoyerV1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroDecLoyerV1, BellatroDecLoyerV2>(bellatroExerciceV2.ListeBellatroDecLoyerV2));
                }
                if (bellatroExerciceV2.ListeBellatroIFUV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroIFUV1 = new List<BellatroIFUV1>(bellatroExerciceV2.ListeBellatroIFUV2.Count);
                    bellatroExerciceV1.ListeBellatroIFUV1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroIFUV1, BellatroIFUV2>(bellatroExerciceV2.ListeBellatroIFUV2));
                }
                if (bellatroExerciceV2.ListeBellatroRequeteV2 != null)
                {
                    bellatroExerciceV1.ListeBellatroRequeteV1 = new List<BellatroRequeteV1>(bellatroExerciceV2.ListeBellatroRequeteV2.Count);
                    bellatroExerciceV1.ListeBellatroRequeteV1.AddRange(PompeListeBellatroDeclarationBaseV2VersV1<BellatroRequeteV1, BellatroRequeteV2>(bellatroExerciceV2.ListeBellatroRequeteV2));
                }
            }
        }

        /// <summary>
        /// Méthode permettant de convertir les propriêtés d'un objet v2 de base en objet v1 de base
        /// </summary>
        private static void PompeBellatroDRPMSAV2VersV1(BellatroDRPMSAV1 bellatroDRPMSAV1, BellatroDRPMSAV2 bellatroDRPMSAV2)
        {
            // DRPMSA records receive the base declaration fields first, then the five RevenuPro
            // values, which do not overlap with the base fields.
            if (bellatroDRPMSAV1 != null && bellatroDRPMSAV2 != null)
            {
                // The DRPMSA objects are accepted where base declarations are expected, and the
                // base copier repeats the null check that this method has already passed.
                PompeBellatroDeclarationBaseV2VersV1(bellatroDRPMSAV1, bellatroDRPMSAV2);
                bellatroDRPMSAV1.RevenuProBAAgri = bellatroDRPMSAV2.RevenuProBAAgri;
                bellatroDRPMSAV1.RevenuProBICAgri = bellatroDRPMSAV2.RevenuProBICAgri;
                bellatroDRPMSAV1.RevenuProBICNonAgri = bellatroDRPMSAV2.RevenuProBICNonAgri;
                bellatroDRPMSAV1.RevenuProBNCAgri = bellatroDRPMSAV2.RevenuProBNCAgri;
                bellatroDRPMSAV1.RevenuProBNCNonAgri = bellatroDRPMSAV2.RevenuProBNCNonAgri;
            }
        }

        /// <summary>
        /// Méthode permettant de convertir les propriêtés d'un objet v2 de base en objet v1 de base
        /// </summary>
        private static void PompeBellatroDeclarationBaseV2VersV1(BellatroDeclarationBaseV1 bellatroDeclarationBaseV1, BellatroDeclarationBaseV2 bellatroDeclarationBaseV2)
        {
            // This is the shared copier behind nearly every declaration type: eight scalar fields
            // plus the EDI processing history. A null on either side makes it a no-op, which is
            // also what happens when a generic list converter hands it a null item.
            if (bellatroDeclarationBaseV1 != null && bellatroDeclarationBaseV2 != null)
            {
                bellatroDeclarationBaseV1.CodeDeclaration = bellatroDeclarationBaseV2.CodeDeclaration;
                bellatroDeclarationBaseV1.CodeDocument = bellatroDeclarationBaseV2.CodeDocument;
                bellatroDeclarationBaseV1.DateGeneration = bellatroDeclarationBaseV2.DateGeneration;
                bellatroDeclarationBaseV1.DateImposition = bellatroDeclarationBaseV2.DateImposition;
                bellatroDeclarationBaseV1.EDI = bellatroDeclarationBaseV2.EDI;
                bellatroDeclarationBaseV1.NomDestinataire = bellatroDeclarationBaseV2.NomDestinataire;
                bellatroDeclarationBaseV1.NomFormatEDI = bellatroDeclarationBaseV2.NomFormatEDI;
                bellatroDeclarationBaseV1.Rof = bellatroDeclarationBaseV2.Rof;

                // The history list is replaced only when V2 has one. Null entries are skipped, so
                // three V2 traitements with one null give two V1 traitements in their original
                // order.
                if (bellatroDeclarationBaseV2.ListeTraitementEDI != null)
                {
                    bellatroDeclarationBaseV1.ListeTraitementEDI = new List<BellatroTraitementEDIV1>();
                    foreach (BellatroTraitementEDIV2 bellatroTraitementEDIV2 in bellatroDeclarationBaseV2.ListeTraitementEDI)
                    {
                        if (bellatroTraitementEDIV2 != null)
                        {
                            // Each traitement is rebuilt field by field. The state goes through
                            // PompeEtatV2VersV1, so an unmapped V2 state becomes null rather than
                            // throwing.
                            BellatroTraitementEDIV1 bellatroTraitementEDIV1 = new BellatroTraitementEDIV1
                            {
                                DateTraitement = bellatroTraitementEDIV2.DateTraitement,
                                Millesime = bellatroTraitementEDIV2.Millesime,
                                NumInterchange = bellatroTraitementEDIV2.NumInterchange,
                                Etat = PompeEtatV2VersV1(bellatroTraitementEDIV2.Etat)
                            };
                            // The compte rendu is optional; without one, CompteRenduEDI keeps
                            // whatever the BellatroTraitementEDIV1 constructor gives it. When
                            // present, its date and text are copied into a new
                            // SolriTixteRenduEDIV1, so V1 never holds the V2 compte rendu object
                            // itself.
                            if (bellatroTraitementEDIV2.CompteRenduEDI != null)
                            {
                                bellatroTraitementEDIV1.CompteRenduEDI = new SolriTixteRenduEDIV1
                                {
                                    DateCompteRendu = bellatroTraitementEDIV2.CompteRenduEDI.DateCompteRendu,
                                    Texte = bellatroTraitementEDIV2.CompteRenduEDI.Texte
                                };
                            }
                            bellatroDeclarationBaseV1.ListeTraitementEDI.Add(bellatroTraitementEDIV1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the nullable V2 EDI state to the V1 enum by name. Null input returns null, and each
        /// of OK, ACK, AV, AVAS and NOK returns its V1 counterpart; for example, ACK yields
        /// BellatroTypeEtatEDIV1.ACK.
        /// </summary>
        private static BellatroTypeEtatEDIV1? PompeEtatV2VersV1(BellatroTypeEtatEDIV2? etatV2)
        {
            if (etatV2 != null)
            {
                switch (etatV2)
                {
                    case BellatroTypeEtatEDIV2.OK:
                        return BellatroTypeEtatEDIV1.OK;
                    case BellatroTypeEtatEDIV2.ACK:
                        return BellatroTypeEtatEDIV1.ACK;
                    case BellatroTypeEtatEDIV2.AV:
                        return BellatroTypeEtatEDIV1.AV;
                    case BellatroTypeEtatEDIV2.AVAS:
                        return BellatroTypeEtatEDIV1.AVAS;
                    case BellatroTypeEtatEDIV2.NOK:
                        return BellatroTypeEtatEDIV1.NOK;
                }
            }
            // This return is reached both for a null input and for a non-null V2 state that
            // matches none of the five cases.
            return null;
        }

        /// <summary>
        /// Méthode permettant de convertir les propriêtés d'un objet v2 de base en objet v1 de base
        /// </summary>
        private static void PompeBellatroDeclarationTVAV2VersV1(BellatroDeclarationTVAV1 bellatroDeclarationTVAV1, BellatroDeclarationTVAV2 bellatroDeclarationTVAV2)
        {
            // Fills a TVA declaration: the base fields and EDI history first, then the eight
            // TVA-specific values. The generic TVA list converter calls it once per item, which is
            // how both refund lists receive their values.
            if (bellatroDeclarationTVAV1 != null && bellatroDeclarationTVAV2 != null)
            {
                PompeBellatroDeclarationBaseV2VersV1(bellatroDeclarationTVAV1, bellatroDeclarationTVAV2);
                bellatroDeclarationTVAV1.RemboursementDemande = bellatroDeclarationTVAV2.RemboursementDemande;
                bellatroDeclarationTVAV1.TelePaiement = bellatroDeclarationTVAV2.TelePaiement;
                bellatroDeclarationTVAV1.CreditTVA = bellatroDeclarationTVAV2.CreditTVA;
                bellatroDeclarationTVAV1.TVAAPayer = bellatroDeclarationTVAV2.TVAAPayer;
                bellatroDeclarationTVAV1.DateDebut = bellatroDeclarationTVAV2.DateDebut;
                bellatroDeclarationTVAV1.DateFin = bellatroDeclarationTVAV2.DateFin;
                bellatroDeclarationTVAV1.TypeDeclarationTVA = bellatroDeclarationTVAV2.TypeDeclarationTVA;
                bellatroDeclarationTVAV1.TeleMontant = bellatroDeclarationTVAV2.TeleMontant;
            }
        }

        /// <summary>
        /// Generic list converter for declaration types that carry nothing beyond the base fields.
        /// It does not check the list for null, so callers must, and it does not filter null items.
        /// A null V2 entry still yields a new T whose fields keep their constructor values, because
        /// the base copier does nothing on a null source. Two V2 items, one of them null, therefore
        /// give a V1 list of two.
        /// </summary>
        private static List<T> PompeListeBellatroDeclarationBaseV2VersV1<T, U>(List<U> objetsV2)
            where T : BellatroDeclarationBaseV1, new()
            where U : BellatroDeclarationBaseV2, new()
        {
            List<T> resultat = new List<T>();
            foreach (U objetV2 in objetsV2)
            {
                T objetV1 = new T();
                PompeBellatroDeclarationBaseV2VersV1(objetV1, objetV2);
                resultat.Add(objetV1);
            }
            return resultat;
        }

        /// <summary>
        /// Same shape as the base list converter, but each item goes through the TVA copier, so the
        /// V1 objects also receive the TVA values. As in the base version, the list is not checked
        /// for null and null items are not filtered out.
        /// </summary>
        private static List<T> PompeListeBellatroDeclarationTVAV2VersV1<T, U>(List<U> objetsV2)
            where T : BellatroDeclarationTVAV1, new()
            where U : BellatroDeclarationTVAV2, new()
        {
            List<T> resultat = new List<T>();
            foreach (U objetV2 in objetsV2)
            {
                T objetV1 = new T();
                PompeBellatroDeclarationTVAV2VersV1(objetV1, objetV2);
                resultat.Add(objetV1);
            }
            return resultat;
        }

        /// <summary>
        /// Unlike the TS and TVA converters below, this one iterates its argument without a null
        /// check, so a null list would throw NullReferenceException. The exercise converter only
        /// calls it with a non-null list. Null items are skipped, so the V1 count equals the number
        /// of non-null V2 entries.
        /// </summary>
        private static List<BellatroAcompteCVAEV1> PompeListeBellatroAcompteCVAEV1VersV1(List<BellatroAcompteCVAEV2> bellatroAcomptesCVAEV2)
        {
            List<BellatroAcompteCVAEV1> resultat = new List<BellatroAcompteCVAEV1>();

            foreach (BellatroAcompteCVAEV2 bellatroAcompteCVAEV2 in bellatroAcomptesCVAEV2)
            {
                if (bellatroAcompteCVAEV2 != null)
                {
                    BellatroAcompteCVAEV1 bellatroAcompteCVAE = new BellatroAcompteCVAEV1();
                    PompeBellatroDeclarationBaseV2VersV1(bellatroAcompteCVAE, bellatroAcompteCVAEV2);
                    bellatroAcompteCVAE.MontantAPayer = bellatroAcompteCVAEV2.MontantAPayer;
                    bellatroAcompteCVAE.RemboursementDemande = bellatroAcompteCVAEV2.RemboursementDemande;
                    bellatroAcompteCVAE.TelePaiement = bellatroAcompteCVAEV2.TelePaiement;
                    bellatroAcompteCVAE.TeleMontant = bellatroAcompteCVAEV2.TeleMontant;
                    resultat.Add(bellatroAcompteCVAE);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Has the same contract as the CVAE converter: the list must be non-null and null items
        /// are skipped. These IS types spell the payment flag Telepaiement on both sides.
        /// </summary>
        private static List<BellatroAcompteISV1> PompeListeBellatroAcompteISV1VersV1(List<BellatroAcompteISV2> bellatroAcomptesISV2)
        {
            List<BellatroAcompteISV1> resultat = new List<BellatroAcompteISV1>();

            foreach (BellatroAcompteISV2 bellatroAcompteISV2 in bellatroAcomptesISV2)
            {
                if (bellatroAcompteISV2 != null)
                {
                    BellatroAcompteISV1 bellatroAcompte = new BellatroAcompteISV1();

                    PompeBellatroDeclarationBaseV2VersV1(bellatroAcompte, bellatroAcompteISV2);
                    bellatroAcompte.DateFinDeclaration = bellatroAcompteISV2.DateFinDeclaration;
                    bellatroAcompte.MontantAPayer = bellatroAcompteISV2.MontantAPayer;
                    bellatroAcompte.Telepaiement = bellatroAcompteISV2.Telepaiement;
                    bellatroAcompte.TeleMontant = bellatroAcompteISV2.TeleMontant;
                    resultat.Add(bellatroAcompte);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Checks the list for null itself and returns an empty list in that case. Each null entry
        /// is skipped with continue, so only populated instalments reach the base copier.
        /// </summary>
        private static List<BellatroAcompteTSV1> PompeListeBellatroAcompteTSV1VersV1(List<BellatroAcompteTSV2> bellatroAcomptesTSV2)
        {
            List<BellatroAcompteTSV1> resultat = new List<BellatroAcompteTSV1>();

            if (bellatroAcomptesTSV2 != null)
            {
                foreach (BellatroAcompteTSV2 bellatroAcompteTSV2 in bellatroAcomptesTSV2)
                {
                    if (bellatroAcompteTSV2 == null) continue;
                    BellatroAcompteTSV1 bellatroAcompte = new BellatroAcompteTSV1();

                    PompeBellatroDeclarationBaseV2VersV1(bellatroAcompte, bellatroAcompteTSV2);
                    bellatroAcompte.MontantAPayer = bellatroAcompteTSV2.MontantAPayer;
                    bellatroAcompte.TelePaiement = bellatroAcompteTSV2.TelePaiement;
                    bellatroAcompte.TeleMontant = bellatroAcompteTSV2.TeleMontant;
                    resultat.Add(bellatroAcompte);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Same shape as the TS converter. These TVA instalment types spell the amount Telemontant,
        /// with a lowercase m, on both sides.
        /// </summary>
        private static List<BellatroAcompteTVAV1> PompeListeBellatroAcompteTVAV2VersV1(List<BellatroAcompteTVAV2> bellatroAcomptesTVAV2)
        {
            List<BellatroAcompteTVAV1> resultat = new List<BellatroAcompteTVAV1>();

            if (bellatroAcomptesTVAV2 != null)
            {
                foreach (BellatroAcompteTVAV2 bellatroAcompteTVAV2 in bellatroAcomptesTVAV2)
                {
                    if (bellatroAcompteTVAV2 == null) continue;
                    BellatroAcompteTVAV1 bellatroAcompte = new BellatroAcompteTVAV1();

                    PompeBellatroDeclarationBaseV2VersV1(bellatroAcompte, bellatroAcompteTVAV2);
                    bellatroAcompte.RemboursementDemande = bellatroAcompteTVAV2.RemboursementDemande;
                    bellatroAcompte.TelePaiement = bellatroAcompteTVAV2.TelePaiement;
                    bellatroAcompte.Telemontant = bellatroAcompteTVAV2.Telemontant;
                    bellatroAcompte.TVAAPayer = bellatroAcompteTVAV2.TVAAPayer;
                    resultat.Add(bellatroAcompte);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Conventions are not declarations, so they bypass the base copier. Only the libellé and
        /// the recipient names are carried over, and a null list gives an empty result.
        /// </summary>
        private static List<BellatroConventionV1> PompeListeBellatroConventionV2VersV1(List<BellatroConventionV2> conventionsV2)
        {
            List<BellatroConventionV1> resultat = new List<BellatroConventionV1>();

            if (conventionsV2 != null)
            {
                foreach (BellatroConventionV2 convention in conventionsV2)
                {
                    if (convention == null) continue;
                    // ListeLibelleDestinataire always starts as a new empty list, so the V1
                    // convention never shares the V2 list. With V2 names "A" and "B", the V1 list
                    // holds the same two strings; with a null V2 list, it stays empty rather than
                    // null.
                    BellatroConventionV1 bellatroConventionV1 = new BellatroConventionV1 { Libelle = convention.Libelle, ListeLibelleDestinataire = new List<string>() };
                    if (convention.ListeLibelleDestinataire != null) bellatroConventionV1.ListeLibelleDestinataire.AddRange(convention.ListeLibelleDestinataire);
                    resultat.Add(bellatroConventionV1);
                }
            }

            return resultat;
        }

        /// <summary>
        /// This overload copies the same fields as PompeBellatroDeclarationTVAV2VersV1 but writes them
        /// inline, so a new TVA field has to be added in both places.
        /// </summary>
        private static List<BellatroDeclarationTVAV1> PompeListeBellatroDeclarationTVAV2VersV1(List<BellatroDeclarationTVAV2> bellatroAcomptesTVAV2)
        {
            // A null list gives an empty result. Each non-null item becomes a plain
            // BellatroDeclarationTVAV1, so the runtime type of a V2 subclass is not carried over.
            List<BellatroDeclarationTVAV1> resultat = new List<BellatroDeclarationTVAV1>();

            if (bellatroAcomptesTVAV2 != null)
            {
                foreach (BellatroDeclarationTVAV2 bellatroAcompteTVAV2 in bellatroAcomptesTVAV2)
                {
                    if (bellatroAcompteTVAV2 == null) continue;
                    BellatroDeclarationTVAV1 bellatroAcompte = new BellatroDeclarationTVAV1();
                    PompeBellatroDeclarationBaseV2VersV1(bellatroAcompte, bellatroAcompteTVAV2);
                    bellatroAcompte.RemboursementDemande = bellatroAcompteTVAV2.RemboursementDemande;
                    bellatroAcompte.TelePaiement = bellatroAcompteTVAV2.TelePaiement;
                    bellatroAcompte.CreditTVA = bellatroAcompteTVAV2.CreditTVA;
                    bellatroAcompte.TVAAPayer = bellatroAcompteTVAV2.TVAAPayer;
                    bellatroAcompte.DateDebut = bellatroAcompteTVAV2.DateDebut;
                    bellatroAcompte.DateFin = bellatroAcompteTVAV2.DateFin;
                    bellatroAcompte.TypeDeclarationTVA = bellatroAcompteTVAV2.TypeDeclarationTVA;
                    bellatroAcompte.TeleMontant = bellatroAcompteTVAV2.TeleMontant;
                    resultat.Add(bellatroAcompte);
                }
            }

            return resultat;
        }

        /// <summary>
        /// There is no null check on the list, so the exercise converter's guard protects the
        /// foreach. Null liasses are skipped, and each remaining one gets the base fields plus its
        /// three result values.
        /// </summary>
        private static List<BellatroLiasseFiscaleV1> PompeListeBellatroLiasseFiscaleV2VersV1(List<BellatroLiasseFiscaleV2> bellatroLiassesFiscalesV2)
        {
            List<BellatroLiasseFiscaleV1> resultat = new List<BellatroLiasseFiscaleV1>();

            foreach (BellatroLiasseFiscaleV2 bellatroLiasseFiscaleV2 in bellatroLiassesFiscalesV2)
            {
                if (bellatroLiasseFiscaleV2 != null)
                {
                    BellatroLiasseFiscaleV1 bellatroLiasseFiscale = new BellatroLiasseFiscaleV1();
                    PompeBellatroDeclarationBaseV2VersV1(bellatroLiasseFiscale, bellatroLiasseFiscaleV2);
                    bellatroLiasseFiscale.ResultatComptable = bellatroLiasseFiscaleV2.ResultatComptable;
                    bellatroLiasseFiscale.ResultatFiscal = bellatroLiasseFiscaleV2.ResultatFiscal;
                    bellatroLiasseFiscale.Groupe = bellatroLiasseFiscaleV2.Groupe;
                    resultat.Add(bellatroLiasseFiscale);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Converts V2 Solde IS records into V1 Liquidation IS records. Like the other converters
        /// without a guard, it assumes a non-null list, and it skips null entries.
        /// </summary>
        private static List<BellatroLiquidationISV1> PompeListeBellatroLiquidationISV1VersV1(List<BellatroSoldeISV2> bellatroLiquidationsISV2)
        {
            List<BellatroLiquidationISV1> resultat = new List<BellatroLiquidationISV1>();

            foreach (BellatroSoldeISV2 bellatroLiquidationISV2 in bellatroLiquidationsISV2)
            {
                if (bellatroLiquidationISV2 != null)
                {
                    BellatroLiquidationISV1 bellatroLiquidationISV1 = new BellatroLiquidationISV1();
                    PompeBellatroDeclarationBaseV2VersV1(bellatroLiquidationISV1, bellatroLiquidationISV2);
                    bellatroLiquidationISV1.MontantAPayer = bellatroLiquidationISV2.MontantAPayer;
                    bellatroLiquidationISV1.Credit = bellatroLiquidationISV2.Credit;
                    bellatroLiquidationISV1.RemboursementDemande = bellatroLiquidationISV2.RemboursementDemande;
                    bellatroLiquidationISV1.TelePaiement = bellatroLiquidationISV2.TelePaiement;
                    bellatroLiquidationISV1.TeleMontant = bellatroLiquidationISV2.TeleMontant;
                    resultat.Add(bellatroLiquidationISV1);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Mirrors the IS version for TS balances: it copies the same five values and expects a
        /// non-null list.
        /// </summary>
        private static List<BellatroLiquidationTSV1> PompeListeBellatroLiquidationTSV2VersV1(List<BellatroSoldeTSV2> bellatroLiquidationsTSV2)
        {
            List<BellatroLiquidationTSV1> resultat = new List<BellatroLiquidationTSV1>();

            foreach (BellatroSoldeTSV2 bellatroLiquidationTSV2 in bellatroLiquidationsTSV2)
            {
                if (bellatroLiquidationTSV2 != null)
                {
                    BellatroLiquidationTSV1 bellatroLiquidationTSV1 = new BellatroLiquidationTSV1();
                    PompeBellatroDeclarationBaseV2VersV1(bellatroLiquidationTSV1, bellatroLiquidationTSV2);
                    bellatroLiquidationTSV1.MontantAPayer = bellatroLiquidationTSV2.MontantAPayer;
                    bellatroLiquidationTSV1.Credit = bellatroLiquidationTSV2.Credit;
                    bellatroLiquidationTSV1.RemboursementDemande = bellatroLiquidationTSV2.RemboursementDemande;
                    bellatroLiquidationTSV1.TelePaiement = bellatroLiquidationTSV2.TelePaiement;
                    bellatroLiquidationTSV1.TeleMontant = bellatroLiquidationTSV2.TeleMontant;
                    resultat.Add(bellatroLiquidationTSV1);
                }
            }
            return resultat;
        }

        /// <summary>
        /// RCM records add MontantAPayer, TelePaiement and TeleMontant to the base fields. Null
        /// entries are skipped, and a null list would throw in the foreach, so the caller checks
        /// for null first.
        /// </summary>
        private static List<BellatroRCMV1> PompeListeBellatroRCMV2VersV1(List<BellatroRCMV2> bellatroRCMsV2)
        {
            List<BellatroRCMV1> resultat = new List<BellatroRCMV1>();

            foreach (BellatroRCMV2 bellatroRCMV2 in bellatroRCMsV2)
            {
                if (bellatroRCMV2 != null)
                {
                    BellatroRCMV1 bellatroRCM = new BellatroRCMV1();
                    PompeBellatroDeclarationBaseV2VersV1(bellatroRCM, bellatroRCMV2);
                    bellatroRCM.MontantAPayer = bellatroRCMV2.MontantAPayer;
                    bellatroRCM.TelePaiement = bellatroRCMV2.TelePaiement;
                    bellatroRCM.TeleMontant = bellatroRCMV2.TeleMontant;
                    resultat.Add(bellatroRCM);
                }
            }
            return resultat;
        }
    }
}
