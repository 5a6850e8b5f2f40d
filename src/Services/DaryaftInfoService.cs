/*
 * Reads a saved receipt by its Ghno, with its cheque and POS lines. It also records a pre-receipt
 * with its cheque, POS and multi-factor child rows, and can convert it right away. Both methods
 * build SQL text with string.Format and run it through ToolBox, and string values go through
 * SqlText before being placed inside quoted literals. AddPishDaryaft uses PishDaryaftGUID to find
 * an earlier insert, writes the header and children in one batch, reads the new number back by
 * that GUID, and only then tries the conversion. When an error escapes, each method sets
 * resultModel.Message and rethrows.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public class DaryaftInfoService : IDaryaftInfoService
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, which string.Format then writes as an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value?.ToString().Replace("'", "''");
        }

        public async Task<DaryaftDTO> ReturnDaryaftInformations(int Ghno,ResultModel<DaryaftDTO> resultModel)
        {
            try {
                // Single() requires exactly one row with Active = 1 and p = 0 for this Ghno; zero
                // or several rows throw, and the catch below sets the message before rethrowing.
                DaryaftDTO Result = (ToolBox.RunTask<DaryaftDTO>(string.Format(@"select
c.MONAME as 'CustomerName'
,d.ghno as 'ghno'
,d.date as 'Date'
,s.user_name as 'UserName'
,d.naghd as 'PriceNaghd'
,d.tafif as 'Takhfifi'
from dar d 
inner join CUSTOMERS c on d.shmo = c.SHMO
inner join sys_users s on d.UserID = s.user_id
where d.Active = 1 and d.ghno = {0} and d.p = 0"
                    , Ghno))).Result.Single();

                // Both lists are created before filling, so they are empty rather than null when
                // no cheque or POS rows match.
                Result.CheckInfo = new List<CheckInfo>();
                Result.PosInfo = new List<PosInfo>();

                // @rdf_ is the highest Rdf_ among this Ghno's cheques whose chk_satus and mod are
                // not 8, or 1 when there are none, so only that one batch is returned; with rows
                // at Rdf_ 1, 2 and 3, only the Rdf_ 3 rows come back. The aliases come from nameof
                // and follow any rename of the CheckInfo properties, and Ghno is passed twice to
                // fill {0} and {6}.
                Result.CheckInfo.AddRange(await ToolBox.RunTask<CheckInfo>(string.Format(@"declare @rdf_ int = isnull((select MAX(g.Rdf_) from getchk g where g.ghno = {0} and g.chk_satus <> 8 and g.mod <> 8),1)
select
g.getchkmab as '{1}'
,g.shgetchk as '{2}'
,g.getchbank as '{3}'
,g.getchkshhes as '{4}'
,g.sardate as '{5}'
from getchk g
where g.ghno = {6} and g.Rdf_ = @rdf_ and g.chk_satus<>8 and g.mod <> 8",
Ghno,
nameof(CheckInfo.CheckPrice),
nameof(CheckInfo.CheckSerial),
nameof(CheckInfo.CheckBankName),
nameof(CheckInfo.CheckBankShhe),
nameof(CheckInfo.SarDate),
Ghno))); 

                // POS rows are tied to the receipt by p, ghno and Rdf_ together, and each row's
                // bank name and SHHE come from BANK through PosBankRdf.
                Result.PosInfo.AddRange(await ToolBox.RunTask<PosInfo>(string.Format(
@"select 
p.MabPos as 'PosPrice'
,b.BANKNAME as 'PosBankName'
,b.SHHE as 'PosBankShhe'
,p.ShPeigiri as 'PosShPeygiri'
from PosDetails p
inner join dar d on p.p = d.p and p.ghno = d.ghno and d.Rdf_ = p.Rdf_
inner join BANK b on p.PosBankRdf = b.RDF
where d.p = 0 and d.ghno = {0}", Ghno)));

                return Result;
            }
            catch {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور";
                // A bare throw rethrows the original exception with its stack trace once the
                // message is set.
                throw;
            }
            
        }

        public async Task<PishDaryaftDTO> AddPishDaryaft(int VisitorID, PishDaryaftDTO pishDaryaft, ResultModel<PishDaryaftDTO> resultModel,string PishDaryaftGUID)
        {
            try {
                pishDaryaft =await ServiceSettingsService.ProcessResult<PishDaryaftDTO>(pishDaryaft);
                // A caller-supplied GUID is looked up first; if a row with it already exists, its
                // GhnoPishDaryaft is returned and nothing is inserted, so resending the same
                // request adds no second record.
                if (PishDaryaftGUID != null)
                {
                    var Result = await ServiceSettingsService.ProcessResult<PishDaryaftDTO>(pishDaryaft);
                    // The outer isnull yields 0 when no row has this GUID, so the check below
                    // falls through to the insert.
                    Result.GhnoPishDaryaft = ToolBox.RunTaskExecuteScalar<int>("select isnull((select isnull(hp.GhnoPishDaryaft,0) from Hamrah.PishDaryaft hp where hp.PishDaryaftGUID = '" + SqlText(PishDaryaftGUID) + "'),0) as 'VisitID'").Result;
                    if(Result.GhnoPishDaryaft>0)
                      return Result;
                }
                // A supplied GUID that was not found is kept for the new row; a GUID is generated
                // only when none was given.
                PishDaryaftGUID ??= Guid.NewGuid().ToString();
                
                // The header goes in with its approval and rejection fields at their initial
                // values, and @ID captures its identity for the child INSERTs appended below;
                // those can only reference @ID because everything is sent as one batch.
                var str = string.Format(@"
INSERT [Hamrah].[PishDaryaft](
[Naghd], 
[Date], 
[Comment], 
[Shmo], 
[DateRecive], 
[Shfac], 
[VisitorID], 
[SysID], 
[ClockTime], 
[UserTaeedHesabdari], 
[DateTaeedHesabdari], 
[TaeedHesabdari], 
[UserRejectedHesabdari], 
[DateRejectedHesabdari], 
[Rejected], 
[RejectedComment], 
[GhnoInDar], 
[ExtraPrice]
,[PishDaryaftGUID]
)
VALUES (
{0}, 
N'{1}',
N'{2}', 
{3}, 
N'{4}', 
0, 
{5}, 
{6}, 
N'{7}', 
NULL, 
NULL, 
0, 
NULL, 
NULL, 
0,
'', 
0, 
{8}
,N'{9}'
)

declare @ID int 
set @ID = @@identity
"
,pishDaryaft.Naghd
,SqlText(pishDaryaft.Date)
,SqlText(pishDaryaft.Comment)
,pishDaryaft.Shmo
,SqlText(pishDaryaft.DateRecive)
,pishDaryaft.VisitorID
,pishDaryaft.SysID
,SqlText(pishDaryaft.ClockTime)
,pishDaryaft.Extra
,SqlText(PishDaryaftGUID));

                 
                // Each cheque, POS and multi-factor entry appends one INSERT; an empty list adds
                // nothing, while a null list makes foreach throw into the outer catch.
                foreach (var PishGetChk in pishDaryaft.checksList)
                {
                    str += ("\n\r"+ string.Format(@"INSERT [Hamrah].[PishDaryaftGetCheck](
[GhnoPishDaryaft], 
[sardate], 
[ShomareHesab], 
[BankName], 
[Shobe], 
[Serial], 
[Price])
VALUES (
@ID, 
N'{0}',
N'{1}', 
N'{2}', 
N'{3}', 
N'{4}', 
{5})",SqlText(PishGetChk.sardate),SqlText(PishGetChk.ShomareHesab),SqlText(PishGetChk.BankName),SqlText(PishGetChk.Shobe),SqlText(PishGetChk.Serial),PishGetChk.Price)+"\n\r");
                }

                foreach (var PishPos in pishDaryaft.posList)
                {
                    str += ("\n\r" + string.Format(@"INSERT [Hamrah].[PishDaryaftPos](
[GhnoPishDaryaft], 
[price], 
[PosBankRdf], 
[ShomarePeygiri])
VALUES (
@ID,  
{0},
{1}, 
N'{2}')",PishPos.price,PishPos.PosBankRdf,SqlText(PishPos.ShomarePeygiri)) + "\n\r");
                }

                foreach (var PishMultiFactor in pishDaryaft.multiFactorList)
                {
                    str += ("\n\r" + string.Format(@"INSERT [Hamrah].[PishDaryaftMultiFactor](
[GhnoPishDaryaft], 
[Shfacfo], 
[Price])
VALUES (
@ID, 
{0}, 
{1})", PishMultiFactor.Shfacfo, PishMultiFactor.Price) + "\n\r");
                }
                // Sends the header and all child inserts together as the single batch built above.
                await ToolBox.RunTaskExecuteNonQuery(str,0,true,nameof(AddPishDaryaft));
                var GuidParameters = new List<SqlParameter>();
                // The new number is read back by GUID, passed as a parameter rather than inline;
                // First() throws if no such row is found.
                pishDaryaft.GhnoPishDaryaft = ToolBox.RunTask<ToolBox.keyID<int>>("select GhnoPishDaryaft as ID from [Hamrah].[PishDaryaft] where PishDaryaftGUID = " + ToolBox.AddParameter(PishDaryaftGUID, GuidParameters), GuidParameters).Result.First().ID;
                


                // Conversion errors are caught here, so the saved pre-receipt is still returned;
                // resultModel then carries a message with its number and an error with code 200.
                try
                {
                   // This uses the VisitorID argument, not pishDaryaft.VisitorID, and a visitor
                   // with no DeviceSettings row counts as false.
                   var IsDeliveryGuy = ToolBox.RunTaskExecuteScalar<Boolean>(string.Format(@"select isnull((select DeliveryGuy from Hamrah.DeviceSettings where VisitorId = {0}),0) as 'DeliveryGuy'"
                        , VisitorID)).Result;

                    // Conversion runs only when the DTO asks for it and the visitor's device is
                    // flagged; with two plain booleans, & gives the same result as &&.
                    if (pishDaryaft.DeliveryGuy & IsDeliveryGuy)
                    {
                       
                        var data = $"exec PishDaryaftToDaryaft {pishDaryaft.GhnoPishDaryaft}";
                        await ToolBox.RunTaskExecuteNonQuery(data, 0, true, "DeliveryGuy_PishDaryaftToDaryaft");
                    }



                }
                catch(Exception ex)
                {
                    resultModel.Message = $"ثبت پيش دريافت با موفقيت انجام شد - تبديل پيش دريافت ({pishDaryaft.GhnoPishDaryaft}) با خطا مواجه شد لطفا به مجموعه اطلاع داده شود عمليات تبديل از سيستم انجام شود";
                    resultModel.Error = new ErrorsAction
                    {
                        code = 200,
                        message = ToolBox.DetailedException(ex).message
                    };
                }

                return pishDaryaft;
            }
            catch {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور";
                throw;
            }            
        }
    }
}
