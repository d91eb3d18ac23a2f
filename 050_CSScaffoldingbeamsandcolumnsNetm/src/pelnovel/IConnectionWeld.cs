/*
 * Declares a source for a list of weld structure data records.
 */
using System.Collections.Generic;

namespace pelnovel
{
    public interface IConnectionWeld
    {
    List<Connection.weldStructureData> GetWeldStructureList();
    }
}
