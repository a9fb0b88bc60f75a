/*
 * Builds a Factur-X invoice from a FacturXParams and writes it as XML to a file. CreateFile opens
 * the target and hands it to the shared serializer, and CreerFichierXML builds the object tree.
 * CreerFichierXML first creates the document header and an empty header trade agreement, then
 * fills in the seller, buyer, public-sector references, an empty delivery block and the totals, in
 * that order. The helpers change the tree in place and return nothing. Currency and country codes
 * are mapped to schema enums, with a fixed fallback for values that do not parse.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Tools.IP.GC {
	
	public static class FacturXWriter {
		
		/// <summary>
		/// Written as the schemeID of every SIRET identifier, for both seller and buyer.
		/// </summary>
		private const string _identifiantSiret = "0002";

		/// <summary>
		/// Built once and reused by every call, because creating an XmlSerializer generates
		/// serialization code for the whole type graph, which is slow.
		/// </summary>
		private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(CrossIndustryInvoiceType));
		
		private const string _identifiantTVAIntracommuntaire = "VA";

		/// <summary>
		/// FileMode.Create overwrites an existing file at path. The using block closes the stream
		/// even if serialization throws, which can leave a partly written file.
		/// </summary>
		public static void CreateFile(string path, FacturXParams documentFacturX) {

			using (FileStream stream = new FileStream(path, FileMode.Create)) {
				// Each prefix registered here replaces a generated one on elements in that
				// namespace. Without them the output would use prefixes chosen by the serializer.
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				ns.Add("rsm","urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100");
				ns.Add("a", "urn:un:unece:uncefact:data:standard:QualifiedDataType:100");
				ns.Add("qdt", "urn:un:unece:uncefact:data:standard:QualifiedDataType:10");
				ns.Add("ram", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100");
				ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
				ns.Add("udt", "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100");
				_serializer.Serialize(stream, CreerFichierXML(documentFacturX),ns);
			}
		}
		
		private static CrossIndustryInvoiceType CreerFichierXML(FacturXParams documentFacturX) {
			Requires.NotNull(documentFacturX, nameof(documentFacturX));
			
			// ApplicableHeaderTradeAgreement and ExchangedDocumentContext are created here because
			// the helpers below set properties on them without checking for null.
			CrossIndustryInvoiceType facture = new CrossIndustryInvoiceType {
				ExchangedDocumentContext = new ExchangedDocumentContextType {
					GuidelineSpecifiedDocumentContextParameter = new DocumentContextParameterType {
						ID = new IDType {Value = "urn:factur-x.eu:1p0:minimum"}
					}
				},
				ExchangedDocument = new ExchangedDocumentType {
					ID = new IDType {
						Value = documentFacturX.DocumentNumber
					},
					TypeCode = new DocumentCodeType {
						Value = documentFacturX.IsFacture ? 
							DocumentCodeContentType.Item380 :
							DocumentCodeContentType.Item381
					},
					IssueDateTime = new DateTimeType {
						Item = new DateTimeTypeDateTimeString {
							Value = documentFacturX.DateDocument.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
							format = "102"
						}
					}
				},
				SupplyChainTradeTransaction = new SupplyChainTradeTransactionType {
					ApplicableHeaderTradeAgreement = new HeaderTradeAgreementType()
				}
			};
			
			// This call order fixes only the order of assignment. XmlSerializer writes elements in
			// the order the properties are declared in each class.
			AffecterInformationsVendeur(facture, documentFacturX);
			AffecterInformationsAcheteur(facture, documentFacturX);
			AffecterInformationsServicePublic(facture, documentFacturX);
			// Set as an empty object so that the delivery element is written even though it has no
			// content.
			facture.SupplyChainTradeTransaction.ApplicableHeaderTradeDelivery = new HeaderTradeDeliveryType();
			AffecterInformationsSynthese(facture, documentFacturX);

			return facture;
		}

		private static void AffecterInformationsServicePublic(CrossIndustryInvoiceType crossIndustryInvoiceType,
			FacturXParams documentFacturX) {
			// Each of the three optional references is set only when its string is neither null
			// nor empty, so a blank value leaves that element out. BuyerInformations itself must
			// not be null.
			if (!string.IsNullOrEmpty(documentFacturX.BuyerOrderReferencedDocument)) {
				crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.BuyerOrderReferencedDocument =
					new ReferencedDocumentType() {
						IssuerAssignedID = new IDType() {
							Value = documentFacturX.BuyerOrderReferencedDocument
						}
					};
			}
			
			if (!string.IsNullOrEmpty(documentFacturX.BusinessProcessSpecifiedDocumentContextParameter)) {
				crossIndustryInvoiceType.ExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter =
					new DocumentContextParameterType() {
						ID = new IDType() {
							Value = documentFacturX.BusinessProcessSpecifiedDocumentContextParameter
						}
					};
			}

			if (!string.IsNullOrEmpty(documentFacturX.BuyerInformations.BuyerReference)) {
				crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.BuyerReference =
					new TextType() {Value = documentFacturX.BuyerInformations.BuyerReference};
			}
		}

		private static void AffecterInformationsVendeur( CrossIndustryInvoiceType crossIndustryInvoiceType,
			FacturXParams documentFacturX) {
			crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.SellerTradeParty =
				new TradePartyType() {
					Name = new TextType() {
						Value = documentFacturX.SellerInformations.Name
					},
					SpecifiedLegalOrganization = new LegalOrganizationType() {
						ID = new IDType() {
							Value = documentFacturX.SellerInformations.Siret,
							schemeID = _identifiantSiret
						}
					},
					PostalTradeAddress = new TradeAddressType() {
						CountryID = new CountryIDType() {
							Value = ConvertirCodePays(documentFacturX.SellerInformations.Country)
						}
					}
				};
			// A one-element array that holds only the VAT registration, tagged with the constant
			// scheme.
			crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.SellerTradeParty
				.SpecifiedTaxRegistration = new TaxRegistrationType[1];
			crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.SellerTradeParty
					.SpecifiedTaxRegistration[0] =
				new TaxRegistrationType() {
					ID = new IDType() {
						Value = documentFacturX.SellerInformations.SpecifiedTaxRegistration,
						schemeID = _identifiantTVAIntracommuntaire
					}
				};
		}
		
		private static void AffecterInformationsAcheteur(
			CrossIndustryInvoiceType crossIndustryInvoiceType, FacturXParams documentFacturX) {
			crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.BuyerTradeParty =
				new TradePartyType() {
					Name = new TextType() {
						Value = documentFacturX.BuyerInformations.Name
					}
				};
			// With an Id, the buyer gets a one-entry ID array, and the legal organization is added
			// only if Siret is also non-empty. Without an Id, the legal organization is always
			// written, even when Siret is null or empty.
			if (!string.IsNullOrEmpty(documentFacturX.BuyerInformations.Id)) {
				crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.BuyerTradeParty.ID =
					new IDType[] {
						new IDType() {
							Value = documentFacturX.BuyerInformations.Id
						}
					};
				if (!string.IsNullOrEmpty(documentFacturX.BuyerInformations.Siret)) {
					crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.BuyerTradeParty
						.SpecifiedLegalOrganization = new LegalOrganizationType() {
						ID = new IDType() {
							Value = documentFacturX.BuyerInformations.Siret,
							schemeID = _identifiantSiret
						}
					};
				}
			} else {
				crossIndustryInvoiceType.SupplyChainTradeTransaction.ApplicableHeaderTradeAgreement.BuyerTradeParty
					.SpecifiedLegalOrganization = new LegalOrganizationType() {
					ID = new IDType() {
						Value = documentFacturX.BuyerInformations.Siret,
						schemeID = _identifiantSiret
					}
				};
			}
		}

		/// <summary>
		/// Affecter les information de synthèse des montants de la facture, c'est à dire les informations de TVA
		/// </summary>
		private static void AffecterInformationsSynthese(CrossIndustryInvoiceType crossIndustryInvoiceType,
			FacturXParams documentFacturX) {
			// Replaces any settlement block that was already on the transaction.
			SupplyChainTradeTransactionType transaction = crossIndustryInvoiceType.SupplyChainTradeTransaction;
			transaction.ApplicableHeaderTradeSettlement = new HeaderTradeSettlementType() {
				InvoiceCurrencyCode = new CurrencyCodeType() {
					Value = ConvertirCodeDevise(documentFacturX.DeviseDocument)
				},
				SpecifiedTradeSettlementHeaderMonetarySummation = new TradeSettlementHeaderMonetarySummationType() {
					TaxTotalAmount = new AmountType[] {
						new AmountType() {
							// Only this amount carries currencyID, and it uses the raw
							// DeviseDocument string rather than the parsed code. For example,
							// "usd" fails the case-sensitive parse, so InvoiceCurrencyCode becomes
							// EUR while currencyID stays "usd".
							currencyID = documentFacturX.DeviseDocument,
							Value = documentFacturX.TaxTotalAmount
						}
					},
					TaxBasisTotalAmount = new[] {
						new AmountType() {
							Value = documentFacturX.TaxBasisTotalAmount
						}
					},
					GrandTotalAmount = new[] {
						new AmountType() {
							Value = documentFacturX.GrandTotalAmount
						}
					},
					DuePayableAmount = new AmountType() {
						Value = documentFacturX.DuePayableAmount
					}
				}
			};
		}
		
		private static CurrencyCodeContentType ConvertirCodeDevise(string codeDevise) {
			// Enum.TryParse is case-sensitive here and also accepts numeric strings. Anything that
			// fails, including null, falls back to EUR.
			if (!Enum.TryParse(codeDevise, out CurrencyCodeContentType result)) {
				result = CurrencyCodeContentType.EUR;
			}
			return result;
		}
		
		private static CountryIDContentType ConvertirCodePays(string codePays) {
			// Same parse rules as the currency mapping, but unknown or null country codes fall
			// back to AD.
			if (!Enum.TryParse(codePays, out CountryIDContentType result)) {
				result = CountryIDContentType.AD;
			}
			return result;
		}
	}
}
