/*
 * Collects chains of connected pipe beams in floor slabs and filters model parts by class, name
 * and material. CollectTubes finds the beam touching a picked point and records it. It then calls
 * WalkBeamChain repeatedly to follow beams whose ends lie near the current chain end, adding each
 * one to a Pipes list and summing its length. CollectFromBeam reuses the same walk only to find
 * where a chain ends. Every geometry read is wrapped in _setPlane.Begin/End with Select calls, and
 * GetBeamHeight supplies the distance tolerance.
 */
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Plugins;
using System.Collections.Generic;
using cs_attribute_info;
using pelnovel;
using System.Collections;
using System.Windows.Forms;

namespace TelnoVan
{
    //******************************************************************
    public partial class CsNetM063TubesInFloorSlabs:PluginBase
    {

        #region Methods

        /// <summary>
        /// pipeLength and pipesList are accumulated, not reset, so results from earlier calls stay
        /// in them. If no beam end matches selectionPoint, loopBeam stays a fresh Beam and
        /// pFirstPoint is unchanged.
        /// </summary>
        private void CollectTubes(Point selectionPoint,ArrayList pipeParts,ref List<Pipes> pipesList,ref double pipeLength)
        {
            Point pFirstPoint = new Point(selectionPoint);
            Beam loopBeam = new Beam();

            FindConnectedBeam(ref pFirstPoint, ref loopBeam, pipeParts);

            CoordinateSystem coordinateSystem = loopBeam.GetCoordinateSystem();
            Point axisPoint = new Point();
            Point origin = new Point();

            // Coordinates are read again between Begin and End, after Select refreshes the beam.
            // axisPoint is the origin moved by the X component of AxisX, so the length added below
            // is |AxisX.X|.
            _setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
            loopBeam.Select();
            coordinateSystem = loopBeam.GetCoordinateSystem();
            origin = coordinateSystem.Origin;
            axisPoint = new Point(coordinateSystem.Origin.X + coordinateSystem.AxisX.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
            _setPlane.AddPoints(new Point[] { origin });
            _setPlane.AddPoints(new Point[] { axisPoint });
            _setPlane.End();
            loopBeam.Select();

            int firstPointID = loopBeam.Identifier.ID;

            // The direction flag records whether the chain leaves this beam from its origin
            // (false) or its other end (true).
            if (selectionPoint == origin)
            {
                Pipes pipes = new Pipes(loopBeam, false);
                pipeLength+=Distance.PointToPoint(origin,axisPoint);
                pipesList.Add(pipes);
            }
            else
            {
                Pipes pipes = new Pipes(loopBeam, true);
                pipeLength+=Distance.PointToPoint(origin,axisPoint);
                pipesList.Add(pipes);
            }

            double beamHeight = GetBeamHeight(loopBeam);

            // One pass of WalkBeamChain scans the list once and can only link beams that come
            // after the current end in list order. Repeating it Count times lets a chain of any
            // order grow to full length.
            for (int j = 0; j < pipeParts.Count; j++)
            {
                WalkBeamChain(ref pFirstPoint, ref beamHeight, pipeParts, ref firstPointID, ref pipesList, ConnectionKind.TopSlab, ref pipeLength);
            }

        }

        /// <summary>
        /// Advances the chain end over every beam in pipeParts with an end near pFirstPoint. The
        /// beam's other end becomes the new chain end. In TopSlab mode each linked beam is also
        /// added to pipesList with its length. Only the most recently linked beam is skipped,
        /// through firstPointID.
        /// </summary>
        private void WalkBeamChain(ref Point pFirstPoint, ref double beamHeight, ArrayList pipeParts, ref int firstPointID,ref List<Pipes> pipesList,ConnectionKind whereFind,ref double pipeLength)
        {

            for (int i = 0; i < pipeParts.Count; i++)
            {

                Beam beam = pipeParts[i] as Beam;
                CoordinateSystem coordinateSystem = beam.GetCoordinateSystem();
                Point axisPoint = new Point();
                Point origin = new Point();

                _setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
                beam.Select();
                coordinateSystem = beam.GetCoordinateSystem();
                origin = coordinateSystem.Origin;
                axisPoint = new Point(coordinateSystem.Origin.X + coordinateSystem.AxisX.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
                _setPlane.AddPoints(new Point[] { origin });
                _setPlane.AddPoints(new Point[] { axisPoint });
                _setPlane.End();
                beam.Select();

                // beamHeight grows to the largest height seen during the scan, and this happens
                // before the skip check. This widens the join tolerance until a beam links and
                // resets it.
                double currentHeight = GetBeamHeight(beam);
                if (beamHeight <= currentHeight)
                {
                    beamHeight = currentHeight;
                }

                if (beam.Identifier.ID == firstPointID)
                    continue;


                // The tolerance is twice the beam height. With a height of 50 an end 80 away links
                // and one 120 away does not. The origin is tested first, so if both ends are close
                // the beam is entered at its origin.
                if (Distance.PointToPoint(origin, pFirstPoint) < beamHeight * 2)
                {



                    pFirstPoint = new Point(axisPoint);
                    firstPointID = beam.Identifier.ID;
                    beamHeight = GetBeamHeight(beam);

                    // In DownSlab mode the walk only moves pFirstPoint and firstPointID and
                    // records nothing.
                    if (whereFind == ConnectionKind.TopSlab)
                    {
                        Pipes pipes = new Pipes(beam, false);
                        pipeLength+=Distance.PointToPoint(origin,axisPoint);
                        pipesList.Add(pipes);

                    }




                }
                else if (Distance.PointToPoint(axisPoint, pFirstPoint) < beamHeight * 2)
                {



                    pFirstPoint = new Point(origin);
                    firstPointID = beam.Identifier.ID;
                    beamHeight = GetBeamHeight(beam);

                    if (whereFind == ConnectionKind.TopSlab)
                    {
                        Pipes pipes = new Pipes(beam, true);
                        pipeLength+=Distance.PointToPoint(origin,axisPoint);
                        pipesList.Add(pipes);
                    }
                }
            }


        }

        /// <summary>
        /// Finds the far end of the chain that starts at pFirst on pFirstBeam and returns it
        /// through pFirstPoint. DownSlab mode leaves pipesList untouched, and the summed length
        /// goes into a local that is discarded.
        /// </summary>
        private void CollectFromBeam(ref Point pFirstPoint, Beam pFirstBeam, Point pFirst, ArrayList pipeParts,ref List<Pipes> pipesList)
        {

            double beamHeight = GetBeamHeight(pFirstBeam);
            double tempPipeLength = 0;

            pFirstPoint = pFirst;

            int firstPointID = pFirstBeam.Identifier.ID;

            for (int j = 0; j < pipeParts.Count; j++)
            {

                WalkBeamChain(ref pFirstPoint, ref beamHeight, pipeParts, ref firstPointID, ref pipesList,ConnectionKind.DownSlab,ref tempPipeLength);

            }

        }

        /// <summary>
        /// Scans pipeParts in order and takes the first beam with an end that matches point.
        /// </summary>
        private void FindConnectedBeam(ref Point point, ref Beam beam, ArrayList pipeParts)
        {
            for (int i = 0; i < pipeParts.Count; i++)
            {
                Beam temp = pipeParts[i] as Beam;
                CoordinateSystem coordinateSystem = temp.GetCoordinateSystem();
                Point origin = new Point();
                Point axisPoint = new Point();

                _setPlane.AddPoints(new Point[] { point });
                _setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
                temp.Select();
                coordinateSystem = temp.GetCoordinateSystem();
                origin = coordinateSystem.Origin;
                axisPoint = new Point(coordinateSystem.Origin.X + coordinateSystem.AxisX.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
                _setPlane.AddPoints(new Point[] { origin });
                _setPlane.AddPoints(new Point[] { axisPoint });
                _setPlane.End();
                temp.Select();


                // Ends are matched with Compare.EQ tolerance, and the first slab in the list that
                // matches wins. A match at the origin moves the point to the far end. If
                // nothing matches, both ref arguments stay unchanged.
                if (Compare.EQ(point.X, origin.X) && Compare.EQ(point.Y, origin.Y) && Compare.EQ(point.Z, origin.Z))
                {
                    beam = temp;
                    point = axisPoint;


                    return;
                }

                else if (Compare.EQ(point.X, axisPoint.X) && Compare.EQ(point.Y, axisPoint.Y))
                {

                    if (Compare.EQ(point.Z, axisPoint.Z))
                    {
                        beam = temp;
                        point = origin;

                        return;
                    }

                }

            }

        }




        /// <summary>
        /// Returns the beam's extent along Z while the beam's own coordinate system is active. This
        /// is the bounding-box height of its solid in that plane. End and the second Select restore
        /// the state before the call.
        /// </summary>
        private double GetBeamHeight(Beam tempBeam)
        {
            CoordinateSystem coordinateSystem = tempBeam.GetCoordinateSystem();

            _setPlane.Begin(coordinateSystem.Origin,coordinateSystem.AxisX,coordinateSystem.AxisY);
            tempBeam.Select();

            Solid s = (tempBeam as Part).GetSolid();
            double beamHeight = s.MaximumPoint.Z - s.MinimumPoint.Z;
            _setPlane.End();
            tempBeam.Select();
            return beamHeight;

        }

        



        /// <summary>
        /// Appends matches to the caller's list without clearing it. With classes given, a part
        /// must have a class from the list and then pass the name check, or the material check if
        /// no names are given. Without classes, only the name check runs if names exist. Without
        /// either, only the material check runs. An empty materialString accepts any material. A
        /// part is added once per matching class entry, so duplicate entries add it more than once.
        /// Example: classList {3}, no names, materialString "" adds every class-3 part.
        /// </summary>
        private void FilterParts(List<int> classList, List<string> nameList, string materialString, ArrayList candidates, ref ArrayList matches)
        {
            for (int j = 0; j < candidates.Count; j++)
            {
                Part pFloor;
                pFloor = candidates[j] as Part;

                if (classList.Count != 0)
                {
                    for (int p = 0; p < classList.Count; p++)
                    {
                        // Classes are compared as text, so the integer 3 matches the Class string
                        // "3" only.
                        if (pFloor.Class == classList[p].ToString())
                        {
                            if (nameList.Count == 0)
                            {
                                if (pFloor.Material.MaterialString == materialString || materialString == "")
                                {
                                    matches.Add(pFloor);

                                }

                            }
                            else
                            {
                                AddMatchingPart(nameList, pFloor, materialString, ref matches);

                            }
                        }


                    }
                }
                else if (nameList.Count != 0)
                {
                    AddMatchingPart(nameList, pFloor, materialString, ref matches);
                }
                else if (pFloor.Material.MaterialString == materialString)

                {
                    matches.Add(pFloor);
                }


                else if (materialString == "")
                {

                    matches.Add(pFloor);
                }
            }


        }

        /// <summary>
        /// Adds the part once for each entry in nameList equal to its Name whose material matches
        /// or when materialString is empty. A name listed twice adds the part twice.
        /// </summary>
        private void AddMatchingPart(List<string> nameList, Part pFloor, string materialString, ref ArrayList matches)
        {
            for (int i = 0; i < nameList.Count; i++)
            {
                if (pFloor.Name == nameList[i])
                {
                    if (pFloor.Material.MaterialString == materialString || materialString == "")
                    {
                        matches.Add(pFloor);

                    }

                }
            }

        }

        #endregion



    }
}
