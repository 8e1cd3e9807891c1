/*
 * The web view that WebPdfPage shows a PDF file in; its Source is the file's path.
 */
namespace EvdeVik.Helpers.Elements;

public class PdfWebView : WebView
{
}
