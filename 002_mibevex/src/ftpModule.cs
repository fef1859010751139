using System;
using System.IO;
using System.Net;

namespace mibevex
{
    /// <summary>
    /// Uploads to the FTP server at the OA server's address: documents to "library"
    /// (uploadfileForm), drawings to "parts" (uploadparts). The OA serves them as download/&lt;folder&gt;/.
    /// </summary>
    static class ftpModule
    {
        static string ftpServer = "";
        static string ftpFolder = "";
        static NetworkCredential ftpUser = new NetworkCredential("anonymous", "mibevex@");

        /// <summary>
        /// Logs in to ftp://server/folder/ and keeps both for UploadFile; false when the server
        /// cannot be reached or has no such folder.
        /// </summary>
        public static bool Logined(string server, string folder)
        {
            try
            {
                var req = (FtpWebRequest)WebRequest.Create("ftp://" + server + "/" + folder + "/");
                req.Credentials = ftpUser;
                req.Method = WebRequestMethods.Ftp.ListDirectory;
                req.GetResponse().Close();
            }
            catch (Exception)
            {
                return false;
            }
            ftpServer = server;
            ftpFolder = folder;
            return true;
        }

        /// <summary>
        /// Sends localPath as remoteName into the folder of the last Logined (appended to an
        /// existing file when append is true); the message names the file, then 上传成功 or 上传失败.
        /// </summary>
        public static string UploadFile(string localPath, string remoteName, bool append)
        {
            try
            {
                var req = (FtpWebRequest)WebRequest.Create("ftp://" + ftpServer + "/" + ftpFolder + "/" + Uri.EscapeDataString(remoteName));
                req.Credentials = ftpUser;
                req.Method = append ? WebRequestMethods.Ftp.AppendFile : WebRequestMethods.Ftp.UploadFile;
                req.UseBinary = true;
                byte[] data = File.ReadAllBytes(localPath);
                using (Stream s = req.GetRequestStream())
                    s.Write(data, 0, data.Length);
                req.GetResponse().Close();
                return "文件" + remoteName + "上传成功！";
            }
            catch (Exception ex)
            {
                return "文件" + remoteName + "上传失败：" + ex.Message;
            }
        }
    }
}
