/*
 * Fits tiled surface treatments made from brick settings onto a wall part and writes their
 * attributes. Contour points are first moved onto layout limits, slots and opening bounds by
 * AdjustPoint and MovePointToLimits, then cleaned by RemoveRedundantPoints. InsertSurfaceTreatment
 * creates the treatment in the model and then modifies it to set its final depth and polygon.
 * SetSurfaceProperties or SetBrickProperties then write the user attributes, and ParseColor turns
 * dash-separated colour text into one packed number. All of these share the `layout`, `settings`
 * and `model` fields of the class, and `scanMode` decides which side counts as front.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class Actions : PluginBase
    {
        /// <summary>
        /// Changes the point in place. A top point lying at the bottom limit is set to exactly that
        /// value first, so the tests in MovePointToLimits compare against the limit itself. Any Z
        /// that still ends up below the bottom limit is then raised to it, so the result never lies
        /// under BottomLimit.
        /// </summary>
        private void AdjustPoint(Solid solid, Point point, bool isTop)
        {
            if (isTop && Compare.EQ(point.Z, this.layout.BottomLimit))
                point.Z = this.layout.BottomLimit;
            this.MovePointToLimits(point, solid, isTop);
            if (Compare.LT(point.Z, this.layout.BottomLimit))
                point.Z = this.layout.BottomLimit;
        }

        /// <summary>
        /// Tells whether a contour lists the points it shares with the stored treatment polygon in
        /// the same order. It takes two shared points and compares their positions in both lists. X
        /// is rounded to whole units, and for the fallback and second searches Z is rounded as
        /// well.
        /// </summary>
        private bool HasSameDirection(Contour contour, SurfaceTreatment treatment)
        {
            // Reads the treatment back from the model, so the comparison uses the polygon as the
            // model holds it and not the one held by the caller.
            SurfaceTreatment surfaceTreatment = (SurfaceTreatment)this.model.SelectModelObject(treatment.Identifier);
            ArrayList modelPoints = surfaceTreatment.Polygon.ContourPoints;
            ArrayList contourPoints = contour.ContourPoints;
            // -1 means no shared point has been found yet. The contour side starts at 0 because
            // the first search only tries contour point 0.
            int firstModelIndex = -1;
            int firstContourIndex = 0;
            foreach (Point point in modelPoints)
            {
                if (Compare.EQ(Math.Round(point.X, 0), Math.Round(((Point)contourPoints[0]).X, 0)) && Compare.EQ(point.Z, ((Point)contourPoints[0]).Z))
                {
                    firstModelIndex = modelPoints.IndexOf(point);
                    break;
                }
            }
            // Fallback used when contour point 0 has no match. The inner break leaves only the
            // inner loop, so each later contour point that matches overwrites the earlier result
            // and the last match found is kept.
            if (firstModelIndex == -1)
            {
                foreach (Point contourPoint in contourPoints)
                {
                    foreach (Point modelPoint in modelPoints)
                    {
                        if (Compare.EQ(Math.Round(modelPoint.X, 0), Math.Round(contourPoint.X, 0)) && Compare.EQ(Math.Round(modelPoint.Z, 0), Math.Round(contourPoint.Z, 0)))
                        {
                            firstModelIndex = modelPoints.IndexOf(modelPoint);
                            firstContourIndex = contourPoints.IndexOf(modelPoint);
                            break;
                        }
                    }
                }
            }
            int secondModelIndex = -1;
            int secondContourIndex = -1;
            bool found = false;
            // Looks for a second shared point, skipping the contour index already used. The
            // `found` flag stops the outer loop at the first hit.
            for (int index = 0; index < contourPoints.Count; ++index)
            {
                if (found)
                    break;
                if (index != firstContourIndex)
                {
                    foreach (Point point in modelPoints)
                    {
                        if (Compare.EQ(Math.Round(point.X, 0), Math.Round(((Point)contourPoints[index]).X, 0)) && Compare.EQ(Math.Round(point.Z, 0), Math.Round(((Point)contourPoints[index]).Z, 0)))
                        {
                            secondModelIndex = modelPoints.IndexOf(point);
                            secondContourIndex = contourPoints.IndexOf(contourPoints[index]);
                            found = true;
                            break;
                        }
                    }
                }
            }
            // Both indices rising or both falling means the same direction. Example: first match
            // at model 2 / contour 0 and second at model 3 / contour 1 gives true, while a second
            // match at model 1 / contour 1 gives false. If no second match exists, both second
            // indices stay -1, so any first match with indices of at least 0 passes the "greater"
            // test and returns true. If there was no first match either, the result is false.
            if (firstModelIndex < secondModelIndex && firstContourIndex < secondContourIndex)
                return true;
            if (firstModelIndex > secondModelIndex && firstContourIndex > secondContourIndex)
                return true;
            return false;
        }

        /// <summary>
        /// Moves a point in place in a fixed order. Each step sees the coordinates left by the
        /// steps before it, so changing the order changes the result. The X axis runs mirrored: the
        /// solid's maximum X goes to LeftLimit and its minimum X to RightLimit, and every clamp
        /// below keeps X between RightLimit (low) and LeftLimit (high).
        /// </summary>
        private void MovePointToLimits(Point point, Solid solid, bool isTop)
        {
            if (Compare.EQ(point.Z, solid.MaximumPoint.Z))
                point.Z = this.layout.TopLimit;
            if (Compare.EQ(point.Z, solid.MinimumPoint.Z))
                point.Z = this.layout.BottomLimit;
            // A settings value of 1 for the matching corner, top or bottom as chosen by isTop,
            // keeps that side's X where it is instead of snapping it to the layout limit.
            bool useRightLimit = true;
            bool useLeftLimit = true;
            if (this.settings.RiTopCoComBox == 1 && isTop)
                useRightLimit = false;
            if (this.settings.LeftTopCoComBox == 1 && isTop)
                useLeftLimit = false;
            if (this.settings.RiBotCoComBox == 1 && !isTop)
                useRightLimit = false;
            if (this.settings.LeftBotCoComBox == 1 && !isTop)
                useLeftLimit = false;
            if (Compare.EQ(point.X, solid.MaximumPoint.X) && useLeftLimit)
                point.X = this.layout.LeftLimit;
            if (Compare.EQ(point.X, solid.MinimumPoint.X) && useRightLimit)
                point.X = this.layout.RightLimit;
            // A slot is used only when both of its ends are set. A point on the slot's start line
            // is carried to the end's Z (upper and lower slots) or X (left and right slots).
            if (this.layout.UpperSlot.StartPoint != (Point)null && this.layout.UpperSlot.EndPoint != (Point)null && Compare.EQ(point.Z, this.layout.UpperSlot.StartPoint.Z))
                point.Z = this.layout.UpperSlot.EndPoint.Z;
            if (this.layout.LowerSlot.StartPoint != (Point)null && this.layout.LowerSlot.EndPoint != (Point)null && Compare.EQ(point.Z, this.layout.LowerSlot.StartPoint.Z))
                point.Z = this.layout.LowerSlot.EndPoint.Z;
            if (this.layout.LeftSlot.StartPoint != (Point)null && this.layout.LeftSlot.EndPoint != (Point)null && Compare.EQ(point.X, this.layout.LeftSlot.StartPoint.X))
                point.X = this.layout.LeftSlot.EndPoint.X;
            if (this.layout.RightSlot.StartPoint != (Point)null && this.layout.RightSlot.EndPoint != (Point)null && Compare.EQ(point.X, this.layout.RightSlot.StartPoint.X))
                point.X = this.layout.RightSlot.EndPoint.X;
            // An opening bound moves a point only when it sits exactly on the bound's start point.
            // The point then goes to the bound's end, clamped into the layout limits.
            if (this.layout.LeftLowerSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound bound in this.layout.LeftLowerSlots)
                {
                    if (bound.StartPoint != (Point)null && bound.EndPoint != (Point)null && Compare.EQ(point.X, bound.StartPoint.X) && Compare.EQ(point.Z, bound.StartPoint.Z))
                    {
                        double x = bound.EndPoint.X;
                        if (Compare.LT(x, this.layout.RightLimit))
                            x = this.layout.RightLimit;
                        else if (Compare.GT(x, this.layout.LeftLimit))
                            x = this.layout.LeftLimit;
                        point.X = x;
                    }
                }
            }
            // Unlike the left-lower and right-upper lists, this list and the right-lower list also
            // move Z, clamped between BottomLimit and TopLimit.
            if (this.layout.LeftUpperSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound bound in this.layout.LeftUpperSlots)
                {
                    if (bound.StartPoint != (Point)null && bound.EndPoint != (Point)null && Compare.EQ(point.X, bound.StartPoint.X) && Compare.EQ(point.Z, bound.StartPoint.Z))
                    {
                        double x = bound.EndPoint.X;
                        double z = bound.EndPoint.Z;
                        if (Compare.LT(x, this.layout.RightLimit))
                            x = this.layout.RightLimit;
                        else if (Compare.GT(x, this.layout.LeftLimit))
                            x = this.layout.LeftLimit;
                        if (Compare.LT(z, this.layout.BottomLimit))
                            z = this.layout.BottomLimit;
                        else if (Compare.GT(z, this.layout.TopLimit))
                            z = this.layout.TopLimit;
                        point.X = x;
                        point.Z = z;
                    }
                }
            }
            if (this.layout.RightLowerSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound bound in this.layout.RightLowerSlots)
                {
                    if (bound.StartPoint != (Point)null && bound.EndPoint != (Point)null && Compare.EQ(point.X, bound.StartPoint.X) && Compare.EQ(point.Z, bound.StartPoint.Z))
                    {
                        double x = bound.EndPoint.X;
                        double z = bound.EndPoint.Z;
                        if (Compare.LT(x, this.layout.RightLimit))
                            x = this.layout.RightLimit;
                        else if (Compare.GT(x, this.layout.LeftLimit))
                            x = this.layout.LeftLimit;
                        if (Compare.LT(z, this.layout.BottomLimit))
                            z = this.layout.BottomLimit;
                        else if (Compare.GT(z, this.layout.TopLimit))
                            z = this.layout.TopLimit;
                        point.X = x;
                        point.Z = z;
                    }
                }
            }
            if (this.layout.RightUpperSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound bound in this.layout.RightUpperSlots)
                {
                    if (bound.StartPoint != (Point)null && bound.EndPoint != (Point)null && Compare.EQ(point.X, bound.StartPoint.X) && Compare.EQ(point.Z, bound.StartPoint.Z))
                    {
                        double x = bound.EndPoint.X;
                        if (Compare.LT(x, this.layout.RightLimit))
                            x = this.layout.RightLimit;
                        else if (Compare.GT(x, this.layout.LeftLimit))
                            x = this.layout.LeftLimit;
                        point.X = x;
                    }
                }
            }
            // Range test for points along an opening edge. A point on a left-lower bound's start
            // X, with Z between that bound's start Z and an upper bound's start Z, takes the lower
            // bound's end X. The bounds are paired every lower with every upper, so the last
            // matching pair decides the result.
            if (this.layout.LeftLowerSlots != null && this.layout.LeftUpperSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound lowerBound in this.layout.LeftLowerSlots)
                {
                    if (lowerBound.StartPoint != (Point)null && lowerBound.EndPoint != (Point)null)
                    {
                        foreach (DoorOpeningLayout.OpeningBound upperBound in this.layout.LeftUpperSlots)
                        {
                            if (upperBound.StartPoint != (Point)null && upperBound.EndPoint != (Point)null && Compare.EQ(point.X, lowerBound.StartPoint.X) && Compare.GE(point.Z, lowerBound.StartPoint.Z) && Compare.LE(point.Z, upperBound.StartPoint.Z))
                            {
                                double x = lowerBound.EndPoint.X;
                                if (Compare.LT(x, this.layout.RightLimit))
                                    x = this.layout.RightLimit;
                                else if (Compare.GT(x, this.layout.LeftLimit))
                                    x = this.layout.LeftLimit;
                                point.X = x;
                            }
                        }
                    }
                }
            }
            // Same range test for the right side, with the roles of the lists swapped. Z must lie
            // between the upper bound's start Z and the lower bound's start Z.
            if (this.layout.RightUpperSlots != null && this.layout.RightLowerSlots != null)
            {
                foreach (DoorOpeningLayout.OpeningBound upperBound in this.layout.RightUpperSlots)
                {
                    if (upperBound.StartPoint != (Point)null && upperBound.EndPoint != (Point)null)
                    {
                        foreach (DoorOpeningLayout.OpeningBound lowerBound in this.layout.RightLowerSlots)
                        {
                            if (lowerBound.StartPoint != (Point)null && lowerBound.EndPoint != (Point)null && Compare.EQ(point.X, upperBound.StartPoint.X) && Compare.GE(point.Z, upperBound.StartPoint.Z) && Compare.LE(point.Z, lowerBound.StartPoint.Z))
                            {
                                double x = upperBound.EndPoint.X;
                                if (Compare.LT(x, this.layout.RightLimit))
                                    x = this.layout.RightLimit;
                                else if (Compare.GT(x, this.layout.LeftLimit))
                                    x = this.layout.LeftLimit;
                                point.X = x;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cleans a polygon point list in place. Duplicates are judged by the list's own equality,
        /// as IndexOf and LastIndexOf use it.
        /// </summary>
        internal void RemoveRedundantPoints(ArrayList points)
        {
            ArrayList duplicates = new ArrayList();
            foreach (Point point in points)
            {
                int firstIndex = points.IndexOf(point);
                int lastIndex = points.LastIndexOf(point);
                // Each repeated point is recorded once. Only its last occurrence is removed, so a
                // point listed three times keeps two copies.
                if (firstIndex != lastIndex && !duplicates.Contains(point))
                    duplicates.Add(point);
            }
            foreach (Point point in duplicates)
                points.RemoveAt(points.LastIndexOf(point));
            // Drops the middle point of three consecutive points that share an X. This pass runs
            // only while more than three points remain, and removing a point shifts the later
            // points down during the loop.
            if (points.Count > 3)
            {
                for (int index = 1; index < points.Count - 1; ++index)
                {
                    Point before = points[index - 1] as Point;
                    Point middle = points[index] as Point;
                    Point after = points[index + 1] as Point;
                    if (Compare.EQ(before.X, middle.X) && Compare.EQ(middle.X, after.X))
                        points.Remove(middle);
                }
            }
            // The Z pass needs more than three points left after the X pass. Otherwise the list is
            // returned as it stands.
            if (points.Count <= 3)
                return;
            for (int index = 1; index < points.Count - 1; ++index)
            {
                Point before = points[index - 1] as Point;
                Point middle = points[index] as Point;
                Point after = points[index + 1] as Point;
                if (Compare.EQ(before.Z, middle.Z) && Compare.EQ(middle.Z, after.Z))
                    points.Remove(middle);
            }
        }

        /// <summary>
        /// Returns the inserted and modified treatment, or null if either Insert or Modify fails.
        /// Depth is set to MIDDLE for the insert. The front or behind depth chosen here is written
        /// only by the later Modify, after the polygon has been settled.
        /// </summary>
        private SurfaceTreatment InsertSurfaceTreatment(Part part, Contour contour, Point startPoint, Point endPoint, bool cutByFatherBooleans, double thickness, bool behind, bool isUpper)
        {
            Position.DepthEnum frontDepth = Position.DepthEnum.FRONT;
            Position.DepthEnum behindDepth = Position.DepthEnum.BEHIND;
            // With scanMode 1 the wall is viewed from the other side, so front and behind trade
            // places.
            if (this.scanMode == 1)
            {
                Position.DepthEnum depth = frontDepth;
                frontDepth = behindDepth;
                behindDepth = depth;
            }
            SurfaceTreatment st = new SurfaceTreatment();
            st.Father = part;
            st.Polygon = contour;
            st.StartPoint = startPoint;
            st.EndPoint = endPoint;
            st.Type = SurfaceTreatment.SurfaceTypeEnum.TILE_SURFACE;
            // isUpper chooses which set of material, class and name settings the treatment takes.
            if (isUpper)
            {
                st.Material.MaterialString = this.settings.UpperMaterial;
                st.Class = this.settings.UpperClass;
                st.Name = this.settings.TopTypeSurfaceName;
            }
            else
            {
                st.Material.MaterialString = this.settings.BottomMaterial;
                st.Class = this.settings.BottomClass;
                st.Name = this.settings.BotTypeSurfaceName;
            }
            st.CutByFatherBooleans = cutByFatherBooleans;
            st.Position.Depth = Position.DepthEnum.MIDDLE;
            st.Thickness = thickness;
            bool inserted = st.Insert();
            if (behind)
                st.Position.Depth = behindDepth;
            else
                st.Position.Depth = frontDepth;
            if (!inserted)
                return (SurfaceTreatment)null;
            // Reads back the polygon the model stored. It is kept only if its lowest Z matches the
            // requested contour; otherwise the requested contour is sent again with the Modify.
            SurfaceTreatment modelObject = (SurfaceTreatment)this.model.SelectModelObject(st.Identifier);
            st.CutByFatherBooleans = cutByFatherBooleans;
            if (this.HaveSameLowestLevel(contour.ContourPoints, modelObject.Polygon.ContourPoints))
                st.Polygon = modelObject.Polygon;
            else
                st.Polygon = contour;
            st.StartPoint = startPoint;
            st.EndPoint = endPoint;
            if (st.Modify())
                return st;
            return (SurfaceTreatment)null;
        }

        /// <summary>
        /// Compares the lowest Z of two point lists. Null or empty lists give false. Example:
        /// lowest Z values 0 and 0 give true, while 0 and 150 give false.
        /// </summary>
        private bool HaveSameLowestLevel(ArrayList firstPoints, ArrayList secondPoints)
        {
            if (firstPoints == null)
                return false;
            if (secondPoints == null)
                return false;
            if (firstPoints.Count < 1 || secondPoints.Count < 1)
                return false;
            double firstMinZ = ((Point)firstPoints[0]).Z;
            double secondMinZ = ((Point)secondPoints[0]).Z;
            foreach (Point point in firstPoints)
            {
                if (Compare.LT(point.Z, firstMinZ))
                    firstMinZ = point.Z;
            }
            foreach (Point point in secondPoints)
            {
                if (Compare.LT(point.Z, secondMinZ))
                    secondMinZ = point.Z;
            }
            return Compare.EQ(firstMinZ, secondMinZ);
        }

        /// <summary>
        /// Writes the given brick data to the treatment's nine user attributes: four as text and
        /// five as numbers.
        /// </summary>
        private void SetBrickProperties(string bondType, string jointType, string threadType, string threadDetails, double bricksHeight, double bricksLength, double bricksWidth, double verticalJointLength, double mortarThickness, SurfaceTreatment treatment)
        {
            treatment.SetUserProperty("WOP_BOND_TYPE", bondType);
            treatment.SetUserProperty("WOP_JOINT_TYPE", jointType);
            treatment.SetUserProperty("WOP_THREAD_TYPE", threadType);
            treatment.SetUserProperty("WOP_THREAD_DETAILS", threadDetails);
            treatment.SetUserProperty("WOP_BRICS_HEIGHT", bricksHeight);
            treatment.SetUserProperty("WOP_BRICS_LENGTH", bricksLength);
            treatment.SetUserProperty("WOP_BRICS_WIDTH", bricksWidth);
            treatment.SetUserProperty("WOP_VERTICAL_JOINT_LENGHT", verticalJointLength);
            treatment.SetUserProperty("WOP_MORTAR_THICKNESS", mortarThickness);
        }

        /// <summary>
        /// Fills the same attribute names as SetBrickProperties from either the upper or the lower
        /// settings. The height, length and width also go in as text under the bond, joint and
        /// thread-type names.
        /// </summary>
        private void SetSurfaceProperties(bool isUpper, SurfaceTreatment treatment, string threadDetails)
        {
            double? mortarColor = null;
            double? tileColor = null;
            string heightText;
            string lengthText;
            string widthText;
            double width;
            double height;
            double length;
            double mortarHeight;
            double mortarWidth;
            if (isUpper)
            {
                heightText = this.settings.UpperHeight.ToString();
                lengthText = this.settings.UpperLength.ToString();
                widthText = this.settings.UpperWidth.ToString();
                width = this.settings.UpperWidth;
                height = this.settings.UpperHeight;
                length = this.settings.UpperLength;
                mortarHeight = this.settings.MortarHeight1;
                mortarWidth = this.settings.MortarWidth1;
                // An empty colour setting leaves the value null, so no colour attribute is
                // written.
                if (this.settings.TopTileColor != "")
                    tileColor = Actions.ParseColor(tileColor, this.settings.TopTileColor.Trim());
                if (this.settings.TopMortarColor != "")
                    mortarColor = Actions.ParseColor(mortarColor, this.settings.TopMortarColor.Trim());
                // A surface name index outside 0–5 writes no surface name attribute.
                switch (this.settings.TopSurfaceTrName)
                {
                    case 0:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "FLAT_BROKEN");
                        break;
                    case 1:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "FLAT");
                        break;
                    case 2:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "PROTRUDING");
                        break;
                    case 3:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "ВЕРТЕКАЛЬНЫЙ_С_ТЫЧКОВОЙ_ПО_ЛЕВОЙ");
                        break;
                    case 4:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "CURVE");
                        break;
                    case 5:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "WOOD");
                        break;
                }
            }
            else
            {
                heightText = this.settings.BottomHeight.ToString();
                lengthText = this.settings.BottomLength.ToString();
                widthText = this.settings.BottomWidth.ToString();
                width = this.settings.BottomWidth;
                height = this.settings.BottomHeight;
                length = this.settings.BottomLength;
                mortarHeight = this.settings.MortarHeight2;
                mortarWidth = this.settings.MortarWidth2;
                if (this.settings.BotTileColor != "")
                    tileColor = Actions.ParseColor(tileColor, this.settings.BotTileColor.Trim());
                if (this.settings.BotMortarColor != "")
                    mortarColor = Actions.ParseColor(mortarColor, this.settings.BotMortarColor.Trim());
                switch (this.settings.BotSurfaceTrName)
                {
                    case 0:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "FLAT_BROKEN");
                        break;
                    case 1:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "FLAT");
                        break;
                    case 2:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "PROTRUDING");
                        break;
                    case 3:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "ВЕРТЕКАЛЬНЫЙ_С_ТЫЧКОВОЙ_ПО_ЛЕВОЙ");
                        break;
                    case 4:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "CURVE");
                        break;
                    case 5:
                        treatment.SetUserProperty("WOP_SURFACE_TR_NAME", "WOOD");
                        break;
                }
            }
            treatment.SetUserProperty("WOP_BOND_TYPE", heightText);
            treatment.SetUserProperty("WOP_JOINT_TYPE", lengthText);
            treatment.SetUserProperty("WOP_THREAD_TYPE", widthText);
            treatment.SetUserProperty("WOP_THREAD_DETAILS", threadDetails);
            treatment.SetUserProperty("WOP_BRICS_HEIGHT", height);
            treatment.SetUserProperty("WOP_BRICS_LENGTH", length);
            treatment.SetUserProperty("WOP_BRICS_WIDTH", width);
            treatment.SetUserProperty("WOP_VERTICAL_JOINT_LENGHT", mortarHeight);
            treatment.SetUserProperty("WOP_MORTAR_THICKNESS", mortarWidth);
            // A failure while writing a colour is shown in a message box and does not stop the
            // method. The mortar colour is still tried after a tile colour failure.
            if (tileColor.HasValue)
            {
                try
                {
                    treatment.SetUserProperty("WOP_TILE_COLOR", tileColor.Value);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            if (mortarColor.HasValue)
            {
                try
                {
                    treatment.SetUserProperty("WOP_WALL_MORTAR_COLOR", mortarColor.Value);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Packs the parts of the text as R*65536 + G*256 + B. Example: "12-34-56" gives 786432 +
        /// 8704 + 56 = 795192, "12-34" gives 795136, and "12" gives 786432. If a part fails to
        /// parse, a message box shows the error and the incoming value is returned unchanged.
        /// </summary>
        private static double? ParseColor(double? color, string text)
        {
            // The branch is chosen by the number of '-' separators, at which the components are
            // split. More than two separators gives null.
            switch (Actions.CountChar(text, '-'))
            {
                case 0:
                    try
                    {
                        color = new double?(Convert.ToDouble(text) * 65536.0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;
                case 1:
                    try
                    {
                        double red = Convert.ToDouble(text.Substring(0, text.IndexOf('-')));
                        double green = Convert.ToDouble(text.Substring(text.IndexOf('-') + 1));
                        color = new double?(red * 65536.0 + green * 256.0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;
                case 2:
                    try
                    {
                        // Red is taken before the first dash, green between the two dashes, and
                        // blue after the last dash.
                        int firstIndex = text.IndexOf('-');
                        int lastIndex = text.LastIndexOf('-');
                        double red = Convert.ToDouble(text.Substring(0, firstIndex));
                        double green = Convert.ToDouble(text.Substring(firstIndex + 1, lastIndex - firstIndex - 1));
                        double blue = Convert.ToDouble(text.Substring(lastIndex + 1));
                        color = new double?(red * 65536.0 + green * 256.0 + blue);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;
                default:
                    color = null;
                    break;
            }
            return color;
        }
    }
}
