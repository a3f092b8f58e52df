using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace tassTox64Labels
{
class Program
{ // Write a label address file in .lab format for TassTox64-generated code.
    static void Main(string[] args)
    {
        var inLines = File.ReadAllLines(args[0]);
        var outLines = new List<string>(inLines.Length);

        foreach (var inLine in inLines)
        {
            var lineParts = inLine.Split(
                new char[] { '=' });
            if (lineParts.Length < 2)
                continue; // skip lines with no '=' sign.
            lineParts[0] = lineParts[0].Trim();
            lineParts[1] = lineParts[1].Trim();
            // Lines here have at least one '=', so reading the first character cannot fail. The
            // check uses the raw line, not the trimmed label.
            if (inLine[0] == 'k' || inLine[0] == 'K')
                continue; // skip constants.

            int address = 0;
            if (!int.TryParse(lineParts[1], out address))
            { // resort to hexadecimal number
                lineParts[1] = lineParts[1].Remove(0, 1); // remove leading '$' sign
                // If this parse also fails, address ends up as 0, because TryParse always sets its
                // out value.
                int.TryParse(
                    lineParts[1],
                    NumberStyles.HexNumber,
                    CultureInfo.InvariantCulture,
                    out address);
            }

            // The hex address is not padded, so 255 prints as C:FF.
            string outLine = string.Format(
                "al C:{0:X} .{1:S}", // example: al C:DEFA .label
                address,            // DEFA, 57082 == 0xDEFA
                lineParts[0]);        // label
            outLines.Add(outLine);
        }

        File.WriteAllLines(args[1], outLines.ToArray());
    }
}
}
