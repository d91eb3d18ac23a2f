using System.Collections.Generic;

/// <summary>
/// The strand matrix: one cell per layout position (row, column) holding the strand's size,
/// grade, pull, debond lengths at start and end, tube number and group. A later set for the same
/// position replaces the earlier one.
/// </summary>
internal class StrandLayoutEngine {
    private struct Cell {
        public string Size;
        public string Grade;
        public double Pull;
        public double DebondStart;
        public double DebondEnd;
        public int Tube;
        public int Group;
    }

    private Dictionary<long, Cell> cells;

    public StrandLayoutEngine() {
        this.cells = new Dictionary<long, Cell>();
    }

    private static long Key(int row, int column) {
        return ((long)row << 32) ^ (uint)column;
    }

    /// <summary>Sets the cell at row and column.</summary>
    public void SetCell(int row, int column, string size, string grade, double pull, double debondStart, double debondEnd, int tube, int group) {
        cells[Key(row, column)] = new Cell {
            Size = size, Grade = grade, Pull = pull, DebondStart = debondStart, DebondEnd = debondEnd, Tube = tube, Group = group
        };
    }

    /// <summary>Reads the cell at row and column back; false, with the values left as they were, where none was set.</summary>
    public bool TryGetCell(int row, int column, ref string size, ref string grade, ref double pull, ref double debondStart, ref double debondEnd, ref int tube, ref int group) {
        Cell cell;
        if (!cells.TryGetValue(Key(row, column), out cell)) {
            return false;
        }
        size = cell.Size;
        grade = cell.Grade;
        pull = cell.Pull;
        debondStart = cell.DebondStart;
        debondEnd = cell.DebondEnd;
        tube = cell.Tube;
        group = cell.Group;
        return true;
    }
}
