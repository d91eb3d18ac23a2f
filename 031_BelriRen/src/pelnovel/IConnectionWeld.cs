/*
 * Declares a contract for types that supply weld data as a list.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Model.UI;

namespace pelnovel
{
    public interface IConnectionWeld
    {
        /// <summary>
        /// Each element is Connection.weldStructureData.
        /// </summary>
        List<Connection.weldStructureData> GetWeldStructureList();
    }
}
