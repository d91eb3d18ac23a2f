/*
 * Declares one method through which an implementing type returns its weld descriptions as a list
 * of weldStructureData records.
 */
using TSM = Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using System.Collections.Generic;
using Connection;

namespace pelnovel
{
	public interface IConnectionWeld
	{
		List<weldStructureData> GetWeldStructureList();
	}
}
