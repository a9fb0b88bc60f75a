/*
 * Builds a Factur-X invoice as a CrossIndustryInvoiceType object graph from a
 * FacturXParamsExtended and writes it as UTF-8, indented XML. Writing to a path opens a file and
 * passes the stream to the stream overload, which sets the namespace prefixes and serializes what
 * CreerFichierXML returns. CreerFichierXML fills the document context and header itself, then
 * calls four Affecter methods for the agreement, settlement, line item and delivery blocks. Those
 * methods call the Convertir helpers to turn input enums into schema codes. The helpers return
 * null for a null input and throw ArgumentOutOfRangeException for a value they cannot map, except
 * the allowance-reason helper, which falls back to a numeric cast. The only state shared between
 * calls is the static serializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.FacturX.Extended;
using Enums = Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Tools.IP.GC
{
    /// <summary>
    /// Every method is static and works only on its argument, so concurrent calls share nothing but
    /// the serializer field below.
    /// </summary>
    public static class FacturXWriterExtended
    {
        /// <summary>
        /// Built once when the class is first used and reused by every call. Constructing an
        /// XmlSerializer for a type generates its serialization code, which is costly to repeat for
        /// each file.
        /// </summary>
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(CrossIndustryInvoiceType));

        /// <summary>
        /// Retourne la séquence, ou une séquence vide si elle est nulle
        /// </summary>
        private static IEnumerable<T> OrEmpty<T>(IEnumerable<T>? source)
        {
            // Used for the tax total. A null accounting-currency list is joined to the VAT amounts
            // as an empty sequence, because Enumerable.Concat throws when its second argument is
            // null.
            return source ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// Creer un fichier
        /// </summary>
        /// <param name="chemin">chemin du fichier</param>
        /// <param name="documentFacturX">données à sérialiser</param>
        public static void CreerFichier(string chemin, FacturXParamsExtended documentFacturX)
        {
            // FileMode.Create makes a new file or truncates an existing one, so any earlier file
            // at the same path is replaced. The using block closes the file when serialization
            // returns or throws. A failure partway through can therefore leave a partial file at
            // the path.
            using (FileStream fichier = new FileStream(chemin, FileMode.Create))
            {
                // The stream overload does all the work. This overload only opens and closes the
                // file stream.
                CreerFichier(fichier, documentFacturX);
            }
        }

        /// <summary>
        /// Creer un fichier
        /// </summary>
        /// <param name="stream">fluxet de sortie</param>
        /// <param name="documentFacturX">données à sérialiser</param>
        public static void CreerFichier(Stream stream, FacturXParamsExtended documentFacturX)
        {
            // Registers the prefixes the serializer writes for each schema namespace, so output
            // elements carry short prefixes such as rsm and ram instead of generated ones. A
            // prefix changes only how a name is written, not which namespace the element belongs
            // to.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("rsm", "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100");
            ns.Add("a", "urn:un:unece:uncefact:data:standard:QualifiedDataType:100");
            ns.Add("qdt", "urn:un:unece:uncefact:data:standard:QualifiedDataType:10");
            ns.Add("ram", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100");
            ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
            ns.Add("udt", "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100");
            // Arguments are evaluated in order: the writer is created over the caller's stream,
            // then CreerFichierXML builds the whole graph before Serialize runs. An exception from
            // any Convertir helper therefore stops the call before the invoice body is written.
            // This overload never closes the stream, so the caller keeps ownership of it.
            _serializer.Serialize(XmlWriter.Create(stream, new XmlWriterSettings { Encoding = Encoding.UTF8, Indent = true }), CreerFichierXML(documentFacturX), ns);
        }

        /// <summary>
        /// Crée l'objet XML de type CrossIndustryInvoice
        /// </summary>
        /// <param name="documentFacturXExtended">données à sérialiser</param>
        private static CrossIndustryInvoiceType CreerFichierXML(FacturXParamsExtended documentFacturXExtended)
        {
            // The argument is checked here, before any of its properties are read. The Affecter
            // methods read documentFacturXExtended directly without a check of their own and
            // depend on this one.
            Requires.NotNull(documentFacturXExtended, nameof(documentFacturXExtended));

            // Création du nœud racine
            var crossIndustryInvoice = new CrossIndustryInvoiceType();

            // Définition des paramètres de contexte du document
            var documentContext = new ExchangedDocumentContextType
            {
                GuidelineSpecifiedDocumentContextParameter = ConvertirIdentificationSpecification(documentFacturXExtended.IdentifiantSpecification)?.ToDocumentContextParameterType(),
                BusinessProcessSpecifiedDocumentContextParameter = ConvertirIdentifiantTypeProcessusMetier(documentFacturXExtended.IdentifiantTypeProcessusMetier)?.ToDocumentContextParameterType()
            };
            crossIndustryInvoice.ExchangedDocumentContext = documentContext.ToNullIfEmpty();

            // Données générales du document XML
            var exchangedDocument = new ExchangedDocumentType
            {
                ID = documentFacturXExtended.NumeroFacture?.ToIDType(),
                TypeCode = ConvertirTypeFacture(documentFacturXExtended.TypeFacture).ToDocumentCodeType(),
                IssueDateTime = documentFacturXExtended.DateEmissionFacture.ToDateTimeType(),
                IncludedNote = documentFacturXExtended.NotesDeFacture?
                    .Select(p => new NoteType
                    {
                        Content = p.NoteDeFacture.ToTextType(),
                        SubjectCode = EnumHelper.GetDataValue(p.SujetNoteFacture).ToCodeType()
                    })
                    .ToArrayOrNull()
            };
            crossIndustryInvoice.ExchangedDocument = exchangedDocument.ToNullIfEmpty();

            // Le bloc SupplyChainTradeTransaction regroupe les informations appropriées à la transaction commerciale associée à la facture
            var supplyChainTradeTransaction = new SupplyChainTradeTransactionType
            {
                ApplicableHeaderTradeAgreement = AffecterApplicableHeaderTradeAgreement(documentFacturXExtended),
                ApplicableHeaderTradeSettlement = AffecterApplicableHeaderTradeSettlement(documentFacturXExtended),
                IncludedSupplyChainTradeLineItem = AffecterIncludedSupplyChainTradeLineItem(documentFacturXExtended),
                ApplicableHeaderTradeDelivery = AffecterApplicableHeaderTradeDelivery(documentFacturXExtended)
            };
            // Each of the four blocks is built by its own method and comes back through
            // ToNullIfEmpty. The order of assignment here does not decide element order in the
            // XML, which follows the definition of the generated type.
            crossIndustryInvoice.SupplyChainTradeTransaction = supplyChainTradeTransaction.ToNullIfEmpty();

            // The root is never passed through ToNullIfEmpty, so the serializer always writes a
            // root element even when every child came back null.
            return crossIndustryInvoice;
        }

        /// <summary>
        /// Affecte les données pour le noeud ApplicableHeaderTradeAgreement
        /// </summary>
        /// <param name="documentFacturXExtended">données à sérialiser</param>
        private static HeaderTradeAgreementType AffecterApplicableHeaderTradeAgreement(FacturXParamsExtended documentFacturXExtended)
        {
            // Builds the header agreement: the contract and order references, the buyer reference,
            // the seller, the buyer and the seller's tax representative. Seller and buyer take ID
            // and GlobalID arrays from the same Identifiants list, plus a legal organization,
            // postal address, electronic address and one TaxRegistrationType per VAT
            // identification, always with the scheme "VA". Only the seller's legal organization
            // gets a trading name. The tax representative has only a name, an address and VAT
            // registrations. A country missing from CountryIDContentType throws while any of these
            // addresses is built.
            var applicableTradeAgreement = new HeaderTradeAgreementType
            {
                ContractReferencedDocument = documentFacturXExtended.IdentificationContrat?.ToReferencedDocumentType(),
                BuyerOrderReferencedDocument = documentFacturXExtended.IdentifiantBonCommande?.ToReferencedDocumentType(),
                BuyerReference = documentFacturXExtended.InformationsAcheteur?.Reference?.ToTextType(),
                SellerTradeParty = new TradePartyType
                {
                    ID = documentFacturXExtended.InformationsVendeur?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
                    GlobalID = documentFacturXExtended.InformationsVendeur?.Identifiants?.Select(p => p.IdentifiantGlobal.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
                    Name = documentFacturXExtended.InformationsVendeur?.RaisonSociale?.ToTextType(),
                    SpecifiedLegalOrganization = new LegalOrganizationType
                    {
                        ID = documentFacturXExtended.InformationsVendeur?.IdentifiantEnregistrementLegal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(documentFacturXExtended.InformationsVendeur?.IdentifiantEnregistrementLegalSchema)),
                        TradingBusinessName = documentFacturXExtended.InformationsVendeur?.AppelationCommerciale?.ToTextType()
                    }.ToNullIfEmpty(),
                    PostalTradeAddress = new TradeAddressType
                    {
                        PostcodeCode = documentFacturXExtended.InformationsVendeur?.Adresse?.CodePostal?.ToCodeType(),
                        LineOne = documentFacturXExtended.InformationsVendeur?.Adresse?.Adresse1?.ToTextType(),
                        LineTwo = documentFacturXExtended.InformationsVendeur?.Adresse?.Adresse2?.ToTextType(),
                        LineThree = documentFacturXExtended.InformationsVendeur?.Adresse?.Adresse3?.ToTextType(),
                        CityName = documentFacturXExtended.InformationsVendeur?.Adresse?.Localite?.ToTextType(),
                        CountryID = ConvertirIdentifiantPays(documentFacturXExtended.InformationsVendeur?.Adresse?.CodePays).ToCountryIDType(),
                        CountrySubDivisionName = documentFacturXExtended.InformationsVendeur?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
                    }.ToNullIfEmpty(),
                    URIUniversalCommunication = new UniversalCommunicationType
                    {
                        URIID = documentFacturXExtended.InformationsVendeur?.AdresseElectronique?.ToIDType(ConvertirIdentifiantSchemaAdresseElectronique(documentFacturXExtended.InformationsVendeur?.AdresseElectroniqueSchema))
                    }.ToNullIfEmpty(),
                    SpecifiedTaxRegistration = documentFacturXExtended.InformationsVendeur?.IdentificationsTVA?.Select(p => new TaxRegistrationType
                    {
                        ID = p.Identification?.ToIDType("VA")
                    }.ToNullIfEmpty()).ToArrayOrNull()
                }.ToNullIfEmpty(),
                BuyerTradeParty = new TradePartyType
                {
                    ID = documentFacturXExtended.InformationsAcheteur?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
                    GlobalID = documentFacturXExtended.InformationsAcheteur?.Identifiants?.Select(p => p.IdentifiantGlobal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
                    Name = documentFacturXExtended.InformationsAcheteur?.RaisonSociale?.ToTextType(),
                    SpecifiedLegalOrganization = new LegalOrganizationType
                    {
                        ID = documentFacturXExtended.InformationsAcheteur?.IdentifiantEnregistrementLegal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(documentFacturXExtended.InformationsAcheteur?.IdentifiantEnregistrementLegalSchema))
                    }.ToNullIfEmpty(),
                    PostalTradeAddress = new TradeAddressType
                    {
                        PostcodeCode = documentFacturXExtended.InformationsAcheteur?.Adresse?.CodePostal?.ToCodeType(),
                        LineOne = documentFacturXExtended.InformationsAcheteur?.Adresse?.Adresse1?.ToTextType(),
                        LineTwo = documentFacturXExtended.InformationsAcheteur?.Adresse?.Adresse2?.ToTextType(),
                        LineThree = documentFacturXExtended.InformationsAcheteur?.Adresse?.Adresse3?.ToTextType(),
                        CityName = documentFacturXExtended.InformationsAcheteur?.Adresse?.Localite?.ToTextType(),
                        CountryID = ConvertirIdentifiantPays(documentFacturXExtended.InformationsAcheteur?.Adresse?.CodePays).ToCountryIDType(),
                        CountrySubDivisionName = documentFacturXExtended.InformationsAcheteur?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
                    }.ToNullIfEmpty(),
                    URIUniversalCommunication = new UniversalCommunicationType
                    {
                        URIID = documentFacturXExtended.InformationsAcheteur?.AdresseElectronique?.ToIDType(ConvertirIdentifiantSchemaAdresseElectronique(documentFacturXExtended.InformationsAcheteur?.AdresseElectroniqueSchema))
                    }.ToNullIfEmpty(),
                    SpecifiedTaxRegistration = documentFacturXExtended.InformationsAcheteur?.IdentificationsTVA?.Select(p => new TaxRegistrationType
                    {
                        ID = p.Identification?.ToIDType("VA")
                    }.ToNullIfEmpty()).ToArrayOrNull()
                }.ToNullIfEmpty(),
                SellerTaxRepresentativeTradeParty = new TradePartyType
                {
                    Name = documentFacturXExtended.RepresentantFiscal?.Nom?.ToTextType(),
                    PostalTradeAddress = new TradeAddressType
                    {
                        PostcodeCode = documentFacturXExtended.RepresentantFiscal?.Adresse?.CodePostal?.ToCodeType(),
                        LineOne = documentFacturXExtended.RepresentantFiscal?.Adresse?.Adresse1?.ToTextType(),
                        LineTwo = documentFacturXExtended.RepresentantFiscal?.Adresse?.Adresse2?.ToTextType(),
                        LineThree = documentFacturXExtended.RepresentantFiscal?.Adresse?.Adresse3?.ToTextType(),
                        CityName = documentFacturXExtended.RepresentantFiscal?.Adresse?.Localite?.ToTextType(),
                        CountryID = ConvertirIdentifiantPays(documentFacturXExtended.RepresentantFiscal?.Adresse?.CodePays).ToCountryIDType(),
                        CountrySubDivisionName = documentFacturXExtended.RepresentantFiscal?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
                    }.ToNullIfEmpty(),
                    SpecifiedTaxRegistration = documentFacturXExtended.RepresentantFiscal?.IdentificationsTVA?.Select(p => new TaxRegistrationType
                    {
                        ID = p.Identification?.ToIDType("VA")
                    }.ToNullIfEmpty()).ToArrayOrNull()
                }.ToNullIfEmpty()
            };
            // The finished agreement goes through ToNullIfEmpty, the same call used on each nested
            // party, address and registration above.
            return applicableTradeAgreement.ToNullIfEmpty();
        }

        /// <summary>
        /// Affecte les données pour le noeud ApplicableHeaderTradeSettlement
        /// </summary>
        /// <param name="documentFacturXExtended">données à sérialiser</param>
        private static HeaderTradeSettlementType AffecterApplicableHeaderTradeSettlement(FacturXParamsExtended documentFacturXExtended)
        {
            // Document-level allowances. Each entry becomes a TradeAllowanceChargeType whose
            // ChargeIndicator is false, which marks it as an allowance rather than a charge. Its
            // tax category is always typed VAT, and a category that ConvertirCodeTypeTvaCategorie
            // cannot map throws. When Prelevement or RemisesDocument is null, remises stays null.
            TradeAllowanceChargeType[]? remises = documentFacturXExtended.Prelevement?.RemisesDocument?.Select(p =>
            {
                // Pourcentage, Assiette and Montant are copied independently, and nothing here
                // computes one from the others. For example, 10 % of a 500.00 basis is not derived
                // as 50.00; that amount must already be in Montant.
                TradeAllowanceChargeType remise = new()
                {
                    ChargeIndicator = new IndicatorType { Item = false },
                    CalculationPercent = p.Pourcentage?.ToPercentType(),
                    BasisAmount = p.Assiette?.ToAmountType(),
                    ActualAmount = p.Montant?.ToAmountType(),
                    ReasonCode = ConvertirCodeModifRemise(p.CodeMotifRemise).ToAllowanceChargeReasonCodeType(),
                    Reason = p.MotifRemise?.ToTextType(),
                    CategoryTradeTax = new TradeTaxType
                    {
                        TypeCode = new TaxTypeCodeType { Value = TaxTypeCodeContentType.VAT },
                        CategoryCode = ConvertirCodeTypeTvaCategorie(p.CodeTypeTVACategorie).ToTaxCategoryCodeType(),
                        RateApplicablePercent = p.TauxTVA?.ToPercentType()
                    }.ToNullIfEmpty()
                };
                return remise.ToNullIfEmpty();
            }).ToArrayOrNull();
            // Document-level charges mirror the allowances above with two differences:
            // ChargeIndicator is true, and the reason goes through ConvertirCodeModifCharge. That
            // helper throws for an unlisted reason, whereas the allowance helper falls back to a
            // cast. The lazy Select runs when ToArrayOrNull builds the array, so a converter
            // exception surfaces on this statement.
            TradeAllowanceChargeType[]? charges = documentFacturXExtended.Prelevement?.ChargesFraisDocument?.Select(p =>
            {
                // Like the allowances, a charge of 5 % on a 200.00 basis is written as 5, 200.00
                // and whatever Montant holds. The 10.00 result is not computed here.
                TradeAllowanceChargeType charge = new()
                {
                    ChargeIndicator = new IndicatorType { Item = true },
                    CalculationPercent = p.Pourcentage?.ToPercentType(),
                    BasisAmount = p.Assiette?.ToAmountType(),
                    ActualAmount = p.Montant?.ToAmountType(),
                    ReasonCode = ConvertirCodeModifCharge(p.CodeMotifCharge).ToAllowanceChargeReasonCodeType(),
                    Reason = p.MotifCharge?.ToTextType(),
                    CategoryTradeTax = new TradeTaxType
                    {
                        TypeCode = new TaxTypeCodeType { Value = TaxTypeCodeContentType.VAT },
                        CategoryCode = ConvertirCodeTypeTvaCategorie(p.CodeTypeTVACategorie).ToTaxCategoryCodeType(),
                        RateApplicablePercent = p.TauxTVA?.ToPercentType()
                    }.ToNullIfEmpty()
                };
                return charge.ToNullIfEmpty();
            }).ToArrayOrNull();
            // One accounting-account entry per buyer accounting reference, holding only that
            // reference as its ID. A null reference list, or a null Prelevement, leaves the
            // account array null.
            var receivableSpecifiedTradeAccountingAccount = documentFacturXExtended.Prelevement?.ReferencesComptableAcheteur?.Select(p => new TradeAccountingAccountType
            {
                ID = p.ReferenceComptableAcheteur?.ToIDType()
            }.ToNullIfEmpty()).ToArrayOrNull();
            // TaxTotalAmount merges the VAT amounts with the totals in the accounting currency,
            // and tags each one with its currency name. An entry with no currency is tagged EUR.
            // Distinct compares the anonymous pairs by value, so the same amount in the same
            // currency in both lists (for example 200.00 EUR) is written once. If the VAT amount
            // list is null, the whole value is null, even when the accounting-currency list has
            // entries. If the VAT amount list is present, a null accounting-currency list is
            // treated as empty. The other totals here are given no currency.
            var specifiedTradeSettlementHeaderMonetarySummation = new TradeSettlementHeaderMonetarySummationType
            {
                LineTotalAmount = documentFacturXExtended.Prelevement?.TotauxDocument?.SommeMontantNetLignesFacture?.ToAmountType(),
                ChargeTotalAmount = documentFacturXExtended.Prelevement?.TotauxDocument?.SommeChargesFraisDocument?.ToAmountType(),
                AllowanceTotalAmount = documentFacturXExtended.Prelevement?.TotauxDocument?.SommeRemisesDocument?.ToAmountType(),
                TaxTotalAmount = (documentFacturXExtended.Prelevement?.TotauxDocument?.MontantsTVA?.Select(p => new { Montant = p.MontantTVA, Devise = Enum.GetName(typeof(Enums.IdentifiantDevise), p.DeviseTVA ?? Enums.IdentifiantDevise.EUR) }).Concat(OrEmpty(documentFacturXExtended.Prelevement?.TotauxDocument?.MontantsFactureAvecTVADeviseComptabilisation?.Select(p => new { Montant = p.MontantFactureAvecTVADeviseComptabilisation, Devise = Enum.GetName(typeof(Enums.IdentifiantDevise), p.DeviseComptabilidationTVA ?? Enums.IdentifiantDevise.EUR) }))).Distinct().Select(p => p.Montant?.ToAmountType(p.Devise)).ToArrayOrNull()),
                TaxBasisTotalAmount = documentFacturXExtended.Prelevement?.TotauxDocument?.MontantsFactureHorsTVA?.Select(p => p.MontantFactureHorsTVA?.ToAmountType()).ToArrayOrNull(),
                GrandTotalAmount = documentFacturXExtended.Prelevement?.TotauxDocument?.MontantFactureAvecTVA?.Select(p => p.MontantFactureAvecTVA?.ToAmountType()).ToArrayOrNull(),
                TotalPrepaidAmount = documentFacturXExtended.Prelevement?.TotauxDocument?.MontantPaye?.ToAmountType()
            };
            // The amount due is the first grand total minus the amount already paid. For example,
            // 1200.00 - 200.00 gives 1000.00. Only the first GrandTotalAmount entry is used. When
            // there is none, zero stands in, so a paid amount of 50.00 on its own gives -50.00.
            // When MontantPaye is null, zero stands in for it, so the amount due equals the grand
            // total. No currency is passed for this amount.
            specifiedTradeSettlementHeaderMonetarySummation.DuePayableAmount = ((specifiedTradeSettlementHeaderMonetarySummation.GrandTotalAmount?.FirstOrDefault()?.Value ?? decimal.Zero) - (documentFacturXExtended.Prelevement?.TotauxDocument?.MontantPaye ?? decimal.Zero)).ToAmountType();
            // SpecifiedTradeAllowanceCharge lists every document allowance first and then every
            // charge. A null list on either side counts as empty, and the final ?? makes the
            // property an empty array rather than null when both are absent. Each payment means
            // code gets one TradeSettlementPaymentMeansType, and each of them repeats the same
            // debited account and creditor account. The creditor identifier goes into IBANID when
            // IdentifiantCompteBancaireType is IBAN, into ProprietaryID when it is Proprietaire,
            // and into neither when the type is any other value or null.
            var applicableTradeSettlement = new HeaderTradeSettlementType
            {
                ReceivableSpecifiedTradeAccountingAccount = receivableSpecifiedTradeAccountingAccount,
                InvoiceReferencedDocument = documentFacturXExtended.Prelevement?.ReferenceFactureAnterieure?.Numero?.ToReferencedDocumentType(documentFacturXExtended.Prelevement?.ReferenceFactureAnterieure?.DateEmission),
                SpecifiedTradePaymentTerms = documentFacturXExtended.Prelevement?.ConditionsPaiement?.Select(p => new TradePaymentTermsType
                {
                    Description = p.ConditionsPaiement?.ToTextType(),
                    DueDateDateTime = p.DateEcheance.ToDateTimeType(),
                    DirectDebitMandateID = p.IdentifiantReferenceMandat?.ToIDType(),
                }.ToNullIfEmpty()).ToArrayOrNull(),
                SpecifiedTradeAllowanceCharge = Array.Empty<TradeAllowanceChargeType>().Concat(remises ?? Enumerable.Empty<TradeAllowanceChargeType>()).Concat(charges ?? Enumerable.Empty<TradeAllowanceChargeType>()).ToArrayOrNull() ?? Array.Empty<TradeAllowanceChargeType>(),
                BillingSpecifiedPeriod = new SpecifiedPeriodType
                {
                    StartDateTime = (documentFacturXExtended.Prelevement?.PeriodeFacturation?.DateDebut).ToDateTimeType(),
                    EndDateTime = (documentFacturXExtended.Prelevement?.PeriodeFacturation?.DateFin).ToDateTimeType()
                }.ToNullIfEmpty(),
                InvoiceCurrencyCode = ConvertirIdentifiantDevise(documentFacturXExtended.Prelevement?.CodeDeviseFacturation).ToCurrencyCodeType(),
                SpecifiedTradeSettlementPaymentMeans = documentFacturXExtended.Prelevement?.InstructionsPaiement?.CodeTypeMoyenPaiements?.Select(p => new TradeSettlementPaymentMeansType
                {
                    TypeCode = ConvertirTypePaiement(p.CodeTypeMoyenPaiement).ToPaymentMeansCodeType(),
                    PayerPartyDebtorFinancialAccount = new DebtorFinancialAccountType
                    {
                        IBANID = documentFacturXExtended.Prelevement?.InstructionsPaiement?.IdentifiantCompteDebite?.ToIDType()
                    }.ToNullIfEmpty(),
                    PayeePartyCreditorFinancialAccount = new CreditorFinancialAccountType
                    {
                        IBANID = (documentFacturXExtended.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaireType == Enums.IdentifiantCompteBancaireType.IBAN ? documentFacturXExtended.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaire : null).ToIDType(),
                        ProprietaryID = (documentFacturXExtended.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaireType == Enums.IdentifiantCompteBancaireType.Proprietaire ? documentFacturXExtended.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaire : null).ToIDType()
                    }.ToNullIfEmpty()
                }.ToNullIfEmpty()).ToArrayOrNull(),
                ApplicableTradeTax = documentFacturXExtended.Prelevement?.VentilationsTVA?.Select(p => new TradeTaxType
                {
                    CalculatedAmount = p.MontantTVA?.ToAmountType(),
                    TypeCode = new TaxTypeCodeType { Value = TaxTypeCodeContentType.VAT },
                    BasisAmount = p.BaseImpositionTypeTVA?.ToAmountType(),
                    CategoryCode = ConvertirCodeTypeTvaCategorie(p.CodeTypeTVACategorie).ToTaxCategoryCodeType(),
                    DueDateTypeCode = ConvertirDatesExigibilite(p.DateExigibilite).ToTimeReferenceCodeType(),
                    RateApplicablePercent = p.TauxTVA?.ToPercentType(),
                    ExemptionReasonCode = p.MotifExonerationTVACode?.ToCodeType(),
                    ExemptionReason = p.MotifExonerationTVA?.ToTextType()
                }.ToNullIfEmpty()).ToArrayOrNull(),
                SpecifiedTradeSettlementHeaderMonetarySummation = specifiedTradeSettlementHeaderMonetarySummation.ToNullIfEmpty(),
                CreditorReferenceID = documentFacturXExtended.Prelevement?.IdentifiantBancaireCreancier?.ToIDType(),
                PaymentReference = documentFacturXExtended.Prelevement?.ReferencePaiement?.ToTextType(),
                TaxCurrencyCode = ConvertirIdentifiantDevise(documentFacturXExtended.Prelevement?.CodeDeviseTVA).ToCurrencyCodeType(),
                PayeeTradeParty = new TradePartyType
                {
                    ID = documentFacturXExtended.Prelevement?.Beneficiaire?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
                    GlobalID = documentFacturXExtended.Prelevement?.Beneficiaire?.Identifiants?.Select(p => p.IdentifiantGlobal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
                    Name = documentFacturXExtended.Prelevement?.Beneficiaire?.Nom?.ToTextType(),
                    SpecifiedLegalOrganization = new LegalOrganizationType
                    {
                        ID = documentFacturXExtended.Prelevement?.Beneficiaire?.IdentifiantEnregistrementLegal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(documentFacturXExtended.Prelevement?.Beneficiaire?.IdentifiantEnregistrementLegalSchema))
                    }.ToNullIfEmpty()
                }.ToNullIfEmpty()
            };
            // By this point every Convertir call in the block has run. An unmappable invoice
            // currency, VAT currency, payment means, VAT category or due-date value has already
            // thrown, and nothing is returned.
            return applicableTradeSettlement.ToNullIfEmpty();
        }

        /// <summary>
        /// Affecte les données pour le noeud IncludedSupplyChainTradeLineItem
        /// </summary>
        /// <param name="documentFacturXExtended">données à sérialiser</param>
        private static SupplyChainTradeLineItemType[] AffecterIncludedSupplyChainTradeLineItem(FacturXParamsExtended documentFacturXExtended)
        {
            // Builds one SupplyChainTradeLineItemType per input line, in input order. With no
            // Lignes the Select is skipped and includedSupplyChainTradeLineItem is null. Gross and
            // net prices each carry a basis quantity fixed at 1 in the unit from
            // UniteQuantiteBase, so a gross price of 12.00 is stated per single unit. Price
            // rebates become allowances that hold only an amount. A line's allowances come before
            // its charges, with each side empty when null. A missing previous-invoice date becomes
            // the default value of its type through GetValueOrDefault. SpecifiedLineTradeAgreement
            // is the only direct child attached without ToNullIfEmpty.
            var includedSupplyChainTradeLineItem = documentFacturXExtended.Lignes?.Select(p => new SupplyChainTradeLineItemType
            {
                // En-tête de ligne
                AssociatedDocumentLineDocument = new DocumentLineDocumentType
                {
                    LineID = p.IdentifiantLigne?.ToIDType(),
                    IncludedNote = p.NotesLigneFacture?.Select(q => new NoteType
                    {
                        Content = q.NoteLigneFacture?.ToTextType()
                    }).ToArrayOrNull()
                }.ToNullIfEmpty(),
                // Informations sur un prix avec et sans taxe de produit ou de service
                SpecifiedLineTradeAgreement = new LineTradeAgreementType
                {
                    // Informations sur le prix d'un produit ou d'un service entrant dans le montant total de la ligne de facture
                    GrossPriceProductTradePrice = new TradePriceType
                    {
                        ChargeAmount = p.InformationsPrix?.PrixBrut?.ToPriceType(),
                        BasisQuantity = new QuantityType { Value = decimal.One, unitCode = EnumHelper.GetDataValue(p.InformationsPrix?.UniteQuantiteBase) },
                        AppliedTradeAllowanceCharge = p.InformationsPrix?.RabaisPrix?.Select(q => new TradeAllowanceChargeType
                        {
                            ChargeIndicator = new IndicatorType { Item = false },
                            ActualAmount = q.RabaisPrix?.ToAmountType()
                        }).ToArrayOrNull()
                    }.ToNullIfEmpty(),
                    NetPriceProductTradePrice = new TradePriceType
                    {
                        ChargeAmount = p.InformationsPrix?.PrixNet?.ToPriceType(),
                        BasisQuantity = new QuantityType { Value = decimal.One, unitCode = EnumHelper.GetDataValue(p.InformationsPrix?.UniteQuantiteBase) }
                    }.ToNullIfEmpty()
                },
                SpecifiedLineTradeDelivery = new LineTradeDeliveryType
                {
                    BilledQuantity = (p.QuantiteEchangee?.QuantiteFacturee).ToQuantityType(EnumHelper.GetDataValue(p.QuantiteEchangee?.UniteQuantiteFacturee))
                }.ToNullIfEmpty(),
                SpecifiedLineTradeSettlement = new LineTradeSettlementType
                {
                    ApplicableTradeTax = p.ReglementCommercial?.TVA?.Select(q => new TradeTaxType
                    {
                        TypeCode = new TaxTypeCodeType { Value = TaxTypeCodeContentType.VAT },
                        CategoryCode = ConvertirCodeTypeTvaCategorie(q.CodeTypeTVA).ToTaxCategoryCodeType(),
                        RateApplicablePercent = q.TauxTVA?.ToPercentType()
                    }.ToNullIfEmpty()).ToArrayOrNull(),
                    InvoiceReferencedDocument = new ReferencedDocumentType
                    {
                        IssuerAssignedID = (p.ReferenceFactureAnterieure?.Numero).ToIDType(),
                        FormattedIssueDateTime = (p.ReferenceFactureAnterieure?.DateEmission).GetValueOrDefault().ToFormattedDateTimeType()
                    }.ToNullIfEmpty(),
                    BillingSpecifiedPeriod = new SpecifiedPeriodType
                    {
                        StartDateTime = (p.ReglementCommercial?.DateDebut).ToDateTimeType(),
                        EndDateTime = (p.ReglementCommercial?.DateFin).ToDateTimeType()
                    }.ToNullIfEmpty(),
                    SpecifiedTradeAllowanceCharge = Enumerable.Concat(p.ReglementCommercial?.Remises?.Select(q => new TradeAllowanceChargeType
                    {
                        ActualAmount = q.MontantRemise?.ToAmountType(),
                        ReasonCode = ConvertirCodeModifRemise(q.CodeMotifRemise).ToAllowanceChargeReasonCodeType(),
                        Reason = q.MotifRemise?.ToTextType(),
                        ChargeIndicator = new IndicatorType { Item = false }
                    }.ToNullIfEmpty()) ?? Enumerable.Empty<TradeAllowanceChargeType>(), p.ReglementCommercial?.Charges?.Select(q => new TradeAllowanceChargeType
                    {
                        ActualAmount = q.MontantCharge?.ToAmountType(),
                        ReasonCode = ConvertirCodeModifCharge(q.CodeMotifCharge).ToAllowanceChargeReasonCodeType(),
                        Reason = q.MotifCharge?.ToTextType(),
                        ChargeIndicator = new IndicatorType { Item = true }
                    }.ToNullIfEmpty()) ?? Enumerable.Empty<TradeAllowanceChargeType>()).ToArrayOrNull(),
                    SpecifiedTradeSettlementLineMonetarySummation = new TradeSettlementLineMonetarySummationType
                    {
                        LineTotalAmount = p.ReglementCommercial?.MontantNet?.ToAmountType()
                    }.ToNullIfEmpty()
                }.ToNullIfEmpty(),

                // Informations sur le produit ou le service
                SpecifiedTradeProduct = new TradeProductType
                {
                    GlobalID = p.InformationsArticle?.IdentifiantArticle?.ToIDType(p.InformationsArticle?.IdentifiantArticleSchema),
                    Name = p.InformationsArticle?.NomArticle?.ToTextType()
                }.ToNullIfEmpty()
            }.ToNullIfEmpty());
            // The product GlobalID scheme is taken from IdentifiantArticleSchema as given, without
            // a Convertir helper, unlike party identifiers. The Select above is lazy, so the line
            // lambdas, and any converter exception inside them, run while this array is built.
            return includedSupplyChainTradeLineItem.ToArrayOrNull();
        }

        /// <summary>
        /// Affecte les données pour le noeud ApplicableHeaderTradeDelivery
        /// </summary>
        /// <param name="documentFacturXExtended">données à sérialiser</param>
        private static HeaderTradeDeliveryType AffecterApplicableHeaderTradeDelivery(FacturXParamsExtended documentFacturXExtended)
        {
            // Builds the ship-to party, the actual delivery date and the despatch advice
            // reference. The ship-to party carries only identifiers, a name and an address, with
            // no legal organization, electronic address or tax registration. The delivery date is
            // wrapped in parentheses so that ToDateTimeType still receives the nullable result,
            // null included, when InformationsLivraison is null; without them, ?. would skip the
            // call.
            var applicableHeaderTradeDelivery = new HeaderTradeDeliveryType
            {
                ShipToTradeParty = new TradePartyType
                {
                    ID = documentFacturXExtended.InformationsLivraison?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
                    GlobalID = documentFacturXExtended.InformationsLivraison?.Identifiants?.Select(p => p.IdentifiantGlobal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
                    Name = documentFacturXExtended.InformationsLivraison?.NomIntervenant?.ToTextType(),
                    PostalTradeAddress = new TradeAddressType
                    {
                        PostcodeCode = documentFacturXExtended.InformationsLivraison?.Adresse?.CodePostal?.ToCodeType(),
                        LineOne = documentFacturXExtended.InformationsLivraison?.Adresse?.Adresse1?.ToTextType(),
                        LineTwo = documentFacturXExtended.InformationsLivraison?.Adresse?.Adresse2?.ToTextType(),
                        LineThree = documentFacturXExtended.InformationsLivraison?.Adresse?.Adresse3?.ToTextType(),
                        CityName = documentFacturXExtended.InformationsLivraison?.Adresse?.Localite?.ToTextType(),
                        CountryID = ConvertirIdentifiantPays(documentFacturXExtended.InformationsLivraison?.Adresse?.CodePays).ToCountryIDType(),
                        CountrySubDivisionName = documentFacturXExtended.InformationsLivraison?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
                    }.ToNullIfEmpty()
                }.ToNullIfEmpty(),
                ActualDeliverySupplyChainEvent = new SupplyChainEventType
                {
                    OccurrenceDateTime = (documentFacturXExtended.InformationsLivraison?.DateEffectiveLivraison).ToDateTimeType()
                }.ToNullIfEmpty(),
                DespatchAdviceReferencedDocument = documentFacturXExtended.InformationsLivraison?.IdentifiantAvisExpedition?.ToReferencedDocumentType()
            };
            // The delivery block comes back through ToNullIfEmpty, like the agreement and
            // settlement blocks. CreerFichierXML then passes the whole transaction through
            // ToNullIfEmpty once more.
            return applicableHeaderTradeDelivery.ToNullIfEmpty();
        }

        /// <summary>
        /// Convertit l'identifiant du pays de l'enum vers le type de données CountryIDType du XML
        /// </summary>
        /// <param name="identifiantPays">Identifiant du pays</param>
        private static CountryIDContentType? ConvertirIdentifiantPays(Enums.IdentifiantPays? identifiantPays)
        {
            // Maps by member name. Enum.GetName gives the input member's name, which is parsed as
            // a CountryIDContentType member of the same name. A null input returns null, and
            // callers pass that null on to ToCountryIDType.
            if (identifiantPays.HasValue)
            {
                // Enum.GetName returns null for a numeric value that has no defined member, and
                // Enum.TryParse fails on null. Such a value therefore reaches the exception below,
                // just like a name the target enum lacks. This TryParse overload is
                // case-sensitive.
                if (Enum.TryParse(Enum.GetName(typeof(Enums.IdentifiantPays), identifiantPays), out CountryIDContentType result))
                {
                    return result;
                }
                // Thrown for any country that has no CountryIDContentType counterpart. None of the
                // callers catches it, so it stops the whole invoice from being built.
                throw new ArgumentOutOfRangeException(nameof(identifiantPays), identifiantPays, null);
            }
            return null;
        }

        /// <summary>
        /// Convertit l'identifiant du schéma de l'adresse électronique de l'enum vers le type de données du XML
        /// </summary>
        /// <param name="identifiantSchemaAdresseElectronique">valeur de l'enum du schéma d'identifiant</param>
        private static string ConvertirIdentifiantSchemaAdresseElectronique(Enums.IdentifiantSchemaAdresseElectronique? identifiantSchemaAdresseElectronique)
        {
            // Only the Email member is mapped. Any other member, or an undefined numeric value,
            // throws.
            if (identifiantSchemaAdresseElectronique.HasValue)
            {
                switch (identifiantSchemaAdresseElectronique.Value)
                {
                    case Enums.IdentifiantSchemaAdresseElectronique.Email:
                        // The returned string becomes the scheme that ToIDType receives for the
                        // party's electronic address.
                        return "EM";
                }
                throw new ArgumentOutOfRangeException(nameof(identifiantSchemaAdresseElectronique), identifiantSchemaAdresseElectronique, null);
            }
            // Null means the input gave no scheme. The address ID is then built with a null scheme
            // argument.
            return null;
        }

        /// <summary>
        /// Convertit l'identifiant de la devise de l'enum vers le type de données CurrencyCode du XML
        /// </summary>
        /// <param name="identifiantDevise">Identifiant de la devise</param>
        private static CurrencyCodeContentType? ConvertirIdentifiantDevise(Enums.IdentifiantDevise? identifiantDevise)
        {
            // Uses the same name-based mapping as ConvertirIdentifiantPays, here for the invoice
            // currency and the VAT currency of the settlement block. The tax total does not go
            // through this helper; it builds its currency names with Enum.GetName directly.
            if (identifiantDevise.HasValue)
            {
                if (Enum.TryParse(Enum.GetName(typeof(Enums.IdentifiantDevise), identifiantDevise), out CurrencyCodeContentType result))
                {
                    return result;
                }
                // Thrown when the currency name has no counterpart in CurrencyCodeContentType, or
                // when the value is undefined and has no name.
                throw new ArgumentOutOfRangeException(nameof(identifiantDevise), identifiantDevise, null);
            }
            return null;
        }

        /// <summary>
        /// Convertit l'identification de la spécification de l'enum vers le type de données du XML
        /// </summary>
        /// <param name="identificationSpecification">Identification de la spécification</param>
        private static string? ConvertirIdentificationSpecification(Enums.IdentificationSpecification? identificationSpecification)
        {
            // Returns the specification identifier written as the guideline context parameter.
            // Five members are mapped, each to a fixed string, and any other value throws.
            if (identificationSpecification.HasValue)
            {
                switch (identificationSpecification.Value)
                {
                    case Enums.IdentificationSpecification.Minimum:
                        return "urn:factur-x.eu:1p0:minimum";
                    // The Basic and Extended values each start with the string returned for EN and
                    // add a profile string after it. Minimum and BasicWL return a profile string
                    // alone.
                    case Enums.IdentificationSpecification.Basic:
                        return "urn:cen.eu:en16931:2017#compliant#urn:factur-x.eu:1p0:basic";
                    case Enums.IdentificationSpecification.BasicWL:
                        return "urn:factur-x.eu:1p0:basicwl";
                    case Enums.IdentificationSpecification.EN:
                        return "urn:cen.eu:en16931:2017";
                    case Enums.IdentificationSpecification.Extended:
                        return "urn:cen.eu:en16931:2017#conformant#urn:factur-x.eu:1p0:extended";
                }
                // Reached for an undefined numeric value or a member without a case.
                // CreerFichierXML lets the exception propagate.
                throw new ArgumentOutOfRangeException(nameof(identificationSpecification), identificationSpecification, null);
            }
            return null;
        }

        /// <summary>
        /// Convertit le type de paiement de l'enum vers le type de données PaymentMeansCode du XML
        /// </summary>
        /// <param name="typePaiement">type de paiement</param>
        private static PaymentMeansCodeContentType? ConvertirTypePaiement(Enums.TypesPaiement? typePaiement)
        {
            // Maps each payment type to a PaymentMeansCodeContentType member. Eleven members are
            // mapped, the last one to ZZZ, and anything else throws. A null input returns null,
            // and the payment means entry is still built with that null passed to
            // ToPaymentMeansCodeType.
            if (typePaiement.HasValue)
            {
                switch (typePaiement.Value)
                {
                    case Enums.TypesPaiement.Especes:
                        return PaymentMeansCodeContentType.Item10;
                    case Enums.TypesPaiement.Cheque:
                        return PaymentMeansCodeContentType.Item20;
                    case Enums.TypesPaiement.Virement:
                        return PaymentMeansCodeContentType.Item30;
                    case Enums.TypesPaiement.PaiementCompteBancaire:
                        return PaymentMeansCodeContentType.Item42;
                    case Enums.TypesPaiement.PaiementCarteBancaire:
                        return PaymentMeansCodeContentType.Item48;
                    case Enums.TypesPaiement.Prelevement:
                        return PaymentMeansCodeContentType.Item49;
                    case Enums.TypesPaiement.MoyenDePaiement:
                        return PaymentMeansCodeContentType.Item57;
                    case Enums.TypesPaiement.VirementSEPA:
                        return PaymentMeansCodeContentType.Item58;
                    case Enums.TypesPaiement.PrelevementSEPA:
                        return PaymentMeansCodeContentType.Item59;
                    case Enums.TypesPaiement.Report:
                        return PaymentMeansCodeContentType.Item97;
                    case Enums.TypesPaiement.MoyenDePaiementProvisoire:
                        return PaymentMeansCodeContentType.ZZZ;
                }
                // This exception is thrown while the payment means array is built, which aborts
                // the settlement block and the whole document.
                throw new ArgumentOutOfRangeException(nameof(typePaiement), typePaiement, null);
            }
            return null;
        }

        /// <summary>
        /// Convertit l'identifiant du type de processus métier de l'enum vers le type de données du XML
        /// </summary>
        /// <param name="identifiantTypeProcessusMetier">valeur de l'enum du type de processus métier</param>
        private static string? ConvertirIdentifiantTypeProcessusMetier(Enums.IdentifiantTypeProcessusMetier? identifiantTypeProcessusMetier)
        {
            // Maps the business process type to a two-character code used as the business process
            // context parameter. Sixteen members are listed, each with a distinct code, and any
            // other value throws.
            if (identifiantTypeProcessusMetier.HasValue)
            {
                switch (identifiantTypeProcessusMetier.Value)
                {
                    case Enums.IdentifiantTypeProcessusMetier.DepotFacture:
                        return "A1";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFacturePayee:
                        return "A2";
                    // Each paid variant keeps the letter of its unpaid counterpart and changes the
                    // digit 1 to 2. For example, DepotFactureBien gives B1 and
                    // DepotFactureBienPayee gives B2.
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureBien:
                        return "B1";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureBienPayee:
                        return "B2";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureService:
                        return "S1";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureServicePayee:
                        return "S2";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureDouble:
                        return "M1";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureDoublePayee:
                        return "M2";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureServiceSousTraitanceAvecPaiementDirect:
                        return "S3";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureDefinitiveService:
                        return "S4";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureDefinitiveBien:
                        return "B4";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureDefinitiveDouble:
                        return "M4";
                    case Enums.IdentifiantTypeProcessusMetier.DepotSousTraitantFactureService:
                        return "S5";
                    case Enums.IdentifiantTypeProcessusMetier.DepotCotraitantFactureService:
                        return "S6";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureBienEReporting:
                        return "B7";
                    case Enums.IdentifiantTypeProcessusMetier.DepotFactureServiceReporting:
                        return "S7";
                }
                // A null input never reaches this line; it returns null and the context parameter
                // is left null through ?..
                throw new ArgumentOutOfRangeException(nameof(identifiantTypeProcessusMetier), identifiantTypeProcessusMetier, null);
            }
            return null;
        }

        /// <summary>
        /// Convertit la date d'exigibilité de l'enum vers le type de données TimeReferenceCode du XML
        /// </summary>
        /// <param name="dateExigibilite">date d'exigibilité</param>
        private static TimeReferenceCodeContentType? ConvertirDatesExigibilite(Enums.DatesExigibilite? dateExigibilite)
        {
            // Maps the VAT due-date reference of a breakdown entry to a
            // TimeReferenceCodeContentType member. Only the invoice, delivery and payment dates
            // are mapped, and any other value throws. A null input returns null, and the
            // ApplicableTradeTax entry is still built.
            if (dateExigibilite.HasValue)
            {
                switch (dateExigibilite.Value)
                {
                    case Enums.DatesExigibilite.DateFacture:
                        return TimeReferenceCodeContentType.Item5;
                    case Enums.DatesExigibilite.DateLivraison:
                        return TimeReferenceCodeContentType.Item29;
                    case Enums.DatesExigibilite.DatePaiement:
                        return TimeReferenceCodeContentType.Item72;
                }
                throw new ArgumentOutOfRangeException(nameof(dateExigibilite), dateExigibilite, null);
            }
            return null;
        }

        /// <summary>
        /// Convertit le type de facture de l'enum vers le type de données DocumentCodeContent du XML
        /// </summary>
        /// <param name="typesFacture">type de facture</param>
        private static DocumentCodeContentType? ConvertirTypeFacture(Enums.TypesFacture? typesFacture)
        {
            // Maps the invoice type to the document type code written in the header, with eight
            // members mapped. The exception for an unmapped value is created without arguments, so
            // its message names no parameter or value.
            if (typesFacture.HasValue)
            {
                switch (typesFacture.Value)
                {
                    case Enums.TypesFacture.FactureCommerciale:
                        return DocumentCodeContentType.Item380;
                    case Enums.TypesFacture.Avoir:
                        return DocumentCodeContentType.Item381;
                    case Enums.TypesFacture.FactureRectificative:
                        return DocumentCodeContentType.Item384;
                    case Enums.TypesFacture.FactureAutofacturation:
                        return DocumentCodeContentType.Item389;
                    case Enums.TypesFacture.AvoirAutofacturation:
                        return DocumentCodeContentType.Item261;
                    case Enums.TypesFacture.FactureAcompte:
                        return DocumentCodeContentType.Item386;
                    case Enums.TypesFacture.InformationFacture:
                        return DocumentCodeContentType.Item751;
                    case Enums.TypesFacture.AvoirAcompte:
                        return DocumentCodeContentType.Item503;
                }
                throw new ArgumentOutOfRangeException();
            }
            return null;
        }

        /// <summary>
        /// Convertit l'identifiant du schéma de l'identifiant de l'enum vers le type de données du XML
        /// </summary>
        /// <param name="identifiantSchemaIdentifiant">valeur de l'enum du schéma d'identifiant</param>
        private static string ConvertirIdentifiantSchemaIdentifiant(Enums.IdentifiantSchemaIdentifiant? identifiantSchemaIdentifiant)
        {
            // Maps the identifier scheme to the four-digit string that ToIDType receives as the
            // scheme of global and legal-registration identifiers. Seven schemes are mapped. It is
            // used for the seller, buyer and payee legal IDs and for the GlobalID of every party,
            // including the ship-to party.
            if (identifiantSchemaIdentifiant.HasValue)
            {
                switch (identifiantSchemaIdentifiant.Value)
                {
                    case Enums.IdentifiantSchemaIdentifiant.SWIFT:
                        return "0021";
                    case Enums.IdentifiantSchemaIdentifiant.DUNS:
                        return "0060";
                    case Enums.IdentifiantSchemaIdentifiant.GLN:
                        return "0088";
                    case Enums.IdentifiantSchemaIdentifiant.ODETTE:
                        return "0177";
                    case Enums.IdentifiantSchemaIdentifiant.SIRET:
                        return "0009";
                    case Enums.IdentifiantSchemaIdentifiant.SIREN:
                        return "0002";
                    case Enums.IdentifiantSchemaIdentifiant.NrTVAIntra:
                        return "0223";
                }
                // Thrown without arguments for an undefined value. Because the call happens inside
                // the party builders, it stops the whole document.
                throw new ArgumentOutOfRangeException();
            }
            // A null scheme is passed to ToIDType as is.
            return null;
        }

        /// <summary>
        /// Convertit le code type TVA catégorie de l'enum vers le type de données TaxCategoryCode du XML
        /// </summary>
        /// <param name="categoriesTva">catégorie du Type de TVA</param>
        private static TaxCategoryCodeContentType? ConvertirCodeTypeTvaCategorie(Enums.CategoriesTVA? categoriesTva)
        {
            // Maps the VAT category to a TaxCategoryCodeContentType member. Nine categories are
            // mapped to one- or two-letter codes; for instance, Autoliquidation gives AE. It is
            // used by document allowances and charges, by the VAT breakdown and by each line's tax
            // entries, and anything unmapped throws.
            if (categoriesTva.HasValue)
            {
                switch (categoriesTva.Value)
                {
                    case Enums.CategoriesTVA.TauxStandard:
                        return TaxCategoryCodeContentType.S;
                    case Enums.CategoriesTVA.TauxZero:
                        return TaxCategoryCodeContentType.Z;
                    case Enums.CategoriesTVA.Exempte:
                        return TaxCategoryCodeContentType.E;
                    case Enums.CategoriesTVA.Autoliquidation:
                        return TaxCategoryCodeContentType.AE;
                    case Enums.CategoriesTVA.AutoliquidationLivraisonIntracommunautaire:
                        return TaxCategoryCodeContentType.K;
                    case Enums.CategoriesTVA.ExempteExportHorsUE:
                        return TaxCategoryCodeContentType.G;
                    case Enums.CategoriesTVA.HorsPerimètreApplication:
                        return TaxCategoryCodeContentType.O;
                    case Enums.CategoriesTVA.IlesCanaries:
                        return TaxCategoryCodeContentType.L;
                    case Enums.CategoriesTVA.CeutaEtMellila:
                        return TaxCategoryCodeContentType.M;
                }
                throw new ArgumentOutOfRangeException(nameof(categoriesTva), categoriesTva, null);
            }
            return null;
        }

        /// <summary>
        /// Convertit le motif de la remise de l'enum vers le type de données AllowanceChargeReasonCode du XML
        /// </summary>
        /// <param name="motifsRemise">motif de la remise</param>
        private static AllowanceChargeReasonCodeContentType? ConvertirCodeModifRemise(Enums.MotifsRemise? motifsRemise)
        {
            // Maps the allowance reason for document and line allowances to an
            // AllowanceChargeReasonCodeContentType member. The nineteen listed reasons map to
            // fixed members. Any other value does not throw; it falls through to the cast below.
            if (motifsRemise.HasValue)
            {
                switch (motifsRemise.Value)
                {
                    case Enums.MotifsRemise.PrimeTravauxAvance:
                        return AllowanceChargeReasonCodeContentType.Item41;
                    case Enums.MotifsRemise.AutresPrimes:
                        return AllowanceChargeReasonCodeContentType.Item42;
                    case Enums.MotifsRemise.RabaisConsommateurFabricant:
                        return AllowanceChargeReasonCodeContentType.Item60;
                    case Enums.MotifsRemise.StatusMilitaire:
                        return AllowanceChargeReasonCodeContentType.Item62;
                    case Enums.MotifsRemise.AccidentTravail:
                        return AllowanceChargeReasonCodeContentType.Item63;
                    case Enums.MotifsRemise.ConventionParticuliere:
                        return AllowanceChargeReasonCodeContentType.Item64;
                    case Enums.MotifsRemise.RemiseErreurProduction:
                        return AllowanceChargeReasonCodeContentType.Item65;
                    case Enums.MotifsRemise.RemiseNouveauxPointsVente:
                        return AllowanceChargeReasonCodeContentType.Item66;
                    case Enums.MotifsRemise.EchantillonReduction:
                        return AllowanceChargeReasonCodeContentType.Item67;
                    case Enums.MotifsRemise.RemiseFinGamme:
                        return AllowanceChargeReasonCodeContentType.Item68;
                    case Enums.MotifsRemise.IncotermsReduction:
                        return AllowanceChargeReasonCodeContentType.Item70;
                    case Enums.MotifsRemise.DeductionSeuilPointVente:
                        return AllowanceChargeReasonCodeContentType.Item71;
                    case Enums.MotifsRemise.SupplementDeductionMateriel:
                        return AllowanceChargeReasonCodeContentType.Item88;
                    case Enums.MotifsRemise.Reduction:
                        return AllowanceChargeReasonCodeContentType.Item95;
                    case Enums.MotifsRemise.RabaisSpecial:
                        return AllowanceChargeReasonCodeContentType.Item100;
                    case Enums.MotifsRemise.FixeLongTerme:
                        return AllowanceChargeReasonCodeContentType.Item102;
                    case Enums.MotifsRemise.Temporaire:
                        return AllowanceChargeReasonCodeContentType.Item103;
                    case Enums.MotifsRemise.Standard:
                        return AllowanceChargeReasonCodeContentType.Item104;
                    case Enums.MotifsRemise.ChiffreAffairesAnnuel:
                        return AllowanceChargeReasonCodeContentType.Item105;
                }
                // The cast carries the number across, not the name. A reason whose underlying
                // value is N becomes the target value N, whether or not the target enum names a
                // member with that value, because the two enums are separate types.
                return (AllowanceChargeReasonCodeContentType)motifsRemise.Value;
            }
            return null;
        }

        /// <summary>
        /// Convertit le motif de la charge de l'enum vers le type de données AllowanceChargeReasonCode du XML
        /// </summary>
        /// <param name="motifsCharge">motif de la charge</param>
        private static AllowanceChargeReasonCodeContentType? ConvertirCodeModifCharge(Enums.MotifsCharge? motifsCharge)
        {
            // Maps the charge reason for document and line charges. Seven reasons map to letter
            // codes, and any other value throws, unlike the allowance converter above.
            if (motifsCharge.HasValue)
            {
                switch (motifsCharge.Value)
                {
                    case Enums.MotifsCharge.RemisePourPublicite:
                        return AllowanceChargeReasonCodeContentType.AA;
                    case Enums.MotifsCharge.SupplementEmballage:
                        return AllowanceChargeReasonCodeContentType.ABL;
                    case Enums.MotifsCharge.AutresServices:
                        return AllowanceChargeReasonCodeContentType.ADR;
                    case Enums.MotifsCharge.Enlèvement:
                        return AllowanceChargeReasonCodeContentType.ADT;
                    case Enums.MotifsCharge.FraisDeTransport:
                        return AllowanceChargeReasonCodeContentType.FC;
                    case Enums.MotifsCharge.FraisFinanciers:
                        return AllowanceChargeReasonCodeContentType.FI;
                    case Enums.MotifsCharge.Etiquetage:
                        return AllowanceChargeReasonCodeContentType.LA;
                }
                // Thrown with the parameter name and value. Charge entries are built inside a lazy
                // Select, so the exception surfaces when the charge array is materialized.
                throw new ArgumentOutOfRangeException(nameof(motifsCharge), motifsCharge, null);
            }
            return null;
        }
    }
}
