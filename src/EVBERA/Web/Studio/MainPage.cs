using System.Web.UI;

namespace EVBERA.Web.Studio
{
    /// <summary>
    /// Base of the portal's page classes. Mono's System.Web has no Control.ValidateRequestMode,
    /// which the generated pages set; this property takes the value there (request validation is
    /// off for the whole site in web.config).
    /// </summary>
    public class MainPage : Page
    {
        public new ValidateRequestMode ValidateRequestMode { get; set; }
    }
}
