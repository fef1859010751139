/*
 * Gathers connected lines and arcs into one contour by walking from its current end point (eX, eY)
 * through the drawing. CloseIt repeatedly selects the entities crossing a small square around that
 * point, passes a single candidate to AddEnt, deletes duplicates, and stops when isClosed is set
 * or no single way on is found. Colour serves as shared state: red entities are treated as already
 * taken, blue ones as already tried, and only non-red entities are ever added or deleted.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
	internal static partial class commfuncModule
	{
		public partial class myContour
		{
			public mycontourType type;
			public int counts;
			public double length;
			public bool isClosed;
			public myline[] lines;
			private double sX;
			private double sY;
			private double eX;
			private double eY;

			public myContour()
			{
				// Fixed capacity. changeColor reads lines from index 1 to counts, so slot 0 is not
				// used by it.
				this.lines = new myline[12001];
				this.counts = 0;
				this.length = 0;
				this.type = mycontourType.Unknown;
				this.isClosed = false;
			}
			public void changeColor(AutoCAD.ACAD_COLOR clr, AutoCAD.AcadDocument cadDoc)
			{
				AutoCAD.AcadEntity ent;
				for (int i = 1; i <= this.counts; i++)
				{
					ent = (AutoCAD.AcadEntity)cadDoc.ObjectIdToObject(this.lines[i].id);
					ent.color = clr;
				}
			}
			public bool deleteDup(AutoCAD.AcadSelectionSet SS)
			{
				int counter1, counter2;
				// The pairwise scan stops at the first duplicated pair that has a non-red member.
				// It deletes only that one entity and returns true so the caller reselects. A pair
				// where both are red is skipped.
				for (counter1 = 0; counter1 <= SS.Count - 1; counter1++)
				{
					for (counter2 = counter1 + 1; counter2 <= SS.Count - 1; counter2++)
					{
						if (isDuplication(SS.Item(counter1), SS.Item(counter2)))
						{
							if (SS.Item(counter1).color != AutoCAD.ACAD_COLOR.acRed)
							{
								SS.Item(counter1).color = AutoCAD.ACAD_COLOR.acBlue;
								SS.Item(counter1).Delete();
								return true;
							}
							else if (SS.Item(counter2).color != AutoCAD.ACAD_COLOR.acRed)
							{
								SS.Item(counter2).Delete();
								return true;
							}
						}
					}
				}
				return false;
			}
			public bool CloseIt(AutoCAD.AcadEntity cadEnt, AutoCAD.AcadDocument cadDoc)
			{
				bool isClosed = default;
				double[] ptmin = new double[3];
				double[] ptmax = new double[3];
				int counter;
				AutoCAD.AcadSelectionSet SS;
				double buckleWidth;
				double[] endPoint;
				int exsitLinesCounts;
				endPoint = new double[3];
				// A true result from AddEnt on the first entity counts as closed without any
				// search.
				if ((AddEnt(cadEnt)))
				{
					isClosed = true;
				}
				else
				{
					try
					{
						// Item throws when the named set does not exist, so the catch creates it.
						// Later calls reuse the set.
						SS = cadDoc.SelectionSets.Item("mycontour");
					}
					catch (Exception e)
					{
						SS = cadDoc.SelectionSets.Add("mycontour");
					}

					// The window is 0.1 wide, so each crossing selection covers ±0.05 around the
					// end point.
					buckleWidth = 0.1d;
					do
					{
						endPoint[0] = this.eX;
						endPoint[1] = this.eY;
						endPoint[2] = 0.0d;
						ptmin[0] = this.eX - buckleWidth / 2.0d;
						ptmin[1] = this.eY - buckleWidth / 2.0d;
						ptmin[2] = 0.0d;
						ptmax[0] = this.eX + buckleWidth / 2.0d;
						ptmax[1] = this.eY + buckleWidth / 2.0d;
						ptmax[2] = 0.0d;
						SS.Clear();
						SS.Select(AutoCAD.AcSelect.acSelectionSetCrossing, ptmin, ptmax);
						// With fewer than two hits, the drawing is regenerated through the "re "
						// command and the same window is selected once more.
						if (SS.Count < 2)
						{
							cadDoc.SendCommand("re ");
							SS.Clear();
							SS.Select(AutoCAD.AcSelect.acSelectionSetCrossing, ptmin, ptmax);
						}

						// Two hits are the current entity plus one neighbour. The non-red one goes
						// to AddEnt, and if it is still not red afterwards the walk stops. Two red
						// hits also stop it.
						if (SS.Count == 2)
						{
							if (SS.Item(0).color != AutoCAD.ACAD_COLOR.acRed)
							{
								AddEnt(SS.Item(0));
								if (SS.Item(0).color != AutoCAD.ACAD_COLOR.acRed)
								{
									break;
								}
							}
							else if (SS.Item(1).color != AutoCAD.ACAD_COLOR.acRed)
							{
								AddEnt(SS.Item(1));
								if (SS.Item(1).color != AutoCAD.ACAD_COLOR.acRed)
								{
									break;
								}
							}
							else
							{
								break;
							}
						}
						else if (SS.Count > 2)
						{
							// After a deletion the pass restarts with the same window, since the
							// set no longer matches the drawing.
							if (deleteDup(SS))
							{
								continue;
							}
							// A candidate must touch the end point exactly, be neither red nor
							// blue, and be longer than m_PRECISIONLENGTH/100. Marking it blue
							// first keeps it from being tried again. The walk continues only when
							// exactly one candidate turned red in AddEnt.
							exsitLinesCounts = 0;
							for (counter = 0; counter <= SS.Count - 1; counter++)
							{
								if (isBorderPoint((object)endPoint, SS.Item(counter)) && (SS.Item(counter).color != AutoCAD.ACAD_COLOR.acRed) && (SS.Item(counter).color != AutoCAD.ACAD_COLOR.acBlue) && (EntLength(SS.Item(counter)) > m_PRECISIONLENGTH * 0.01d))
								{
									SS.Item(counter).color = AutoCAD.ACAD_COLOR.acBlue;
									AddEnt(SS.Item(counter));
									if (SS.Item(counter).color == AutoCAD.ACAD_COLOR.acRed)
									{
										exsitLinesCounts += 1;
									}
								}
							}
							if (exsitLinesCounts == 1)
							{
								continue;
							}
							break;
						}
						else
						{
							break;
						}
					} while (!this.isClosed); // 绘出封闭的边界

					// 无法自动闭合边界！
					if (!(this.isClosed))
					{
						cadDoc.ModelSpace.AddBox(endPoint, 2d, 2d, 1d);  // 显示未封闭边界边缘处
					}

					// The result follows the isClosed field, which the loop also tests on each
					// pass.
					isClosed = this.isClosed;
				}
				return isClosed;
			}
			/// <summary>
			/// Returns true only for a line or arc whose start or end point isEqual to the first
			/// two coordinates of point. Every other entity type gives false. The point is read
			/// through late-bound indexing, so any indexable object works.
			/// </summary>
			public bool isBorderPoint(object point, AutoCAD.AcadEntity cadEnt)
			{
				bool functionReturnValue = false;
				AutoCAD.AcadArc Arc;

				if (Operators.CompareString(cadEnt.ObjectName, "AcDbLine", false) == 0)
				{
					// The non-short-circuit | means both end comparisons always run.
					if ((isEqual(Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 0 }, null)), Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 1 }, null)), Conversions.ToDouble(NewLateBinding.LateGet(cadEnt, null, "StartPoint", new object[] { 0 }, null, null, null)), Conversions.ToDouble(NewLateBinding.LateGet(cadEnt, null, "StartPoint", new object[] { 1 }, null, null, null)))) | (isEqual(Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 0 }, null)), Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 1 }, null)), Conversions.ToDouble(NewLateBinding.LateGet(cadEnt, null, "EndPoint", new object[] { 0 }, null, null, null)), Conversions.ToDouble(NewLateBinding.LateGet(cadEnt, null, "EndPoint", new object[] { 1 }, null, null, null)))))
					{
						functionReturnValue = true;
					}
				}
				else if (Operators.CompareString(cadEnt.ObjectName, "AcDbArc", false) == 0)
				{
					Arc = (AutoCAD.AcadArc)cadEnt;
					if ((isEqual(Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 0 }, null)), Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 1 }, null)), Conversions.ToDouble(((double[])Arc.StartPoint)[0]), Conversions.ToDouble(((double[])Arc.StartPoint)[1]))) | (isEqual(Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 0 }, null)), Conversions.ToDouble(NewLateBinding.LateIndexGet(point, new object[] { 1 }, null)), Conversions.ToDouble(((double[])Arc.EndPoint)[0]), Conversions.ToDouble(((double[])Arc.EndPoint)[1]))))
					{
						functionReturnValue = true;
					}
				}

				return functionReturnValue;
			}
		}
	}
}
