// Stand-in for the EvdeVik backend on net10.0: writes a small valid PDF 1.4 by hand (Helvetica,
// A4 pages of text lines, cross-reference table with byte offsets). No PDF package. Not the backend's code.
using System.Text;

namespace EvdeVikServer;

public static class Pdf
{
    const int LinesPerPage = 48;
    static readonly Encoding Latin1 = Encoding.Latin1;

    public static byte[] Build(string title, IReadOnlyList<string> lines)
    {
        var pages = new List<List<string>>();
        for (var i = 0; i < Math.Max(1, lines.Count); i += LinesPerPage) pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());

        // Objects: 1 catalog, 2 page tree, 3 font, 4 info, then a page and its content stream per page.
        var objects = new List<string>
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            $"<< /Type /Pages /Kids [{string.Join(" ", pages.Select((_, i) => $"{5 + 2 * i} 0 R"))}] /Count {pages.Count} >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            $"<< /Title ({Escape(title)}) /Producer (EvdeVikServer) >>",
        };
        for (var p = 0; p < pages.Count; p++)
        {
            var content = new StringBuilder("BT\n");
            if (p == 0) content.Append($"/F1 16 Tf 50 800 Td ({Escape(title)}) Tj 0 -28 Td\n/F1 10 Tf 14 TL\n");
            else content.Append("/F1 10 Tf 14 TL 50 800 Td\n");
            foreach (var line in pages[p]) content.Append($"({Escape(line)}) Tj T*\n");
            content.Append($"ET\nBT /F1 8 Tf 50 30 Td (Page {p + 1} of {pages.Count}) Tj ET\n");
            var stream = content.ToString();
            objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {6 + 2 * p} 0 R >>");
            objects.Add($"<< /Length {Latin1.GetByteCount(stream)} >>\nstream\n{stream}endstream");
        }

        using var output = new MemoryStream();
        void Write(string s) { var b = Latin1.GetBytes(s); output.Write(b, 0, b.Length); }
        Write("%PDF-1.4\n%\xE2\xE3\xCF\xD3\n");
        var offsets = new List<long>();
        for (var i = 0; i < objects.Count; i++)
        {
            offsets.Add(output.Position);
            Write($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        var xref = output.Position;
        Write($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
        foreach (var offset in offsets) Write($"{offset:D10} 00000 n \n");
        Write($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R /Info 4 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return output.ToArray();
    }

    /// <summary>Escapes PDF string delimiters; characters outside Latin-1 become '?'.</summary>
    static string Escape(string s)
    {
        var sb = new StringBuilder();
        foreach (var c in s)
        {
            if (c is '(' or ')' or '\\') sb.Append('\\').Append(c);
            else if (c == '\t') sb.Append("    ");
            else if (c < 32) continue;
            else sb.Append(c > 255 ? '?' : c);
        }
        return sb.ToString();
    }
}
