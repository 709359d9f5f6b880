/*
 * Sends a complaint as a multipart/form-data body built by hand in memory. First come the package,
 * user, channel and form fields as text parts, then each chosen image as a "file" part, then the
 * closing boundary. It reads CurrentPackage, CurrentChannel and CurrentUserName from CommonHelper,
 * so Initialize must have run first. The work runs on a pool thread, and the task's result is true
 * only when the service replies with code 200.
 */
using Newtonsoft.Json.Linq;
using TorlaVexTools.Web;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace RalreVo.Models
{
    public sealed class ComplaintHelper
    {
        private const string ComplaintsUrl = "https://feedback.jalbera.com/Statistics_branch/api/saveUserComplaints";
        private const string Boundary = "WebKitFormBoundaryVFAV6iACjwkGHYYK";

        public static Task<bool> Complaint(string reasons, string phoneNo, string orderNo, IEnumerable<ImageInfo> imageInfos)
        {
            return Task.Run(() =>
            {
                // Version and channel lines are appended to the reason text, so they travel inside
                // the reasons field.
                reasons += $"\r\n版本号:{PackageHelper.CurrentVersion}\r\n渠道:{CommonHelper.CurrentChannel.ToString()}";

                using (var ms = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(ms))
                    {
                        var datas = new Dictionary<string, string>
                        {
                            { "appBundle", CommonHelper.CurrentPackage.PackageName },
                            { "appName", CommonHelper.CurrentPackage.DisplayName },
                            { "userId", CommonHelper.CurrentUserName },
                            { "systemType", "windows" },
                            { "reasons", reasons },
                            { "phoneNo", phoneNo },
                            { "orderNo", orderNo }
                        };

                        var sb = new StringBuilder();
                        foreach (var item in datas)
                        {
                            // Each field is a part made of a boundary line, a Content-Disposition
                            // header, a blank line and the value. A null value, such as a missing
                            // order number, appends nothing and gives an empty field.
                            sb.Append("--").Append(Boundary).Append("\r\n");
                            sb.Append("Content-Disposition: form-data; name=\"").Append(item.Key).Append("\"\r\n\r\n");
                            sb.Append(item.Value).Append("\r\n");
                        }
                        writer.Write(Encoding.UTF8.GetBytes(sb.ToString()));

                        foreach (var info in imageInfos)
                        {
                            // Entries without a real file are skipped, including the placeholder
                            // whose FilePath is null.
                            if (File.Exists(info.FilePath))
                            {
                                writer.Write(Encoding.UTF8.GetBytes("--" + Boundary + "\r\n"));
                                string fileName = Path.GetFileName(info.FilePath);
                                writer.Write(Encoding.UTF8.GetBytes("Content-Disposition: form-data; name=\"file\"; filename=\"" + fileName + "\""));
                                writer.Write(Encoding.UTF8.GetBytes("\r\n\r\n"));
                                writer.Write(File.ReadAllBytes(info.FilePath));
                                writer.Write(Encoding.UTF8.GetBytes("\r\n"));
                            }
                        }
                        // The closing delimiter ends with "--", and its boundary text must match
                        // the one given in the Content-Type header.
                        writer.Write(Encoding.UTF8.GetBytes("--" + Boundary + "--\r\n"));
                        writer.Flush();

                        using (var client = new HttpWebClient())
                        {
                            client.Headers[System.Net.HttpRequestHeader.ContentType] = "multipart/form-data;boundary=" + Boundary;
                            client.Headers[System.Net.HttpRequestHeader.KeepAlive] = "true";
                            client.Headers[System.Net.HttpRequestHeader.Accept] = "*/*";
                            var buffer = client.UploadData(ComplaintsUrl, ms.ToArray());
                            var response = JObject.Parse(Encoding.UTF8.GetString(buffer, 0, buffer.Length));
                            // Success needs a "code" member whose text is "200". A number 200 and
                            // a string "200" both pass.
                            return response.ContainsKey("code") && response["code"]?.ToString() == "200";
                        }
                    }
                }
            });
        }
    }
}
