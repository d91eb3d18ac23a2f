using System.Collections.Generic;

namespace SoldaLix
{
    /// <summary>
    /// One line of the marking: the texts of marks 1 to 3 and the position text of a bar, how many
    /// selected bars share them, where the symbols stand in each mark text, and where the pull-out
    /// element stands in mark 3. The member names are those RGMarking calls.
    /// </summary>
    public class MarkGroup
    {
        private string mark1Text;
        private string mark2Text;
        private string mark3Text;
        private string positionText;
        private int count;
        private int pulloutIndex;
        private double pulloutCentre;
        private List<int>[] symbolIndices = { new List<int>(), new List<int>(), new List<int>() };
        private List<symbolObject>[] symbols = { new List<symbolObject>(), new List<symbolObject>(), new List<symbolObject>() };

        public MarkGroup(string mark1, string mark2, string mark3, string position, int count, int pulloutIndex)
        {
            mark1Text = mark1;
            mark2Text = mark2;
            mark3Text = mark3;
            positionText = position;
            this.count = count;
            this.pulloutIndex = pulloutIndex;
        }

        /// <summary>Mark 1 text.</summary>
        public string GetMark1Text() { return mark1Text; }

        /// <summary>Mark 2 text.</summary>
        public string GetMark2Text() { return mark2Text; }

        /// <summary>Mark 3 text.</summary>
        public string GetMark3Text() { return mark3Text; }

        /// <summary>Position text of the bar.</summary>
        public string GetPositionText() { return positionText; }

        /// <summary>Number of bars with these texts.</summary>
        public int GetCount() { return count; }

        /// <summary>Places of the "_" symbol placeholders in the text of mark 1, 2 or 3.</summary>
        public List<int> GetSymbolIndices(int mark) { return symbolIndices[mark - 1]; }

        /// <summary>The symbols of mark 1, 2 or 3, in step with GetSymbolIndices.</summary>
        public List<symbolObject> GetSymbols(int mark) { return symbols[mark - 1]; }

        /// <summary>Place of the pull-out separator in the mark 3 text; -1 when there is none.</summary>
        public int GetPulloutIndex() { return pulloutIndex; }

        /// <summary>Centre of the pull-out element along mark 3 (set by SetPulloutCentre).</summary>
        public double GetPulloutCentre() { return pulloutCentre; }

        public void SetCount(int value) { count = value; }

        public void SetSymbolIndices(List<int> mark1, List<int> mark2, List<int> mark3)
        {
            symbolIndices = new[] { mark1, mark2, mark3 };
        }

        public void SetSymbols(List<symbolObject> mark1, List<symbolObject> mark2, List<symbolObject> mark3)
        {
            symbols = new[] { mark1, mark2, mark3 };
        }

        public void SetPulloutCentre(double value) { pulloutCentre = value; }

        /// <summary>Moves the pull-out separator on by the length of a prefix put before mark 3.</summary>
        public void ShiftPulloutIndex(int length) { pulloutIndex += length; }

        /// <summary>Puts the prefix (the bar count) before each mark text that is not empty.</summary>
        public void AddPrefix(string prefix)
        {
            if (mark1Text != "") mark1Text = prefix + mark1Text;
            if (mark2Text != "") mark2Text = prefix + mark2Text;
            if (mark3Text != "") mark3Text = prefix + mark3Text;
        }

        /// <summary>Moves the symbol places on by the length of the prefix put before the texts.</summary>
        public void ShiftSymbolIndices(int length)
        {
            foreach (List<int> indices in symbolIndices)
                for (int i = 0; i < indices.Count; i++)
                    indices[i] += length;
        }

        /// <summary>True when the other group's texts differ from these.</summary>
        public bool DiffersFrom(MarkGroup other)
        {
            return mark1Text != other.mark1Text || mark2Text != other.mark2Text || mark3Text != other.mark3Text || positionText != other.positionText;
        }

        /// <summary>One bar more.</summary>
        public void AddBar() { count++; }
    }
}
