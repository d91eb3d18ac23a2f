/*
 * Declares one method returning a list of Connection.weldStructureData entries.
 */
using System.Collections.Generic;

namespace pelnovel
{
    public interface IConnectionWeld
    {
        List<Connection.weldStructureData> GetWeldStructureList();
    }
}
