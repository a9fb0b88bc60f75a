/*
 * Writes an XML file shaped as a Cross Industry Invoice, using one static XmlSerializer for
 * CrossIndustryInvoiceType. CreateFile builds the document context, exchanged document, header
 * trade agreement with seller and buyer, delivery and settlement. It then serializes them to path
 * with fixed namespace prefixes. It takes only a path, so each text value is an empty string and
 * the amounts and codes are left unset.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Lanlavik.Tools.IP.GC
{
	/// <summary>
	/// Format Factur-X 1.0
	/// </summary>
	public static class FacturXWriterMinimum
	{
		/// <summary>
		/// Created once in the static constructor. Building an XmlSerializer for a type generates
		/// serialization code, so reusing it avoids that cost on each call.
		/// </summary>
		private static readonly XmlSerializer _serializer;

		static FacturXWriterMinimum()
		{
			_serializer = new XmlSerializer(typeof(CrossIndustryInvoiceType));
		}

		/// <summary>
		/// Enregistre un fichier au format facturX à partir des informations transmis
		/// </summary>
		public static void CreateFile(string path)
		{
			CrossIndustryInvoiceType crossIndustryInvoice = new CrossIndustryInvoiceType();
			crossIndustryInvoice.ExchangedDocumentContext = new ExchangedDocumentContextType();
			// The guideline parameter element exists but its ID value is empty.
			crossIndustryInvoice.ExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameter = new DocumentContextParameterType
			{
				ID = new IDType { Value = string.Empty }
			};

			// IssueDateTime uses the string variant, with an empty value and format.
			crossIndustryInvoice.ExchangedDocument = new ExchangedDocumentType
			{
				ID = new IDType { Value = string.Empty },
				TypeCode = new DocumentCodeType(),
				IssueDateTime = new DateTimeType { Item = new DateTimeTypeDateTimeString { Value = string.Empty, format = string.Empty } }
			};

			crossIndustryInvoice.SupplyChainTradeTransaction = new SupplyChainTradeTransactionType
			{
				ApplicableHeaderTradeAgreement = new HeaderTradeAgreementType
				{
					SellerTradeParty = new TradePartyType
					{
						Name = new TextType { Value = string.Empty },
						SpecifiedLegalOrganization = new LegalOrganizationType
						{
							ID = new IDType
							{
								Value = string.Empty,
								schemeID = string.Empty
							}
						},
						PostalTradeAddress = new TradeAddressType
						{
							CountryID = new CountryIDType()
						}
					},

					BuyerTradeParty = new TradePartyType
					{
						Name = new TextType { Value = string.Empty },
						SpecifiedLegalOrganization = new LegalOrganizationType
						{
							ID = new IDType
							{
								Value = string.Empty,
								schemeID = string.Empty
							}
						}
					}
				}
			};

			// A one-element array, so the seller has exactly one tax registration; the next
			// statement fills it.
			crossIndustryInvoice.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.SellerTradeParty.SpecifiedTaxRegistration = new TaxRegistrationType[1];
			crossIndustryInvoice.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.SellerTradeParty.SpecifiedTaxRegistration[0] = new TaxRegistrationType
			{
				ID = new IDType
				{
					Value = string.Empty,
					schemeID = string.Empty
				}
			};

			// The delivery element is created but has nothing set on it.
			crossIndustryInvoice.SupplyChainTradeTransaction.ApplicableHeaderTradeDelivery = new HeaderTradeDeliveryType();

			// The amount elements carry no values; only TaxBasisTotalAmount gets a currencyID
			// attribute, and it is empty.
			crossIndustryInvoice.SupplyChainTradeTransaction.ApplicableHeaderTradeSettlement = new HeaderTradeSettlementType
			{
				InvoiceCurrencyCode = new CurrencyCodeType(),
				SpecifiedTradeSettlementHeaderMonetarySummation = new TradeSettlementHeaderMonetarySummationType
				{
					TaxTotalAmount = new AmountType[] { new AmountType() },
					TaxBasisTotalAmount = new AmountType[] { new AmountType { currencyID = string.Empty } },
					GrandTotalAmount = new AmountType[] { new AmountType() },
					DuePayableAmount = new AmountType()
				}
			};

			// FileMode.Create replaces an existing file at path or creates a new one.
			using (FileStream fileStream = new FileStream(path, FileMode.Create))
			{
				XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
				// Prefix-to-namespace pairs written on the root element, so the serializer uses
				// these prefixes and does not generate its own.
				namespaces.Add("rsm", "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100");
				namespaces.Add("a", "urn:un:unece:uncefact:data:standard:QualifiedDataType:100");
				namespaces.Add("qdt", "urn:un:unece:uncefact:data:standard:QualifiedDataType:10");
				namespaces.Add("ram", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100");
				namespaces.Add("xs", "http://www.w3.org/2001/XMLSchema");
				namespaces.Add("udt", "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100");

				_serializer.Serialize(fileStream, crossIndustryInvoice, namespaces);
			}
		}
	}
}
