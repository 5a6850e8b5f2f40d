/*
 * Uploads a file to an FTP server through FtpWebRequest, using the address and credentials given
 * at construction. Upload first sends MKD for each folder level of Address, then DELE for the
 * target file, and then STOR with the stream's bytes. Errors in the first two steps are swallowed,
 * so an existing folder or a missing file does not stop the upload, while a failed STOR throws to
 * the caller.
 */
using System;
using System.IO;
using System.Net;

namespace ZenneVan.Helper;

class FTPHelper
{
    public FTPHelper(string address, string login, string password)
    {
        Address = address;
        Login = login;
        Password = password;
    }
    private void CreateFTPDirectory()
    {
        var arr = Address.Split('/');
        int count = 0;
        string tmpString = "";
        foreach (var d in arr)
        {
            count++;
            tmpString = tmpString + d;
            if (count <= 3)
            {
                tmpString = tmpString + "/";
                continue;
            }
            try
            {
                var request = (FtpWebRequest)WebRequest.Create(new Uri(tmpString));

                request.Method = "MKD";
                request.Credentials = new NetworkCredential(Login, Password);
                request.UsePassive = true;
                request.UseBinary = true;
                request.KeepAlive = false;
                var response = (FtpWebResponse)request.GetResponse();
                var ftpStream = response.GetResponseStream();

                ftpStream.Close();
                response.Close();
            }
            catch
            {

            }
            tmpString = tmpString + "/";

        }
    }

    public bool Upload(MemoryStream stream, string fileName)
    {
        try
        {
            
            CreateFTPDirectory();
			// The result is ignored: delete returns false when the file is absent or DELE fails,
			// and STOR then creates the file.
			delete(fileName);
			var request = (FtpWebRequest)WebRequest.Create(Address + "/" + fileName);

            request.Method = "STOR";
            request.Credentials = new NetworkCredential(Login, Password);
            request.UseBinary = true;

            // Reads Length bytes starting from the current position, so the caller must pass a
            // stream at position 0, as a new MemoryStream over a byte array is; the caller's
            // stream is closed here.
            byte[] fileContents = new byte[stream.Length];
            stream.Read(fileContents, 0, fileContents.Length);
            stream.Close();

            var requestStream = request.GetRequestStream();
            requestStream.Write(fileContents, 0, fileContents.Length);
            requestStream.Close();
            var response = (FtpWebResponse)request.GetResponse();
            Console.WriteLine("Upload File Complete, status {0}", response.StatusDescription);

            response.Close();

            return true;


        }
        catch (Exception)
        {
            throw;
        }
    }

    public bool delete(string fileName)
    {
        try
        {
            var reqFTP = (FtpWebRequest)WebRequest.Create(Address + "/" + fileName);
            reqFTP.Method = "DELE";
            reqFTP.Credentials = new NetworkCredential(Login, Password);
            using (var response = (FtpWebResponse)reqFTP.GetResponse())
            {
                string status = response.StatusDescription;
                Console.WriteLine("Delete File Complete, status {0}", status);
            }

            return true;


        }
        catch (Exception)
        {
            return false;
        }
    }
    public string Address { get; set; }
    public string Login { get; set; }
    public string Password { get; set; }
}
