using System.Globalization;
using System.Net;

namespace Garteren.Helpers
{
    public static class HtmlHelper
    {
        // A page that embeds the url in an iframe of the given size.
        public static string getHtml(string url, double ancho, double alto)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "<html><body style=\"margin:0\"><iframe src=\"{0}\" width=\"{1}\" height=\"{2}\" frameborder=\"0\" allowfullscreen></iframe></body></html>",
                WebUtility.HtmlEncode(url), ancho, alto);
        }
    }
}
