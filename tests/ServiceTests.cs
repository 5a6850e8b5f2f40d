/*
 * Calls DaryaftInfoService, OveralSettingService, OsystemServise and DeviceService methods
 * directly on a fresh database for each test. Each test seeds rows with StandIn.Insert and checks
 * the Result of the returned task or the ResultModel message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenneVan.Helper;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;
using ZenneVan.Services;

namespace ZenneVan.Tests
{
    /// <summary>
    /// Public service calls that no route reaches, called on the services.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// Constructing it points Startup at a new temporary database; the tests reach that
        /// database through StandIn's static methods.
        /// </summary>
        readonly StandIn Db = new StandIn();

        [Fact]
        public void ReturnDaryaftInformations_GivesTheReceiptWithItsLatestChequesAndPosLines()
        {
            StandIn.Insert("CUSTOMERS", new { shmo = 100, moname = "Cust A" });
            StandIn.Insert("sys_users", new { user_id = 3, user_name = "clerk" });
            StandIn.Insert("dar", new { ghno = 40, p = 0, Rdf_ = 2, date = "1402/01/10", shmo = 100, UserID = 3, naghd = 500, tafif = 20, Active = 1 });
            // Receipt 40 has two cheques. Only the Rdf_ 2 cheque is expected, not the Rdf_ 1
            // cheque worth 900.
            StandIn.Insert("getchk", new { ghno = 40, Rdf_ = 1, getchkmab = 900, shgetchk = "OLD" });
            StandIn.Insert("getchk", new { ghno = 40, Rdf_ = 2, getchkmab = 700, shgetchk = "S-1", getchbank = "Melli", getchkshhes = "123", sardate = "1402/03/01" });
            StandIn.Insert("BANK", new { RDF = 4, BANKNAME = "Mellat", SHHE = "456" });
            // Both POS lines use bank row 4, so each reports that bank's name, in insertion order.
            StandIn.Insert("PosDetails", new { ghno = 40, p = 0, Rdf_ = 2, MabPos = 300, PosBankRdf = 4, ShPeigiri = "P-1" });
            StandIn.Insert("PosDetails", new { ghno = 40, p = 0, Rdf_ = 2, MabPos = 200, PosBankRdf = 4, ShPeigiri = "P-2" });

            var receipt = new DaryaftInfoService().ReturnDaryaftInformations(40, new ResultModel<DaryaftDTO>()).Result;

            Assert.Equal(("Cust A", "clerk", 500m, 20m), (receipt.CustomerName, receipt.UserName, receipt.PriceNaghd, receipt.Takhfifi));
            var cheque = Assert.Single(receipt.CheckInfo);
            Assert.Equal((700m, "S-1", "Melli", "123", "1402/03/01"), (cheque.CheckPrice, cheque.CheckSerial, cheque.CheckBankName, cheque.CheckBankShhe, cheque.SarDate));
            Assert.Equal(new[] { (300m, "Mellat", "P-1"), (200m, "Mellat", "P-2") }, receipt.PosInfo.Select(p => (p.PosPrice, p.PosBankName, p.PosShPeygiri)));
        }

        [Fact]
        public void ReturnDaryaftInformations_RefusesAnUnknownReceiptWithItsMessage()
        {
            var result = new ResultModel<DaryaftDTO>();

            // No dar row has ghno 41, so the task faults and result.Message gets the same fixed
            // error text that the report service tests expect.
            Assert.ThrowsAny<Exception>(() => new DaryaftInfoService().ReturnDaryaftInformations(41, result).Wait());

            Assert.Equal("خطا در بازيابي اطلاعات از سرور", result.Message);
        }

        [Fact]
        public void GetAdminCode_ReadsSetting69()
        {
            // Setting 68 sits next to 69 so that the test shows GetAdminCode picks the row with id
            // 69.
            StandIn.Insert("overal_setting", new { id = 68, value = 1 });
            StandIn.Insert("overal_setting", new { id = 69, dis = "admin", value = 4321 });

            Assert.Equal(4321, new OveralSettingService().GetAdminCode(new ResultModel<bool>()).Result.value);
        }

        [Fact]
        public void ReturnLineName_GivesTheLinesName()
        {
            StandIn.Insert("osystems", new { rdf_system = 2, name_System = "Tehran", Active = 1 });

            // ReturnLineName is static and takes only the line id.
            Assert.Equal("Tehran", OsystemServise.ReturnLineName(2).Result);
        }

        [Fact]
        public void ReturnAvailableCodes_HasNoCodeForAnUnknownCpu()
        {
            // No device rows are seeded, so nothing matches. Assert.Empty also proves the list is
            // not null.
            Assert.Empty(new DeviceService().ReturnAvailableCodes("CPU-9", new ResultModel<List<AvailableCode>>()).Result);
        }
    }
}
