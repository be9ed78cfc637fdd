// Stand-in for the outside DotNetBarcode library: only the members FormSendQRCode uses.
// The QR code itself comes from the NuGet package QRCoder; the modules are drawn here with
// FillRectangle so that no QRCoder renderer (and no GDI+ quirk under Mono) is involved.
using System;
using System.Drawing;
using QRCoder;

public class DotNetBarcode
{
    public enum Types
    {
        QRCode,
    }

    public Types Type { get; set; } = Types.QRCode;

    // The real library prints the check digit under linear bar codes; a QR code has none.
    public bool PrintCheckDigitChar { get; set; }

    /// <summary>
    /// text の QR コードを (x, y, width, height) の矩形に描く (正方形、左上寄せ、余白込み)
    /// </summary>
    public void WriteBar(string text, int x, int y, int width, int height, Graphics g)
    {
        using (var generator = new QRCodeGenerator())
        using (var data = generator.CreateQrCode(text ?? "", QRCodeGenerator.ECCLevel.M))
        {
            var matrix = data.ModuleMatrix;
            int count = matrix.Count;
            float side = Math.Min(width, height);
            float cell = side / count;

            g.FillRectangle(Brushes.White, x, y, side, side);
            for (int row = 0; row < count; row++)
            {
                for (int col = 0; col < count; col++)
                {
                    if (matrix[row][col])
                        g.FillRectangle(Brushes.Black, x + col * cell, y + row * cell, cell, cell);
                }
            }
        }
    }
}
