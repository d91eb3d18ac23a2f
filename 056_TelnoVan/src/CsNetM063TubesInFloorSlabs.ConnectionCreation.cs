/*
 * Creates Tekla connections between the cut pipes of two LevelChange objects and gathers the
 * resulting parts into a Connections collection. Both creators turn an integer direction into an
 * up vector, load attributes from a file and insert the connection with the first pipe as primary.
 * They then walk the connection's children twice: once to tag matching children with a user
 * property, and once to append them to partsForConnection between the two pipes.
 * CreateConnectionWithAttributes works in the global work plane and restores the caller's plane
 * afterwards. CreateConnection2 keeps the current plane and retries with the pipes swapped if
 * insertion fails.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Connection = Tekla.Structures.Model.Connection;
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        #region Private methods

        /// <summary>
        /// Appends to result every entry that is not exactly "", keeping order; a null entry is not
        /// equal to "" and is added. Example: {"a", "", "b"} appends "a" then "b".
        /// </summary>
        private static void AddNonEmptyStrings(string[] values, ref List<string> result)
        {
            foreach (var value in values)
            {
                if (value != "")
                    result.Add(value);
            }
        }

        /// <summary>
        /// Maps a direction code to an axis vector of length 1000; codes 0 and 3 both give +Z. Any
        /// code outside 0–6 leaves the vector as passed in, which the callers create as new
        /// Vector().
        /// </summary>
        private void GetDirectionVector(int direction, ref Vector vector)
        {
            switch (direction)
            {
                case 0:
                    vector = new Vector(0, 0, 1000);
                    break;
                case 1:
                    vector = new Vector(1000, 0, 0);
                    break;
                case 2:
                    vector = new Vector(-1000, 0, 0);
                    break;
                case 3:
                    vector = new Vector(0, 0, 1000);
                    break;
                case 4:
                    vector = new Vector(0, 0, -1000);
                    break;
                case 5:
                    vector = new Vector(0, 1000, 0);
                    break;
                case 6:
                    vector = new Vector(0, -1000, 0);
                    break;
            }
        }

        /// <summary>
        /// Remaps a face index, for example 3 becomes 6 and 0 becomes 7; any index outside 0–6
        /// leaves result unchanged.
        /// </summary>
        private void MapFaceIndex(int index, ref int result)
        {
            switch (index)
            {
                case 0:
                    result = 7;
                    break;
                case 1:
                    result = 0;
                    break;
                case 2:
                    result = 1;
                    break;
                case 3:
                    result = 6;
                    break;
                case 4:
                    result = 5;
                    break;
                case 5:
                    result = 3;
                    break;
                case 6:
                    result = 4;
                    break;
            }
        }

        private void CreateConnectionWithAttributes(LevelChange first, LevelChange second, string name, string attributeFile, int direction, ref Connections connections)
        {
            // Keeps the caller's work plane so it can be restored at the end, and switches to the
            // global plane so the up vector is read in global coordinates.
            var originalPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            Vector upVector = new Vector();
            GetDirectionVector(direction, ref upVector);
            var connection = new Connection();
            connection.Name = name;
            connection.Number = -1;
            connection.LoadAttributesFromFile(attributeFile);

            // Direction 0 lets the connection pick its own orientation, and the up vector is not
            // assigned; every other code fixes the orientation to the mapped vector.
            if (direction == 0)
                connection.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_BASIC;
            else
            {
                connection.UpVector = upVector;
                connection.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_NA;
            }
            connection.SetPrimaryObject(first.cuttedPipe);
            connection.SetSecondaryObject(second.cuttedPipe);
            connection.Insert();
            connections.partsForConnection.Add(first.cuttedPipe);

            // GetChildren is called once per pass because SetBeamUserProperty consumes the
            // enumerator it is given. This leaves partsForConnection ordered as first pipe,
            // matching children, second pipe.
            if (connection.GetChildren() != null)
            {
                SetBeamUserProperty(connection.GetChildren());
                CollectBeams(connection.GetChildren(), ref connections);
            }
            connections.partsForConnection.Add(second.cuttedPipe);

            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalPlane);
        }

        /// <summary>
        /// Unlike CreateConnectionWithAttributes, this leaves the current work plane in place, so
        /// the up vector is interpreted in whatever plane is active.
        /// </summary>
        private void CreateConnection2(LevelChange first, LevelChange second, string attributeFile, int direction, ref Connections connections)
        {
            Vector upVector = new Vector();
            GetDirectionVector(direction, ref upVector);
            var connection = new Connection();

            connection.Name = StringResolver.LookupString(7654);
            connection.Number = 89;
            connection.LoadAttributesFromFile(attributeFile);
            // default(PositionTypeEnum) is the enum member whose value is zero.
            connection.PositionType = default(PositionTypeEnum);
            if (direction == 0)
                connection.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_BASIC;
            else
            {
                connection.UpVector = upVector;
                connection.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_NA;
            }
            connection.SetPrimaryObject(first.cuttedPipe);
            connection.SetSecondaryObject(second.cuttedPipe);
            // If insertion with the first pipe as primary fails, the roles are swapped and
            // insertion is tried once more. The result of the second attempt is not checked.
            if (!connection.Insert())
            {
                connection.SetPrimaryObject(second.cuttedPipe);
                connection.SetSecondaryObject(first.cuttedPipe);
                connection.Insert();
            }

            SetBeamUserProperty(connection.GetChildren());
            connections.partsForConnection.Add(first.cuttedPipe);
            CollectBeams(connection.GetChildren(), ref connections);
            connections.partsForConnection.Add(second.cuttedPipe);
        }

        /// <summary>
        /// Appends each child whose ToString matches the looked-up string, cast to Beam, to
        /// partsForConnection in enumeration order.
        /// </summary>
        private void CollectBeams(ModelObjectEnumerator children, ref Connections connections)
        {
            while (children.MoveNext())
            {
                ModelObject child = children.Current;
                if (child.ToString() == StringResolver.LookupString(5382))
                {
                    Beam beam = child as Beam;
                    connections.partsForConnection.Add(beam);
                }
            }
        }

        /// <summary>
        /// Sets the integer user property to 1 on each child whose ToString matches the looked-up
        /// string. A null enumerator does nothing.
        /// </summary>
        private void SetBeamUserProperty(ModelObjectEnumerator children)
        {
            if (children != null)
            {
                while (children.MoveNext())
                {
                    ModelObject child = children.Current;
                    if (child.ToString() == StringResolver.LookupString(5382))
                    {
                        int value = 1;
                        Beam beam = child as Beam;
                        beam.SetUserProperty(StringResolver.LookupString(7634), value);
                    }
                }
            }
        }

        #endregion
    }
}
