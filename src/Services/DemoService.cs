/*
 * Serves the demo flow: it lists program versions from the Programversions table and emails a demo
 * request to a fixed mailbox. Each method sets resultModel.Message and rethrows on failure; on
 * success, SendEmail returns a new ResultModel instead of the one passed in.
 */
using ZenneVan.Helper;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;

namespace ZenneVan.Services
{

    public class DemoService : IDemoService
    {
        public async Task<ProgramVersionDTO> GetProgramVersions(ResultModel<ProgramVersionDTO> resultModel)
        {
            var explaintext = string.Empty;
            try {
                ProgramVersionDTO resultData = new ProgramVersionDTO();
                // Blocks on .Result, then copies each row into a new Programversions that holds
                // only its ID and name.
                var data = ToolBox.RunTask<Programversions>("select ProgramVersionID ,[VersionName]" +
                                                            "from Programversions").Result;

                resultData.ProgramVersionInfo = data.Select(read => new Programversions
                {
                    ProgramVersionID = read.ProgramVersionID,
                    VersionName = read.VersionName
                }).ToList();

                return resultData;

            }
            catch (Exception ex) {
                // explaintext is never assigned, so the message is the fixed text alone.
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور"+ explaintext;
                throw ex;
            }
        }

        public ResultModel<bool> SendEmail(string Name, string Cell, string Address, string CompanyName, ResultModel<bool> resultModel)
        {
            try {
                ResultModel<bool> returnResult = new ResultModel<bool>();
                string fromMail = "sender@mailer.example";
                string fromCode = "<SMTP_PASSWORD>";


                using SmtpClient sc = new SmtpClient();
                // The using declaration disposes the client when the method exits, whether Send
                // succeeds or throws.
                sc.DeliveryMethod = SmtpDeliveryMethod.Network;
                sc.UseDefaultCredentials = false;
                sc.EnableSsl = true; // runtime encrypt the SMTP communications using SSL
                // Host and port come from Startup rather than being set here.
                sc.Host = Startup.SmtpHost;
                sc.Port = Startup.SmtpPort;
                sc.Credentials = new NetworkCredential(fromMail, fromCode);

                string subject = "درخواست دمو";
                string body = string.Format(@"نام و نام خانوادگي : {0}
تلفن : {1} 
آدرس : {2}
 نام شركت : {3}",Name,Cell,Address,CompanyName);
                // The message is sent from and to the same account, with the four form fields on
                // separate lines of the body.
                sc.Send(fromMail, fromMail, subject, body);
                // Status and Result are set only after Send has returned without throwing.
                returnResult.Status = true;
                returnResult.Result = true;
                return returnResult;
            }
            catch(Exception ex)
            {
                resultModel.Message = "خطا در فرستادن ميل";
                throw ex ;
            }

                   
        }
    }
}
