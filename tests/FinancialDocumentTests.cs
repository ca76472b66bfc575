/*
 * Tests the guaranting service's export of payment maps to BES files, its import of those files
 * back, and its financial document models. Each test checks the results by reading records
 * straight from the StandIns data, and sometimes changes that data first. The constructor runs
 * before each test and puts payment map 1 through send-to-approval with alpha and then
 * send-for-payment with omega. Exported files are compared by decoding the stored Document content
 * as text. Imports pick a file by the Hash of a stored Document.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using AlneDex.Entities.Marketplace;
using AlneDex.Guaranting.Services.Contracts.Contracts;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

namespace Guaranting.Tests
{
    [Collection("StandIns")]
    public class FinancialDocumentTests : ServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so map 1 goes through these two steps again
        /// before each test.
        /// </summary>
        public FinancialDocumentTests()
        {
            var ids = new List<long> { 1 };
            service.PaymentMapSendToApproval(new PaymentMapSendToApprovalRequestMessage(alpha) { PaymentMapIds = ids });
            service.PaymentMapSendForPayment(new PaymentMapSendForPaymentRequestMessage(omega) { PaymentMapIds = ids });
        }

        /// <summary>
        /// The Content bytes are decoded as UTF-8, so an export file can be compared line by line
        /// as plain text.
        /// </summary>
        private static string Text(long documentId)
        {
            return Encoding.UTF8.GetString(StandIns.Read<Document>(documentId).Content);
        }

        /// <summary>
        /// ErrorMessage is null when the whole file was applied, and otherwise lists the problems.
        /// </summary>
        private ImportPaymentMapFromBESResponseMessage Import(string hash)
        {
            return service.ImportPaymentMapFromBES(new ImportPaymentMapFromBESRequestMessage(omega) { FileHash = hash });
        }

        [Fact]
        public void ExportedFileImportedBackPaysTheMap()
        {
            var docId = service.ExportPaymentMapToBES(new ExportPaymentMapToBESRequestMessage(omega) { PaymentMapId = 1 }).DocId;
            // Fields are separated by semicolons, and index 1 picks the file's second line, since
            // index 0 is the first.
            Assert.Equal("1;INV-002;EPSILON;PT50000200000000000000055;2000.00", Text(docId).Split('\n')[1]);
            // The export leaves map 1 at state id 5, and the import below moves it to 6.
            Assert.Equal(5, StandIns.Read<PaymentMap>(1).StateId);

            Assert.Null(Import(StandIns.Read<Document>(docId).Hash).ErrorMessage);

            Assert.Equal(6, StandIns.Read<PaymentMap>(1).StateId);
            Assert.Equal(5, StandIns.Read<FinancialDocument>(2).StateByFinancialEntityId);
            // The import model reports the counts from the last import: two documents and one map
            // were paid.
            var model = service.InitImportFinancialDocumentsFromBESModel(new InitImportFinancialDocumentsFromBESModelRequestMessage(omega));
            Assert.Equal("2 financial documents paid, 1 payment maps paid", model.ImportSuccessMessage);
        }

        [Fact]
        public void SplitAndAllExportsWriteAFilePerSupplierOrOneForAllMaps()
        {
            // The split export stores one file per supplier; its URI parameters name documents 1
            // and 2, and document 2 carries the EPSILON supplier code in its file name.
            var split = service.ExportPaymentMapToBESsplitSuppliers(new ExportPaymentMapToBESsplitSuppliersRequestMessage(omega) { PaymentMapId = 1 });
            Assert.Equal("docIds=1,2", split.FileURIParameters);
            Assert.Equal("BES_PaymentMap_1_EPSILON.csv", StandIns.Read<Document>(2).FileName);
            // Right after the split export, an export of all maps writes no file.
            Assert.Equal(0, service.ExportAllToBES(new ExportAllToBESRequestMessage(omega)).NumberOfFiles);

            StandIns.Change<PaymentMap>(1, m => m.StateId = 4);
            var all = service.ExportAllToBES(new ExportAllToBESRequestMessage(omega));
            Assert.Equal(1, all.NumberOfFiles);
            Assert.StartsWith("1;INV-001;", Text(all.DocId.Value));
            // After the all-export has covered map 1, a single export of that map faults.
            Assert.ThrowsAny<FaultException>(() => service.ExportPaymentMapToBES(new ExportPaymentMapToBESRequestMessage(omega) { PaymentMapId = 1 }));
        }

        [Fact]
        public void ImportReportsAnUnknownHashAndBadLinesButAppliesGoodOnes()
        {
            Assert.Equal("No BES file with hash abc", Import("abc").ErrorMessage);
            service.ExportPaymentMapToBES(new ExportPaymentMapToBESRequestMessage(omega) { PaymentMapId = 1 });
            StandIns.Change<Document>(1, d => d.Content = Encoding.UTF8.GetBytes("1;INV-001;DELTA;X;1000.00\n1;INV-002;EPSILON;X;5.00\n9;INV-003;DELTA;X;1.00"));

            var errors = Import(StandIns.Read<Document>(1).Hash).ErrorMessage.Split('\n');

            Assert.Equal(new[] { "Line 2: PaymentMap 1 holds no financial document INV-002 of that amount", "Line 3: no payment map 9" }, errors);
            Assert.Equal(2, StandIns.Read<FinancialDocument>(1).StateId);
            // Map 1 keeps state 5, not the 6 that the full import in the first test reached.
            Assert.Equal(5, StandIns.Read<PaymentMap>(1).StateId);
        }

        [Fact]
        public void FinancialDocumentModelsSearchByPerspectiveAndDisplayADocument()
        {
            // This asks for the Supplier perspective for epsilon.user, with empty search
            // parameters, so no further filter applies.
            var request = new InitFinancialDocumentManagementModelRequestMessage(omega) { PerpectiveName = "Supplier", LoggedUserCode = "epsilon.user", InitialSearchParameters = new QueryParametersDataContract() };
            var model = service.InitFinancialDocumentManagementModel(request);
            var display = service.InitFinancialDocumentDisplayModel(new InitFinancialDocumentDisplayModelRequestMessage(omega) { Id = 1 });

            Assert.Equal(new[] { "INV-002", "INV-004", "INV-006" }, model.MatchingResult.Select(d => d.Number));
            Assert.Equal(3, model.FinancialDocumentStateByFinancialEntity.Count);
            Assert.Equal("INV-001", display.CurrentDocument.Number);
            // Document 1 is linked to dossier DOS-001, and its supplier's code is DELTA.
            Assert.True(display.IsAssociatedToFinancialDossier);
            Assert.Equal("DOS-001", display.CurrentFinancialDossier.Code);
            Assert.Equal("DELTA", display.Supplier.Code);
        }
    }
}
