/*
 * Turns a FacturXParamsBasic object into a CrossIndustryInvoiceType object graph and serializes it
 * as indented UTF-8 XML, either to a file at a given path or to a stream the caller supplies. The
 * path overload opens the file and hands it to the stream overload. The stream overload declares
 * the namespace prefixes and passes the result of CreerFichierXML to one shared XmlSerializer.
 * CreerFichierXML fills in the document context and header, then leaves the trade agreement,
 * settlement, line items and delivery to four builders, each of which reads only the input object.
 * Most blocks are attached through ToNullIfEmpty, and input enums are translated by the private
 * Convertir methods: these return null for null, and all of them except ConvertirCodeModifRemise
 * throw ArgumentOutOfRangeException for values they do not map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.FacturX.Basic;
using Lanlavik.Data.FacturX.Basic.Enums;

namespace Lanlavik.Tools.IP.GC
{
	/// <summary>
	/// Fournit un moyen de créer un fichier XML correspondant au profil Basic de la norme Facur-X 1.0.06.
	/// </summary>
	public static class FacturXWriterBasic
	{

		#region Champs

		/// <summary>
		/// Built once when the class is initialised and reused by every call to the stream
		/// overload, because constructing an XmlSerializer for a type is expensive while Serialize
		/// can be called repeatedly on one instance. It is bound to CrossIndustryInvoiceType, the
		/// root object that CreerFichierXML returns.
		/// </summary>
		private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(CrossIndustryInvoiceType));

		#endregion

		#region Méthodes publiques

		/// <summary>
		/// Crée un fichier XML à partir des informations d'un document normé Factur-X basic.
		/// </summary>
		/// <param name="chemin">Chemin du fichier à créer.</param>
		/// <param name="documentFacturX">Informations du document normé Factur-X basic.</param>
		public static void CreerFichier(string chemin, FacturXParamsBasic documentFacturX)
		{
			// FileMode.Create creates the file, or truncates an existing one to zero length, as
			// soon as it opens. If building or serializing the invoice then throws, the file is
			// left with whatever had been written. The using block closes the stream whether the
			// stream overload returns or throws.
			using (var stream = new FileStream(chemin, FileMode.Create))
			{
				// Passes the open stream on; nothing more is written to the file after this
				// returns, since the using block then closes it.
				CreerFichier(stream, documentFacturX);
			}
		}

		/// <summary>
		/// Crée un fichier XML à partir des informations d'un document normé Factur-X basic.
		/// </summary>
		/// <param name="stream">Flux.</param>
		/// <param name="documentFacturX">Informations du document normé Factur-X basic.</param>
		public static void CreerFichier(Stream stream, FacturXParamsBasic documentFacturX)
		{
			// Prefix-to-namespace pairs handed to the serializer, so the output uses these fixed
			// prefixes instead of generated ones; they are declared on the root element.
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add("rsm", "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100");
			namespaces.Add("a", "urn:un:unece:uncefact:data:standard:QualifiedDataType:100");
			namespaces.Add("qdt", "urn:un:unece:uncefact:data:standard:QualifiedDataType:10");
			namespaces.Add("ram", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100");
			// The xs prefix is bound to the W3C XML Schema namespace; the other prefixes point to
			// UN/CEFACT standard namespaces.
			namespaces.Add("xs", "http://www.w3.org/2001/XMLSchema");
			namespaces.Add("udt", "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100");

			// Arguments are evaluated left to right. The XmlWriter over the stream is created
			// first, then CreerFichierXML builds the whole object graph, so a failed conversion in
			// any builder throws before serialization begins. The writer emits UTF-8 with
			// indentation. The stream belongs to the caller.
			_serializer.Serialize(XmlWriter.Create(stream, new XmlWriterSettings {Encoding = Encoding.UTF8, Indent = true}), CreerFichierXML(documentFacturX), namespaces);
		}

		#endregion

		#region Méthodes privées statiques

		/// <summary>
		/// Assembles the root from the input: the document context (specification and business
		/// process identifiers), the exchanged document header and the supply chain transaction.
		/// Each of the three parts is assigned through ToNullIfEmpty, but the root itself is
		/// returned without that call, so the serializer always receives an object.
		/// </summary>
		private static CrossIndustryInvoiceType CreerFichierXML(FacturXParamsBasic documentFacturXBasic)
		{
			// Runs before any property of the input is read.
			Requires.NotNull(documentFacturXBasic, "documentFacturXBasic");

			CrossIndustryInvoiceType crossIndustryInvoiceType = new CrossIndustryInvoiceType();

			var exchangedDocumentContextType = new ExchangedDocumentContextType
			{
				GuidelineSpecifiedDocumentContextParameter = ConvertirIdentificationSpecification(documentFacturXBasic.IdentifiantSpecification)?.ToDocumentContextParameterType(),
				BusinessProcessSpecifiedDocumentContextParameter = ConvertirIdentifiantTypeProcessusMetier(documentFacturXBasic.IdentifiantTypeProcessusMetier)?.ToDocumentContextParameterType()
			};
			crossIndustryInvoiceType.ExchangedDocumentContext = exchangedDocumentContextType.ToNullIfEmpty();

			// Header fields are the invoice number, the type code from ConvertirTypeFacture, the
			// issue date, and one NoteType per NotesDeFacture entry pairing the note text with the
			// subject code from GetDataValue. TypeCode and IssueDateTime are converted without ?.,
			// so their extension methods run even when the source values are null.
			var exchangedDocumentType = new ExchangedDocumentType
			{
				ID = documentFacturXBasic.NumeroFacture?.ToIDType(),
				TypeCode = ConvertirTypeFacture(documentFacturXBasic.TypeFacture).ToDocumentCodeType(),
				IssueDateTime = documentFacturXBasic.DateEmissionFacture.ToDateTimeType(),
				IncludedNote = documentFacturXBasic.NotesDeFacture?.Select(p => new NoteType { Content = p.NoteDeFacture.ToTextType(), SubjectCode = p.SujetNoteFacture.GetDataValue().ToCodeType() }).ToArrayOrNull()
			};
			crossIndustryInvoiceType.ExchangedDocument = exchangedDocumentType.ToNullIfEmpty();

			// The four builders are independent: each reads only the input object and none uses
			// another's output. Their order therefore affects only which failing conversion
			// surfaces first.
			var supplyChainTradeTransactionType = new SupplyChainTradeTransactionType
			{
				ApplicableHeaderTradeAgreement = AffecterApplicableHeaderTradeAgreement(documentFacturXBasic),
				ApplicableHeaderTradeSettlement = AffecterApplicableHeaderTradeSettlement(documentFacturXBasic),
				IncludedSupplyChainTradeLineItem = AffecterIncludedSupplyChainTradeLineItem(documentFacturXBasic),
				ApplicableHeaderTradeDelivery = AffecterApplicableHeaderTradeDelivery(documentFacturXBasic)
			};
			crossIndustryInvoiceType.SupplyChainTradeTransaction = supplyChainTradeTransactionType.ToNullIfEmpty();

			return crossIndustryInvoiceType;
		}

		/// <summary>
		/// Builds the header agreement: contract, purchase order and buyer references, then three
		/// parties (seller, buyer and the seller's tax representative) assembled in the same
		/// pattern. Each party starts with its identifiers and name. Its legal organisation, postal
		/// address, electronic address and VAT registrations are then attached one at a time.
		/// </summary>
		private static HeaderTradeAgreementType AffecterApplicableHeaderTradeAgreement(FacturXParamsBasic documentFacturXBasic)
		{
			// BuyerReference is read from InformationsAcheteur.Reference but placed on the
			// agreement itself, not on the buyer party built below.
			HeaderTradeAgreementType headerTradeAgreementType = new HeaderTradeAgreementType
			{
				ContractReferencedDocument = documentFacturXBasic.IdentificationContrat?.ToReferencedDocumentType(),
				BuyerOrderReferencedDocument = documentFacturXBasic.IdentifiantBonCommande?.ToReferencedDocumentType(),
				BuyerReference = documentFacturXBasic.InformationsAcheteur?.Reference?.ToTextType()
			};

			// Identifiants feeds two parallel arrays. Each entry's Identifiant goes to ID. Its
			// IdentifiantGlobal goes to GlobalID, tagged with the scheme code from
			// ConvertirIdentifiantSchemaIdentifiant; for example, an entry with scheme SIRET
			// carries scheme code "0009".
			TradePartyType tradePartyTypeVendor = new TradePartyType
			{
				ID = documentFacturXBasic.InformationsVendeur?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
				GlobalID = documentFacturXBasic.InformationsVendeur?.Identifiants?.Select(p => p.IdentifiantGlobal.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
				Name = documentFacturXBasic.InformationsVendeur?.RaisonSociale?.ToTextType()
			};
			// The seller's legal organisation carries the registration identifier with its scheme
			// code and the trading name from AppelationCommerciale; the buyer's version below has
			// only the identifier.
			LegalOrganizationType legalOrganizationType = new LegalOrganizationType
			{
				ID = documentFacturXBasic.InformationsVendeur?.IdentifiantEnregistrementLegal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(documentFacturXBasic.InformationsVendeur?.IdentifiantEnregistrementLegalSchema)),
				TradingBusinessName = documentFacturXBasic.InformationsVendeur?.AppelationCommerciale?.ToTextType()
			};

			tradePartyTypeVendor.SpecifiedLegalOrganization = legalOrganizationType.ToNullIfEmpty();

			// Address fields map one-to-one. The country enum goes through
			// ConvertirIdentifiantPays, which matches by member name and throws when
			// CountryIDContentType has no member of the same name. Each SubdivisionPays entry
			// becomes one text element.
			TradeAddressType tradeAddressTypeVendor = new TradeAddressType
			{
				PostcodeCode = documentFacturXBasic.InformationsVendeur?.Adresse?.CodePostal?.ToCodeType(),
				LineOne = documentFacturXBasic.InformationsVendeur?.Adresse?.Adresse1?.ToTextType(),
				LineTwo = documentFacturXBasic.InformationsVendeur?.Adresse?.Adresse2?.ToTextType(),
				LineThree = documentFacturXBasic.InformationsVendeur?.Adresse?.Adresse3?.ToTextType(),
				CityName = documentFacturXBasic.InformationsVendeur?.Adresse?.Localite?.ToTextType(),
				CountryID = ConvertirIdentifiantPays(documentFacturXBasic.InformationsVendeur?.Adresse?.CodePays).ToCountryIDType(),
				CountrySubDivisionName = documentFacturXBasic.InformationsVendeur?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
			};

			tradePartyTypeVendor.PostalTradeAddress = tradeAddressTypeVendor.ToNullIfEmpty();

			// The scheme attached to the electronic address comes from
			// ConvertirIdentifiantSchemaAdresseElectronique; for example, Email gives "EM".
			UniversalCommunicationType universalCommunicationTypeVendor = new UniversalCommunicationType
			{
				URIID = documentFacturXBasic.InformationsVendeur?.AdresseElectronique?.ToIDType(ConvertirIdentifiantSchemaAdresseElectronique(documentFacturXBasic.InformationsVendeur?.AdresseElectroniqueSchema))
			};

			tradePartyTypeVendor.URIUniversalCommunication = universalCommunicationTypeVendor.ToNullIfEmpty();

			// Creates one TaxRegistrationType per IdentificationsTVA entry, each identifier tagged
			// with the fixed scheme "VA". The same construction is repeated for the buyer and for
			// the tax representative.
			tradePartyTypeVendor.SpecifiedTaxRegistration = documentFacturXBasic.InformationsVendeur?.IdentificationsTVA?.Select(p => new TaxRegistrationType { ID = p.Identification?.ToIDType("VA") }.ToNullIfEmpty()).ToArrayOrNull();


			// The seller is attached only after its legal organisation, address, electronic
			// address and VAT registrations have all been set, so ToNullIfEmpty is applied to the
			// finished party.
			headerTradeAgreementType.SellerTradeParty = tradePartyTypeVendor.ToNullIfEmpty();

			// The buyer party follows the seller's pattern for identifiers, global identifiers and
			// name, read from InformationsAcheteur.
			TradePartyType tradePartyTypeBuyer = new TradePartyType
			{
				ID = documentFacturXBasic.InformationsAcheteur?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
				GlobalID = documentFacturXBasic.InformationsAcheteur?.Identifiants?.Select(p => p.IdentifiantGlobal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
				Name = documentFacturXBasic.InformationsAcheteur?.RaisonSociale?.ToTextType()
			};
			// Only the legal registration identifier is set here; the buyer gets no trading name.
			LegalOrganizationType legalOrganizationTypeBuyer = new LegalOrganizationType
			{
				ID = documentFacturXBasic.InformationsAcheteur?.IdentifiantEnregistrementLegal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(documentFacturXBasic.InformationsAcheteur?.IdentifiantEnregistrementLegalSchema)),
			};

			tradePartyTypeBuyer.SpecifiedLegalOrganization = legalOrganizationTypeBuyer.ToNullIfEmpty();


			// Same address mapping as the seller, with the same exception when the country name
			// has no counterpart.
			TradeAddressType tradeAddressTypeBuyer = new TradeAddressType
			{
				PostcodeCode = documentFacturXBasic.InformationsAcheteur?.Adresse?.CodePostal?.ToCodeType(),
				LineOne = documentFacturXBasic.InformationsAcheteur?.Adresse?.Adresse1?.ToTextType(),
				LineTwo = documentFacturXBasic.InformationsAcheteur?.Adresse?.Adresse2?.ToTextType(),
				LineThree = documentFacturXBasic.InformationsAcheteur?.Adresse?.Adresse3?.ToTextType(),
				CityName = documentFacturXBasic.InformationsAcheteur?.Adresse?.Localite?.ToTextType(),
				CountryID = ConvertirIdentifiantPays(documentFacturXBasic.InformationsAcheteur?.Adresse?.CodePays).ToCountryIDType(),
				CountrySubDivisionName = documentFacturXBasic.InformationsAcheteur?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
			};


			tradePartyTypeBuyer.PostalTradeAddress = tradeAddressTypeBuyer.ToNullIfEmpty();

			UniversalCommunicationType universalCommunicationTypeBuyer = new UniversalCommunicationType
			{
				URIID = documentFacturXBasic.InformationsAcheteur?.AdresseElectronique?.ToIDType(ConvertirIdentifiantSchemaAdresseElectronique(documentFacturXBasic.InformationsAcheteur?.AdresseElectroniqueSchema))
			};

			tradePartyTypeBuyer.URIUniversalCommunication = universalCommunicationTypeBuyer.ToNullIfEmpty();

			tradePartyTypeBuyer.SpecifiedTaxRegistration = documentFacturXBasic.InformationsAcheteur?.IdentificationsTVA?.Select(p => new TaxRegistrationType { ID = p.Identification?.ToIDType("VA") }.ToNullIfEmpty()).ToArrayOrNull();

			headerTradeAgreementType.BuyerTradeParty = tradePartyTypeBuyer.ToNullIfEmpty();

			// The tax representative has only a name, a postal address and VAT registrations; it
			// has no identifiers, legal organisation or electronic address.
			TradePartyType tradePartyTypeTaxRepresentative = new TradePartyType
			{
				Name = documentFacturXBasic.RepresentantFiscal?.Nom?.ToTextType()
			};

			TradeAddressType tradeAddressTypeTaxRepresentative = new TradeAddressType
			{
				PostcodeCode = documentFacturXBasic.RepresentantFiscal?.Adresse?.CodePostal?.ToCodeType(),
				LineOne = documentFacturXBasic.RepresentantFiscal?.Adresse?.Adresse1?.ToTextType(),
				LineTwo = documentFacturXBasic.RepresentantFiscal?.Adresse?.Adresse2?.ToTextType(),
				LineThree = documentFacturXBasic.RepresentantFiscal?.Adresse?.Adresse3?.ToTextType(),
				CityName = documentFacturXBasic.RepresentantFiscal?.Adresse?.Localite?.ToTextType(),
				CountryID = ConvertirIdentifiantPays(documentFacturXBasic.RepresentantFiscal?.Adresse?.CodePays).ToCountryIDType(),
				CountrySubDivisionName = documentFacturXBasic.RepresentantFiscal?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
			};

			tradePartyTypeTaxRepresentative.PostalTradeAddress = tradeAddressTypeTaxRepresentative.ToNullIfEmpty();

			tradePartyTypeTaxRepresentative.SpecifiedTaxRegistration = documentFacturXBasic.RepresentantFiscal?.IdentificationsTVA?.Select(p => new TaxRegistrationType { ID = p.Identification?.ToIDType("VA") }.ToNullIfEmpty()).ToArrayOrNull();

			// Attached through ToNullIfEmpty like the other two parties. With no
			// RepresentantFiscal, every field of this party is null.
			headerTradeAgreementType.SellerTaxRepresentativeTradeParty = tradePartyTypeTaxRepresentative.ToNullIfEmpty();

			// The agreement also passes through ToNullIfEmpty, and CreerFichierXML assigns
			// whatever comes back as is.
			return headerTradeAgreementType.ToNullIfEmpty();
		}

		/// <summary>
		/// Builds the header settlement from Prelevement: document-level allowances and charges,
		/// the monetary summation, payment terms, payment means, the VAT breakdown, references and
		/// currencies, and finally the payee party. When Prelevement is null, every ?. chain yields
		/// null. What remains is a computed DuePayableAmount of zero and an empty allowance/charge
		/// array.
		/// </summary>
		private static HeaderTradeSettlementType AffecterApplicableHeaderTradeSettlement(FacturXParamsBasic documentFacturXBasic)
		{
			// Document-level allowances: ChargeIndicator false marks each entry as an allowance.
			// Because the ?. chain short-circuits, allowanceCharges is null when RemisesDocument
			// is null and an array otherwise. Each entry carries a VAT category whose type code is
			// always VAT, plus the category from ConvertirCodeTypeTvaCategorie and the rate.
			var allowanceCharges =
				documentFacturXBasic.Prelevement?.RemisesDocument?
					.Select(p => new TradeAllowanceChargeType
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

						}.ToNullIfEmpty())
					.ToArray();

			// Document-level charges from ChargesFraisDocument are built the same way, but with
			// ChargeIndicator true and the reason code from ConvertirCodeModifCharge instead of
			// ConvertirCodeModifRemise.
			var allowanceCharges2 =
				documentFacturXBasic.Prelevement?.ChargesFraisDocument?
					.Select(p => new TradeAllowanceChargeType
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

					}.ToNullIfEmpty())
					.ToArray();

			// When EnumerableHelper.IsNullOrEmpty returns true for the charges, an empty list
			// takes their place; otherwise the charges are copied into a list.
			IEnumerable<TradeAllowanceChargeType> allowanceCharges4 = EnumerableHelper.IsNullOrEmpty(allowanceCharges2) ? new List<TradeAllowanceChargeType>() : allowanceCharges2?.ToList();

			// Totals come straight from TotauxDocument. TaxTotalAmount joins two lists of (amount,
			// currency name) pairs: the VAT totals and the totals in the accounting currency. A
			// null second list counts as empty and a missing currency defaults to EUR. Distinct
			// compares the anonymous pairs by value, so 200 EUR in both lists gives one element,
			// while 200 EUR and 200 USD give two. When MontantsTVA is null, the whole chain
			// short-circuits to null.
			TradeSettlementHeaderMonetarySummationType tradeSettlementHeaderMonetarySummationType = new TradeSettlementHeaderMonetarySummationType
			{
				LineTotalAmount = documentFacturXBasic.Prelevement?.TotauxDocument?.SommeMontantNetLignesFacture?.ToAmountType(),
				ChargeTotalAmount = documentFacturXBasic.Prelevement?.TotauxDocument?.SommeChargesFraisDocument?.ToAmountType(),
				AllowanceTotalAmount = documentFacturXBasic.Prelevement?.TotauxDocument?.SommeRemisesDocument?.ToAmountType(),
				TaxTotalAmount = documentFacturXBasic.Prelevement?.TotauxDocument?.MontantsTVA?.Select(p => new { Montant = p.MontantTVA, Devise = Enum.GetName(typeof(IdentifiantDevise), p.DeviseTVA.GetValueOrDefault(IdentifiantDevise.EUR)) }).Concat((documentFacturXBasic.Prelevement?.TotauxDocument?.MontantsFactureAvecTVADeviseComptabilisation ?? new List<FacturXParamsBasicMontantFactureAvecTVADeviseComptabilisation>()).Select(p => new { Montant = p.MontantFactureAvecTVADeviseComptabilisation, Devise = Enum.GetName(typeof(IdentifiantDevise), p.DeviseComptabilidationTVA.GetValueOrDefault(IdentifiantDevise.EUR)) })).Distinct().Select(p => p.Montant?.ToAmountType(p.Devise)).ToArrayOrNull(),
				TaxBasisTotalAmount = documentFacturXBasic.Prelevement?.TotauxDocument?.MontantsFactureHorsTVA?.Select(p => p.MontantFactureHorsTVA?.ToAmountType()).ToArrayOrNull(),
				GrandTotalAmount = documentFacturXBasic.Prelevement?.TotauxDocument?.MontantFactureAvecTVA?.Select(p => p.MontantFactureAvecTVA?.ToAmountType()).ToArrayOrNull(),
				TotalPrepaidAmount = documentFacturXBasic.Prelevement?.TotauxDocument?.MontantPaye?.ToAmountType()
			};
			// The due amount is the first grand total, or zero when there is none, minus
			// MontantPaye. For example, 1200 − 200 = 1000, and with no grand total a prepaid 50
			// gives −50. When MontantPaye is null, zero stands in for it, so the due amount equals
			// the grand total.
			tradeSettlementHeaderMonetarySummationType.DuePayableAmount = ((tradeSettlementHeaderMonetarySummationType.GrandTotalAmount?.FirstOrDefault()?.Value ?? decimal.Zero) - (documentFacturXBasic.Prelevement?.TotauxDocument?.MontantPaye ?? decimal.Zero)).ToAmountType();

			// SpecifiedTradeAllowanceCharge puts allowances before charges: if either side is
			// empty the other is used alone, otherwise the two are concatenated, and a null result
			// falls back to Array.Empty, so the property is never null. Each
			// CodeTypeMoyenPaiements item yields one payment means, all sharing the same debtor
			// IBAN and creditor account. IdentifiantCompteBancaire goes to IBANID for type IBAN,
			// to ProprietaryID for Proprietaire, otherwise neither. Each VentilationsTVA item
			// yields one VAT entry with its due-date code from ConvertirDatesExigibilite.
			HeaderTradeSettlementType headerTradeSettlementType = new HeaderTradeSettlementType
			{
				ReceivableSpecifiedTradeAccountingAccount = documentFacturXBasic.Prelevement?.ReferencesComptableAcheteur?.Select(p => new TradeAccountingAccountType { ID = p.ReferenceComptableAcheteur?.ToIDType() }.ToNullIfEmpty()).ToArrayOrNull(),
				InvoiceReferencedDocument = documentFacturXBasic.Prelevement?.ReferenceFactureAnterieure?.Numero?.ToReferencedDocumentType(documentFacturXBasic.Prelevement?.ReferenceFactureAnterieure?.DateEmission),
				SpecifiedTradePaymentTerms = documentFacturXBasic.Prelevement?.ConditionsPaiement?.Select(p => new TradePaymentTermsType
				{
					Description = p.ConditionsPaiement?.ToTextType(),
					DueDateDateTime = p.DateEcheance.ToDateTimeType(),
					DirectDebitMandateID = p.IdentifiantReferenceMandat?.ToIDType()
				}.ToNullIfEmpty()).ToArrayOrNull(),
				SpecifiedTradeAllowanceCharge = (allowanceCharges.IsNullOrEmpty() ? allowanceCharges4 : allowanceCharges4.IsNullOrEmpty() ? allowanceCharges : allowanceCharges?.Concat(allowanceCharges4))?.ToArrayOrNull() ?? Array.Empty<TradeAllowanceChargeType>(),
				BillingSpecifiedPeriod = new SpecifiedPeriodType { StartDateTime = (documentFacturXBasic.Prelevement?.PeriodeFacturation?.DateDebut).ToDateTimeType(), EndDateTime = (documentFacturXBasic.Prelevement?.PeriodeFacturation?.DateFin).ToDateTimeType() }.ToNullIfEmpty(),
				InvoiceCurrencyCode = ConvertirIdentifiantDevise(documentFacturXBasic.Prelevement?.CodeDeviseFacturation).ToCurrencyCodeType(),
				SpecifiedTradeSettlementPaymentMeans = documentFacturXBasic.Prelevement?.InstructionsPaiement?.CodeTypeMoyenPaiements?.Select(p => new TradeSettlementPaymentMeansType { TypeCode = ConvertirTypePaiement(p.CodeTypeMoyenPaiement).ToPaymentMeansCodeType(), PayerPartyDebtorFinancialAccount = new DebtorFinancialAccountType { IBANID = documentFacturXBasic.Prelevement?.InstructionsPaiement?.IdentifiantCompteDebite?.ToIDType() }.ToNullIfEmpty(), PayeePartyCreditorFinancialAccount = new CreditorFinancialAccountType { IBANID = (documentFacturXBasic.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaireType == IdentifiantCompteBancaireType.IBAN ? documentFacturXBasic.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaire : null).ToIDType(), ProprietaryID = (documentFacturXBasic.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaireType == IdentifiantCompteBancaireType.Proprietaire ? documentFacturXBasic.Prelevement?.InstructionsPaiement?.IdentifiantCompteBancaire : null).ToIDType() }.ToNullIfEmpty() }.ToNullIfEmpty()).ToArrayOrNull(),
				ApplicableTradeTax = documentFacturXBasic.Prelevement?.VentilationsTVA?.Select(p => new TradeTaxType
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
				SpecifiedTradeSettlementHeaderMonetarySummation = tradeSettlementHeaderMonetarySummationType.ToNullIfEmpty(),
				CreditorReferenceID = documentFacturXBasic.Prelevement?.IdentifiantBancaireCreancier?.ToIDType(),
				PaymentReference = documentFacturXBasic.Prelevement?.ReferencePaiement?.ToTextType(),
				TaxCurrencyCode = ConvertirIdentifiantDevise(documentFacturXBasic.Prelevement?.CodeDeviseTVA).ToCurrencyCodeType()
			};
			// The payee party is built from Beneficiaire using the same identifier, global
			// identifier and name pattern as the agreement parties.
			TradePartyType tradePartyType = new TradePartyType
			{
				ID = documentFacturXBasic.Prelevement?.Beneficiaire?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
				GlobalID = documentFacturXBasic.Prelevement?.Beneficiaire?.Identifiants?.Select(p => p.IdentifiantGlobal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
				Name = documentFacturXBasic.Prelevement?.Beneficiaire?.Nom?.ToTextType()
			};
			LegalOrganizationType legalOrganizationType = new LegalOrganizationType
			{
				ID = documentFacturXBasic.Prelevement?.Beneficiaire?.IdentifiantEnregistrementLegal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(documentFacturXBasic.Prelevement?.Beneficiaire?.IdentifiantEnregistrementLegalSchema))
			};

			tradePartyType.SpecifiedLegalOrganization = legalOrganizationType.ToNullIfEmpty();

			// Attached after its legal organisation has been set. The settlement object is
			// complete only from this point, so the final ToNullIfEmpty also takes the payee into
			// account.
			headerTradeSettlementType.PayeeTradeParty = tradePartyType.ToNullIfEmpty();
			
			return headerTradeSettlementType.ToNullIfEmpty();
		}

		/// <summary>
		/// Maps each entry of Lignes to one line item: line identifier and notes, the product's
		/// global identifier and name, gross and net unit prices, billed quantity and line
		/// settlement. The result is null when Lignes is null.
		/// </summary>
		private static SupplyChainTradeLineItemType[] AffecterIncludedSupplyChainTradeLineItem(FacturXParamsBasic documentFacturXBasic)
		{
			// Both prices use a basis quantity fixed at 1 in the UniteQuantiteBase unit, so
			// PrixBrut and PrixNet are per-unit values, and each RabaisPrix becomes an allowance
			// on the gross price. In the line settlement, VAT entries have type VAT, line
			// allowances (false) precede line charges (true), and LineTotalAmount takes MontantNet
			// as given, not computed from price and quantity. The product GlobalID passes
			// IdentifiantArticleSchema straight through, without the scheme converter the parties
			// use.
			return
				documentFacturXBasic.Lignes?.Select(p => new SupplyChainTradeLineItemType
				{
					AssociatedDocumentLineDocument = new DocumentLineDocumentType
					{
						LineID = p.IdentifiantLigne?.ToIDType(),
						IncludedNote = p.NotesLigneFacture?.Select(q=>new NoteType{ Content = q.NoteLigneFacture?.ToTextType() }).ToArrayOrNull()
					}.ToNullIfEmpty(),
					SpecifiedTradeProduct = new TradeProductType
					{
						GlobalID = p.InformationsArticle?.IdentifiantArticle?.ToIDType(p.InformationsArticle?.IdentifiantArticleSchema), 
						Name = p.InformationsArticle?.NomArticle?.ToTextType()
					}.ToNullIfEmpty(),
					SpecifiedLineTradeAgreement = new LineTradeAgreementType
					{
						GrossPriceProductTradePrice = new TradePriceType
						{
							ChargeAmount = p.InformationsPrix?.PrixBrut?.ToPriceType(), 
							BasisQuantity = new QuantityType{ Value = 1, unitCode = p.InformationsPrix?.UniteQuantiteBase.GetDataValue() }, 
							AppliedTradeAllowanceCharge = p.InformationsPrix?.RabaisPrix?.Select(q=>new TradeAllowanceChargeType{ ChargeIndicator=new IndicatorType{Item = false},ActualAmount = q.RabaisPrix?.ToAmountType()}).ToArrayOrNull()
						}.ToNullIfEmpty(),
						NetPriceProductTradePrice = new TradePriceType
						{
							ChargeAmount = p.InformationsPrix?.PrixNet?.ToPriceType(), 
							BasisQuantity = new QuantityType{ Value = 1, unitCode = p.InformationsPrix?.UniteQuantiteBase.GetDataValue() }
						}.ToNullIfEmpty()
					},
					SpecifiedLineTradeDelivery = new LineTradeDeliveryType{ BilledQuantity = p.QuantiteEchangee?.QuantiteFacturee.ToQuantityType(p.QuantiteEchangee?.UniteQuantiteFacturee.GetDataValue()) }.ToNullIfEmpty(),
					SpecifiedLineTradeSettlement = new LineTradeSettlementType
						{
							ApplicableTradeTax = p.ReglementCommercial?.TVA?.Select(q => new TradeTaxType { TypeCode = new TaxTypeCodeType { Value = TaxTypeCodeContentType.VAT }, CategoryCode = ConvertirCodeTypeTvaCategorie(q.CodeTypeTVA).ToTaxCategoryCodeType(), RateApplicablePercent = q.TauxTVA?.ToPercentType() }.ToNullIfEmpty()).ToArrayOrNull(),
							InvoiceReferencedDocument = new ReferencedDocumentType{ IssuerAssignedID = p.ReferenceFactureAnterieure?.Numero?.ToIDType(), FormattedIssueDateTime = p.ReferenceFactureAnterieure?.DateEmission.GetValueOrDefault().ToFormattedDateTimeType() }.ToNullIfEmpty(),
							BillingSpecifiedPeriod = new SpecifiedPeriodType{ StartDateTime = p.ReglementCommercial?.DateDebut.ToDateTimeType(), EndDateTime = p.ReglementCommercial?.DateFin.ToDateTimeType() }.ToNullIfEmpty(),
							SpecifiedTradeAllowanceCharge = p.ReglementCommercial?.Remises?.Select(q => new TradeAllowanceChargeType { ActualAmount = q.MontantRemise?.ToAmountType(), ReasonCode=ConvertirCodeModifRemise(q.CodeMotifRemise).ToAllowanceChargeReasonCodeType(), Reason = q.MotifRemise?.ToTextType(), ChargeIndicator = new IndicatorType { Item = false } }.ToNullIfEmpty()).Concat(p.ReglementCommercial?.Charges?.Select(q => new TradeAllowanceChargeType { ActualAmount = q.MontantCharge?.ToAmountType(), ReasonCode = ConvertirCodeModifCharge(q.CodeMotifCharge).ToAllowanceChargeReasonCodeType(), Reason = q.MotifCharge?.ToTextType(), ChargeIndicator = new IndicatorType { Item = true } }.ToNullIfEmpty())).ToArrayOrNull(),
							SpecifiedTradeSettlementLineMonetarySummation = new TradeSettlementLineMonetarySummationType
							{
								LineTotalAmount = p.ReglementCommercial?.MontantNet?.ToAmountType()
							}.ToNullIfEmpty()
						}.ToNullIfEmpty()
				}.ToNullIfEmpty()).ToArrayOrNull();
		}

		/// <summary>
		/// Builds the header delivery from InformationsLivraison: the ship-to party with
		/// identifiers, name and postal address, the actual delivery date as a supply chain event,
		/// and the despatch advice reference. The finished delivery passes through ToNullIfEmpty
		/// like the other header blocks.
		/// </summary>
		private static HeaderTradeDeliveryType AffecterApplicableHeaderTradeDelivery(FacturXParamsBasic documentFacturXBasic)
		{
			HeaderTradeDeliveryType headerTradeDeliveryType = new HeaderTradeDeliveryType();

			// Unlike the agreement parties, the ship-to party has no legal organisation,
			// electronic address or VAT registrations.
			TradePartyType tradePartyType = new TradePartyType
			{
				ID = documentFacturXBasic.InformationsLivraison?.Identifiants?.Select(p => p.Identifiant?.ToIDType()).ToArrayOrNull(),
				GlobalID = documentFacturXBasic.InformationsLivraison?.Identifiants?.Select(p => p.IdentifiantGlobal?.ToIDType(ConvertirIdentifiantSchemaIdentifiant(p.IdentifiantGlobalSchema))).ToArrayOrNull(),
				Name = documentFacturXBasic.InformationsLivraison?.NomIntervenant?.ToTextType()
			};

			TradeAddressType tradeAddressType = new TradeAddressType
			{
				PostcodeCode = documentFacturXBasic.InformationsLivraison?.Adresse?.CodePostal?.ToCodeType(),
				LineOne = documentFacturXBasic.InformationsLivraison?.Adresse?.Adresse1?.ToTextType(),
				LineTwo = documentFacturXBasic.InformationsLivraison?.Adresse?.Adresse2?.ToTextType(),
				LineThree = documentFacturXBasic.InformationsLivraison?.Adresse?.Adresse3?.ToTextType(),
				CityName = documentFacturXBasic.InformationsLivraison?.Adresse?.Localite?.ToTextType(),
				CountryID = ConvertirIdentifiantPays(documentFacturXBasic.InformationsLivraison?.Adresse?.CodePays).ToCountryIDType(),
				CountrySubDivisionName = documentFacturXBasic.InformationsLivraison?.Adresse?.SubdivisionPays?.Select(p => p.SubdivisionPays?.ToTextType()).ToArrayOrNull()
			};

			tradePartyType.PostalTradeAddress = tradeAddressType.ToNullIfEmpty();

			headerTradeDeliveryType.ShipToTradeParty = tradePartyType.ToNullIfEmpty();

			// The parentheses make ToDateTimeType run on the nullable result even when
			// InformationsLivraison is null, instead of the ?. skipping the call.
			SupplyChainEventType supplyChainEventType = new SupplyChainEventType
			{
				OccurrenceDateTime = (documentFacturXBasic.InformationsLivraison?.DateEffectiveLivraison).ToDateTimeType()
			};
			headerTradeDeliveryType.ActualDeliverySupplyChainEvent = supplyChainEventType.ToNullIfEmpty();

			// ToReferencedDocumentType is called without a date argument here, unlike the
			// previous-invoice reference in the settlement, which passes DateEmission.
			headerTradeDeliveryType.DespatchAdviceReferencedDocument = documentFacturXBasic.InformationsLivraison?.IdentifiantAvisExpedition?.ToReferencedDocumentType();

			return headerTradeDeliveryType.ToNullIfEmpty();
		}

		
		/// <summary>
		/// Translates by member name. Enum.GetName gives the IdentifiantPays name, and
		/// Enum.TryParse looks for a CountryIDContentType member with exactly that name; the match
		/// is case-sensitive. A value with no name, or a name that exists only in IdentifiantPays,
		/// makes TryParse fail, and ArgumentOutOfRangeException is thrown carrying the value.
		/// </summary>
		private static CountryIDContentType? ConvertirIdentifiantPays(IdentifiantPays? identifiantPays)
		{
			if (identifiantPays == null)
				return null;

			if (Enum.TryParse<CountryIDContentType>(Enum.GetName(typeof(IdentifiantPays), identifiantPays), out var countryIDContentType))
				return countryIDContentType;

			throw new ArgumentOutOfRangeException(nameof(identifiantPays), identifiantPays, null);
		}

		/// <summary>
		/// Gives the scheme code attached to an electronic address: Email maps to "EM" and
		/// AdresseElectronique to "0225". Null gives null, which the callers pass on as the scheme
		/// argument; any other value throws.
		/// </summary>
		private static string ConvertirIdentifiantSchemaAdresseElectronique(IdentifiantSchemaAdresseElectronique? identifiantSchemaAdresseElectronique)
		{
			if (identifiantSchemaAdresseElectronique == null)
				return null;

			switch (identifiantSchemaAdresseElectronique)
			{
				case IdentifiantSchemaAdresseElectronique.Email:
					return "EM";

				case IdentifiantSchemaAdresseElectronique.AdresseElectronique:
					return "0225";

				default:
					throw new ArgumentOutOfRangeException(nameof(identifiantSchemaAdresseElectronique), identifiantSchemaAdresseElectronique, null);
			}
		}

		/// <summary>
		/// Same name-matching approach as ConvertirIdentifiantPays, but against
		/// CurrencyCodeContentType. It is used for both the invoice currency and the VAT currency.
		/// </summary>
		private static CurrencyCodeContentType? ConvertirIdentifiantDevise(IdentifiantDevise? identifiantDevise)
		{
			if (identifiantDevise == null)
				return null;

			if (Enum.TryParse<CurrencyCodeContentType>(Enum.GetName(typeof(IdentifiantDevise), identifiantDevise), out var currencyCodeContentType))
				return currencyCodeContentType;

			throw new ArgumentOutOfRangeException(nameof(identifiantDevise), identifiantDevise, null);
		}

		/// <summary>
		/// Returns the specification URN written as the guideline context parameter. Each of the
		/// five listed members has its own fixed string, null gives null, and anything else throws.
		/// </summary>
		private static string ConvertirIdentificationSpecification(IdentificationSpecification? identificationSpecification)
		{
			if (identificationSpecification == null)
				return null;

			switch (identificationSpecification)
			{
				case IdentificationSpecification.Minimum:
					return "urn:factur-x.eu:1p0:minimum";

				case IdentificationSpecification.Basic:
					return "urn:cen.eu:en16931:2017#compliant#urn:factur-x.eu:1p0:basic";

				case IdentificationSpecification.BasicWL:
					return "urn:factur-x.eu:1p0:basicwl";

				case IdentificationSpecification.EN:
					return "urn:cen.eu:en16931:2017";

				case IdentificationSpecification.Extended:
					return "urn:cen.eu:en16931:2017#conformant#urn:factur-x.eu:1p0:extended";

				default:
					throw new ArgumentOutOfRangeException(nameof(identificationSpecification), identificationSpecification, null);
			}
		}

		/// <summary>
		/// Maps each payment type to a PaymentMeansCodeContentType member; for example, Virement
		/// maps to Item30, VirementSEPA to Item58 and MoyenDePaiementProvisoire to ZZZ. Null gives
		/// null and an unmapped value throws.
		/// </summary>
		private static PaymentMeansCodeContentType? ConvertirTypePaiement(TypesPaiement? typePaiement)
		{
			if (typePaiement == null)
				return null;

			switch (typePaiement)
			{
				case TypesPaiement.Especes:
					return PaymentMeansCodeContentType.Item10;

				case TypesPaiement.Cheque:
					return PaymentMeansCodeContentType.Item20;

				case TypesPaiement.Virement:
					return PaymentMeansCodeContentType.Item30;

				case TypesPaiement.PaiementCompteBancaire:
					return PaymentMeansCodeContentType.Item42;

				case TypesPaiement.PaiementCarteBancaire:
					return PaymentMeansCodeContentType.Item48;

				case TypesPaiement.Prelevement:
					return PaymentMeansCodeContentType.Item49;

				case TypesPaiement.MoyenDePaiement:
					return PaymentMeansCodeContentType.Item57;

				case TypesPaiement.VirementSEPA:
					return PaymentMeansCodeContentType.Item58;

				case TypesPaiement.PrelevementSEPA:
					return PaymentMeansCodeContentType.Item59;

				case TypesPaiement.Report:
					return PaymentMeansCodeContentType.Item97;

				case TypesPaiement.MoyenDePaiementProvisoire:
					return PaymentMeansCodeContentType.ZZZ;

				default:
					throw new ArgumentOutOfRangeException(nameof(typePaiement), typePaiement, null);
			}
		}

		/// <summary>
		/// Returns the business process code written as the business process context parameter; for
		/// example, DepotFactureBien gives "B1" and DepotFactureServicePayee gives "S2". Null gives
		/// null and unmapped values throw.
		/// </summary>
		private static string ConvertirIdentifiantTypeProcessusMetier(IdentifiantTypeProcessusMetier? identifiantTypeProcessusMetier)
		{
			if (identifiantTypeProcessusMetier == null)
				return null;

			switch (identifiantTypeProcessusMetier)
			{
				case IdentifiantTypeProcessusMetier.DepotFacture:
					return "A1";

				case IdentifiantTypeProcessusMetier.DepotFacturePayee:
					return "A2";

				case IdentifiantTypeProcessusMetier.DepotFactureBien:
					return "B1";

				case IdentifiantTypeProcessusMetier.DepotFactureBienPayee:
					return "B2";

				case IdentifiantTypeProcessusMetier.DepotFactureService:
					return "S1";

				case IdentifiantTypeProcessusMetier.DepotFactureServicePayee:
					return "S2";

				case IdentifiantTypeProcessusMetier.DepotFactureDouble:
					return "M1";

				case IdentifiantTypeProcessusMetier.DepotFactureDoublePayee:
					return "M2";

				case IdentifiantTypeProcessusMetier.DepotFactureServiceSousTraitanceAvecPaiementDirect:
					return "S3";

				case IdentifiantTypeProcessusMetier.DepotFactureDefinitiveService:
					return "S4";

				case IdentifiantTypeProcessusMetier.DepotFactureDefinitiveBien:
					return "B4";

				case IdentifiantTypeProcessusMetier.DepotFactureDefinitiveDouble:
					return "M4";

				case IdentifiantTypeProcessusMetier.DepotSousTraitantFactureService:
					return "S5";

				case IdentifiantTypeProcessusMetier.DepotCotraitantFactureService:
					return "S6";

				case IdentifiantTypeProcessusMetier.DepotFactureBienEReporting:
					return "B7";

				case IdentifiantTypeProcessusMetier.DepotFactureServiceReporting:
					return "S7";

				default:
					throw new ArgumentOutOfRangeException(nameof(identifiantTypeProcessusMetier), identifiantTypeProcessusMetier, null);
			}
		}

		/// <summary>
		/// Maps the VAT due-date basis to a time reference code: DateFacture maps to Item5,
		/// DateLivraison to Item29 and DatePaiement to Item72.
		/// </summary>
		private static TimeReferenceCodeContentType? ConvertirDatesExigibilite(DatesExigibilite? dateExigibilite)
		{
			if (dateExigibilite == null)
				return null;

			switch (dateExigibilite)
			{
				case DatesExigibilite.DateFacture:
					return TimeReferenceCodeContentType.Item5;

				case DatesExigibilite.DateLivraison:
					return TimeReferenceCodeContentType.Item29;

				case DatesExigibilite.DatePaiement:
					return TimeReferenceCodeContentType.Item72;

				default:
					throw new ArgumentOutOfRangeException(nameof(dateExigibilite), dateExigibilite, null);
			}
		}

		/// <summary>
		/// Maps the invoice type to a document code; for example, Avoir maps to Item381 and
		/// FactureAcompte to Item386. The exception raised for an unmapped value carries no
		/// parameter name or value.
		/// </summary>
		private static DocumentCodeContentType? ConvertirTypeFacture(TypesFacture? typesFacture)
		{
			if (typesFacture == null)
				return null;

			switch (typesFacture)
			{
				case TypesFacture.FactureCommerciale:
					return DocumentCodeContentType.Item380;

				case TypesFacture.Avoir:
					return DocumentCodeContentType.Item381;

				case TypesFacture.FactureRectificative:
					return DocumentCodeContentType.Item384;

				case TypesFacture.FactureAutofacturation:
					return DocumentCodeContentType.Item389;

				case TypesFacture.AvoirAutofacturation:
					return DocumentCodeContentType.Item261;

				case TypesFacture.FactureAcompte:
					return DocumentCodeContentType.Item386;

				case TypesFacture.InformationFacture:
					return DocumentCodeContentType.Item751;

				case TypesFacture.AvoirAcompte:
					return DocumentCodeContentType.Item503;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Gives the scheme code attached to party identifiers; for example, SIREN maps to "0002"
		/// and GLN to "0088". It serves the global and legal registration identifiers of the
		/// seller, buyer and payee, and the global identifiers of the ship-to party. As in
		/// ConvertirTypeFacture, the exception for an unmapped value carries no details.
		/// </summary>
		private static string ConvertirIdentifiantSchemaIdentifiant(IdentifiantSchemaIdentifiant? identifiantSchemaIdentifiant)
		{
			if (identifiantSchemaIdentifiant == null)
				return null;

			switch (identifiantSchemaIdentifiant)
			{
				case IdentifiantSchemaIdentifiant.SWIFT:
					return "0021";

				case IdentifiantSchemaIdentifiant.DUNS:
					return "0060";

				case IdentifiantSchemaIdentifiant.GLN:
					return "0088";

				case IdentifiantSchemaIdentifiant.ODETTE:
					return "0177";

				case IdentifiantSchemaIdentifiant.SIRET:
					return "0009";

				case IdentifiantSchemaIdentifiant.SIREN:
					return "0002";

				case IdentifiantSchemaIdentifiant.NrTVAIntra:
					return "0223";

				case IdentifiantSchemaIdentifiant.Particulier:
					return "0226";

				case IdentifiantSchemaIdentifiant.SocieteHorsUE:
					return "0227";

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Maps VAT categories to one- or two-letter category codes; for example, TauxStandard maps
		/// to S and Autoliquidation to AE. It is shared by document allowances and charges, the VAT
		/// breakdown and line VAT.
		/// </summary>
		private static TaxCategoryCodeContentType? ConvertirCodeTypeTvaCategorie(CategoriesTVA? categoriesTva)
		{
			if (categoriesTva == null)
				return null;

			switch (categoriesTva)
			{
				case CategoriesTVA.TauxStandard:
					return TaxCategoryCodeContentType.S;

				case CategoriesTVA.TauxZero:
					return TaxCategoryCodeContentType.Z;

				case CategoriesTVA.Exempte:
					return TaxCategoryCodeContentType.E;

				case CategoriesTVA.Autoliquidation:
					return TaxCategoryCodeContentType.AE;

				case CategoriesTVA.AutoliquidationLivraisonIntracommunautaire:
					return TaxCategoryCodeContentType.K;

				case CategoriesTVA.ExempteExportHorsUE:
					return TaxCategoryCodeContentType.G;

				case CategoriesTVA.HorsPerimètreApplication:
					return TaxCategoryCodeContentType.O;

				case CategoriesTVA.IlesCanaries:
					return TaxCategoryCodeContentType.L;

				case CategoriesTVA.CeutaEtMellila:
					return TaxCategoryCodeContentType.M;

				default:
					throw new ArgumentOutOfRangeException(nameof(categoriesTva), categoriesTva, null);
			}
		}

		/// <summary>
		/// Maps allowance reasons to reason codes; for example, Reduction maps to Item95. Unlike
		/// the other converters, it never throws for an unlisted value: the default case casts the
		/// MotifsRemise value's underlying number directly to AllowanceChargeReasonCodeContentType.
		/// </summary>
		private static AllowanceChargeReasonCodeContentType? ConvertirCodeModifRemise(MotifsRemise? motifsRemise)
		{
			if (motifsRemise == null)
				return null;

			switch (motifsRemise)
			{
				case MotifsRemise.PrimeTravauxAvance:
					return AllowanceChargeReasonCodeContentType.Item41;

				case MotifsRemise.AutresPrimes:
					return AllowanceChargeReasonCodeContentType.Item42;

				case MotifsRemise.RabaisConsommateurFabricant:
					return AllowanceChargeReasonCodeContentType.Item60;

				case MotifsRemise.StatusMilitaire:
					return AllowanceChargeReasonCodeContentType.Item62;

				case MotifsRemise.AccidentTravail:
					return AllowanceChargeReasonCodeContentType.Item63;

				case MotifsRemise.ConventionParticuliere:
					return AllowanceChargeReasonCodeContentType.Item64;

				case MotifsRemise.RemiseErreurProduction:
					return AllowanceChargeReasonCodeContentType.Item65;

				case MotifsRemise.RemiseNouveauxPointsVente:
					return AllowanceChargeReasonCodeContentType.Item66;

				case MotifsRemise.EchantillonReduction:
					return AllowanceChargeReasonCodeContentType.Item67;

				case MotifsRemise.RemiseFinGamme:
					return AllowanceChargeReasonCodeContentType.Item68;

				case MotifsRemise.IncotermsReduction:
					return AllowanceChargeReasonCodeContentType.Item70;

				case MotifsRemise.DeductionSeuilPointVente:
					return AllowanceChargeReasonCodeContentType.Item71;

				case MotifsRemise.SupplementDeductionMateriel:
					return AllowanceChargeReasonCodeContentType.Item88;

				case MotifsRemise.Reduction:
					return AllowanceChargeReasonCodeContentType.Item95;

				case MotifsRemise.RabaisSpecial:
					return AllowanceChargeReasonCodeContentType.Item100;

				case MotifsRemise.FixeLongTerme:
					return AllowanceChargeReasonCodeContentType.Item102;

				case MotifsRemise.Temporaire:
					return AllowanceChargeReasonCodeContentType.Item103;

				case MotifsRemise.Standard:
					return AllowanceChargeReasonCodeContentType.Item104;

				case MotifsRemise.ChiffreAffairesAnnuel:
					return AllowanceChargeReasonCodeContentType.Item105;

				default:
					return (AllowanceChargeReasonCodeContentType) motifsRemise;
			}
		}

		/// <summary>
		/// Maps charge reasons to letter reason codes; for example, FraisDeTransport maps to FC and
		/// Etiquetage to LA. Unlike ConvertirCodeModifRemise, an unlisted value throws.
		/// </summary>
		private static AllowanceChargeReasonCodeContentType? ConvertirCodeModifCharge(MotifsCharge? motifsCharge)
		{
			if (motifsCharge == null)
				return null;

			switch (motifsCharge)
			{
				case MotifsCharge.RemisePourPublicite:
					return AllowanceChargeReasonCodeContentType.AA;

				case MotifsCharge.SupplementEmballage:
					return AllowanceChargeReasonCodeContentType.ABL;

				case MotifsCharge.AutresServices:
					return AllowanceChargeReasonCodeContentType.ADR;

				case MotifsCharge.Enlèvement:
					return AllowanceChargeReasonCodeContentType.ADT;

				case MotifsCharge.FraisDeTransport:
					return AllowanceChargeReasonCodeContentType.FC;

				case MotifsCharge.FraisFinanciers:
					return AllowanceChargeReasonCodeContentType.FI;

				case MotifsCharge.Etiquetage:
					return AllowanceChargeReasonCodeContentType.LA;

				default:
					throw new ArgumentOutOfRangeException(nameof(motifsCharge), motifsCharge, null);
			}
		}

		#endregion

	}

}
