/*
 * Wraps one Tekla model Assembly, stored in a private field set once by the constructor.
 */
using System.Windows.Forms;

using Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using QuavaRa;

internal class AssemblyHolder
{
    private Assembly _assembly;

    public AssemblyHolder (Assembly a_assembly)
    {
        _assembly = a_assembly;
    }
}
