using System.Web;
using EVBERA.Web.CRM.Classes;

namespace EVBERA.Web.CRM.HttpHandlers
{
    /// <summary>
    /// Receives the telephony service's report of a finished call (posted fields number,
    /// direction in/out, duration in seconds, answered true/false) and stores it
    /// (~/Products/CRM/HttpHandlers/telephony.ashx).
    /// </summary>
    public class TelephonyHandler : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            var form = context.Request.Form;
            var number = (form["number"] ?? "").Trim();
            int duration;
            bool answered;
            context.Response.ContentType = "text/plain";
            if (context.Request.HttpMethod != "POST" || number == "" || !int.TryParse(form["duration"] ?? "0", out duration) || duration < 0
                || !bool.TryParse(form["answered"] ?? "true", out answered))
            {
                context.Response.StatusCode = 400;
                context.Response.Write("number, direction (in/out), duration (seconds) and answered (true/false) expected");
                return;
            }
            context.Response.Write(CallData.Add(number, form["direction"] == "out" ? "out" : "in", duration, answered));
        }
    }
}
