using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ElmeVo
{
    /// <summary>
    /// The hook table the dialog names: one row a line, "cover;bar diameter;hook length;first
    /// hook length;second hook length" (';', ',' or tab between the values, '.' as the decimal
    /// sign); lines that are not five numbers (a heading) are skipped. A file that can't be read
    /// throws.
    /// </summary>
    public class StirrupsHurksDatabase
    {
        private readonly List<StirrupsHurksData> rows = new List<StirrupsHurksData>();

        public StirrupsHurksDatabase(string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] values = line.Split(new[] { ';', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                double[] numbers = new double[5];
                if (values.Length < 5)
                    continue;
                bool parsed = true;
                for (int i = 0; i < 5; i++)
                    parsed &= double.TryParse(values[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]);
                if (!parsed)
                    continue;
                rows.Add(new StirrupsHurksData { cover = numbers[0], diameter = numbers[1], hookLength = numbers[2], hookLength1 = numbers[3], hookLength2 = numbers[4] });
            }
        }

        /// <summary>
        /// The row of the bar diameter with the largest cover that the given cover still holds (the
        /// smallest cover where none fits); without a row for the diameter, hooks of five diameters.
        /// </summary>
        public StirrupsHurksData GetHookLength(double cover, double diameter)
        {
            StirrupsHurksData found = null;
            foreach (StirrupsHurksData row in rows)
            {
                if (row.diameter != diameter)
                    continue;
                bool fits = row.cover <= cover;
                bool foundFits = found != null && found.cover <= cover;
                if (found == null || (fits && (!foundFits || row.cover > found.cover)) || (!fits && !foundFits && row.cover < found.cover))
                    found = row;
            }
            return found ?? new StirrupsHurksData { cover = cover, diameter = diameter, hookLength = 5 * diameter, hookLength1 = 5 * diameter, hookLength2 = 5 * diameter };
        }

        public class StirrupsHurksData
        {
            public double cover;
            public double diameter;
            public double hookLength;
            public double hookLength1;
            public double hookLength2;
        }
    }
}
