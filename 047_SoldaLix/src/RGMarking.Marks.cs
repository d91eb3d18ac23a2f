/*
 * Lays out and draws reinforcement marks and leader lines in a Tekla drawing view. DrawMarks goes
 * through MarkItemList and, for each item, measures three mark texts and builds their symbol
 * layouts. It places mark 1 and mark 2 in rows on opposite sides of a given line and mark 3 beyond
 * the line's end, then inserts text, symbols and, for the first item, a pull-out picture.
 * DrawLeaderLine first aligns the baseDirection field with BottomLine, then walks a symbol list
 * forward or backward, shifting each symbol while DrawLine accumulates an offset, and ends by
 * inserting one closing line. PulloutLength, Points, ReferencePoint and baseDirection are fields
 * rewritten by these methods, so they keep the values from the last call.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Line = Tekla.Structures.Drawing.Line;
using TextAttributes = Tekla.Structures.Drawing.Text.TextAttributes;

namespace SoldaLix
{
	public partial class RGMarking
	{
		/// <summary>
		/// Law of sines with sideA as the side opposite angleC, angles in degrees. It finds angle B
		/// from sideB, takes the third angle as 180 - C - B, and returns the side opposite that
		/// third angle, which it also writes to angleA. Example: sideA 10, sideB 5, angleC 90 gives
		/// B = 30, third angle 60, result 10 * sin 60 ≈ 8.66 and angleA = 60.
		/// </summary>
		private double SolveTriangle(double sideA, double sideB, double angleC, ref double angleA)
		{
			// -1 is returned, and angleA is left untouched, when angle B is not positive. This
			// covers sideB of zero and angleC of 0 or 180. It also covers a sine ratio above 1,
			// because Asin then yields NaN and NaN > 0 is false.
			double result = -1.0;
			double radiansC = angleC * Math.PI / 180.0;
			// Asin gives only the acute solution for B, so the obtuse case of an ambiguous
			// triangle is never returned.
			double angleB = Math.Asin(Math.Sin(radiansC) * sideB / sideA);
			if (angleB > 0.0)
			{
				angleB = angleB * 180.0 / Math.PI;
				double remainingAngle = 180.0 - angleC - angleB;
				result = sideA / Math.Sin(radiansC) * Math.Sin(remainingAngle * Math.PI / 180.0);
				angleA = remainingAngle;
			}
			return result;
		}

		/// <summary>
		/// startPoint is the anchor for marks 1 and 2 and may be replaced by line.EndPoint when the
		/// layout is flipped. Mark 3 is anchored from line.EndPoint independently.
		/// </summary>
		private void DrawMarks(View view, Line line, Point startPoint, Reinforcement reinforcement)
		{
			TextAttributes mark1Attributes = new TextAttributes();
			mark1Attributes = CreateMarkTextAttributes(this.mark1TextAttributes);
			TextAttributes mark2Attributes = new TextAttributes();
			mark2Attributes = CreateMarkTextAttributes(this.mark2TextAttributes);
			TextAttributes mark3Attributes = new TextAttributes();
			mark3Attributes = CreateMarkTextAttributes(this.mark3TextAttributes);
			// -1 is the unflipped default. Mark 2 rows go to the +sideSign side of lineNormal and
			// mark 1 rows to the -sideSign side.
			int sideSign = -1;
			int mark3Sign = -1;
			// Z is zeroed before building the perpendicular so that the offset stays in the
			// drawing plane. lineNormal is the unit normal used to stack rows away from the line.
			Vector lineDirection = new Vector(line.StartPoint - line.EndPoint);
			lineDirection.Z = 0.0;
			// Rotating (X, Y) to (Y, -X) gives a perpendicular in the XY plane. It is taken from
			// the unflipped direction and is not recomputed below, so flipping changes the sides
			// only through sideSign.
			Vector lineNormal = new Vector(lineDirection.Y, -lineDirection.X, 0.0);
			lineNormal.Normalize();
			// When the line runs back toward smaller X and Y, or in certain layouts runs up-left,
			// text is laid from the end point instead. sideSign = 1 records that flip, and later
			// offsets use it to decide which side of the line each row goes on.
			if ((Compare.GE(line.StartPoint.X, line.EndPoint.X) && Compare.GE(line.StartPoint.Y, line.EndPoint.Y)) || ((this.indexCB1 == 4 || this.indexCB1 == 0 || this.indexCB1 == 1 || this.indexCB1 == 5) && (Compare.GT(line.StartPoint.X, line.EndPoint.X) && Compare.LT(line.StartPoint.Y, line.EndPoint.Y))))
			{
				lineDirection = new Vector(line.StartPoint - line.EndPoint);
				startPoint = line.EndPoint;
				sideSign = 1;
			}
			else
			{
				lineDirection = new Vector(line.EndPoint - line.StartPoint);
			}
			// Z is zeroed again because the vectors built just above take Z from the line points.
			lineDirection.Z = 0.0;
			lineDirection.Normalize();
			Vector mark3Direction = new Vector(lineDirection);
			// mark3Direction is the direction used to place mark 3 from line.EndPoint. It is reversed
			// when the marks were flipped to start from the end point.
			if (sideSign == 1)
			{
				mark3Direction *= -1.0;
			}
			else if ((this.indexCB1 == 1 || (this.indexCB1 == 5 && this.markDirection != 1)) && (Compare.LT(this.FirstLine.StartPoint.Y, this.BottomLine.EndPoint.Y) && Compare.LT(this.FirstLine.StartPoint.X, this.FirstLine.EndPoint.X)) || ((this.indexCB1 == 0 || this.indexCB1 == 4) && (Compare.LT(this.BottomLine.StartPoint.Y, this.BottomLine.EndPoint.Y) && Compare.GT(this.BottomLine.StartPoint.X, this.BottomLine.EndPoint.X))))
			{
				sideSign = 1;
			}
			// count is the number of items and drives the row stacking formulas below.
			int count = this.MarkItemList.Count;
			// PulloutLength is reset here and set only while item 0 is processed. Later items
			// reuse that value in the mark 3 origin and rebar offsets.
			this.PulloutLength = 0.0;
			for (int itemIndex = 0; itemIndex < this.MarkItemList.Count; itemIndex++)
			{
				string positionText = this.MarkItemList[itemIndex].GetPositionText();
				string mark1Text = this.MarkItemList[itemIndex].GetMark1Text();
				string mark2Text = this.MarkItemList[itemIndex].GetMark2Text();
				string mark3Text = this.MarkItemList[itemIndex].GetMark3Text();
				double mark1Width = this.MeasureTextWidth(mark1Text, mark1Attributes, false);
				double mark2Width = this.MeasureTextWidth(mark2Text, mark2Attributes, false);
				// Mark 3 is measured per segment, with the item's pullout index, unlike marks 1
				// and 2.
				double mark3Width = this.MeasureTextSegment(mark3Text, mark3Attributes, false, 3, this.MarkItemList[itemIndex].GetPulloutIndex());
				double rebarTextWidth = 0.0;
				List<textProperties> mark1TextProps = null;
				List<textProperties> mark2TextProps = null;
				List<textProperties> mark3TextProps = null;
				// BuildSymbolLayout fills each textProps list through ref. The loops below read
				// Count on these lists, so it has to leave them non-null.
				List<symbolProperties> mark1Symbols = this.BuildSymbolLayout(mark1Text, mark1Attributes, itemIndex, 1, ref mark1TextProps);
				List<symbolProperties> mark2Symbols = this.BuildSymbolLayout(mark2Text, mark2Attributes, itemIndex, 2, ref mark2TextProps);
				// The pull-out extent is computed only for the first item. It uses the first group
				// rebar if any exists, and otherwise the first single rebar.
				if (this.mark3Create == 0 && this.pulloutElement != null && itemIndex == 0)
				{
					if (this.rebarList != null && this.rebarList.Count > 0)
					{
						this.PulloutLength = this.ComputeMarkExtent(this.rebarList[0].reinforcementGroup, this.pulloutElement, this.OffsetValue);
					}
					else if (this.rebarSingle != null && this.rebarSingle.Count > 0)
					{
						this.PulloutLength = this.ComputeMarkExtent(this.rebarSingle[0].reinforcementSingle, this.pulloutElement, this.OffsetValue);
					}
				}
				List<symbolProperties> mark3Symbols = this.BuildSymbolLayout(mark3Text, mark3Attributes, itemIndex, 3, ref mark3TextProps);
				// Default along-line offsets place each text centre half its width from the start.
				// For example, a width of 40 centres the text at 20.
				Vector mark2TextOffset = new Vector(lineDirection * (mark2Width / 2.0));
				Vector mark2RebarOffset = new Vector(0.0, 0.0, 0.0);
				Vector mark1TextOffset = new Vector(lineDirection * (mark1Width / 2.0));
				Vector mark1RebarOffset = new Vector(0.0, 0.0, 0.0);
				List<Vector> mark1SymbolOffsets = null;
				List<Vector> mark2SymbolOffsets = null;
				List<Vector> mark3SymbolOffsets = null;
				Vector pulloutOffset = new Vector();
				bool mark1Unshifted = true;
				bool mark2Unshifted = true;
				// In rebar-position mode 1 the rebar text comes first along the line, so the mark
				// 1 text and its symbols are shifted by its width rebarTextWidth. In mode 2 the rebar text
				// is placed after the mark.
				if (this.mark1Create == 0 && this.mark1RebarPos > 0)
				{
					TextAttributes mark1RebarAttributes = this.CreateMarkTextAttributes(this.mark1TextRebarAttributes);
					rebarTextWidth = this.MeasureTextWidth(positionText, mark1RebarAttributes, true);
					if (this.mark1RebarPos == 1)
					{
						// In mode 1 the rebar text comes first. With rebarTextWidth 30 and
						// mark1Width 40, mark1TextOffset is 15, the rebar text centre, and
						// mark1RebarOffset is 50, the mark centre after it.
						mark1RebarOffset = new Vector(lineDirection * (rebarTextWidth + mark1Width / 2.0));
						mark1TextOffset = new Vector(lineDirection * (rebarTextWidth / 2.0));
						if (mark1Symbols != null)
						{
							mark1SymbolOffsets = new List<Vector>();
							for (int i = 0; i < mark1Symbols.Count; i++)
							{
								// Mark 1 rows are stacked from the far end: row offset = height *
								// (1 + 2 * (count - itemIndex - 1)) * scale. For example, with count 3,
								// item 0 sits 5 heights out and item 2 sits 1 height out. This
								// keeps the first item farthest from the line on the mark 1 side.
								mark1SymbolOffsets.Add(new Vector(lineDirection * (mark1Symbols[i].position + rebarTextWidth) + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale)));
							}
						}
						for (int j = 0; j < mark1TextProps.Count; j++)
						{
							textProperties textProp = mark1TextProps[j];
							textProp.vector = new Vector(lineDirection * (mark1TextProps[j].position + rebarTextWidth) + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale));
							mark1TextProps[j] = textProp;
						}
						// Marks the mark 1 layout as done so the default layout below is skipped.
						mark1Unshifted = false;
					}
					else
					{
						// In mode 2, mark1TextOffset stays at half the mark width and the rebar
						// text centre follows the mark. With widths 40 and 30 that is 40 + 15 =
						// 55.
						mark1RebarOffset = new Vector(lineDirection * (mark1Width + rebarTextWidth / 2.0));
					}
				}
				if (this.mark2Create == 0 && this.mark2RebarPos > 0)
				{
					TextAttributes mark2RebarAttributes = this.CreateMarkTextAttributes(this.mark2TextRebarAttributes);
					// rebarTextWidth is overwritten here, so after this block it holds the mark 2
					// rebar width rather than the mark 1 one.
					rebarTextWidth = this.MeasureTextWidth(positionText, mark2RebarAttributes, true);
					if (this.mark2RebarPos == 1)
					{
						mark2TextOffset = new Vector(lineDirection * (rebarTextWidth / 2.0));
						mark2RebarOffset = new Vector(lineDirection * (rebarTextWidth + mark2Width / 2.0));
						if (mark2Symbols != null)
						{
							mark2SymbolOffsets = new List<Vector>();
							for (int k = 0; k < mark2Symbols.Count; k++)
							{
								// Mark 2 rows stack in item order on the opposite side, with
								// offset = height * (1 + 2 * itemIndex) * scale. Item 0 sits 1 height
								// out and item 1 sits 3 heights out.
								mark2SymbolOffsets.Add(new Vector(lineDirection * (mark2Symbols[k].position + rebarTextWidth) + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale)));
							}
						}
						for (int l = 0; l < mark2TextProps.Count; l++)
						{
							textProperties textProp = mark2TextProps[l];
							textProp.vector = new Vector(lineDirection * (mark2TextProps[l].position + rebarTextWidth) + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale));
							mark2TextProps[l] = textProp;
						}
						mark2Unshifted = false;
					}
					else
					{
						mark2RebarOffset = new Vector(lineDirection * (mark2Width + rebarTextWidth / 2.0));
					}
				}
				// Default layout when no rebar shift was applied: symbols and text parts sit at
				// their own positions plus the same mark 1 row offset.
				if (mark1Unshifted)
				{
					if (mark1Symbols != null)
					{
						mark1SymbolOffsets = new List<Vector>();
						for (int m = 0; m < mark1Symbols.Count; m++)
						{
							mark1SymbolOffsets.Add(new Vector(lineDirection * mark1Symbols[m].position + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale)));
						}
					}
					for (int n = 0; n < mark1TextProps.Count; n++)
					{
						textProperties textProp = mark1TextProps[n];
						textProp.vector = new Vector(lineDirection * mark1TextProps[n].position + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale));
						mark1TextProps[n] = textProp;
					}
				}
				// Same default layout for mark 2, on the +sideSign side with rows in item order.
				if (mark2Unshifted)
				{
					if (mark2Symbols != null)
					{
						mark2SymbolOffsets = new List<Vector>();
						for (int i = 0; i < mark2Symbols.Count; i++)
						{
							mark2SymbolOffsets.Add(new Vector(lineDirection * mark2Symbols[i].position + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale)));
						}
					}
					for (int j = 0; j < mark2TextProps.Count; j++)
					{
						textProperties textProp = mark2TextProps[j];
						textProp.vector = new Vector(lineDirection * mark2TextProps[j].position + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale));
						mark2TextProps[j] = textProp;
					}
				}
				// Each anchor point is startPoint, plus the along-line offset, plus the row offset
				// on lineNormal.
				Point mark2TextPoint = new Point(startPoint + mark2TextOffset + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale));
				Point mark2RebarPoint = new Point(startPoint + mark2RebarOffset + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale));
				Point mark1TextPoint = new Point(startPoint + mark1TextOffset + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale));
				Point mark1RebarPoint = new Point(startPoint + mark1RebarOffset + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale));
				// The two points are swapped when their X order disagrees with the mode. In mode 2
				// the rebar point must not lie left of the text point, and in mode 1 it must lie
				// left of it. With a rebar position of 0 neither test matches.
				if ((Compare.LT(mark2RebarPoint.X, mark2TextPoint.X) && this.mark2RebarPos == 2) || (Compare.GE(mark2RebarPoint.X, mark2TextPoint.X) && this.mark2RebarPos == 1))
				{
					mark2TextPoint = new Point(startPoint + mark2RebarOffset + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale));
					mark2RebarPoint = new Point(startPoint + mark2TextOffset + lineNormal * (double)sideSign * (mark2Attributes.Font.Height * (1 + 2 * itemIndex) * view.Attributes.Scale));
				}
				if ((Compare.LT(mark1RebarPoint.X, mark1TextPoint.X) && this.mark1RebarPos == 2) || (Compare.GE(mark1RebarPoint.X, mark1TextPoint.X) && this.mark1RebarPos == 1))
				{
					mark1TextPoint = new Point(startPoint + mark1RebarOffset + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale));
					mark1RebarPoint = new Point(startPoint + mark1TextOffset + lineNormal * -(double)sideSign * (mark1Attributes.Font.Height * (1 + 2 * (count - itemIndex - 1)) * view.Attributes.Scale));
				}
				// One placing along the original line, start to end, is shared by all three
				// InsertText calls of this item.
				AlongLinePlacing alongLinePlacing = new AlongLinePlacing(line.StartPoint, line.EndPoint);
				Point mark3TextPoint = null;
				Point mark3RebarPoint = null;
				Point mark3Origin = null;
				if (this.mark3Create == 0)
				{
					double mark3RowOffset;
					bool mark3Unshifted = true;
					TextAttributes mark3RebarAttributes = this.CreateMarkTextAttributes(this.mark3TextRebarAttributes);
					// The mark 3 rebar text is measured even when mark3RebarPos is 0, so
					// rebarTextWidth is positive whenever the position text has width.
					rebarTextWidth = this.MeasureTextWidth(positionText, mark3RebarAttributes, true);
					double pulloutCentre = this.MarkItemList[itemIndex].GetPulloutCentre();
					if (sideSign == 1)
					{
						// Mark 3 rows are centred on the line: offset = height * (2 * itemIndex -
						// (count - 1)). For example, with count 3 this gives -2, 0 and +2 heights.
						// When flipped, the sign runs the other way, using the mark 2 font height.
						mark3RowOffset = mark2Attributes.Font.Height * (double)(2 * itemIndex - (count - 1)) * view.Attributes.Scale;
						if (this.mark3RebarPos > 0)
						{
							// When flipped, the origin is pushed out past the whole mark and
							// mark3Sign becomes -1 so offsets run back toward the line end. With
							// mark3Dist 10, mark3Width 40 and no rebar or pullout, the origin is
							// 50 out and the text centre 30 out, covering 10 to 50.
							mark3Origin = new Point(line.EndPoint + mark3Direction * this.mark3Dist + mark3Direction * (mark3Width + rebarTextWidth + this.PulloutLength));
						}
						else
						{
							mark3Origin = new Point(line.EndPoint + mark3Direction * this.mark3Dist + mark3Direction * (mark3Width + this.PulloutLength));
						}
						mark3Sign = -1;
					}
					else
					{
						// Unflipped rows run the other way: with count 3 the offsets are +2, 0 and
						// -2 heights, using the mark 1 font height.
						mark3RowOffset = mark1Attributes.Font.Height * (double)(count - 1 - 2 * itemIndex) * view.Attributes.Scale;
						// Unflipped, the origin is mark3Dist past the line end and text grows
						// outward. With mark3Dist 10 and width 40, the centre is at 30, giving the
						// same 10 to 50 span as the flipped case.
						mark3Origin = new Point(line.EndPoint + mark3Direction * this.mark3Dist);
						mark3Sign = 1;
					}
					Vector mark3TextOffset = new Vector(mark3Direction * (mark3Width / 2.0) * (double)mark3Sign);
					Vector mark3RebarOffset = new Vector(0.0, 0.0, 0.0);
					if (this.mark3RebarPos > 0)
					{
						if (this.mark3RebarPos == 1)
						{
							mark3TextOffset = new Vector(mark3Direction * (rebarTextWidth / 2.0) * (double)mark3Sign);
							mark3RebarOffset = new Vector(mark3Direction * (rebarTextWidth + mark3Width / 2.0) * (double)mark3Sign);
							if (mark3Symbols != null)
							{
								mark3SymbolOffsets = new List<Vector>();
								for (int i = 0; i < mark3Symbols.Count; i++)
								{
									mark3SymbolOffsets.Add(new Vector(mark3Direction * (mark3Symbols[i].position + rebarTextWidth) * (double)mark3Sign + lineNormal * mark3RowOffset));
								}
							}
							for (int j = 0; j < mark3TextProps.Count; j++)
							{
								textProperties textProp = mark3TextProps[j];
								textProp.vector = new Vector(mark3Direction * (mark3TextProps[j].position + rebarTextWidth) * (double)mark3Sign + lineNormal * mark3RowOffset);
								mark3TextProps[j] = textProp;
							}
							if (this.pulloutElement != null)
							{
								pulloutOffset = new Vector(mark3Direction * (pulloutCentre + rebarTextWidth) * (double)mark3Sign + lineNormal * mark3RowOffset);
							}
							mark3Unshifted = false;
						}
						else
						{
							// In mode 2 the rebar text centre follows the mark text and the
							// pull-out extent.
							mark3RebarOffset = new Vector(mark3Direction * (mark3Width + this.PulloutLength + rebarTextWidth / 2.0) * (double)mark3Sign);
						}
					}
					mark3TextPoint = new Point(mark3Origin + mark3TextOffset + lineNormal * mark3RowOffset);
					mark3RebarPoint = new Point(mark3Origin + mark3RebarOffset + lineNormal * mark3RowOffset);
					// Same X-order swap as for marks 1 and 2, applied to the mark 3 points.
					if ((Compare.LT(mark3RebarPoint.X, mark3TextPoint.X) && this.mark3RebarPos == 2) || (Compare.GE(mark3RebarPoint.X, mark3TextPoint.X) && this.mark3RebarPos == 1))
					{
						mark3TextPoint = new Point(mark3Origin + mark3RebarOffset + lineNormal * mark3RowOffset);
						mark3RebarPoint = new Point(mark3Origin + mark3TextOffset + lineNormal * mark3RowOffset);
					}
					if (mark3Unshifted)
					{
						if (mark3Symbols != null)
						{
							mark3SymbolOffsets = new List<Vector>();
							for (int i = 0; i < mark3Symbols.Count; i++)
							{
								mark3SymbolOffsets.Add(new Vector(mark3Direction * mark3Symbols[i].position * (double)mark3Sign + lineNormal * mark3RowOffset));
							}
						}
						for (int j = 0; j < mark3TextProps.Count; j++)
						{
							textProperties textProp = mark3TextProps[j];
							textProp.vector = new Vector(mark3Direction * mark3TextProps[j].position * (double)mark3Sign + lineNormal * mark3RowOffset);
							mark3TextProps[j] = textProp;
						}
					}
					// When no rebar shift applied, the pull-out picture sits at pulloutCentre
					// along mark3Direction on the item's row.
					if (this.pulloutElement != null && mark3Unshifted)
					{
						pulloutOffset = new Vector(mark3Direction * pulloutCentre * (double)mark3Sign + lineNormal * mark3RowOffset);
					}
				}
				// A mark is inserted only if it has text, or if its rebar part exists and was
				// measured. rebarTextWidth still holds the width last measured, which is the mark 3 rebar
				// width when mark 3 is created.
				if (this.mark1Create == 0 && (mark1Width > 0.0 || (this.mark1RebarPos > 0 && rebarTextWidth > 0.0)))
				{
					this.InsertText(mark1Attributes, this.mark1TextRebarAttributes, mark1Text, startPoint, mark1RebarPoint, alongLinePlacing, this.mark1RebarPos, positionText, mark1TextProps);
					if (mark1SymbolOffsets != null && mark1SymbolOffsets.Count > 0)
					{
						for (int i = 0; i < mark1SymbolOffsets.Count; i++)
						{
							// Each symbol position pairs by index with the symbol list from GetSymbols(1).
							// The two lists must have equal length, or an indexing exception is
							// thrown.
							this.DrawSymbol(new Point(startPoint + mark1SymbolOffsets[i]), mark1Attributes.Font.Color, mark1Attributes.Font.Height, this.OffsetValue, this.MarkItemList[itemIndex].GetSymbols(1)[i]);
						}
					}
				}
				if (this.mark2Create == 0 && (mark2Width > 0.0 || (this.mark2RebarPos > 0 && rebarTextWidth > 0.0)))
				{
					this.InsertText(mark2Attributes, this.mark2TextRebarAttributes, mark2Text, startPoint, mark2RebarPoint, alongLinePlacing, this.mark2RebarPos, positionText, mark2TextProps);
					if (mark2SymbolOffsets != null && mark2SymbolOffsets.Count > 0)
					{
						for (int i = 0; i < mark2SymbolOffsets.Count; i++)
						{
							this.DrawSymbol(new Point(startPoint + mark2SymbolOffsets[i]), mark2Attributes.Font.Color, mark2Attributes.Font.Height, this.OffsetValue, this.MarkItemList[itemIndex].GetSymbols(2)[i]);
						}
					}
				}
				if (this.mark3Create == 0 && (mark3Width > 0.0 || (this.mark3RebarPos > 0 && rebarTextWidth > 0.0)))
				{
					// Mark 3 text is anchored at mark3Origin rather than startPoint, and its
					// symbols are offset from the same origin.
					this.InsertText(mark3Attributes, this.mark3TextRebarAttributes, mark3Text, mark3Origin, mark3RebarPoint, alongLinePlacing, this.mark3RebarPos, positionText, mark3TextProps);
					if (mark3SymbolOffsets != null && mark3SymbolOffsets.Count > 0)
					{
						for (int i = 0; i < mark3SymbolOffsets.Count; i++)
						{
							this.DrawSymbol(new Point(mark3Origin + mark3SymbolOffsets[i]), mark3Attributes.Font.Color, mark3Attributes.Font.Height, this.OffsetValue, this.MarkItemList[itemIndex].GetSymbols(3)[i]);
						}
					}
				}
				// The pull-out picture is drawn once, for the first item only, at the offset
				// computed in pulloutOffset.
				if (this.mark3Create == 0 && itemIndex == 0 && this.pulloutElement != null)
				{
					// mark3Origin is set whenever mark3Create is 0, so it is non-null here.
					this.DrawPulloutPicture(new Point(mark3Origin + pulloutOffset));
				}
			}
		}

		/// <summary>
		/// Returns an end point of the closing segment only when the first closing branch runs.
		/// Otherwise it returns null.
		/// </summary>
		private Point DrawLeaderLine(List<lineAndSymbol> symbols, Point refPoint, Vector refVector)
		{
			Point result = null;
			double offset = 0.0;
			double previousOffset = offset;
			int rowSign = 1;
			int lineSign;
			int symbolCount = symbols.Count;
			int firstSymbol = 0;
			// baseDirection is a field, and the steps below flip it in place so it points along
			// BottomLine. The flip persists after this call.
			Vector bottomDirection = new Vector(this.BottomLine.EndPoint - this.BottomLine.StartPoint);
			bottomDirection.Normalize();
			double angleBetween = bottomDirection.GetAngleBetween(this.baseDirection);
			// 1.571 is about pi/2 radians, so an angle past a right angle means baseDirection
			// opposes BottomLine.
			if (Compare.GT(angleBetween, 1.571))
			{
				this.baseDirection *= -1.0;
			}
			else
			{
				// At a zero angle the vectors can still differ in sign per component. Any X or Y
				// sign mismatch flips baseDirection.
				if (Compare.ZR(angleBetween))
				{
					if ((Compare.GT(this.baseDirection.X, 0.0) && Compare.LT(bottomDirection.X, 0.0)) || (Compare.LT(this.baseDirection.X, 0.0) && Compare.GT(bottomDirection.X, 0.0)) || (Compare.GT(this.baseDirection.Y, 0.0) && Compare.LT(bottomDirection.Y, 0.0)) || (Compare.LT(this.baseDirection.Y, 0.0) && Compare.GT(bottomDirection.Y, 0.0)))
					{
						this.baseDirection *= -1.0;
					}
				}
				// When exactly perpendicular, refVector decides the side: baseDirection is flipped
				// if it points away from refVector.
				if (Compare.EQ(angleBetween, 1.571) && Compare.GT(refVector.GetAngleBetween(this.baseDirection), 1.571))
				{
					this.baseDirection *= -1.0;
				}
			}
			// indexCB5 values above 2 reverse the side that symbols and lines are offset to.
			if (this.indexCB5 > 2)
			{
				rowSign = -1;
			}
			lineSign = rowSign;
			// With both indexCB1 and indexCB2 equal to 2 and a FirstLine that is neither
			// horizontal nor vertical, lines are drawn opposite to the symbol row direction.
			if (this.indexCB1 == 2 && this.indexCB2 == 2 && Compare.NE(this.FirstLine.StartPoint.X, this.FirstLine.EndPoint.X) && Compare.NE(this.FirstLine.StartPoint.Y, this.FirstLine.EndPoint.Y))
			{
				lineSign = -rowSign;
			}
			double lastShift = 0.0;
			double stepAlongRef = 0.0;
			Vector firstLineDirection = new Vector(this.FirstLine.EndPoint - this.FirstLine.StartPoint);
			firstLineDirection.Normalize();
			// Angle between refVector and FirstLine is taken in the XY plane only. A zero-length
			// refVector gives NaN.
			double angleToFirstLine = Math.Acos((refVector.X * firstLineDirection.X + refVector.Y * firstLineDirection.Y) / (Math.Sqrt(refVector.X * refVector.X + refVector.Y * refVector.Y) * Math.Sqrt(firstLineDirection.X * firstLineDirection.X + firstLineDirection.Y * firstLineDirection.Y)));
			// Acos never returns a negative value, so this test rejects only NaN, which leaves
			// stepAlongRef at 0.
			if (angleToFirstLine >= 0.0)
			{
				// Spacing apropLS across the line becomes a longer step along refVector. With
				// apropLS 10, 90 degrees gives 10 and 30 degrees gives 20.
				stepAlongRef = this.apropLS / Math.Sin(angleToFirstLine);
			}
			// Points and ReferencePoint are cleared so the checks after the loop see only what
			// this call's drawing steps produced.
			this.Points = new List<Point>();
			this.ReferencePoint = null;
			Tekla.Structures.Geometry3d.Line lastGoodLine = null;
			// The starting line for DrawLine's ref tracking is the leader line in flipped,
			// mirrored or indexCB1 1 or 5 layouts, and the bottom line otherwise.
			if (this.IsFlipped || this.IsMirrored || this.indexCB1 == 1 || this.indexCB1 == 5)
			{
				lastGoodLine = new Tekla.Structures.Geometry3d.Line(this.LeaderLine.StartPoint, this.LeaderLine.EndPoint);
			}
			else
			{
				lastGoodLine = new Tekla.Structures.Geometry3d.Line(this.BottomLine.StartPoint, this.BottomLine.EndPoint);
			}
			Point lastPoint = null;
			if (this.indexCB5 == 1 || this.indexCB5 == 3)
			{
				// Modes 1 and 3 walk the symbols in reverse, so the accumulated offset grows
				// from the last symbol. DrawLine returns the next offset and updates lastShift, lastGoodLine
				// and lastPoint through its ref parameters.
				for (int i = symbolCount - 1; i >= firstSymbol; i--)
				{
					if (offset != previousOffset)
					{
						previousOffset = offset;
					}
					// Each symbol is shifted along baseDirection by the offset reached so far
					// before DrawLine computes the next one.
					this.SetAndDrawSymbol(symbols[i], new Vector(this.baseDirection * offset * (double)rowSign));
					offset = this.DrawLine(symbols[i].point, refPoint, rowSign, refVector, offset, stepAlongRef, ref lastShift, lineSign, ref lastGoodLine, ref lastPoint);
				}
			}
			else
			{
				// Other indexCB5 values walk the symbols from first to last.
				for (int j = firstSymbol; j < symbolCount; j++)
				{
					if (offset != previousOffset)
					{
						previousOffset = offset;
					}
					this.SetAndDrawSymbol(symbols[j], new Vector(this.baseDirection * offset * (double)rowSign));
					offset = this.DrawLine(symbols[j].point, refPoint, rowSign, refVector, offset, stepAlongRef, ref lastShift, lineSign, ref lastGoodLine, ref lastPoint);
				}
			}
			// Points was emptied before the loop, so a non-empty list means drawing in the loop
			// added to it. If it stays empty, no closing line is inserted.
			if (this.Points != null && this.Points.Count > 0)
			{
				Line line2;
				// A closing segment is built only when the final offset is non-zero and differs
				// from one spacing step, and the layout is reversed, flipped, mirrored or indexCB1
				// 1 or 5.
				if (Compare.NZ(offset) && Compare.NE(offset, this.apropLS) && (this.indexCB5 > 2 || this.IsFlipped || this.IsMirrored || this.indexCB1 == 1 || this.indexCB1 == 5))
				{
					// A null or origin lastPoint means DrawLine found no intersection, so the segment
					// falls back to a point measured back along refVector from refPoint.
					if (lastPoint == null || Geo.CompareTwoPoints3D(lastPoint, new Point(0.0, 0.0, 0.0)))
					{
						line2 = new Line(this.view, new Point(refPoint + refVector * (lastShift - stepAlongRef) * (double)lineSign), refPoint);
					}
					else
					{
						line2 = new Line(this.view, lastGoodLine.Origin, lastPoint);
					}
					line2.Attributes.Line.Color = this.GetTeklaColourByComboboxIndex(this.lineColor2);
					line2.Attributes.Line.Type = Constants.m_lineTypes[this.lineType2];
					line2.Insert();
					// The returned point is the end on the lineSign side: the start point for +1
					// and the end point for -1.
					if (lineSign == 1)
					{
						result = line2.StartPoint;
					}
					else
					{
						result = line2.EndPoint;
					}
				}
				else if (this.ReferencePoint != null)
				{
					// Otherwise, if a reference point was recorded, the bottom line's end is
					// joined to it. No point is returned in this branch.
					line2 = new Line(this.view, this.BottomLine.EndPoint, this.ReferencePoint);
					line2.Attributes.Line.Color = this.GetTeklaColourByComboboxIndex(this.lineColor2);
					line2.Attributes.Line.Type = Constants.m_lineTypes[this.lineType2];
					line2.Insert();
				}
				else if (this.LeaderLine != null)
				{
					// Last fallback: the existing LeaderLine object itself is restyled with the
					// second line colour and type and inserted.
					line2 = this.LeaderLine;
					line2.Attributes.Line.Color = this.GetTeklaColourByComboboxIndex(this.lineColor2);
					line2.Attributes.Line.Type = Constants.m_lineTypes[this.lineType2];
					line2.Insert();
				}
			}
			return result;
		}
	}
}
