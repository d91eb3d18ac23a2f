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
		/// Law of sines: from sides a, b and angle C (degrees) it finds the third side opposite the
		/// remaining angle, and writes that remaining angle to angleA. Returns -1 and leaves angleA
		/// untouched when the computed angle B is not positive.
		/// </summary>
		private double SolveTriangle(double sideA, double sideB, double angleC, ref double angleA)
		{
			double result = -1.0;
			double radiansC = angleC * 3.141592653589793 / 180.0;
			// Math.Asin only returns values in [-pi/2, pi/2], so only the acute solution for angle
			// B is considered. A ratio above 1 yields NaN, which fails the > 0 test below and
			// gives -1.
			double angleB = Math.Asin(Math.Sin(radiansC) * sideB / sideA);
			if (angleB > 0.0)
			{
				angleB = angleB * 180.0 / 3.141592653589793;
				double remainingAngle = 180.0 - angleC - angleB;
				// Example: a = 10, b = 5, C = 30 gives B = asin(0.5 * 5 / 10), about 14.48
				// degrees. The remaining angle is about 135.52 degrees, and the result is 10 / 0.5
				// * sin(135.52), about 14.02.
				result = sideA / Math.Sin(radiansC) * Math.Sin(remainingAngle * 3.141592653589793 / 180.0);
				angleA = remainingAngle;
			}
			return result;
		}

		/// <summary>
		/// Places the three text marks, their inline symbols and the pull-out picture for every
		/// item in MarkItemList along the marking line. Mark 1 goes on one side of the line, mark 2
		/// on the other, and mark 3 beyond the line end.
		/// </summary>
		private void DrawMarks(View view, Line line, Point startPoint, Reinforcement reinforcement)
		{
			TextAttributes textAttributes = new TextAttributes();
			textAttributes = CreateMarkTextAttributes(this.mark1TextAttributes);
			TextAttributes textAttributes2 = new TextAttributes();
			textAttributes2 = CreateMarkTextAttributes(this.mark2TextAttributes);
			TextAttributes textAttributes3 = new TextAttributes();
			textAttributes3 = CreateMarkTextAttributes(this.mark3TextAttributes);
			int num3 = -1;
			int num4 = -1;
			// Z is zeroed before building the perpendicular so that the offset stays in the
			// drawing plane. vector2 is the unit normal used to stack rows away from the line.
			Vector vector = new Vector(line.StartPoint - line.EndPoint);
			vector.Z = 0.0;
			Vector vector2 = new Vector(vector.Y, -vector.X, 0.0);
			vector2.Normalize();
			// When the line runs back toward smaller X and Y, or in certain layouts runs up-left,
			// text is laid from the end point instead. num3 = 1 records that flip, and later
			// offsets use it to decide which side of the line each row goes on.
			if ((Compare.GE(line.StartPoint.X, line.EndPoint.X) && Compare.GE(line.StartPoint.Y, line.EndPoint.Y)) || ((this.indexCB1 == 4 || this.indexCB1 == 0 || this.indexCB1 == 1 || this.indexCB1 == 5) && (Compare.GT(line.StartPoint.X, line.EndPoint.X) && Compare.LT(line.StartPoint.Y, line.EndPoint.Y))))
			{
				vector = new Vector(line.StartPoint - line.EndPoint);
				startPoint = line.EndPoint;
				num3 = 1;
			}
			else
			{
				vector = new Vector(line.EndPoint - line.StartPoint);
			}
			vector.Z = 0.0;
			vector.Normalize();
			Vector vector3 = new Vector(vector);
			// vector3 is the direction used to place mark 3 from line.EndPoint. It is reversed
			// when the marks were flipped to start from the end point.
			if (num3 == 1)
			{
				vector3 *= -1.0;
			}
			else if ((this.indexCB1 == 1 || (this.indexCB1 == 5 && this.markDirection != 1)) && (Compare.LT(this.FirstLine.StartPoint.Y, this.BottomLine.EndPoint.Y) && Compare.LT(this.FirstLine.StartPoint.X, this.FirstLine.EndPoint.X)) || ((this.indexCB1 == 0 || this.indexCB1 == 4) && (Compare.LT(this.BottomLine.StartPoint.Y, this.BottomLine.EndPoint.Y) && Compare.GT(this.BottomLine.StartPoint.X, this.BottomLine.EndPoint.X))))
			{
				num3 = 1;
			}
			int count = this.MarkItemList.Count;
			// Reset on every call so that a pull-out length from an earlier run never shifts mark
			// 3 when there is no pull-out element now.
			this.PulloutLength = 0.0;
			for (int num5 = 0; num5 < this.MarkItemList.Count; num5++)
			{
				string markString = this.MarkItemList[num5].GetPositionText();
				string markString2 = this.MarkItemList[num5].GetMark1Text();
				string markString3 = this.MarkItemList[num5].GetMark2Text();
				string markString4 = this.MarkItemList[num5].GetMark3Text();
				string markString5 = markString4;
				double num6 = this.MeasureTextWidth(markString2, textAttributes, false);
				double num7 = this.MeasureTextWidth(markString3, textAttributes2, false);
				double num8 = this.MeasureTextSegment(markString4, textAttributes3, false, 3, this.MarkItemList[num5].GetPulloutIndex());
				double num9 = 0.0;
				List<textProperties> textProps = null;
				List<textProperties> textProps2 = null;
				List<textProperties> textProps3 = null;
				List<symbolProperties> list = this.BuildSymbolLayout(markString2, textAttributes, num5, 1, ref textProps);
				List<symbolProperties> list2 = this.BuildSymbolLayout(markString3, textAttributes2, num5, 2, ref textProps2);
				// The pull-out extent is measured only once, for the first item, and then used for
				// mark 3 offsets of all later items. The rebar group list is preferred over the
				// single-rebar list.
				if (this.mark3Create == 0 && this.pulloutElement != null && num5 == 0)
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
				List<symbolProperties> list3 = this.BuildSymbolLayout(markString5, textAttributes3, num5, 3, ref textProps3);
				Vector vector4 = new Vector(vector * (num7 / 2.0));
				Vector v = new Vector(0.0, 0.0, 0.0);
				Vector vector5 = new Vector(vector * (num6 / 2.0));
				Vector v2 = new Vector(0.0, 0.0, 0.0);
				List<Vector> list4 = null;
				List<Vector> list5 = null;
				List<Vector> list6 = null;
				Vector v3 = new Vector();
				bool flag = true;
				bool flag2 = true;
				// In rebar-position mode 1 the rebar text comes first along the line, so the mark
				// 1 text and its symbols are shifted by its width num9. In mode 2 the rebar text
				// is placed after the mark.
				if (this.mark1Create == 0 && this.mark1RebarPos > 0)
				{
					TextAttributes textAttributes5 = this.CreateMarkTextAttributes(this.mark1TextRebarAttributes);
					num9 = this.MeasureTextWidth(markString, textAttributes5, true);
					if (this.mark1RebarPos == 1)
					{
						v2 = new Vector(vector * (num9 + num6 / 2.0));
						vector5 = new Vector(vector * (num9 / 2.0));
						if (list != null)
						{
							list4 = new List<Vector>();
							for (int i = 0; i < list.Count; i++)
							{
								// Mark 1 rows are stacked from the far end: row offset = height *
								// (1 + 2 * (count - num5 - 1)) * scale. For example, with count 3,
								// item 0 sits 5 heights out and item 2 sits 1 height out. This
								// keeps the first item farthest from the line on the mark 1 side.
								list4.Add(new Vector(vector * (list[i].position + num9) + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale)));
							}
						}
						for (int j = 0; j < textProps.Count; j++)
						{
							textProperties value = textProps[j];
							value.vector = new Vector(vector * (textProps[j].position + num9) + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale));
							textProps[j] = value;
						}
						flag = false;
					}
					else
					{
						v2 = new Vector(vector * (num6 + num9 / 2.0));
					}
				}
				if (this.mark2Create == 0 && this.mark2RebarPos > 0)
				{
					TextAttributes textAttributes6 = this.CreateMarkTextAttributes(this.mark2TextRebarAttributes);
					num9 = this.MeasureTextWidth(markString, textAttributes6, true);
					if (this.mark2RebarPos == 1)
					{
						vector4 = new Vector(vector * (num9 / 2.0));
						v = new Vector(vector * (num9 + num7 / 2.0));
						if (list2 != null)
						{
							list5 = new List<Vector>();
							for (int k = 0; k < list2.Count; k++)
							{
								// Mark 2 rows stack in item order on the opposite side, with
								// offset = height * (1 + 2 * num5) * scale. Item 0 sits 1 height
								// out and item 1 sits 3 heights out.
								list5.Add(new Vector(vector * (list2[k].position + num9) + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale)));
							}
						}
						for (int l = 0; l < textProps2.Count; l++)
						{
							textProperties value2 = textProps2[l];
							value2.vector = new Vector(vector * (textProps2[l].position + num9) + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale));
							textProps2[l] = value2;
						}
						flag2 = false;
					}
					else
					{
						v = new Vector(vector * (num7 + num9 / 2.0));
					}
				}
				if (flag)
				{
					if (list != null)
					{
						list4 = new List<Vector>();
						for (int m = 0; m < list.Count; m++)
						{
							list4.Add(new Vector(vector * list[m].position + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale)));
						}
					}
					for (int n = 0; n < textProps.Count; n++)
					{
						textProperties value3 = textProps[n];
						value3.vector = new Vector(vector * textProps[n].position + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale));
						textProps[n] = value3;
					}
				}
				if (flag2)
				{
					if (list2 != null)
					{
						list5 = new List<Vector>();
						for (int num10 = 0; num10 < list2.Count; num10++)
						{
							list5.Add(new Vector(vector * list2[num10].position + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale)));
						}
					}
					for (int num11 = 0; num11 < textProps2.Count; num11++)
					{
						textProperties value4 = textProps2[num11];
						value4.vector = new Vector(vector * textProps2[num11].position + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale));
						textProps2[num11] = value4;
					}
				}
				Point point = new Point(startPoint + vector4 + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale));
				Point point2 = new Point(startPoint + v + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale));
				Point point3 = new Point(startPoint + vector5 + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale));
				Point point4 = new Point(startPoint + v2 + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale));
				// If the computed positions ended up in the wrong left-to-right order for the
				// chosen rebar position, the mark and rebar text points are swapped. The rebar
				// part then appears on the requested side on screen, whatever the line direction.
				if ((Compare.LT(point2.X, point.X) && this.mark2RebarPos == 2) || (Compare.GE(point2.X, point.X) && this.mark2RebarPos == 1))
				{
					point = new Point(startPoint + v + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale));
					point2 = new Point(startPoint + vector4 + vector2 * (double)num3 * (textAttributes2.Font.Height * (1 + 2 * num5) * view.Attributes.Scale));
				}
				if ((Compare.LT(point4.X, point3.X) && this.mark1RebarPos == 2) || (Compare.GE(point4.X, point3.X) && this.mark1RebarPos == 1))
				{
					point3 = new Point(startPoint + v2 + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale));
					point4 = new Point(startPoint + vector5 + vector2 * -(double)num3 * (textAttributes.Font.Height * (1 + 2 * (count - num5 - 1)) * view.Attributes.Scale));
				}
				AlongLinePlacing alongLinePlacing = new AlongLinePlacing(line.StartPoint, line.EndPoint);
				Point point5 = null;
				Point point6 = null;
				Point point7 = null;
				if (this.mark3Create == 0)
				{
					double num12;
					bool flag3 = true;
					TextAttributes textAttributes7 = this.CreateMarkTextAttributes(this.mark3TextRebarAttributes);
					num9 = this.MeasureTextWidth(markString, textAttributes7, true);
					double num13 = this.MarkItemList[num5].GetPulloutCentre();
					if (num3 == 1)
					{
						// Mark 3 rows are centred on the line: offset = height * (2 * num5 -
						// (count - 1)). For example, with count 3 this gives -2, 0 and +2 heights.
						// When flipped, the sign runs the other way, using the mark 2 font height.
						num12 = textAttributes2.Font.Height * (double)(2 * num5 - (count - 1)) * view.Attributes.Scale;
						if (this.mark3RebarPos > 0)
						{
							// When flipped, mark 3 is anchored at its far end, so its own width,
							// the rebar text width and the pull-out length are added. This makes
							// the text grow back toward the line end.
							point7 = new Point(line.EndPoint + vector3 * this.mark3Dist + vector3 * (num8 + num9 + this.PulloutLength));
						}
						else
						{
							point7 = new Point(line.EndPoint + vector3 * this.mark3Dist + vector3 * (num8 + this.PulloutLength));
						}
						num4 = -1;
					}
					else
					{
						num12 = textAttributes.Font.Height * (double)(count - 1 - 2 * num5) * view.Attributes.Scale;
						point7 = new Point(line.EndPoint + vector3 * this.mark3Dist);
						num4 = 1;
					}
					Vector vector7 = new Vector(vector3 * (num8 / 2.0) * (double)num4);
					Vector v4 = new Vector(0.0, 0.0, 0.0);
					if (this.mark3RebarPos > 0)
					{
						if (this.mark3RebarPos == 1)
						{
							vector7 = new Vector(vector3 * (num9 / 2.0) * (double)num4);
							v4 = new Vector(vector3 * (num9 + num8 / 2.0) * (double)num4);
							if (list3 != null)
							{
								list6 = new List<Vector>();
								for (int num14 = 0; num14 < list3.Count; num14++)
								{
									list6.Add(new Vector(vector3 * (list3[num14].position + num9) * (double)num4 + vector2 * num12));
								}
							}
							for (int num15 = 0; num15 < textProps3.Count; num15++)
							{
								textProperties value5 = textProps3[num15];
								value5.vector = new Vector(vector3 * (textProps3[num15].position + num9) * (double)num4 + vector2 * num12);
								textProps3[num15] = value5;
							}
							if (this.pulloutElement != null)
							{
								v3 = new Vector(vector3 * (num13 + num9) * (double)num4 + vector2 * num12);
							}
							flag3 = false;
						}
						else
						{
							v4 = new Vector(vector3 * (num8 + this.PulloutLength + num9 / 2.0) * (double)num4);
						}
					}
					point5 = new Point(point7 + vector7 + vector2 * num12);
					point6 = new Point(point7 + v4 + vector2 * num12);
					if ((Compare.LT(point6.X, point5.X) && this.mark3RebarPos == 2) || (Compare.GE(point6.X, point5.X) && this.mark3RebarPos == 1))
					{
						point5 = new Point(point7 + v4 + vector2 * num12);
						point6 = new Point(point7 + vector7 + vector2 * num12);
					}
					if (flag3)
					{
						if (list3 != null)
						{
							list6 = new List<Vector>();
							for (int num16 = 0; num16 < list3.Count; num16++)
							{
								list6.Add(new Vector(vector3 * list3[num16].position * (double)num4 + vector2 * num12));
							}
						}
						for (int num17 = 0; num17 < textProps3.Count; num17++)
						{
							textProperties value6 = textProps3[num17];
							value6.vector = new Vector(vector3 * textProps3[num17].position * (double)num4 + vector2 * num12);
							textProps3[num17] = value6;
						}
					}
					if (this.pulloutElement != null && flag3)
					{
						v3 = new Vector(vector3 * num13 * (double)num4 + vector2 * num12);
					}
				}
				// A mark is inserted only if it has text, or if its rebar part exists and was
				// measured. num9 still holds the width last measured, which is the mark 3 rebar
				// width when mark 3 is created.
				if (this.mark1Create == 0 && (num6 > 0.0 || (this.mark1RebarPos > 0 && num9 > 0.0)))
				{
					this.InsertText(textAttributes, this.mark1TextRebarAttributes, markString2, startPoint, point4, alongLinePlacing, this.mark1RebarPos, markString, textProps);
					if (list4 != null && list4.Count > 0)
					{
						for (int num18 = 0; num18 < list4.Count; num18++)
						{
							// Each symbol position pairs by index with the symbol list from GetSymbols(1).
							// The two lists must have equal length, or an indexing exception is
							// thrown.
							this.DrawSymbol(new Point(startPoint + list4[num18]), textAttributes.Font.Color, textAttributes.Font.Height, this.OffsetValue, this.MarkItemList[num5].GetSymbols(1)[num18]);
						}
					}
				}
				if (this.mark2Create == 0 && (num7 > 0.0 || (this.mark2RebarPos > 0 && num9 > 0.0)))
				{
					this.InsertText(textAttributes2, this.mark2TextRebarAttributes, markString3, startPoint, point2, alongLinePlacing, this.mark2RebarPos, markString, textProps2);
					if (list5 != null && list5.Count > 0)
					{
						for (int num19 = 0; num19 < list5.Count; num19++)
						{
							this.DrawSymbol(new Point(startPoint + list5[num19]), textAttributes2.Font.Color, textAttributes2.Font.Height, this.OffsetValue, this.MarkItemList[num5].GetSymbols(2)[num19]);
						}
					}
				}
				if (this.mark3Create == 0 && (num8 > 0.0 || (this.mark3RebarPos > 0 && num9 > 0.0)))
				{
					this.InsertText(textAttributes3, this.mark3TextRebarAttributes, markString4, point7, point6, alongLinePlacing, this.mark3RebarPos, markString, textProps3);
					if (list6 != null && list6.Count > 0)
					{
						for (int num20 = 0; num20 < list6.Count; num20++)
						{
							this.DrawSymbol(new Point(point7 + list6[num20]), textAttributes3.Font.Color, textAttributes3.Font.Height, this.OffsetValue, this.MarkItemList[num5].GetSymbols(3)[num20]);
						}
					}
				}
				// The pull-out picture is drawn once, for the first item only, at the offset
				// computed in v3.
				if (this.mark3Create == 0 && num5 == 0 && this.pulloutElement != null)
				{
					this.DrawPulloutPicture(new Point(point7 + v3));
				}
			}
		}

		/// <summary>
		/// Draws the symbols in order along baseDirection, joins each one to refPoint, and then
		/// draws the closing leader segment. Returns that segment's end nearest the stacking side,
		/// or null when no closing segment is drawn.
		/// </summary>
		private Point DrawLeaderLine(List<lineAndSymbol> symbols, Point refPoint, Vector refVector)
		{
			Point result = null;
			double num = 0.0;
			double num2 = num;
			int num4 = 1;
			int num5;
			int num6 = symbols.Count;
			int num7 = 0;
			Vector vector = new Vector(this.BottomLine.EndPoint - this.BottomLine.StartPoint);
			vector.Normalize();
			double angleBetween = vector.GetAngleBetween(this.baseDirection);
			// If baseDirection points against the bottom line (angle over 1.571 rad, about 90
			// degrees), it is reversed so that symbols advance the same way as the line. The
			// parallel and perpendicular cases are resolved separately below.
			if (Compare.GT(angleBetween, 1.571))
			{
				this.baseDirection *= -1.0;
			}
			else
			{
				if (Compare.ZR(angleBetween))
				{
					if ((Compare.GT(this.baseDirection.X, 0.0) && Compare.LT(vector.X, 0.0)) || (Compare.LT(this.baseDirection.X, 0.0) && Compare.GT(vector.X, 0.0)) || (Compare.GT(this.baseDirection.Y, 0.0) && Compare.LT(vector.Y, 0.0)) || (Compare.LT(this.baseDirection.Y, 0.0) && Compare.GT(vector.Y, 0.0)))
					{
						this.baseDirection *= -1.0;
					}
				}
				if (Compare.EQ(angleBetween, 1.571) && Compare.GT(refVector.GetAngleBetween(this.baseDirection), 1.571))
				{
					this.baseDirection *= -1.0;
				}
			}
			if (this.indexCB5 > 2)
			{
				num4 = -1;
			}
			num5 = num4;
			if (this.indexCB1 == 2 && this.indexCB2 == 2 && Compare.NE(this.FirstLine.StartPoint.X, this.FirstLine.EndPoint.X) && Compare.NE(this.FirstLine.StartPoint.Y, this.FirstLine.EndPoint.Y))
			{
				num5 = -num4;
			}
			double num8 = 0.0;
			double num9 = 0.0;
			Vector vector2 = new Vector(this.FirstLine.EndPoint - this.FirstLine.StartPoint);
			vector2.Normalize();
			double num10 = Math.Acos((refVector.X * vector2.X + refVector.Y * vector2.Y) / (Math.Sqrt(refVector.X * refVector.X + refVector.Y * refVector.Y) * Math.Sqrt(vector2.X * vector2.X + vector2.Y * vector2.Y)));
			if (num10 >= 0.0)
			{
				// The spacing along refVector is apropLS / sin(angle). For example, apropLS 10 at
				// a 30 degree angle gives 20. A zero angle makes this infinite.
				num9 = this.apropLS / Math.Sin(num10);
			}
			this.Points = new List<Point>();
			this.ReferencePoint = null;
			Tekla.Structures.Geometry3d.Line line = null;
			if (this.IsFlipped || this.IsMirrored || this.indexCB1 == 1 || this.indexCB1 == 5)
			{
				line = new Tekla.Structures.Geometry3d.Line(this.LeaderLine.StartPoint, this.LeaderLine.EndPoint);
			}
			else
			{
				line = new Tekla.Structures.Geometry3d.Line(this.BottomLine.StartPoint, this.BottomLine.EndPoint);
			}
			Point point2 = null;
			if (this.indexCB5 == 1 || this.indexCB5 == 3)
			{
				// Modes 1 and 3 walk the symbols in reverse, so the accumulated offset num grows
				// from the last symbol. DrawLine returns the next offset and updates num8, line
				// and point2 through its ref parameters.
				for (int i = num6 - 1; i >= num7; i--)
				{
					if (num != num2)
					{
						num2 = num;
					}
					this.SetAndDrawSymbol(symbols[i], new Vector(this.baseDirection * num * (double)num4));
					num = this.DrawLine(symbols[i].point, refPoint, num4, refVector, num, num9, ref num8, num5, ref line, ref point2);
				}
			}
			else
			{
				for (int j = num7; j < num6; j++)
				{
					if (num != num2)
					{
						num2 = num;
					}
					this.SetAndDrawSymbol(symbols[j], new Vector(this.baseDirection * num * (double)num4));
					num = this.DrawLine(symbols[j].point, refPoint, num4, refVector, num, num9, ref num8, num5, ref line, ref point2);
				}
			}
			if (this.Points != null && this.Points.Count > 0)
			{
				Line line2;
				// A separate closing segment is drawn only when the offset moved and differs from
				// one step of apropLS. Otherwise the existing reference or leader line is restyled
				// and inserted.
				if (Compare.NZ(num) && Compare.NE(num, this.apropLS) && (this.indexCB5 > 2 || this.IsFlipped || this.IsMirrored || this.indexCB1 == 1 || this.indexCB1 == 5))
				{
					// A null or origin point2 means DrawLine found no intersection, so the segment
					// falls back to a point measured back along refVector from refPoint.
					if (point2 == null || Geo.CompareTwoPoints3D(point2, new Point(0.0, 0.0, 0.0)))
					{
						line2 = new Line(this.view, new Point(refPoint + refVector * (num8 - num9) * (double)num5), refPoint);
					}
					else
					{
						line2 = new Line(this.view, line.Origin, point2);
					}
					line2.Attributes.Line.Color = this.GetTeklaColourByComboboxIndex(this.lineColor2);
					line2.Attributes.Line.Type = Constants.m_lineTypes[this.lineType2];
					line2.Insert();
					if (num5 == 1)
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
					line2 = new Line(this.view, this.BottomLine.EndPoint, this.ReferencePoint);
					line2.Attributes.Line.Color = this.GetTeklaColourByComboboxIndex(this.lineColor2);
					line2.Attributes.Line.Type = Constants.m_lineTypes[this.lineType2];
					line2.Insert();
				}
				else if (this.LeaderLine != null)
				{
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
