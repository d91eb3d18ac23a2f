/*
 * Declares a contract for types that return a list of weld structure data.
 */
using System.Collections.Generic;

namespace pelnovel {
    public interface IConnectionWeld
    {
        List<Connection.weldStructureData> GetWeldStructureList();
    }
}
