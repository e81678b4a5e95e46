using System.Web;
using System.Web.Mvc;

namespace AlroTec.App_Files
{
    // Mono's response stream refuses to write an empty array: an empty file is sent with its headers only.
    public class MonoFileContentResult : FileContentResult
    {
        public MonoFileContentResult(byte[] fileContents, string contentType) : base(fileContents, contentType) {
        }

        protected override void WriteFile(HttpResponseBase response) {
            if (FileContents.Length > 0) {
                base.WriteFile(response);
            }
        }
    }
}
