// Stand-in for the Sagem.RalsalioKit matcher (outside code, not available): a small working
// matcher. A template holds a grid of ridge orientations (byte = angle * 256 / pi) and their
// coherence (0..255): "PK" a 16x16 grid, "CFV" a compact 8x8 grid (at most 170 bytes).
// Layout: 2 letters, columns, rows, orientations, coherences.
using System;

namespace Sagem.RalsalioKit
{
    /// <summary>
    /// Numbers line up with CALLAREL_IRalsalioKit.TemplateFormat (Pk, Cfv).
    /// </summary>
    public enum TemplateFormat
    {
        PK = 1,
        CFV_PK = 2,
    }

    public class Converter
    {
        /// <summary>
        /// Converts a one-finger template; a PK grid is folded 2x2 into the compact grid.
        /// </summary>
        public byte[] Convert(byte[] template, TemplateFormat inputFormat, int fingerCount, TemplateFormat outputFormat)
        {
            int n = Grid.Check(template, inputFormat);
            if (inputFormat == outputFormat)
                return (byte[])template.Clone();
            if (inputFormat != TemplateFormat.PK || outputFormat != TemplateFormat.CFV_PK)
                throw new ArgumentException("Unsupported conversion.");
            int m = n / 2;
            byte[] output = Grid.Create(TemplateFormat.CFV_PK, m);
            for (int r = 0; r < m; r++)
                for (int c = 0; c < m; c++)
                {
                    double x = 0, y = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        int k = (2 * r + i / 2) * n + 2 * c + i % 2;
                        double weight = template[4 + n * n + k], angle = template[4 + k] * Math.PI / 128;
                        x += weight * Math.Cos(angle);
                        y += weight * Math.Sin(angle);
                    }
                    double a = Math.Atan2(y, x);
                    output[4 + r * m + c] = (byte)((int)Math.Round((a < 0 ? a + 2 * Math.PI : a) * 128 / Math.PI) & 255);
                    output[4 + m * m + r * m + c] = (byte)Math.Min(255, Math.Round(Math.Sqrt(x * x + y * y) / 4));
                }
            return output;
        }
    }

    public interface IAuthenticator
    {
        int Authenticate(byte[] template1, byte[] template2);
    }

    public class Authenticator : IAuthenticator
    {
        /// <summary>
        /// Scores two compact templates 0..100 by how well their ridge orientations agree,
        /// each cell weighted by the lower of its two coherences.
        /// </summary>
        public int Authenticate(byte[] template1, byte[] template2)
        {
            int n = Grid.Check(template1, TemplateFormat.CFV_PK);
            if (Grid.Check(template2, TemplateFormat.CFV_PK) != n)
                throw new ArgumentException("Templates of different sizes.");
            double sum = 0, weights = 0;
            for (int k = 0; k < n * n; k++)
            {
                double weight = Math.Min(template1[4 + n * n + k], template2[4 + n * n + k]);
                sum += weight * Math.Cos((template1[4 + k] - template2[4 + k]) * Math.PI / 128);
                weights += weight;
            }
            return weights == 0 ? 0 : Math.Max(0, (int)Math.Round(100 * sum / weights));
        }
    }

    internal static class Grid
    {
        internal static byte[] Create(TemplateFormat format, int n)
        {
            byte[] template = new byte[4 + 2 * n * n];
            template[0] = (byte)(format == TemplateFormat.PK ? 'P' : 'C');
            template[1] = (byte)(format == TemplateFormat.PK ? 'K' : 'F');
            template[2] = template[3] = (byte)n;
            return template;
        }

        /// <summary>
        /// Returns the grid size; throws when the bytes are not a template of that format.
        /// </summary>
        internal static int Check(byte[] template, TemplateFormat format)
        {
            if (template == null || template.Length < 4)
                throw new ArgumentException("Not a template.");
            int n = template[2];
            byte[] header = Create(format, n);
            if (template[0] != header[0] || template[1] != header[1] || template[3] != n || template.Length != header.Length || n == 0)
                throw new ArgumentException("Not a " + format + " template.");
            return n;
        }
    }
}
