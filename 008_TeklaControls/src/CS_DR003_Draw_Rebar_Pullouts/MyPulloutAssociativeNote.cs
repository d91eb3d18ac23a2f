/*
 * Places pullout notes for selected drawing reinforcement in the active drawing.
 * AddPulloutAssociativeNotesIntoActiveDrawing collects the selected bars, filters them by class
 * and shape, drops repeats of the same position within a view, and splits the rest into one list
 * per view. For each view it switches the model work plane to the view's coordinate system,
 * inserts one note per bar, and deletes new notes that match a mark already in that view. The bars
 * that keep a note go to OrderPullouts. OrderPullouts reads each bar's geometry and, by the first
 * entry of NotePositions, calls one of the layout methods; these move the notes, may resize the
 * view, and may return a bounding box that is then used to shift the whole block of notes relative
 * to the part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace CS_DR003_Draw_Rebar_Pullouts
{
	/// <summary>
	/// Holds the filter settings and the working lists that carry bars from selection through note
	/// insertion to layout; allRebarsList is emptied into allSortedRebarsList, and SortedRebars is
	/// rebuilt by each layout call that groups bars.
	/// </summary>
	public class MyPulloutAssociativeNote : MyBaseAssociativeNote
	{
		// Delimiters
		private const double AREA_PART_DELIMITER = 20;
		/// <summary>
		/// Gap of 80 left between one placed group of notes and the next, and between the stacked
		/// straight-bar notes and the other notes.
		/// </summary>
		private const double PULLOUTS_DELIMITER = 80;
		/// <summary>
		/// Clearance of 120 kept between the notes and the part, and added as a margin to the
		/// working area before the view size is compared.
		/// </summary>
		private const double NOTES_VIEW_DELIMITER = 120;

		// Stores all the strings indicating the configurations of notes
		private List<string> noteConfigurationsList;

		// Stores options for note position
		private PulloutNotePositionOptions[] notePositionsArray;

		// Stores all the rebar classes that need to processed (all doesn't indicate all classes. The listing should include all classes)
		private List<int> rebarClassesList;
		// Stores whether the rebar classes included by rebarClassesList should be included or excluded
		private ProcessingOptions rebarClassesOption;

		// Stores all the rebar types that need to processed (all doesn't indicate all types. The listing should include all types)
		private List<string> rebarTypesList;
		// Stores whether the rebar types included by rebarTypesList should be included or excluded
		private ProcessingOptions rebarTypesOption;

		// Stores all reinforcement objects of interest
		private List<ReinforcementInfo> allRebarsList;
		// Stores all the sorted collections of rebars
		private List<List<ReinforcementInfo>> allSortedRebarsList;
		// Stores all the reinforcement objects in the current view
		private List<List<ReinforcementInfo>> currentRebarsList;

#region Order Reinforcement List

		/// <summary>
		/// Appends one ReinforcementInfo to allRebarsList for each selected drawing bar that maps
		/// to a model Reinforcement, lies in a View, passes the class filter, and has readable
		/// SHAPE and POSITION report properties with a SHAPE that passes the type filter. A bar
		/// failing any check is skipped without notice. Entries already in allRebarsList stay; this
		/// method only appends.
		/// </summary>
		private void OrderAllReinforcementsList(List<Tekla.Structures.Drawing.ReinforcementBase> selectedReinforcements)
		{
			for (int i = 0; i < selectedReinforcements.Count; i++)
			{
				// Check ModelObject Type
				Reinforcement reinforcementRef = TSManager.Model.SelectModelObject(selectedReinforcements[i].ModelIdentifier) as Reinforcement;
				// A selected object whose model counterpart is not a Reinforcement yields null
				// here and is skipped.
				if(reinforcementRef != null)
				{
					// GetView can return a container that is not a View; such bars are skipped
					// because notes are later inserted and laid out per View.
					Tekla.Structures.Drawing.View viewRef  = selectedReinforcements[i].GetView() as Tekla.Structures.Drawing.View;
					if(viewRef != null)
					{	
						Reinforcement rebarRef = reinforcementRef as Reinforcement;
						if(rebarRef != null)
						{
							// The class filter runs before any report property is read, so
							// rejected bars cost no property lookups.
							if(viewRef != null && FilterRebarsByClass(rebarRef.Class))
							{
								string shapeString = "";
								// SHAPE is the value matched against RebarTypes; a bar whose SHAPE
								// cannot be read is dropped.
								if(rebarRef.GetReportProperty("SHAPE", ref shapeString))
								{
									if(FilterRebarsByType(shapeString))
									{
										string positionString = "";
										// POSITION becomes the key SortOutRebarsToExclude uses to
										// drop repeats within one view.
										if(rebarRef.GetReportProperty("POSITION", ref positionString))
										{
											ReinforcementInfo rebarInfo = new ReinforcementInfo();
											rebarInfo.rebarReference		  = selectedReinforcements[i];
											rebarInfo.rebarViewReference	  = viewRef;
											rebarInfo.rebarPositionString	  = positionString;
											rebarInfo.rebarShapeString		  = shapeString;
											// int.MaxValue marks the point count as unknown;
											// OrderPullouts replaces it only for SingleRebar and
											// RebarGroup, so other bars never match the two-point
											// checks in the layout methods.
											rebarInfo.rebarPointsCount		  = int.MaxValue;
											// Points, note and note box are filled in later: the
											// points by OrderPullouts, the note and its box when
											// the note is inserted.
											rebarInfo.rebarPoints			  = null;
											rebarInfo.addedAssocNoteRef		  = null;
											rebarInfo.noteBoundingBox		  = null;
											
											allRebarsList.Add(rebarInfo);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps only the first bar of each POSITION per view, in original order, and replaces
		/// allRebarsList with the result. Example: bars A (position 1, view V), B (position 1, view
		/// V) and C (position 1, view W) leave A and C. Each bar is checked against the whole kept
		/// list, so the cost grows with the square of the count.
		/// </summary>
		private void SortOutRebarsToExclude()
		{
			List<ReinforcementInfo>  keptRebars = new List<ReinforcementInfo>();
			bool containsRef;
			for (int i = 0; i < allRebarsList.Count; ++i)
			{
				containsRef = keptRebars.Exists
                		(
		                  delegate(ReinforcementInfo rebar)
			              {
				            // Two bars count as repeats only when both the position string and the
				            // view match; the same position in another view is kept.
				            return  rebar.rebarPositionString.Equals(allRebarsList[i].rebarPositionString) &&
				                    rebar.rebarViewReference.IsSameDatabaseObject(allRebarsList[i].rebarViewReference);
			              }
						);
				if(containsRef == false)
				{
					ReinforcementInfo reinforcementInfo = allRebarsList[i];
					keptRebars.Add(reinforcementInfo);
				}
			}
			// A new list object is assigned, so any other reference to the old list still sees the
			// unfiltered bars.
			allRebarsList = keptRebars;
		}

		/// <summary>
		/// Splits allRebarsList into one list per view and appends them to allSortedRebarsList,
		/// taking views in order of first appearance and keeping bar order within each view. Each
		/// pass collects every bar sharing the view of the first remaining bar, then removes those
		/// bars, so allRebarsList ends empty.
		/// </summary>
		private void OrderAllSortedReinforcementsList()
		{
			while (allRebarsList.Count > 0)
			{
				List<ReinforcementInfo> findResult = allRebarsList.FindAll(
			                                                            delegate(ReinforcementInfo   rebar)
			                                                            {
				                                                          return rebar.rebarViewReference.IsSameDatabaseObject(allRebarsList[0].rebarViewReference);
			                                                            }
			                                                           );
			    if(findResult.Count > 0)
			   {
					List<ReinforcementInfo> viewRebars = new List<ReinforcementInfo>();
					viewRebars.AddRange(findResult);

					allSortedRebarsList.Add(viewRebars);
			    }
			    
			    // View For Grouping
			   Tekla.Structures.Drawing.View searchView = allRebarsList[0].rebarViewReference;
			   // Remove already processed reinforcement collection
			   allRebarsList.RemoveAll(
			                           delegate(ReinforcementInfo rebar)
			                           {
				                         // Removing the bars of the view just collected is what
				                         // shortens the list; without it the while loop would
				                         // never end.
				                         return rebar.rebarViewReference.IsSameDatabaseObject(searchView);
			                           }
			                          );
			}
		}

#endregion
#region Collection Comparer Helper Functions

		/// <summary>
		/// Sorts groups by size, largest first: for sizes 3 and 5 it returns 5 - 3 = 2, so the
		/// five-bar group goes first.
		/// </summary>
		private int CompareReinforcementCollections(List<ReinforcementInfo> a, List<ReinforcementInfo> b)
		{
			return b.Count - a.Count;
		}
		            
		/// <summary>
		/// Orders the stacked straight-bar notes in the below and above layouts and the column
		/// notes in the right layout. The value that decides the order is b's note width minus a's,
		/// truncated to int: wider notes come first, and widths less than 1 apart compare equal.
		/// </summary>
		private int CompareReinforcements1(ReinforcementInfo a, ReinforcementInfo b)
		{
			int  diff = a.rebarPointsCount - a.rebarPointsCount;
			if(diff != 0)
                 return diff;
			
			return (int)(b.noteBoundingBox.Width - a.noteBoundingBox.Width);
		}
		             
		/// <summary>
		/// Orders by note height the same way: taller notes first. Example: heights 12.5 for a and
		/// 30 for b give (int)17.5 = 17, so b goes ahead of a.
		/// </summary>
		private int CompareReinforcements2(ReinforcementInfo a, ReinforcementInfo b)
		{
			 int diff = a.rebarPointsCount - a.rebarPointsCount;
			 if(diff != 0)
                  return diff;
			
			 return (int)(b.noteBoundingBox.Height - a.noteBoundingBox.Height);
		}

		/// <summary>
		/// Orders two bars whose longest part lies parallel to the reference segment in
		/// ReinforcementsComparer, using the start point of the longest part of each bar's first
		/// polyline. The higher start Y comes first; when the two Ys are within 0.0001, the bar
		/// with the smaller X over all its points comes first, and equal minimum X gives 0.
		/// Example: start Ys 500 and 300 give -1, so the 500 bar sorts first.
		/// </summary>
		private int CompareBarsByDelta(ReinforcementInfo a, ReinforcementInfo b)
		{
			int aLongestPartIndex = TSManager.GetLongestRebarPartIndex(a.rebarPoints[0]);			
			int bLongestPartIndex = TSManager.GetLongestRebarPartIndex(b.rebarPoints[0]);			
			double deltaY = Math.Abs(a.rebarPoints[0][aLongestPartIndex].Y - b.rebarPoints[0][bLongestPartIndex].Y);
			
			// Within 0.0001 the two bars count as level, and their leftmost points decide.
			if(deltaY <= 0.0001)
			{
				double minXValue1 = double.MaxValue;
				double minXValue2 = double.MaxValue;
				foreach(List<Point> vPoints1 in a.rebarPoints)
				{
					foreach(Point vPoint1 in vPoints1)
					{
						minXValue1 = (vPoint1.X < minXValue1) ? vPoint1.X : minXValue1;
					}
				}
				
				foreach(List<Point> vPoints2 in b.rebarPoints)
				{
					foreach(Point vPoint2 in vPoints2)
					{
						minXValue2 = (vPoint2.X < minXValue2) ? vPoint2.X : minXValue2;
					}
				}
				
				if(Math.Abs(minXValue1 - minXValue2) <= 0.0001)
				   return 0;
				else if(minXValue1 < minXValue2)
				   return -1;
				else
				   return 1;
			}
			
			if(a.rebarPoints[0][aLongestPartIndex].Y > b.rebarPoints[0][bLongestPartIndex].Y)
			   return -1;
			else
			   return 1;
		}
		
		/// <summary>
		/// Reading-order comparison over all points of both bars: the bar whose highest point is
		/// higher comes first; when the highest Ys are within 0.0001, the bar reaching further left
		/// comes first. Example: highest Ys 800 and 800 with leftmost Xs 100 and 50 give 1, so b
		/// sorts first. Orders the bars inside each group before their notes are placed.
		/// </summary>
		private int NestedGroupComparer(ReinforcementInfo a, ReinforcementInfo b)
		{
			double maxYValue1 = double.MinValue;
			double minXValue1 = double.MaxValue;
			double maxYValue2 = double.MinValue;
			double minXValue2 = double.MaxValue;
			
			foreach(List<Point> vPoints1 in a.rebarPoints)
			{
				foreach(Point vPoint1 in vPoints1)
				{
					minXValue1 = (vPoint1.X < minXValue1) ? vPoint1.X : minXValue1;
					maxYValue1 = (vPoint1.Y > maxYValue1) ? vPoint1.Y : maxYValue1;
				}
			}
			
			foreach(List<Point> vPoints2 in b.rebarPoints)
			{
				foreach(Point vPoint2 in vPoints2)
				{
					minXValue2 = (vPoint2.X < minXValue2) ? vPoint2.X : minXValue2;
					maxYValue2 = (vPoint2.Y > maxYValue2) ? vPoint2.Y : maxYValue2;
				}
			}
			
			if(Math.Abs(maxYValue1 - maxYValue2) <= 0.0001)
			{
				if(Math.Abs(minXValue1 - minXValue2) <= 0.0001)
				   return 0;
				
				if(minXValue1 - minXValue2 > 0.0001)
				   return 1;
				else
				   return -1;
			}
			
			if(maxYValue1 - maxYValue2 > 0.0001)
			   return -1;
			else
			   return 1;
		}
		
		
		/// <summary>
		/// Top-level sort before grouping. The longest part of each bar's first polyline is
		/// flattened to Z = 0 and tested for being parallel to the segment from the origin to
		/// (1000, 0, 0), which lies on the X axis. Passing bars sort before all others; two passing
		/// bars are ordered by CompareBarsByDelta and two failing bars by NestedGroupComparer. Each
		/// bar needs at least one polyline, and its longest-part index must leave a following
		/// point.
		/// </summary>
		private int ReinforcementsComparer(ReinforcementInfo a, ReinforcementInfo b)
		{			
			int longestPartIndex1 = TSManager.GetLongestRebarPartIndex(a.rebarPoints[0]);			
			int longestPartIndex2 = TSManager.GetLongestRebarPartIndex(b.rebarPoints[0]);			
			LineSegment lineSegment1 = new LineSegment(a.rebarPoints[0][longestPartIndex1], a.rebarPoints[0][longestPartIndex1 + 1]);
			// Z is set to 0 on both ends so the parallel test only looks at the direction within
			// the view plane.
			lineSegment1.Point1.Z = lineSegment1.Point2.Z = 0;
			LineSegment lineSegment2 = new LineSegment(b.rebarPoints[0][longestPartIndex2], b.rebarPoints[0][longestPartIndex2 + 1]);
			lineSegment2.Point1.Z = lineSegment2.Point2.Z = 0;
			LineSegment negYAxis = new LineSegment(new Point(0, 0, 0), new Point(1000, 0, 0));
			bool isLine1AlongNegYAxis = Parallel.LineSegmentToLineSegment(negYAxis, lineSegment1);
			bool isLine2AlongNegYAxis = Parallel.LineSegmentToLineSegment(negYAxis, lineSegment2);
			
			if(isLine1AlongNegYAxis && isLine2AlongNegYAxis)
			  return CompareBarsByDelta(a, b);

			if(isLine1AlongNegYAxis)
			  return -1;
			
			if(isLine2AlongNegYAxis)
			  return 1;
			
			return NestedGroupComparer(a, b);
		}

		/// <summary>
		/// Appends one segment per consecutive point pair of every polyline of the bar, built from
		/// new points with Z = 0 so the stored points stay unchanged; a polyline of n points gives
		/// n - 1 segments and a single point gives none.
		/// </summary>
		private void FillLineSegmentsCollection(ref List<LineSegment> lineSegments, ReinforcementInfo collection)
		{
			foreach (List<Point> vPoints in collection.rebarPoints)
			{
				for(int j = 0; j + 1 < vPoints.Count; j++)
				{
					Point point1 = new Point(vPoints[j].X, vPoints[j].Y, 0);
					Point point2 = new Point(vPoints[j + 1].X, vPoints[j + 1].Y, 0);					
					LineSegment lineSegment = new LineSegment(point1, point2);
					lineSegments.Add(lineSegment);
				}
			}
		}
		
		/// <summary>
		/// Reports a collision when any point of the first polyline of collectionY lies within
		/// minimumDistance of any segment of collectionX. Only collectionX is flattened;
		/// collectionY's points keep their Z. Example: with minimumDistance 40, a point 35 away
		/// from one segment returns true at once.
		/// </summary>
		private bool IsCollisionWithNoCondition(ReinforcementInfo collectionX, ReinforcementInfo collectionY, double minimumDistance)
		{
			List<LineSegment> linesXCollection = new List<LineSegment>();
			FillLineSegmentsCollection(ref linesXCollection, collectionX);
			
			foreach (LineSegment lineX in linesXCollection)
			{
				foreach (Point pointY in collectionY.rebarPoints[0])
				{
					double distance = Distance.PointToLineSegment(pointY, lineX);
					if(distance <= minimumDistance)
					   return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Tests every segment pair of the two bars, extended to infinite lines. A pair counts when
		/// the lines meet, meaning the shortest segment between them from Intersection.LineToLine
		/// is shorter than 0.0001, and the meeting point is equally far, within 0.0001, from both
		/// original segments; this includes a meeting point lying on both segments. Pairs with a
		/// null result are skipped.
		/// </summary>
		private bool IsCollisionInIntersectionPoint(ReinforcementInfo collectionX, ReinforcementInfo collectionY)
		{
			List<LineSegment> linesXCollection = new List<LineSegment>();
			List<LineSegment> linesYCollection = new List<LineSegment>();
			
			FillLineSegmentsCollection(ref linesXCollection, collectionX);
			FillLineSegmentsCollection(ref linesYCollection, collectionY);
						
			foreach (LineSegment lineSegmentX in linesXCollection)
			{
				Tekla.Structures.Geometry3d.Line lineX = new Tekla.Structures.Geometry3d.Line(lineSegmentX.Point1, lineSegmentX.Point2);
				foreach (LineSegment lineSegmentY in linesYCollection)
				{
					Tekla.Structures.Geometry3d.Line lineY = new Tekla.Structures.Geometry3d.Line(lineSegmentY.Point1, lineSegmentY.Point2);
					LineSegment intersectionPoint = Intersection.LineToLine(lineX, lineY);
					if(intersectionPoint != null)
					{
						double intersectionAreaLength = intersectionPoint.Length();
						if(intersectionAreaLength < 0.0001)
						{
							double distanceFromBeginX = Distance.PointToLineSegment(intersectionPoint.Point1, lineSegmentX);
							double distanceFromBeginY = Distance.PointToLineSegment(intersectionPoint.Point1, lineSegmentY);
							double distanceDifference = distanceFromBeginX - distanceFromBeginY;
							if(Math.Abs(distanceDifference) < 0.0001)
							   return true;
						}
					}
				}
			}
			
		  return false;
		}
		              	
		/// <summary>
		/// Bottom-in-part layout. Bars are sorted, then each joins the first group none of whose
		/// members it collides with, or opens a new group. Groups are placed from largest to
		/// smallest, each note centred on its bar's mean X at a height mirroring the bar's vertical
		/// offset, with 80 between groups. On return boundingBox holds the extent of all notes, and
		/// point0 is the part's lower left corner moved 400 down. Returns without changes on an
		/// empty list or a null box.
		/// </summary>
		private void OrderCurrentSortedReinforcementsListHorizontallyOrVertically(List<ReinforcementInfo> currentViewRebars, ref AABB boundingBox, ref Point point0)
		{
			if(currentViewRebars.Count == 0 || boundingBox == null)
			   return;
			
			// Sorting reorders the caller's list in place and decides the order in which bars try
			// the groups.
			currentViewRebars.Sort(ReinforcementsComparer);

		    // SortedRebars is the shared property; each grouping layout replaces it, so it only
		    // holds the groups of the latest call.
		    SortedRebars = new List<List<ReinforcementInfo>>();
		    foreach(ReinforcementInfo rebar in currentViewRebars)
		    {
		        bool hasAdded = false;
		        // First fit: groups are tried in creation order, and the bar stops at the first
		        // group with no collision.
		        for(int i = 0; i < SortedRebars.Count; ++i)
		        {
		            bool collides = false;
		            for(int j = 0; j < SortedRebars[i].Count; ++j)
		            {
		                // Either test alone marks a collision; the distance test with a limit of
		                // 40 runs only when the intersection test finds none.
		                collides = IsCollisionInIntersectionPoint(rebar, SortedRebars[i][j]);
		                if(collides == false)
		                {
		                    collides = IsCollisionWithNoCondition(SortedRebars[i][j], rebar, 40);
		                }
		                
		                if(collides)
		                  break;
		            }
		            
		            if(collides == false)
		            {
		                SortedRebars[i].Add(rebar);
		                hasAdded = true;
		                break;
		            }
		        }
		        
		        if(hasAdded) continue;
		        
		        // No group accepted the bar, so it starts a new one; the first bar always lands
		        // here.
		        List<ReinforcementInfo> tempRebarsList = new List<ReinforcementInfo>();
		        tempRebarsList.Add(rebar);
		        SortedRebars.Add(tempRebarsList);
		    }

			// Make current rebar visible
			currentViewRebars[0].rebarViewReference.Select();
			// Get part solid
			Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			// The part is the father of the first bar's model reinforcement, and every bar in the
			// list is laid out against this one part's solid. The caller has set the work plane to
			// the view's coordinate system, so the solid's extremes are in the same frame as the
			// note positions.
			Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();

			Point initialPosition  = new Point(modelSelectedPartSolid.MinimumPoint.X, modelSelectedPartSolid.MinimumPoint.Y);
			// point0 is handed back to OrderPullouts as the target for the block's upper left
			// corner: 400 below the part's lower left corner.
			point0 = new Point(modelSelectedPartSolid.MinimumPoint.X, modelSelectedPartSolid.MinimumPoint.Y - 400);
			Point initialPositionInDrawingObjectUnit = new Point(initialPosition.X, initialPosition.Y, 0);
			// workingArea tracks the furthest right note edge in X and the lowest note bottom in
			// Y; it starts at the opposite extremes so the first note sets both.
			Point workingArea = new Point(double.MinValue, double.MaxValue, 0);
			
			// Largest groups are placed first, from the part's bottom downwards.
			SortedRebars.Sort(CompareReinforcementCollections);			
			for(int j = 0; j < SortedRebars.Count; j++)
			{
				SortedRebars[j].Sort(NestedGroupComparer);
				// tempEpsilon ends as the largest rise of any note top above the group's start
				// line, or stays 0.0001 if none rises.
				double tempEpsilon = 0.0001;
                for(int i = 0; i < SortedRebars[j].Count; i++)
                {
                	// Each note is centred on the mean X of its first polyline's vertices, not on
                	// the midpoint of the bar's extent.
                	double vCenterPoint = 0;
                	foreach(Point vPoint in SortedRebars[j][i].rebarPoints[0])
                	{
                	    vCenterPoint += vPoint.X;
                	}
                	vCenterPoint = vCenterPoint / SortedRebars[j][i].rebarPoints[0].Count;

                	// minPointY is the highest Y of the group's first bar, and minTempPointY the
                	// highest Y of the current bar.
                	double minPointY = double.MinValue;
                	foreach(Point vPoint in SortedRebars[j][0].rebarPoints[0])
                	{
                	    minPointY = (vPoint.Y > minPointY) ? vPoint.Y : minPointY;
                	}
                	double minTempPointY = double.MinValue;
                	foreach(Point vPoint in SortedRebars[j][i].rebarPoints[0])
                	{
                	    minTempPointY = (vPoint.Y > minTempPointY) ? vPoint.Y : minTempPointY;
                	}

                	// Difference between maximum Y part of the model and Y point of the first note
                	double diffY = Math.Abs(modelSelectedPartSolid.MaximumPoint.Y - minTempPointY) - Math.Abs(modelSelectedPartSolid.MaximumPoint.Y - minPointY);
                	// diffY, computed just above, is how much lower the current bar's top lies
                	// than the group's first bar's top. Example: part top 1000, first bar top 900,
                	// this bar top 700 give 300 - 100 = 200, so this note's top sits 200 below the
                	// start line. For the group's first bar diffY is 0, and a bar above it gives a
                	// negative diffY.
                	double additionalOffset = 0;

                	// Two-point bars with a note wider than tall get their note 50 lower.
                	if(SortedRebars[j][i].noteBoundingBox.Width > SortedRebars[j][i].noteBoundingBox.Height && SortedRebars[j][i].rebarPointsCount == 2)
                	   additionalOffset = -50;

					// finalYValue is the note's top edge; the insertion point is the note's
					// centre, half the note height below it.
					double finalYValue = initialPositionInDrawingObjectUnit.Y - diffY + additionalOffset;
					SortedRebars[j][i].addedAssocNoteRef.InsertionPoint = new Point(vCenterPoint, finalYValue - SortedRebars[j][i].noteBoundingBox.Height / 2.0, 0);
					SortedRebars[j][i].addedAssocNoteRef.Modify();

					// Records the largest amount by which a note top rises above the start line.
					if(finalYValue - initialPositionInDrawingObjectUnit.Y > tempEpsilon)
                     tempEpsilon = finalYValue - initialPositionInDrawingObjectUnit.Y;

					workingArea.X = ((vCenterPoint + SortedRebars[j][i].noteBoundingBox.Width / 2) > workingArea.X) ? vCenterPoint + SortedRebars[j][i].noteBoundingBox.Width / 2 : workingArea.X;
					workingArea.Y = ((finalYValue - SortedRebars[j][i].noteBoundingBox.Height) < workingArea.Y) ? finalYValue - SortedRebars[j][i].noteBoundingBox.Height : workingArea.Y;
				}
				
				// If any note top rose above the start line, the whole group moves down by the
				// largest rise so its top meets the start line. Example: tops at +30 and -10
				// relative to the line give a shift of 30, and the lowest bottom moves down by 30
				// as well.
				if(tempEpsilon > 0.0001)
				{
					for(int i = 0; i < SortedRebars[j].Count; i++)
                    {
                        SortedRebars[j][i].addedAssocNoteRef.InsertionPoint.Y -= tempEpsilon;
                        SortedRebars[j][i].addedAssocNoteRef.Modify();
                    }
					workingArea.Y -= tempEpsilon;
				}
				
				// The next group's start line lies 80 below the lowest note bottom so far.
				initialPositionInDrawingObjectUnit.Y = workingArea.Y - PULLOUTS_DELIMITER;
			}			
			
			workingArea.Y -= NOTES_VIEW_DELIMITER;
			// Working area bounding box processing
			double minXValue = double.MaxValue;
			double maxXValue = double.MinValue;
			double minYValue = double.MaxValue;
    		double maxYValue = double.MinValue;			
			// The returned box is rebuilt from the final insertion points, so it includes the
			// group shifts applied above.
			for(int j = 0; j < SortedRebars.Count; j++)
			{
				for(int i = 0; i < SortedRebars[j].Count; i++)
                {
					Point initialInsertionPoint = SortedRebars[j][i].addedAssocNoteRef.InsertionPoint;
					double noteBoundingBoxWidth = SortedRebars[j][i].noteBoundingBox.Width;
					double noteBoundingBoxHeight = SortedRebars[j][i].noteBoundingBox.Height;
					
					double noteMinXPoint = initialInsertionPoint.X - noteBoundingBoxWidth / 2;
					double noteMaxXPoint = initialInsertionPoint.X + noteBoundingBoxWidth / 2;
					double noteMinYPoint = initialInsertionPoint.Y - noteBoundingBoxHeight / 2;
	        		double noteMaxYPoint = initialInsertionPoint.Y + noteBoundingBoxHeight / 2;
	        		
	        		if(noteMinXPoint < minXValue )
	        		   minXValue = noteMinXPoint;
	        		if(noteMinYPoint < minYValue)
	        		   minYValue = noteMinYPoint;
	        		if(noteMaxXPoint > maxXValue)
	        		   maxXValue = noteMaxXPoint;
	        		if(noteMaxYPoint > maxYValue)
	        		   maxYValue = noteMaxYPoint;
				}
			}
			// Writes into the AABB passed by reference; the caller reads MinPoint.X and MaxPoint.Y
			// as the block's upper left corner.
			boundingBox.MinPoint = new Point(minXValue, minYValue);
			boundingBox.MaxPoint = new Point(maxXValue, maxYValue);
		}

		/// <summary>
		/// Same grouping and placement as
		/// OrderCurrentSortedReinforcementsListHorizontallyOrVertically; only point0 differs, which
		/// here lies above the part and serves the above-in-part layouts.
		/// </summary>
		private void OrderCurrentSortedReinforcementsListHorizontallyOrVerticallyInPart(List<ReinforcementInfo> currentViewRebars, ref AABB boundingBox, ref Point point0)
		{
			if(currentViewRebars.Count == 0 || boundingBox == null)
			   return;
			
			currentViewRebars.Sort(ReinforcementsComparer);

		    SortedRebars = new List<List<ReinforcementInfo>>();
		    foreach(ReinforcementInfo rebar in currentViewRebars)
		    {
		        bool hasAdded = false;
		        for(int i = 0; i < SortedRebars.Count; ++i)
		        {
		            bool collides = false;
		            for(int j = 0; j < SortedRebars[i].Count; ++j)
		            {
		                collides = IsCollisionInIntersectionPoint(rebar, SortedRebars[i][j]);
		                if(collides == false)
		                {
		                    collides = IsCollisionWithNoCondition(SortedRebars[i][j], rebar, 40);
		                }
		                
		                if(collides)
		                  break;
		            }
		            
		            if(collides == false)
		            {
		                SortedRebars[i].Add(rebar);
		                hasAdded = true;
		                break;
		            }
		        }
		        
		        if(hasAdded) continue;
		        
		        List<ReinforcementInfo> tempRebarsList = new List<ReinforcementInfo>();
		        tempRebarsList.Add(rebar);
		        SortedRebars.Add(tempRebarsList);
		    }

			// Make current rebar visible
		    currentViewRebars[0].rebarViewReference.Select();
			// Get part solid
			Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();
			
			Point initialPosition  = new Point(modelSelectedPartSolid.MinimumPoint.X, modelSelectedPartSolid.MinimumPoint.Y);
			// point0 is 400 above the part's upper left corner; OrderPullouts adds the block
			// height to it, so the block's bottom, not its top, ends 400 above the part.
			point0 = new Point(modelSelectedPartSolid.MinimumPoint.X, modelSelectedPartSolid.MaximumPoint.Y + 400);
			Point initialPositionInDrawingObjectUnit = new Point(initialPosition.X, initialPosition.Y, 0);
			Point workingArea = new Point(double.MinValue, double.MaxValue, 0);
			
			SortedRebars.Sort(CompareReinforcementCollections);			
			for(int j = 0; j < SortedRebars.Count; j++)
			{
				SortedRebars[j].Sort(NestedGroupComparer);
				double tempEpsilon = 0.0001;
                for(int i = 0; i < SortedRebars[j].Count; i++)
                {
                	double vCenterPoint = 0;
                	foreach(Point vPoint in SortedRebars[j][i].rebarPoints[0])
                	{
                	    vCenterPoint += vPoint.X;
                	}
                	vCenterPoint = vCenterPoint / SortedRebars[j][i].rebarPoints[0].Count;

                	double minPointY = double.MinValue;
                	foreach(Point vPoint in SortedRebars[j][0].rebarPoints[0])
                	{
                	    minPointY = (vPoint.Y > minPointY) ? vPoint.Y : minPointY;
                	}
                	double minTempPointY = double.MinValue;
                	foreach(Point vPoint in SortedRebars[j][i].rebarPoints[0])
                	{
                	    minTempPointY = (vPoint.Y > minTempPointY) ? vPoint.Y : minTempPointY;
                	}

                	// Difference between maximum Y part of the model and Y point of the first note
                	double diffY = Math.Abs(modelSelectedPartSolid.MaximumPoint.Y - minTempPointY) - Math.Abs(modelSelectedPartSolid.MaximumPoint.Y - minPointY);
                	double additionalOffset = 0;
                	
                	if(SortedRebars[j][i].noteBoundingBox.Width > SortedRebars[j][i].noteBoundingBox.Height && SortedRebars[j][i].rebarPointsCount == 2)
                	   additionalOffset = -50;

					double finalYValue = initialPositionInDrawingObjectUnit.Y - diffY + additionalOffset;
					SortedRebars[j][i].addedAssocNoteRef.InsertionPoint = new Point(vCenterPoint, finalYValue - SortedRebars[j][i].noteBoundingBox.Height / 2.0, 0);
					SortedRebars[j][i].addedAssocNoteRef.Modify();

					if(finalYValue - initialPositionInDrawingObjectUnit.Y > tempEpsilon)
                     tempEpsilon = finalYValue - initialPositionInDrawingObjectUnit.Y;

					workingArea.X = ((vCenterPoint + SortedRebars[j][i].noteBoundingBox.Width / 2) > workingArea.X) ? vCenterPoint + SortedRebars[j][i].noteBoundingBox.Width / 2 : workingArea.X;
					workingArea.Y = ((finalYValue - SortedRebars[j][i].noteBoundingBox.Height) < workingArea.Y) ? finalYValue - SortedRebars[j][i].noteBoundingBox.Height : workingArea.Y;
				}
				
				if(tempEpsilon > 0.0001)
				{
					for(int i = 0; i < SortedRebars[j].Count; i++)
                    {
                        SortedRebars[j][i].addedAssocNoteRef.InsertionPoint.Y -= tempEpsilon;
                        SortedRebars[j][i].addedAssocNoteRef.Modify();
                    }
					workingArea.Y -= tempEpsilon;
				}
				
				initialPositionInDrawingObjectUnit.Y = workingArea.Y - PULLOUTS_DELIMITER;
			}			
			
			workingArea.Y -= NOTES_VIEW_DELIMITER;
			// Working area bounding box processing
			double minXValue = double.MaxValue;
			double maxXValue = double.MinValue;
			double minYValue = double.MaxValue;
    		double maxYValue = double.MinValue;			
			for(int j = 0; j < SortedRebars.Count; j++)
			{
				for(int i = 0; i < SortedRebars[j].Count; i++)
                {
					Point initialInsertionPoint = SortedRebars[j][i].addedAssocNoteRef.InsertionPoint;
					double noteBoundingBoxWidth = SortedRebars[j][i].noteBoundingBox.Width;
					double noteBoundingBoxHeight = SortedRebars[j][i].noteBoundingBox.Height;
					
					double noteMinXPoint = initialInsertionPoint.X - noteBoundingBoxWidth / 2;
					double noteMaxXPoint = initialInsertionPoint.X + noteBoundingBoxWidth / 2;
					double noteMinYPoint = initialInsertionPoint.Y - noteBoundingBoxHeight / 2;
	        		double noteMaxYPoint = initialInsertionPoint.Y + noteBoundingBoxHeight / 2;
	        		
	        		if(noteMinXPoint < minXValue )
	        		   minXValue = noteMinXPoint;
	        		if(noteMinYPoint < minYValue)
	        		   minYValue = noteMinYPoint;
	        		if(noteMaxXPoint > maxXValue)
	        		   maxXValue = noteMaxXPoint;
	        		if(noteMaxYPoint > maxYValue)
	        		   maxYValue = noteMaxYPoint;
				}
			}
			boundingBox.MinPoint = new Point(minXValue, minYValue);
			boundingBox.MaxPoint = new Point(maxXValue, maxYValue);
		}

		/// <summary>
		/// Groups the bars like the other grouping layouts, but then puts each note at the mean of
		/// its bar's first-polyline vertices in both X and Y and saves the view. Returns at once on
		/// an empty list.
		/// </summary>
		private void OrderCurrentSortedReinforcementsListHorizontallyInPart(List<ReinforcementInfo> currentViewRebars)
		{
			if(currentViewRebars.Count == 0)
			   return;
			
			currentViewRebars.Sort(ReinforcementsComparer);

		    SortedRebars = new List<List<ReinforcementInfo>>();
		    foreach(ReinforcementInfo rebar in currentViewRebars)
		    {
		        bool hasAdded = false;
		        for(int i = 0; i < SortedRebars.Count; ++i)
		        {
		            bool collides = false;
		            for(int j = 0; j < SortedRebars[i].Count; ++j)
		            {
		                collides = IsCollisionInIntersectionPoint(rebar, SortedRebars[i][j]);
		                if(collides == false)
		                {
		                    collides = IsCollisionWithNoCondition(SortedRebars[i][j], rebar, 40);
		                }
		                
		                if(collides)
		                  break;
		            }
		            
		            if(collides == false)
		            {
		                SortedRebars[i].Add(rebar);
		                hasAdded = true;
		                break;
		            }
		        }
		        
		        if(hasAdded) continue;
		        
		        List<ReinforcementInfo> tempRebarsList = new List<ReinforcementInfo>();
		        tempRebarsList.Add(rebar);
		        SortedRebars.Add(tempRebarsList);
		    }

			// Make current rebar visible
			currentViewRebars[0].rebarViewReference.Select();
			// Get part solid
			Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();

			Tekla.Structures.Drawing.RectangleBoundingBox viewBoundingBox = currentViewRebars[0].rebarViewReference.GetAxisAlignedBoundingBox();
			ViewBase activeDrawingViewSheet = TSManager.DrawingHandler.GetActiveDrawing().GetSheet();
			Point viewUpperRight = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(
				                                                                    activeDrawingViewSheet, 
				                                                                    currentViewRebars[0].rebarViewReference, 
				                                                                    viewBoundingBox.UpperRight);

			// Place every note at the centre of its rebar
			for(int j = 0; j < SortedRebars.Count; j++)
			{
				for(int i = 0; i < SortedRebars[j].Count; i++)
                {
					double vCenterPointX = 0;
					double vCenterPointY = 0;
					foreach(Point vPoint in SortedRebars[j][i].rebarPoints[0])
					{
					    vCenterPointX += vPoint.X;
					    vCenterPointY += vPoint.Y;
					}
					vCenterPointX = vCenterPointX / SortedRebars[j][i].rebarPoints[0].Count;
					vCenterPointY = vCenterPointY / SortedRebars[j][i].rebarPoints[0].Count;

					// For a straight bar the vertex mean lies on the bar itself; for a bent bar it
					// can fall beside the bar.
					SortedRebars[j][i].addedAssocNoteRef.InsertionPoint = new Point(vCenterPointX, vCenterPointY, 0);
					SortedRebars[j][i].addedAssocNoteRef.Modify();
				}
			}

			currentViewRebars[0].rebarViewReference.Modify();
		}
		
		/// <summary>
		/// Right-in-part layout. Notes are placed right of the view, each keeping its bar's X
		/// relative to the part, with vertical spacing from the diffY scheme of the bottom layouts
		/// but its own offsets. Afterwards all notes shift right until the leftmost note edge meets
		/// the view's right edge, and the view is widened and extended downwards to hold them.
		/// </summary>
		private void OrderCurrentSortedReinforcementsListHorizontally(List<ReinforcementInfo> currentViewRebars)
		{
			if(currentViewRebars.Count == 0)
			   return;
			
			currentViewRebars.Sort(ReinforcementsComparer);

		    SortedRebars = new List<List<ReinforcementInfo>>();
		    foreach(ReinforcementInfo rebar in currentViewRebars)
		    {
		        bool hasAdded = false;
		        for(int i = 0; i < SortedRebars.Count; ++i)
		        {
		            bool collides = false;
		            for(int j = 0; j < SortedRebars[i].Count; ++j)
		            {
		                collides = IsCollisionInIntersectionPoint(rebar, SortedRebars[i][j]);
		                if(collides == false)
		                {
		                    collides = IsCollisionWithNoCondition(SortedRebars[i][j], rebar, 40);
		                }
		                
		                if(collides)
		                  break;
		            }
		            
		            if(collides == false)
		            {
		                SortedRebars[i].Add(rebar);
		                hasAdded = true;
		                break;
		            }
		        }
		        
		        if(hasAdded) continue;
		        
		        List<ReinforcementInfo> tempRebarsList = new List<ReinforcementInfo>();
		        tempRebarsList.Add(rebar);
		        SortedRebars.Add(tempRebarsList);
		    }

			// Make current rebar visible
			currentViewRebars[0].rebarViewReference.Select();
			// Get part solid
			Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();

			Tekla.Structures.Drawing.RectangleBoundingBox viewBoundingBox = currentViewRebars[0].rebarViewReference.GetAxisAlignedBoundingBox();
			ViewBase activeDrawingViewSheet = TSManager.DrawingHandler.GetActiveDrawing().GetSheet();
			Point viewUpperRight = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(
				                                                                    activeDrawingViewSheet, 
				                                                                    currentViewRebars[0].rebarViewReference, 
				                                                                    viewBoundingBox.UpperRight);
			
			// The Y set here is overwritten by the first group's first bar top before any note is
			// placed.
			Point initialPositionInDrawingObjectUnit = new Point(viewUpperRight.X, modelSelectedPartSolid.MaximumPoint.Y, 0);
			Point workingArea = new Point(double.MinValue, double.MaxValue, 0);
			
			// Offset from the part's left edge to the view's right edge. Example: view edge at X
			// 2000 and part left at 200 give 1800, so a bar centred at X 500 gets a note at 2300.
			double initialXValuePart = viewUpperRight.X - modelSelectedPartSolid.MinimumPoint.X;            
            
			// xAdjustment collects the largest distance by which a note's left edge falls left of
			// the view's right edge; starting at 0.0001 means no shift when none does.
			double xAdjustment = 0.0001;
			
			SortedRebars.Sort(CompareReinforcementCollections);

			// Insert Notes
			for(int j = 0; j < SortedRebars.Count; j++)
			{
				SortedRebars[j].Sort(NestedGroupComparer);
				for(int i = 0; i < SortedRebars[j].Count; i++)
                {					
                    // Average value of x-axis 
					double vCenterPoint = 0;
					foreach(Point vPoint in SortedRebars[j][i].rebarPoints[0])
					{					    
					    vCenterPoint += vPoint.X;
					}
					vCenterPoint = vCenterPoint / SortedRebars[j][i].rebarPoints[0].Count;
					
					// Min point
					double minPointY = double.MinValue;
                	foreach(Point vPoint in SortedRebars[j][0].rebarPoints[0])
                	{
                	    minPointY = (vPoint.Y > minPointY) ? vPoint.Y : minPointY;
                	}
                	
                	// The first group's first bar sets the start line at its own top.
                	if(j == 0 && i == 0)
                	{
                	    // Assign Point0 for ordering note optimization
                	    initialPositionInDrawingObjectUnit.Y = minPointY;
                	}
                	
                	// Min Temporary Y point
		            double minTempPointY = double.MinValue;
                	foreach(Point vPoint in SortedRebars[j][i].rebarPoints[0])
                	{
                	    minTempPointY = (vPoint.Y > minTempPointY) ? vPoint.Y : minTempPointY;
                	}

                	// Difference between maximum Y part of the model and Y point of the first note
                	double diffY = Math.Abs(modelSelectedPartSolid.MaximumPoint.Y - minTempPointY) - Math.Abs(modelSelectedPartSolid.MaximumPoint.Y - minPointY);
                	double additionalOffset = 0;
                	// Two-point bars: a wide note rises by its height minus 12, a tall note by 12;
                	// other bars get no offset.
                	if(SortedRebars[j][i].noteBoundingBox.Width > SortedRebars[j][i].noteBoundingBox.Height && SortedRebars[j][i].rebarPointsCount == 2)
                	   additionalOffset = SortedRebars[j][i].noteBoundingBox.Height - 12;
                	else if(SortedRebars[j][i].noteBoundingBox.Height > SortedRebars[j][i].noteBoundingBox.Width && SortedRebars[j][i].rebarPointsCount == 2)
                	   additionalOffset = 12;
                	
                	
                	// For a group's first bar diffY is 0, so a positive offset lowers the start
                	// line by that offset and the raised note's top lands back on the original
                	// line. Example: offset 30 lowers the line by 30, and finalYValue = line - 30
                	// + 30.
                	if(j > 0 && i == 0)
                	{
                        if(additionalOffset > diffY)
                           initialPositionInDrawingObjectUnit.Y -= (additionalOffset - diffY);
                	}

					double finalXValue = vCenterPoint + initialXValuePart;
					double finalYValue = initialPositionInDrawingObjectUnit.Y - diffY + additionalOffset;
					SortedRebars[j][i].addedAssocNoteRef.InsertionPoint = new Point(finalXValue, finalYValue - SortedRebars[j][i].noteBoundingBox.Height / 2.0, 0);
					SortedRebars[j][i].addedAssocNoteRef.Modify();
					
					// Process x-axis jump for camera jump optimization
					workingArea.X = ((finalXValue + SortedRebars[j][i].noteBoundingBox.Width / 2) > workingArea.X) ? finalXValue + SortedRebars[j][i].noteBoundingBox.Width / 2 : workingArea.X;					
					// Process Y-axis jump for camera jump optimization
					workingArea.Y = ((finalYValue - SortedRebars[j][i].noteBoundingBox.Height) < workingArea.Y) ? finalYValue - SortedRebars[j][i].noteBoundingBox.Height : workingArea.Y;

					// Process x-value of the left most note for interdependence
					double leftMostNoteCoordinate = finalXValue - SortedRebars[j][i].noteBoundingBox.Width / 2;
					if(viewUpperRight.X - leftMostNoteCoordinate > xAdjustment)
					   xAdjustment = viewUpperRight.X - leftMostNoteCoordinate;
				}
				
				// The next group starts 80 below the lowest note bottom so far.
				initialPositionInDrawingObjectUnit.Y = workingArea.Y - PULLOUTS_DELIMITER;
			}
			
			// Assigning x-axiss values for optimizations
			if(xAdjustment > 0.0001)
			{
				// Every note moves by the same X amount, so relative positions stay; the working
				// area follows.
				for(int j = 0; j < SortedRebars.Count; j++)
				{
					for(int i = 0; i < SortedRebars[j].Count; i++)
                    {
						SortedRebars[j][i].addedAssocNoteRef.InsertionPoint.X += xAdjustment;
						SortedRebars[j][i].addedAssocNoteRef.Modify();
					}
				}
				workingArea.X += xAdjustment;
			}

			// Process view position and size for optimizations
#region (Optimization)Position and Size Processing
			// used to track if view's position or/and width should be changed
			bool viewChanged = false;
			// Adds 120 of margin right and below before the working area's corner is converted
			// from view to sheet coordinates and compared with the view frame.
			workingArea.X += NOTES_VIEW_DELIMITER;
			workingArea.Y -= NOTES_VIEW_DELIMITER;
			Point workingAreaMatchingActiveView = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(currentViewRebars[0].rebarViewReference, 
			                                                                               activeDrawingViewSheet, 
			                                                                               workingArea);
			// A positive offsetX means notes reach past the view's right edge; a positive offsetY
			// means they reach below its bottom.
			double offsetX = workingAreaMatchingActiveView.X - viewBoundingBox.LowerRight.X;                 	
			double offsetY = viewBoundingBox.LowerRight.Y - workingAreaMatchingActiveView.Y;
			if(offsetX > 0.01)
			{
				     // The width grows by the overshoot only when it exceeds 0.01.
				     currentViewRebars[0].rebarViewReference.Width  += offsetX;
				     viewChanged = true;
			}
			if(offsetY > 0.01)
			{
				currentViewRebars[0].rebarViewReference.FrameOrigin.Y -= offsetY;
				currentViewRebars[0].rebarViewReference.Height += offsetY;
				viewChanged = true;
			}
			
			// Modify is called only when the size or origin changed.
			if(viewChanged)
			     currentViewRebars[0].rebarViewReference.Modify();
#endregion
			}

		/*
		 * Positions the pullout notes below the part and enlarges the view
		 * so that the notes fit into it
		 */
		private void OrderCurrentSortedReinforcementsListVerticallyInPart(List<ReinforcementInfo> currentViewRebars)	
		{ 						
			// No grouping here: two-point bars with wider-than-tall notes are stacked one per row,
			// and all other notes are laid in rows that wrap at the part's right edge or the
			// widest row so far. The view is then enlarged to hold them.
			if(currentViewRebars.Count == 0)
			   return;
			
			currentViewRebars[0].rebarViewReference.Select();			
			Reinforcement				modelSelectedRebar     = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			Tekla.Structures.Model.Part modelSelectedPart      = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();

			Tekla.Structures.Drawing.RectangleBoundingBox viewBoundingBox = currentViewRebars[0].rebarViewReference.GetAxisAlignedBoundingBox();
			ViewBase activeDrawingViewSheet  = TSManager.DrawingHandler.GetActiveDrawing().GetSheet();
			
			Point partLowerLeft  = new Point(modelSelectedPartSolid.MinimumPoint.X, modelSelectedPartSolid.MinimumPoint.Y);
			Point partLowerRight = new Point(modelSelectedPartSolid.MaximumPoint.X, modelSelectedPartSolid.MinimumPoint.Y);
			// Its Y is replaced just below: since partLowerLeft.Y equals the solid's minimum Y,
			// the start line works out to 120 under the part's bottom.
			Point initialPosition  = new Point(modelSelectedPartSolid.MinimumPoint.X, partLowerLeft.Y, 0);
			// Keep the notes away from the part
			initialPosition.Y = (partLowerLeft.Y - modelSelectedPartSolid.MinimumPoint.Y < -NOTES_VIEW_DELIMITER) ? 
				partLowerLeft.Y : modelSelectedPartSolid.MinimumPoint.Y - NOTES_VIEW_DELIMITER;
		    Point workingArea = new Point(double.MinValue, double.MaxValue, 0);
		    
			// Order pullouts
			List<ReinforcementInfo> verticallyReinforcement = new List<ReinforcementInfo>();
			List<ReinforcementInfo> horizontallyReinforcement = new List<ReinforcementInfo>();
			foreach(ReinforcementInfo rebar in currentViewRebars) 
			{
				// Bars of types other than SingleRebar and RebarGroup keep the point count
				// int.MaxValue and so always go to the rows.
				if(rebar.rebarPointsCount == 2 && rebar.noteBoundingBox.Width > rebar.noteBoundingBox.Height)
				   verticallyReinforcement.Add(rebar);
				else
				   horizontallyReinforcement.Add(rebar);
			}
			// Widest stacked notes first, tallest row notes first.
			verticallyReinforcement.Sort(CompareReinforcements1);
			horizontallyReinforcement.Sort(CompareReinforcements2);

			// Process Verticals
			foreach(ReinforcementInfo rebar in verticallyReinforcement) 
			{
				// Notes are placed by their upper left corner; the insertion point is half a width
				// right and half a height down from it.
				Point orderingPoint5 = new Point(initialPosition.X + rebar.noteBoundingBox.Width / 2, initialPosition.Y - rebar.noteBoundingBox.Height / 2, 0); 
				rebar.addedAssocNoteRef.InsertionPoint = orderingPoint5;
				rebar.addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + rebar.noteBoundingBox.Width) > workingArea.X ? initialPosition.X + rebar.noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y - rebar.noteBoundingBox.Height) < workingArea.Y) ? initialPosition.Y - rebar.noteBoundingBox.Height : workingArea.Y;

				// Each stacked note starts 20 below the previous one's bottom. Example: start at
				// -120 with heights 30 and 40 gives tops at -120 and -170.
				initialPosition.Y = initialPosition.Y - rebar.noteBoundingBox.Height - AREA_PART_DELIMITER;
			}

			// Process takeout holder(s) spacing
			if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count > 0)
			{
				// With both kinds present the rows start 80 below the stacked notes; with only
				// stacked notes the working area gets the 120 margin instead.
				workingArea.Y -= PULLOUTS_DELIMITER;
				initialPosition.Y = workingArea.Y;
			}
			else if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count == 0)
			{
				workingArea.Y -= NOTES_VIEW_DELIMITER;
			}
			
			
			// Process Horizontals
			for(int j = 0; j < horizontallyReinforcement.Count; j++)
			{
				// Offset for camera optimization
				if(j > 0)
				{
					// Wrap test: a row may reach to the part's right edge or the furthest note
					// edge so far, whichever is greater; a note that would pass it starts a new
					// row at the part's left edge, 20 below the lowest bottom. Example: part right
					// at 1000, row at 950, note width 100: 1050 exceeds 1000, so the row wraps.
					double maxX = (workingArea.X > partLowerRight.X) ? workingArea.X : partLowerRight.X;
					if(initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width > maxX)
					{
						initialPosition.X = modelSelectedPartSolid.MinimumPoint.X;
						initialPosition.Y = workingArea.Y - AREA_PART_DELIMITER;
					}
				}

				Point orderingPoint6 = new Point(initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width / 2, initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height / 2, 0); 
				horizontallyReinforcement[j].addedAssocNoteRef.InsertionPoint = orderingPoint6;
				horizontallyReinforcement[j].addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width) > workingArea.X ? initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height) < workingArea.Y) ? initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height : workingArea.Y;

				// The next note in the row starts 20 right of this one.
				initialPosition.X = initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width + AREA_PART_DELIMITER;
			}
			if(horizontallyReinforcement.Count > 0)
			   workingArea.Y -= NOTES_VIEW_DELIMITER;			
			
			// Final adjustment with buffer
			workingArea.X += AREA_PART_DELIMITER;

#region Optimization for position and size of views affected processing
			// Resizing runs when any note was placed; the working area's lower right corner is
			// converted from view to sheet coordinates and compared with the view frame's lower
			// right corner.
			if(verticallyReinforcement.Count > 0 || horizontallyReinforcement.Count > 0)
			{
				Point workingAreaAdjustedToView = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(currentViewRebars[0].rebarViewReference, 
			                                                                               activeDrawingViewSheet, 
			                                                                               workingArea);	
				

				double offsetX = workingAreaAdjustedToView.X - viewBoundingBox.LowerRight.X;
				double offsetY = viewBoundingBox.LowerRight.Y - workingAreaAdjustedToView.Y;
				// The width changes only when notes pass the right edge by more than 0.01, while
				// the origin and height change by offsetY whatever its sign.
				if(offsetX > 0.01)
				{
					currentViewRebars[0].rebarViewReference.Width += offsetX;
				}
				currentViewRebars[0].rebarViewReference.FrameOrigin.Y -= offsetY;
				currentViewRebars[0].rebarViewReference.Height += offsetY;
				
				currentViewRebars[0].rebarViewReference.Modify();	
			}
#endregion
		}

		/// <summary>
		/// Same stacked-and-rows layout as OrderCurrentSortedReinforcementsListVerticallyInPart,
		/// placed under the part, but the view is left alone. Instead it returns the notes'
		/// bounding box and the part's upper left corner, which OrderPullouts uses to move the
		/// whole block above the part. Returns on an empty list or a null box.
		/// </summary>
		private void OrderCurrentSortedReinforcementsListVerticallyAbove(List<ReinforcementInfo> currentViewRebars, ref AABB boundingBox, ref Point adjustedToModelPoint)	
		{ 						
			if(currentViewRebars.Count == 0 || boundingBox == null)
			   return;
			
			currentViewRebars[0].rebarViewReference.Select();			
			Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();

			Point partUpperLeft  = new Point(modelSelectedPartSolid.MinimumPoint.X, modelSelectedPartSolid.MaximumPoint.Y);
			Point partUpperRight = new Point(modelSelectedPartSolid.MaximumPoint.X, modelSelectedPartSolid.MaximumPoint.Y);
			// adjustedToModelPoint is the part's upper left corner; OrderPullouts adds the block
			// height and 400 to its Y.
			adjustedToModelPoint = new Point(partUpperLeft);
			// Its Y is replaced below: unless the part's top lies more than 120 below its bottom,
			// the start line becomes 120 under the part's bottom.
			Point initialPosition  = new Point(modelSelectedPartSolid.MinimumPoint.X, partUpperLeft.Y, 0);
			// Keep the notes away from the part
			initialPosition.Y = (partUpperLeft.Y - modelSelectedPartSolid.MinimumPoint.Y < -NOTES_VIEW_DELIMITER) ? 
				partUpperLeft.Y : modelSelectedPartSolid.MinimumPoint.Y - NOTES_VIEW_DELIMITER;
		    Point workingArea = new Point(double.MinValue, double.MaxValue, 0);
		    
			// Order pullouts
			List<ReinforcementInfo> verticallyReinforcement = new List<ReinforcementInfo>();
			List<ReinforcementInfo> horizontallyReinforcement = new List<ReinforcementInfo>();
			foreach(ReinforcementInfo rebar in currentViewRebars) 
			{
				if(rebar.rebarPointsCount == 2 && rebar.noteBoundingBox.Width > rebar.noteBoundingBox.Height)
				   verticallyReinforcement.Add(rebar);
				else
				   horizontallyReinforcement.Add(rebar);
			}
			verticallyReinforcement.Sort(CompareReinforcements1);
			horizontallyReinforcement.Sort(CompareReinforcements2);

			// Process Verticals
			foreach(ReinforcementInfo rebar in verticallyReinforcement) 
			{
				Point orderingPoint1 = new Point(initialPosition.X + rebar.noteBoundingBox.Width / 2, initialPosition.Y - rebar.noteBoundingBox.Height / 2, 0); 
				rebar.addedAssocNoteRef.InsertionPoint = orderingPoint1;
				rebar.addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + rebar.noteBoundingBox.Width) > workingArea.X ? initialPosition.X + rebar.noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y - rebar.noteBoundingBox.Height) < workingArea.Y) ? initialPosition.Y - rebar.noteBoundingBox.Height : workingArea.Y;

				initialPosition.Y = initialPosition.Y - rebar.noteBoundingBox.Height - AREA_PART_DELIMITER;
			}

			// Process takeout holder(s) spacing
			if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count > 0)
			{
				workingArea.Y -= PULLOUTS_DELIMITER;
				initialPosition.Y = workingArea.Y;
			}
			else if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count == 0)
			{
				workingArea.Y -= NOTES_VIEW_DELIMITER;
			}
			
			// Process Horizontals
			for(int j = 0; j < horizontallyReinforcement.Count; j++)
			{
				// Offset for camera optimization
				if(j > 0)
				{
					// Rows wrap at the part's right edge or the furthest note edge so far,
					// whichever is greater.
					double maxX = (workingArea.X > partUpperRight.X) ? workingArea.X : partUpperRight.X;
					if(initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width > maxX)
					{
						initialPosition.X = modelSelectedPartSolid.MinimumPoint.X;
						initialPosition.Y = workingArea.Y - AREA_PART_DELIMITER;
					}
				}
				
				Point orderingPoint2 = new Point(initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width / 2, initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height / 2, 0); 
				horizontallyReinforcement[j].addedAssocNoteRef.InsertionPoint = orderingPoint2;
				horizontallyReinforcement[j].addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width) > workingArea.X ? initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height) < workingArea.Y) ? initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height : workingArea.Y;

				initialPosition.X = initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width + AREA_PART_DELIMITER;
			}

			// Working area bounding box processing
			double minXValue = double.MaxValue;
			double maxXValue = double.MinValue;
			double minYValue = double.MaxValue;
    		double maxYValue = double.MinValue;
			// The box spans both note sets, taken from the final insertion points half a note size
			// each way.
			for(int j = 0; j < verticallyReinforcement.Count; j++)
			{
				Point initialInsertionPoint = verticallyReinforcement[j].addedAssocNoteRef.InsertionPoint;
				double noteBoundingBoxWidth = verticallyReinforcement[j].noteBoundingBox.Width;
				double noteBoundingBoxHeight = verticallyReinforcement[j].noteBoundingBox.Height;

				double noteMinXPoint = initialInsertionPoint.X - noteBoundingBoxWidth / 2;
				double noteMaxXPoint = initialInsertionPoint.X + noteBoundingBoxWidth / 2;
				double noteMinYPoint = initialInsertionPoint.Y - noteBoundingBoxHeight / 2;
        		double noteMaxYPoint = initialInsertionPoint.Y + noteBoundingBoxHeight / 2;

        		if(noteMinXPoint < minXValue)
        		   minXValue = noteMinXPoint;
        		if(noteMinYPoint < minYValue)
        		   minYValue = noteMinYPoint;
        		if(noteMaxXPoint > maxXValue)
        		   maxXValue = noteMaxXPoint;
        		if(noteMaxYPoint > maxYValue)
        		   maxYValue = noteMaxYPoint;
			}
			for(int j = 0; j < horizontallyReinforcement.Count; j++)
			{
				Point initialInsertionPoint = horizontallyReinforcement[j].addedAssocNoteRef.InsertionPoint;
				double noteBoundingBoxWidth = horizontallyReinforcement[j].noteBoundingBox.Width;
				double noteBoundingBoxHeight = horizontallyReinforcement[j].noteBoundingBox.Height;

				double noteMinXPoint = initialInsertionPoint.X - noteBoundingBoxWidth / 2;
				double noteMaxXPoint = initialInsertionPoint.X + noteBoundingBoxWidth / 2;
				double noteMinYPoint = initialInsertionPoint.Y - noteBoundingBoxHeight / 2;
        		double noteMaxYPoint = initialInsertionPoint.Y + noteBoundingBoxHeight / 2;

        		if(noteMinXPoint < minXValue)
        		   minXValue = noteMinXPoint;
        		if(noteMinYPoint < minYValue)
        		   minYValue = noteMinYPoint;
        		if(noteMaxXPoint > maxXValue)
        		   maxXValue = noteMaxXPoint;
        		if(noteMaxYPoint > maxYValue)
        		   maxYValue = noteMaxYPoint;
			}
			boundingBox.MinPoint = new Point(minXValue, minYValue);
			boundingBox.MaxPoint = new Point(maxXValue, maxYValue);
		}

		/// <summary>
		/// Same layout as OrderCurrentSortedReinforcementsListVerticallyAbove. For the bottom
		/// position OrderPullouts does not move the block afterwards, so the notes stay where they
		/// are placed, starting 120 under the part.
		/// </summary>
		private void OrderCurrentSortedReinforcementsListVerticallyBottom(List<ReinforcementInfo> currentViewRebars, ref AABB boundingBox, ref Point adjustedToModelPoint)	
		{ 						
			if(currentViewRebars.Count == 0 || boundingBox == null)
			   return;
			
			currentViewRebars[0].rebarViewReference.Select();			
			Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();

			Point partLowerLeft  = new Point(modelSelectedPartSolid.MinimumPoint.X, modelSelectedPartSolid.MinimumPoint.Y);
			Point partLowerRight = new Point(modelSelectedPartSolid.MaximumPoint.X, modelSelectedPartSolid.MinimumPoint.Y);
			// The returned point is the part's lower left corner.
			adjustedToModelPoint = new Point(partLowerLeft);
			Point initialPosition  = new Point(modelSelectedPartSolid.MinimumPoint.X, partLowerLeft.Y, 0);
			// Keep the notes away from the part
			initialPosition.Y = (partLowerLeft.Y - modelSelectedPartSolid.MinimumPoint.Y < -NOTES_VIEW_DELIMITER) ? 
				partLowerLeft.Y : modelSelectedPartSolid.MinimumPoint.Y - NOTES_VIEW_DELIMITER;
		    Point workingArea = new Point(double.MinValue, double.MaxValue, 0);
		    
			// Order pullouts
			List<ReinforcementInfo> verticallyReinforcement = new List<ReinforcementInfo>();
			List<ReinforcementInfo> horizontallyReinforcement = new List<ReinforcementInfo>();
			foreach(ReinforcementInfo rebar in currentViewRebars) 
			{
				if(rebar.rebarPointsCount == 2 && rebar.noteBoundingBox.Width > rebar.noteBoundingBox.Height)
				   verticallyReinforcement.Add(rebar);
				else
				   horizontallyReinforcement.Add(rebar);
			}
			verticallyReinforcement.Sort(CompareReinforcements1);
			horizontallyReinforcement.Sort(CompareReinforcements2);

			// Process Verticals
			foreach(ReinforcementInfo rebar in verticallyReinforcement) 
			{
				Point orderingPoint3 = new Point(initialPosition.X + rebar.noteBoundingBox.Width / 2, initialPosition.Y - rebar.noteBoundingBox.Height / 2, 0); 
				rebar.addedAssocNoteRef.InsertionPoint = orderingPoint3;
				rebar.addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + rebar.noteBoundingBox.Width) > workingArea.X ? initialPosition.X + rebar.noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y - rebar.noteBoundingBox.Height) < workingArea.Y) ? initialPosition.Y - rebar.noteBoundingBox.Height : workingArea.Y;

				initialPosition.Y = initialPosition.Y - rebar.noteBoundingBox.Height - AREA_PART_DELIMITER;
			}

			// Process takeout holder(s) spacing
			if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count > 0)
			{
				workingArea.Y -= PULLOUTS_DELIMITER;
				initialPosition.Y = workingArea.Y;
			}
			else if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count == 0)
			{
				workingArea.Y -= NOTES_VIEW_DELIMITER;
			}
			
			// Process Horizontals
			for(int j = 0; j < horizontallyReinforcement.Count; j++)
			{
				// Offset for camera optimization
				if(j > 0)
				{
					double maxX = (workingArea.X > partLowerRight.X) ? workingArea.X : partLowerRight.X;
					if(initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width > maxX)
					{
						initialPosition.X = modelSelectedPartSolid.MinimumPoint.X;
						initialPosition.Y = workingArea.Y - AREA_PART_DELIMITER;
					}
				}
				
				Point orderingPoint4 = new Point(initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width / 2, initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height / 2, 0); 
				horizontallyReinforcement[j].addedAssocNoteRef.InsertionPoint = orderingPoint4;
				horizontallyReinforcement[j].addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width) > workingArea.X ? initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height) < workingArea.Y) ? initialPosition.Y - horizontallyReinforcement[j].noteBoundingBox.Height : workingArea.Y;

				initialPosition.X = initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width + AREA_PART_DELIMITER;
			}

			// Working area bounding box processing
			double minXValue = double.MaxValue;
			double maxXValue = double.MinValue;
			double minYValue = double.MaxValue;
    		double maxYValue = double.MinValue;
			for(int j = 0; j < verticallyReinforcement.Count; j++)
			{
				Point initialInsertionPoint = verticallyReinforcement[j].addedAssocNoteRef.InsertionPoint;
				double noteBoundingBoxWidth = verticallyReinforcement[j].noteBoundingBox.Width;
				double noteBoundingBoxHeight = verticallyReinforcement[j].noteBoundingBox.Height;

				double noteMinXPoint = initialInsertionPoint.X - noteBoundingBoxWidth / 2;
				double noteMaxXPoint = initialInsertionPoint.X + noteBoundingBoxWidth / 2;
				double noteMinYPoint = initialInsertionPoint.Y - noteBoundingBoxHeight / 2;
        		double noteMaxYPoint = initialInsertionPoint.Y + noteBoundingBoxHeight / 2;

        		if(noteMinXPoint < minXValue)
        		   minXValue = noteMinXPoint;
        		if(noteMinYPoint < minYValue)
        		   minYValue = noteMinYPoint;
        		if(noteMaxXPoint > maxXValue)
        		   maxXValue = noteMaxXPoint;
        		if(noteMaxYPoint > maxYValue)
        		   maxYValue = noteMaxYPoint;
			}
			for(int j = 0; j < horizontallyReinforcement.Count; j++)
			{
				Point initialInsertionPoint = horizontallyReinforcement[j].addedAssocNoteRef.InsertionPoint;
				double noteBoundingBoxWidth = horizontallyReinforcement[j].noteBoundingBox.Width;
				double noteBoundingBoxHeight = horizontallyReinforcement[j].noteBoundingBox.Height;

				double noteMinXPoint = initialInsertionPoint.X - noteBoundingBoxWidth / 2;
				double noteMaxXPoint = initialInsertionPoint.X + noteBoundingBoxWidth / 2;
				double noteMinYPoint = initialInsertionPoint.Y - noteBoundingBoxHeight / 2;
        		double noteMaxYPoint = initialInsertionPoint.Y + noteBoundingBoxHeight / 2;

        		if(noteMinXPoint < minXValue)
        		   minXValue = noteMinXPoint;
        		if(noteMinYPoint < minYValue)
        		   minYValue = noteMinYPoint;
        		if(noteMaxXPoint > maxXValue)
        		   maxXValue = noteMaxXPoint;
        		if(noteMaxYPoint > maxYValue)
        		   maxYValue = noteMaxYPoint;
			}
			boundingBox.MinPoint = new Point(minXValue, minYValue);
			boundingBox.MaxPoint = new Point(maxXValue, maxYValue);
		}

		/*
		 * Positions the pullout notes to the right of the part and enlarges the view
		 * so that the notes fit into it
		 */
		private void OrderCurrentSortedReinforcementsListVertically(List<ReinforcementInfo> currentViewRebars)	
		{ 						
			// Sideways version of the below layout: two-point bars with taller-than-wide notes
			// form a row along the part's bottom, growing right, and the rest are stacked upward
			// in columns that wrap at the view's top or the highest top so far. Notes are placed
			// by their lower left corner, so Y grows upward.
			if(currentViewRebars.Count == 0)
			   return;
			
			currentViewRebars[0].rebarViewReference.Select();			
			Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
			Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
			Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();
			
			Tekla.Structures.Drawing.RectangleBoundingBox viewBoundingBox = currentViewRebars[0].rebarViewReference.GetAxisAlignedBoundingBox();
			ViewBase activeDrawingViewSheet  = TSManager.DrawingHandler.GetActiveDrawing().GetSheet();
			// Both corners are converted from sheet to view coordinates so they compare with the
			// part solid, which is in view coordinates too.
			Point viewLowerRight = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(
				                                                                    activeDrawingViewSheet, 
				                                                                    currentViewRebars[0].rebarViewReference, 
				                                                                    viewBoundingBox.LowerRight);			
			Point viewUpperRight = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(
				                                                                    activeDrawingViewSheet, 
				                                                                    currentViewRebars[0].rebarViewReference, 
				                                                                    viewBoundingBox.UpperRight);			
			
			// The start X is replaced below: the view's right edge when that lies more than 120
			// right of the part, otherwise 120 right of the part. Example: part max X 900 with
			// view edge at 950 gives 1020.
			Point initialPosition  = new Point(viewLowerRight.X, modelSelectedPartSolid.MinimumPoint.Y, 0);
			// Check if part is too close to adjust to the initial position.
			initialPosition.X = ((viewLowerRight.X - modelSelectedPartSolid.MaximumPoint.X) > NOTES_VIEW_DELIMITER) ? 
				viewLowerRight.X : modelSelectedPartSolid.MaximumPoint.X +	NOTES_VIEW_DELIMITER;
		    // Unlike the other layouts, Y tracks the highest note top, so both coordinates start
		    // at MinValue.
		    Point workingArea = new Point(double.MinValue, double.MinValue, 0);

			// Order pullouts
			List<ReinforcementInfo> verticallyReinforcement   = new List<ReinforcementInfo>();
			List<ReinforcementInfo> horizontallyReinforcement = new List<ReinforcementInfo>();			
			foreach(ReinforcementInfo rebar in currentViewRebars) 
			{
				// Here the row takes two-point bars whose notes are taller than wide.
				if(rebar.rebarPointsCount == 2 && rebar.noteBoundingBox.Height > rebar.noteBoundingBox.Width)
				   verticallyReinforcement.Add(rebar);
				else
				   horizontallyReinforcement.Add(rebar);
			}
			// Tallest row notes first, widest column notes first.
			verticallyReinforcement.Sort(CompareReinforcements2);
			horizontallyReinforcement.Sort(CompareReinforcements1);

				
			// Process Verticals
			for(int j = 0; j < verticallyReinforcement.Count; j++)
			{
				Point orderingPoint7 = new Point(initialPosition.X + verticallyReinforcement[j].noteBoundingBox.Width / 2, initialPosition.Y + verticallyReinforcement[j].noteBoundingBox.Height / 2, 0); 
				verticallyReinforcement[j].addedAssocNoteRef.InsertionPoint = orderingPoint7;
				verticallyReinforcement[j].addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + verticallyReinforcement[j].noteBoundingBox.Width) > workingArea.X ? initialPosition.X + verticallyReinforcement[j].noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y + verticallyReinforcement[j].noteBoundingBox.Height) > workingArea.Y) ? initialPosition.Y + verticallyReinforcement[j].noteBoundingBox.Height : workingArea.Y;

				// Each row note starts 20 right of the previous one.
				initialPosition.X = initialPosition.X + verticallyReinforcement[j].noteBoundingBox.Width + AREA_PART_DELIMITER;
			}			
			
			// Process takeout holder(s) spacing
			if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count > 0)
			{
				// With both kinds present, the columns start 80 right of the row.
				workingArea.X += PULLOUTS_DELIMITER;
				initialPosition.X = workingArea.X;
			}
			else if(verticallyReinforcement.Count > 0 && horizontallyReinforcement.Count == 0)
			{
				workingArea.X += NOTES_VIEW_DELIMITER;
			}
			
			
			// Process Horizontals
			for(int j = 0; j < horizontallyReinforcement.Count; j++)
			{
				// Offset for camera optimization
				if(j > 0)
				{
					// A note that would rise above the greater of the view's top and the highest
					// top so far starts a new column 20 right of the furthest edge, back at the
					// part's bottom.
					double maxY = (workingArea.Y > viewUpperRight.Y) ? workingArea.Y : viewUpperRight.Y;
					if(initialPosition.Y + horizontallyReinforcement[j].noteBoundingBox.Height > maxY)
					{
						initialPosition.X = workingArea.X + AREA_PART_DELIMITER;
						initialPosition.Y = modelSelectedPartSolid.MinimumPoint.Y;
					}
				}

				Point orderingPoint8 = new Point(initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width / 2, initialPosition.Y + horizontallyReinforcement[j].noteBoundingBox.Height / 2, 0); 
				horizontallyReinforcement[j].addedAssocNoteRef.InsertionPoint = orderingPoint8;
				horizontallyReinforcement[j].addedAssocNoteRef.Modify();

				workingArea.X = (initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width) > workingArea.X ? initialPosition.X + horizontallyReinforcement[j].noteBoundingBox.Width : workingArea.X;
				workingArea.Y = ((initialPosition.Y + horizontallyReinforcement[j].noteBoundingBox.Height) > workingArea.Y) ? initialPosition.Y + horizontallyReinforcement[j].noteBoundingBox.Height : workingArea.Y;

				initialPosition.Y = initialPosition.Y + horizontallyReinforcement[j].noteBoundingBox.Height + AREA_PART_DELIMITER;
			}

			if(horizontallyReinforcement.Count > 0)
			   workingArea.X += NOTES_VIEW_DELIMITER;			
			
			// Final adjustment with buffer
			workingArea.Y += AREA_PART_DELIMITER;
			
#region Optimization for position and size of views affected processing
			// Resizing runs when any note was placed; the working area's upper right corner,
			// converted to sheet coordinates, is compared with the view frame's upper right
			// corner.
			if(verticallyReinforcement.Count > 0 || horizontallyReinforcement.Count > 0)
			{
				Point workingAreaAdjustedToView = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(currentViewRebars[0].rebarViewReference, 
			                                                                               activeDrawingViewSheet, 
			                                                                               workingArea);	
				

				double offsetX = workingAreaAdjustedToView.X - viewBoundingBox.UpperRight.X;
				double offsetY = workingAreaAdjustedToView.Y - viewBoundingBox.UpperRight.Y;
				// The height grows only by an overshoot above 0.01, while the width is changed by
				// offsetX whatever its sign.
				if(offsetY > 0.01)
				{
					currentViewRebars[0].rebarViewReference.Height += offsetY;
				}
				
				currentViewRebars[0].rebarViewReference.Width += offsetX;
				currentViewRebars[0].rebarViewReference.Modify();
			}
#endregion			
		}

		/// <summary>
		/// Compares two note contents structurally: the counts must match, then both are walked in
		/// step; a nested ContainerElement is compared recursively and any other element with
		/// IsEqual. Any mismatch clears result and ends the walk.
		/// </summary>
		private static bool AreTheSameContainers(ContainerElement first, ContainerElement second)
		{
			bool result = true;
			// The bool & operator does not short-circuit, and == binds tighter, so this is result
			// AND (counts equal).
			result = result & first.Count == second.Count;
			if(result)
			{
				IEnumerator firstEnumerator = first.GetEnumerator();
				IEnumerator secondEnumerator = second.GetEnumerator();
				bool hasElements = true;
				while(hasElements && result)
				{
					bool firstMoved = firstEnumerator.MoveNext();
					bool secondMoved = secondEnumerator.MoveNext();
					// If one content runs out before the other they are unequal; both running out
					// together ends the walk with the current result.
					if((firstMoved && !secondMoved) || (!firstMoved && secondMoved))
					{
						result = false;
						continue;
					}
					if(!firstMoved && !secondMoved)
					{
						hasElements = false;
						continue;
					}
					
					if(firstEnumerator.Current is ContainerElement)
					   result &= AreTheSameContainers((ContainerElement)firstEnumerator.Current, (ContainerElement)secondEnumerator.Current);
					else
					   result &= ((ElementBase)firstEnumerator.Current).IsEqual(secondEnumerator.Current);
				}
			}
			return result;
		}

		/// <summary>
		/// Shifts every note in the list by moveVector; bars without a note are skipped and a null
		/// vector changes nothing.
		/// </summary>
		private void MoveCurrentSortedReinforcementsListRelative(List<ReinforcementInfo> currentViewRebars, Vector moveVector)
		{
			if(moveVector == null)
			   return;
			
			for(int i = 0; i < currentViewRebars.Count; i++)
			{
				ReinforcementInfo rebarInfo = currentViewRebars[i];
				if(rebarInfo.addedAssocNoteRef != null)
				{
					// Modify writes each moved note back to the drawing.
					rebarInfo.addedAssocNoteRef.MoveObjectRelative(moveVector);
					rebarInfo.addedAssocNoteRef.Modify();
				}
			}
		}

		/// <summary>
		/// Fills in each bar's geometry, then lays out the list's notes by NotePositions[0]; only
		/// that first entry is read. The list belongs to one view, and the caller has set the model
		/// work plane to that view's coordinate system, so bar points, part solids and note
		/// positions share one frame.
		/// </summary>
		private void OrderPullouts(List<ReinforcementInfo> currentViewRebars)
		{
			// Calculate parameters
			for(int i = 0; i < currentViewRebars.Count; i++)
			{
			    // Connect to Tekla Structures modeling interface
			    Reinforcement rebarInfoModelReinforcementRef = TSManager.Model.SelectModelObject(currentViewRebars[i].rebarReference.ModelIdentifier) as Reinforcement;
			    // Bars whose model object cannot be read keep the placeholder values set when they
			    // were collected.
			    if(rebarInfoModelReinforcementRef == null)
			       continue;
				
			    // Calculate visible points and add them into rebarInfo struct 
			    int rebarPointsCount = int.MaxValue;
			    List<List<Point>> rebarPoints = new List<List<Point>>();
				// Each RebarGeometry gives one polyline of shape points; empty shapes are left
				// out, so rebarPoints[0] is the first geometry that has points.
				ArrayList rebarCollection = rebarInfoModelReinforcementRef.GetRebarGeometries(false);				
				foreach(RebarGeometry rebar in rebarCollection)
				{
					ArrayList rebarPts = rebar.Shape.Points;
					if(rebarPts.Count > 0)
					{
					    List<Point> points = new List<Point>();
					    foreach(Point pt in rebarPts)
					    {
						    points.Add(pt);
					    }
					    
					    rebarPoints.Add(points);
					}
				}

			    // Only single bars and groups get a real point count, from the first polyline;
			    // other types stay at int.MaxValue and never count as two-point bars.
			    if(rebarInfoModelReinforcementRef is SingleRebar || rebarInfoModelReinforcementRef is RebarGroup)
			     rebarPointsCount = rebarPoints[0].Count;
			    
			    // ReinforcementInfo is a struct, so the list element is copied out, changed and
			    // written back; changing only the copy would leave the list untouched.
			    ReinforcementInfo rebarInfo = currentViewRebars[i];
                rebarInfo.rebarPointsCount        = rebarPointsCount;
			    rebarInfo.rebarPoints			  = rebarPoints;
			    currentViewRebars[i] = rebarInfo;
			}

			// One box is shared by the layouts that report their extent through it.
			AABB boundingBox = new AABB();
		    if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_BOTTOM)
		    {
		    	// Bottom: the notes stay where the layout puts them, under the part.
		    	Point adjustedToModelPoint = new Point();
				OrderCurrentSortedReinforcementsListVerticallyBottom(currentViewRebars, ref boundingBox, ref adjustedToModelPoint);
		    }
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_BOTTOM_POSITION_IN_PART)
		    {
		    	Point adjustedToModelPoint 				   = new Point();
				OrderCurrentSortedReinforcementsListHorizontallyOrVertically(currentViewRebars, ref boundingBox, ref adjustedToModelPoint);
		    	// Moves the block so its upper left corner lands on point0, 400 under the part's
		    	// lower left corner. Example: box min X 300 and max Y -150 with point0 at (0,
		    	// -400) give a vector of (-300, -250).
		    	Point adjustedToModelPointInListObjectUnit = new Point(boundingBox.MinPoint.X, boundingBox.MaxPoint.Y);
				Vector vectorFromModeledToUnmodeledPoints  = new Vector(adjustedToModelPoint - adjustedToModelPointInListObjectUnit);
				
				MoveCurrentSortedReinforcementsListRelative(currentViewRebars, vectorFromModeledToUnmodeledPoints);
		    }
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_RIGHT)
		    {
		    	// Right: notes go right of the part and the view is resized; nothing is moved
		    	// afterwards.
		    	OrderCurrentSortedReinforcementsListVertically(currentViewRebars);
		    }
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_RIGHT_POSITION_IN_PART)
		    {
		    	// Right in part: notes mirror their bars' X positions, placed right of the view.
		    	OrderCurrentSortedReinforcementsListHorizontally(currentViewRebars);
		    }					
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_ABOVE)
		    {
		    	Point adjustedToModelPoint 		   = new Point();
		    	OrderCurrentSortedReinforcementsListVerticallyAbove(currentViewRebars, ref boundingBox, ref adjustedToModelPoint);
		    	double minMaxYDifference 		   =  Math.Abs(boundingBox.MinPoint.Y - boundingBox.MaxPoint.Y);
		    	// The block's top is moved to the part's top plus block height plus 400, so its
		    	// bottom sits 400 above the part. Example: part top 1000 and block height 200 give
		    	// a target Y of 1600 and a bottom at 1400.
		    	adjustedToModelPoint.Y 			   += minMaxYDifference + 400;
		    	Point adjustedToModelPointInListObjectUnit = new Point(boundingBox.MinPoint.X, boundingBox.MaxPoint.Y);
		    	Vector vectorFromModeledToUnmodeledPoints  = new Vector(adjustedToModelPoint - adjustedToModelPointInListObjectUnit);
				
		    	MoveCurrentSortedReinforcementsListRelative(currentViewRebars, vectorFromModeledToUnmodeledPoints);
		    }
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_ABOVE_POSITION_IN_PART)
		    {
		    	Point adjustedToModelPoint = new Point();
		    	OrderCurrentSortedReinforcementsListHorizontallyOrVerticallyInPart(currentViewRebars, ref boundingBox, ref adjustedToModelPoint);
		    	double minMaxYDifference   =  Math.Abs(boundingBox.MinPoint.Y - boundingBox.MaxPoint.Y);
		    	// Here the layout's point is already 400 above the part's top, so adding the
		    	// height puts the block's bottom there.
		    	adjustedToModelPoint.Y 	   += minMaxYDifference;
		    	Point adjustedToModelPointInListObjectUnit = new Point(boundingBox.MinPoint.X, boundingBox.MaxPoint.Y);
		    	Vector vectorFromModeledToUnmodeledPoints  = new Vector(adjustedToModelPoint - adjustedToModelPointInListObjectUnit);
				
		    	MoveCurrentSortedReinforcementsListRelative(currentViewRebars, vectorFromModeledToUnmodeledPoints);
		    }
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_ABOVE_AND_BOTTOM)
		    {		
		    	// Mixed layout: bars are split by their height relative to the part's centre line,
		    	// and each half uses its own layout.
		    	currentViewRebars[0].rebarViewReference.Select();			
				Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
				Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
				Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();
				// The centre point is the midpoint between the first and last points of the part's
				// centre line, in the current work plane.
				ArrayList centerCollection = modelSelectedPart.GetCenterLine(true);
				LineSegment centerLine = new LineSegment(
													  new Point(centerCollection[0] as Point),
				                                      new Point(centerCollection[centerCollection.Count-1] as Point)
				                                     );
				Point centerPoint = new Point((centerLine.Point1.X + centerLine.Point2.X) / 2, (centerLine.Point1.Y + centerLine.Point2.Y) / 2, (centerLine.Point1.Z + centerLine.Point2.Z) / 2);
				
				
				// Devide into upper and lower takeouts
				List<ReinforcementInfo> upperReinforcement = new List<ReinforcementInfo>();
				List<ReinforcementInfo> lowerReinforcement = new List<ReinforcementInfo>();
				foreach(ReinforcementInfo rebar in currentViewRebars)
				{
					Point middleOfPointsCollection = TSManager.GetMiddlePointOfLongestRebarPart(rebar.rebarPoints[0]);
					// A bar whose longest part's middle lies above the centre point goes to
					// lowerReinforcement, all others to upperReinforcement; upperReinforcement
					// notes end up under the part and lowerReinforcement notes above it.
					if(middleOfPointsCollection.Y > centerPoint.Y)
					   lowerReinforcement.Add(rebar);
					else
					   upperReinforcement.Add(rebar);
				}
				
				// Process upper pullouts
				Point adjustedToModelPoint = new Point();
				// This call resizes the view and returns nothing; adjustedToModelPoint is filled
				// only by the next call.
				OrderCurrentSortedReinforcementsListVerticallyInPart(upperReinforcement);
				
				// Process lower pullouts
				OrderCurrentSortedReinforcementsListVerticallyAbove(lowerReinforcement, ref boundingBox, ref adjustedToModelPoint);
				double minMaxYDifference = Math.Abs(boundingBox.MinPoint.Y - boundingBox.MaxPoint.Y);
				adjustedToModelPoint.Y += minMaxYDifference + 400;
				
				// Adjust lower pullouts position
				Point adjustedToModelPoint1 = new Point(boundingBox.MinPoint.X, boundingBox.MaxPoint.Y);
		    	Vector vectorFromModeledToUnmodeledPoints1  = new Vector(adjustedToModelPoint - adjustedToModelPoint1);
				
		    	MoveCurrentSortedReinforcementsListRelative(lowerReinforcement, vectorFromModeledToUnmodeledPoints1);
		    }
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_ABOVE_AND_BOTTOM_POSITION_IN_PART)
		    {		
		    	// Same split as the previous case but with the grouping layouts: the first list is
		    	// moved 400 under the part, and the second so that its bottom lies 400 above the
		    	// part.
		    	currentViewRebars[0].rebarViewReference.Select();			
				Reinforcement modelSelectedRebar = TSManager.Model.SelectModelObject(currentViewRebars[0].rebarReference.ModelIdentifier) as Reinforcement;
				Tekla.Structures.Model.Part  modelSelectedPart = (modelSelectedRebar.Father) as Tekla.Structures.Model.Part;
				Tekla.Structures.Model.Solid modelSelectedPartSolid = modelSelectedPart.GetSolid();
				ArrayList centerCollection = modelSelectedPart.GetCenterLine(true);
				LineSegment centerLine = new LineSegment(
													  new Point(centerCollection[0] as Point),
				                                      new Point(centerCollection[centerCollection.Count-1] as Point)
				                                     );
				Point centerPoint = new Point((centerLine.Point1.X + centerLine.Point2.X) / 2, (centerLine.Point1.Y + centerLine.Point2.Y) / 2, (centerLine.Point1.Z + centerLine.Point2.Z) / 2);
				
				
				// Devide into upper and lower takeouts
				List<ReinforcementInfo> upperReinforcement = new List<ReinforcementInfo>();
				List<ReinforcementInfo> lowerReinforcement = new List<ReinforcementInfo>();
				foreach(ReinforcementInfo rebar in currentViewRebars)
				{
					Point middleOfPointsCollection = TSManager.GetMiddlePointOfLongestRebarPart(rebar.rebarPoints[0]);
					if(middleOfPointsCollection.Y > centerPoint.Y)
					   lowerReinforcement.Add(rebar);
					else
					   upperReinforcement.Add(rebar);
				}
				
				// Process upper pullouts
				Point upperInitialPositionInDrawingObjectUnit = new Point();
				OrderCurrentSortedReinforcementsListHorizontallyOrVertically(upperReinforcement, ref boundingBox, ref upperInitialPositionInDrawingObjectUnit);
				Point upperAdjustedToModelPoint 			             = new Point(boundingBox.MinPoint.X, boundingBox.MaxPoint.Y);
		    	Vector upperVectorFromModeledToUnmodeledPoints           = new Vector(upperInitialPositionInDrawingObjectUnit - upperAdjustedToModelPoint);
				MoveCurrentSortedReinforcementsListRelative(upperReinforcement, upperVectorFromModeledToUnmodeledPoints);		
				
				// Process lower pullouts
		    	upperInitialPositionInDrawingObjectUnit = new Point();
		    	OrderCurrentSortedReinforcementsListHorizontallyOrVerticallyInPart(lowerReinforcement, ref boundingBox, ref upperInitialPositionInDrawingObjectUnit);
		    	double difference    = Math.Abs(boundingBox.MinPoint.Y - boundingBox.MaxPoint.Y);
		    	upperInitialPositionInDrawingObjectUnit.Y   += difference;
				
				// Adjust lower pullouts position
				Point adjustedToModelPoint2 = new Point(boundingBox.MinPoint.X, boundingBox.MaxPoint.Y);
		    	Vector vectorFromModeledToUnmodeledPoints2  = new Vector(upperInitialPositionInDrawingObjectUnit - adjustedToModelPoint2);
				
		    	MoveCurrentSortedReinforcementsListRelative(lowerReinforcement, vectorFromModeledToUnmodeledPoints2);
		    }
		    else if(NotePositions[0] == PulloutNotePositionOptions.PULLOUT_NOTE_POS_BOTTOM_RIGHT)
		    {
				List<ReinforcementInfo> orderingPullouts     = new List<ReinforcementInfo>();
				List<ReinforcementInfo> nonOrderingPullouts  = new List<ReinforcementInfo>();
	
				foreach(ReinforcementInfo rebarInfoCollection in currentViewRebars)
				{
					// Wider notes go under the part in the stacked-and-rows layout and the rest
					// right of it; both calls resize the same view in turn.
					if(rebarInfoCollection.noteBoundingBox.Width > rebarInfoCollection.noteBoundingBox.Height)
					   orderingPullouts.Add(rebarInfoCollection);
					else
					   nonOrderingPullouts.Add(rebarInfoCollection);
				}

				OrderCurrentSortedReinforcementsListVerticallyInPart(orderingPullouts);
				OrderCurrentSortedReinforcementsListVertically(nonOrderingPullouts);
		    }
		}
		
#endregion
		
		// Select and view preparation
		public bool AddPulloutAssociativeNotesIntoActiveDrawing()
		{
			// Returns true when the whole run completes; any exception is shown in a message box
			// and the result stays false, with notes already placed left in the drawing.
			bool result = false;

			// Get selected objects in Tekla Structures Model
			List<Tekla.Structures.Drawing.DrawingObject> selectedDrawingObjects = null;				
			TSManager.GetAllSelectedObjectsWithTypeFromActiveDrawing<Tekla.Structures.Drawing.DrawingObject>(out selectedDrawingObjects);

			try
			{
				// Save current working plane state
				Tekla.Structures.Model.WorkPlaneHandler  modelHandler = TSManager.Model.GetWorkPlaneHandler();
                // The current work plane is saved so it can be put back after each view has been
                // processed in that view's coordinate system.
                Tekla.Structures.Model.TransformationPlane  tempUnmodifiedTransformationPlane = modelHandler.GetCurrentTransformationPlane();

				// Notes present on the drawing before any insertion; each new note is compared
				// against the notes of its own view, not against notes added in this run.
				AllInitialDrawingNotes = TSManager.GetAllObjectsWithTypeFromActiveDrawing<Mark>();
				// Collect, drop repeated positions, then split by view; AllSortedRebars is cleared
				// first so only this run's views are processed.
				OrderAllReinforcementsList(TSManager.SelectedReinforcements);
				SortOutRebarsToExclude();
				AllSortedRebars.Clear();
				OrderAllSortedReinforcementsList();

#region Create assotiative pullout notes for each reinforcement

			// Calculate paramaters and add pullout notes
			for(int i = 0; i < AllSortedRebars.Count; i++)
			{
				AllInitialViewNotes = TSManager.GetAllObjectsWithTypeFromView<Mark>(AllSortedRebars[i][0].rebarViewReference);

				// From here model queries return coordinates in the view's system, which is what
				// the layout methods compare with note positions.
				Tekla.Structures.Model.TransformationPlane tempModifiedTransformationPlane = new TransformationPlane(AllSortedRebars[i][0].rebarViewReference.ViewCoordinateSystem);
				modelHandler.SetCurrentTransformationPlane(tempModifiedTransformationPlane);

				for(int j = 0; j < AllSortedRebars[i].Count; j++)
                {
                	// Only the first entry of NoteConfigurations is used; a null result leaves the
                	// bar without a note, so it is removed below.
                	Mark assocNoteRef = InsertNoteMark(AllSortedRebars[i][j].rebarViewReference, AllSortedRebars[i][j].rebarReference, NoteConfigurations[0]);
					if(assocNoteRef == null)
					   continue;
					
					// Check if there is the same pullout notes
					bool doesNoteObjectExist = true;
					
					assocNoteRef.Select();
					foreach(Mark inViewNote in AllInitialViewNotes)
					{
						// A new note that is itself one of the existing marks is deleted.
						if(assocNoteRef.IsSameDatabaseObject(inViewNote))
						{
							doesNoteObjectExist = false;
							assocNoteRef.Delete();
						}

						RectangleBoundingBox notesBoundingBoxNew = assocNoteRef.GetAxisAlignedBoundingBox();
						RectangleBoundingBox notesBoundingBoxOld = inViewNote.GetAxisAlignedBoundingBox();
						// The tolerance grows with view scale: scale 20 gives 20 / 10 + 0.3 = 2.3,
						// so boxes within 2.3 in both height and width, with equal content, count
						// as the same note.
						double doubleEpsilon = (AllSortedRebars[i][j].rebarViewReference.Attributes.Scale / 10.0) + 0.3;

						if(Math.Abs(notesBoundingBoxOld.Height - notesBoundingBoxNew.Height) <= doubleEpsilon &&
						   Math.Abs(notesBoundingBoxOld.Width  - notesBoundingBoxNew.Width)  <= doubleEpsilon &&
						   AreTheSameContainers(assocNoteRef.Attributes.Content, inViewNote.Attributes.Content) == true)
						{
							doesNoteObjectExist = false;
							assocNoteRef.Delete();
						}
					}
					
					// A kept note gets its bounding box stored for layout, and the changed struct
					// copy is written back into the list.
					if(doesNoteObjectExist)
					{
						ReinforcementInfo rebarInfo		      = AllSortedRebars[i][j];
						rebarInfo.addedAssocNoteRef           = assocNoteRef;
						rebarInfo.addedAssocNoteRef.Select();
						rebarInfo.noteBoundingBox			  = rebarInfo.addedAssocNoteRef.GetAxisAlignedBoundingBox();
						AllSortedRebars[i][j] = rebarInfo;
					}
                }
				
				// Bars whose note was not inserted or was deleted as a repeat drop out before
				// layout.
				AllSortedRebars[i].RemoveAll(
                                            	   delegate(ReinforcementInfo note)
                                            	   {
                                            			return note.addedAssocNoteRef == null;
                                            	   }
                                           );
				
				if(AllSortedRebars[i].Count > 0)
				   OrderPullouts(AllSortedRebars[i]);
				
				// Restore working plane
				modelHandler.SetCurrentTransformationPlane(tempUnmodifiedTransformationPlane);
				}
#endregion
					
				// Restore model and working plane
				modelHandler.SetCurrentTransformationPlane(tempUnmodifiedTransformationPlane);
				result = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			
			return result;
		}
	
		/// <summary>
		/// Only entry 0 is read, as the configuration given to InsertNoteMark; the list starts
		/// empty and needs an entry before a run.
		/// </summary>
		public List<string> NoteConfigurations
		{
			get { return noteConfigurationsList; }
		}

		/// <summary>
		/// Fixed array of four positions; only entry 0 selects the layout in OrderPullouts, and all
		/// entries start as PULLOUT_NOTE_POS_BOTTOM, value 0.
		/// </summary>
		public PulloutNotePositionOptions[] NotePositions
		{
			get { return notePositionsArray; }
		}
		
		/// <summary>
		/// Classes checked by FilterRebarsByClass; an empty list lets every class through.
		/// </summary>
		public List<int> RebarClasses
		{
			get { return rebarClassesList; }
		}
		
		public ProcessingOptions RebarClassesOptions
		{
			get { return rebarClassesOption; }
			set { rebarClassesOption = value; }
		}
		
		/// <summary>
		/// Strings matched by FilterRebarsByType against each bar's SHAPE property; an empty list
		/// means no type filtering.
		/// </summary>
		public List<string> RebarTypes
		{
			get { return rebarTypesList; }
		}
		
		public ProcessingOptions RebarTypesOptions
		{
			get { return rebarTypesOption; }
			set { rebarTypesOption = value; }
		}

		public List<ReinforcementInfo> AllRebars
        {
        	get		{ return allRebarsList;		}
        	set		{ allRebarsList = value;	}
        }
        
		/// <summary>
		/// One list per view, filled by OrderAllSortedReinforcementsList and trimmed to bars with
		/// notes during insertion.
		/// </summary>
		public List<List<ReinforcementInfo>> AllSortedRebars
        {
        	get		{ return allSortedRebarsList;		}
        	set		{ allSortedRebarsList = value;	}
        }

		/// <summary>
		/// Groups from the latest grouping layout call; null until one runs.
		/// </summary>
		public List<List<ReinforcementInfo>> SortedRebars
        {
        	get		{ return currentRebarsList;		}
        	set		{ currentRebarsList = value;	}
        }

		/// <summary>
		/// Starts with empty filter lists set to INCLUDE, so every bar passes the filters until the
		/// lists are filled.
		/// </summary>
		public MyPulloutAssociativeNote(MainForm mainForm, TSManager tsManager) : base(mainForm, tsManager)
		{
			noteConfigurationsList						= new List<string>();
			
			notePositionsArray							= new PulloutNotePositionOptions[4];
			
			rebarClassesList 							= new List<int>();
			rebarClassesOption 							= ProcessingOptions.INCLUDE;
			
			rebarTypesList 								= new List<string>();
			rebarTypesOption 							= ProcessingOptions.INCLUDE;
			
			allRebarsList								= new List<ReinforcementInfo>();
			allSortedRebarsList							= new List<List<ReinforcementInfo>>();
			currentRebarsList							= null;
		}
		
		/// <summary>
		/// The value stored in NotePositions[0]; OrderPullouts has one branch for each of the nine
		/// values.
		/// </summary>
		public enum PulloutNotePositionOptions : int
		{
			PULLOUT_NOTE_POS_BOTTOM = 0,
			PULLOUT_NOTE_POS_BOTTOM_POSITION_IN_PART = 1,
			PULLOUT_NOTE_POS_RIGHT = 2,
			PULLOUT_NOTE_POS_RIGHT_POSITION_IN_PART = 3,
			PULLOUT_NOTE_POS_BOTTOM_RIGHT = 4,
			PULLOUT_NOTE_POS_ABOVE = 5,
			PULLOUT_NOTE_POS_ABOVE_POSITION_IN_PART = 6,
            PULLOUT_NOTE_POS_ABOVE_AND_BOTTOM = 7,
            PULLOUT_NOTE_POS_ABOVE_AND_BOTTOM_POSITION_IN_PART = 8
		}
		
		/// <summary>
		/// INCLUDE keeps only listed values, EXCLUDE keeps only unlisted ones.
		/// </summary>
		public enum ProcessingOptions : int
		{
		    INCLUDE = 0,
		    EXCLUDE = 1
		}

		/// <summary>
		/// Value type: a copy read from a list must be written back for field changes to stick,
		/// while changes made through addedAssocNoteRef reach the shared Mark object.
		/// </summary>
		public struct ReinforcementInfo
		{
			public ReinforcementBase rebarReference;
			public Tekla.Structures.Drawing.View rebarViewReference;
			public string            rebarPositionString;
			public string            rebarShapeString;
			public int               rebarPointsCount;
			public List<List<Point>> rebarPoints;
			public Mark              addedAssocNoteRef;
			public RectangleBoundingBox noteBoundingBox;
		}
		
#region FilterCheckers

		/// <summary>
		/// Example with classes {2, 5}: INCLUDE passes class 2 and rejects 3; EXCLUDE passes 3 and
		/// rejects 2. An empty list passes any class.
		/// </summary>
		private bool FilterRebarsByClass(int rebarClassNumber)
		{
			bool result = false;
			if(RebarClasses.Count > 0)
			{
				bool found = RebarClasses.Contains(rebarClassNumber);
				if(found == true && RebarClassesOptions == ProcessingOptions.INCLUDE)
				   return true;
				else if(found == false)
				   if(RebarClassesOptions == ProcessingOptions.EXCLUDE)
				      return true;
			}
			else
			{
				return true;
			}
			
		    return result;
		}
		
		/// <summary>
		/// Same rule as FilterRebarsByClass, applied to the SHAPE string passed in as
		/// rebarPositionString; matching is exact and case-sensitive.
		/// </summary>
		private bool FilterRebarsByType(string rebarPositionString)
		{
			bool result = false;
			if(RebarTypes.Count > 0)
			{
				bool found = RebarTypes.Contains(rebarPositionString);
				if(found == true && RebarTypesOptions == ProcessingOptions.INCLUDE)
				   return true;
				else if(found == false)
				   if(RebarTypesOptions == ProcessingOptions.EXCLUDE)
				      return true;
			}
			else
			{
				return true;
			}
				
		    return result;
		}
#endregion
	}
}
