/*
 * Helpers for a CAD and nesting tool: one closes small gaps at the ends of a drawn contour entity
 * in an AutoCAD document, and the others scan G-code text blocks, keep settings in a flat XML
 * file, count parts in nest files and encode text. The block tests isLine, isArc and isCir are
 * built on FindMaxSubStr and FindFloatStr, which pull the value that follows an address letter.
 * writeXml and readXml address one child element of the root by its name. writeXml rewrites the
 * whole file through "xml.tmp" in the current directory. ReadPartsFromNts reads fixed-offset
 * binary records and readpartsFromXml reads a nest plan; both return "name:count" strings.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using System.Text;
using DialogResult = System.Windows.Forms.DialogResult;
using Path = System.IO.Path;
namespace mibevex
{
	internal static partial class commfuncModule
	{
		/// <summary>
		/// Checks both ends of a line or arc for a neighbour and closes a gap of at most gapval. It
		/// either draws a bridging line or runs FILLET with radius 0 on the pair. It returns true
		/// only when both ends count as linked; otherwise it colours the entity magenta.
		/// </summary>
		public static bool LinkGapIt(AutoCAD.AcadEntity cadEnt, double gapval, AutoCAD.AcadDocument cadDoc)
		{
			double[] p1 = new double[3];
			double[] p2 = new double[3];
			double[] pt1 = new double[3];
			bool[] mylink = {false, false};
			commfuncModule.myline myl = new commfuncModule.myline();
			commfuncModule.myline mybl = new commfuncModule.myline();

			// A circle has no free ends, so it counts as closed at once.
			if (string.Compare(cadEnt.ObjectName, "AcDbCircle", false) == 0)
				return true;

			AutoCAD.AcadSelectionSet cS;
			// The named selection set "mycontour" is fetched if it exists and created otherwise,
			// so repeated calls share one set; it is cleared before each window select.
			try
			{
				cS = cadDoc.SelectionSets.Item("mycontour");
			}
			catch (Exception ex)
			{
				cS = cadDoc.SelectionSets.Add("mycontour");
			}
			mylink[0] = false;
			mylink[1] = false;
			myl.setEnt(cadEnt);

			pt1[0] = myl.x1;
			pt1[1] = myl.y1;
			pt1[2] = 0;
			string tstr = null;
			int s = 0;
			// Pass s = 0 tests the start point (x1,y1); the end of the pass moves pt1 to (x2,y2)
			// for s = 1.
			while(s <= 1)
			{
				// The crossing window is a square of side 2*gapval around the end: with gapval 0.5
				// and end (10,10), it runs from (9.5,9.5) to (10.5,10.5).
				p1[0] = pt1[0] - gapval;
				p1[1] = pt1[1] - gapval;
				p1[2] = 0;
				p2[0] = pt1[0] + gapval;
				p2[1] = pt1[1] + gapval;
				p2[2] = 0;
				cS.Clear();
				cS.Select(AutoCAD.AcSelect.acSelectionSetCrossing, p1, p2, Type.Missing, Type.Missing);
				// A count of 1 means the window caught only this entity, and that end is recorded
				// as linked.
				if (cS.Count == 1)
				{
					mylink[s] = true;

				}
				else
				{
					// Finds the nearest end of any other caught entity, starting above the
					// window's reach at 2*gapval. An end lying exactly on pt1 sets mydis to 0, and
					// no later distance can go below that.
					double mydis = 2 * gapval;
					int j;
					for (j = 0; j <= cS.Count - 1; j++)
					{
						if (cS.Item(j).ObjectID != myl.id)
						{
							mybl.setEnt(cS.Item(j));
							if (!isEqual(pt1[0], pt1[1], mybl.x1, mybl.y1))
							{
								if (distanceTo(pt1[0], pt1[1], mybl.x1, mybl.y1) < mydis)
								{
									mydis = distanceTo(pt1[0], pt1[1], mybl.x1, mybl.y1);
								}
							}
							else
							{
								mydis = 0;
							}
							if (!isEqual(pt1[0], pt1[1], mybl.x2, mybl.y2))
							{
								if (distanceTo(pt1[0], pt1[1], mybl.x2, mybl.y2) < mydis)
								{
									mydis = distanceTo(pt1[0], pt1[1], mybl.x2, mybl.y2);
								}
							}
							else
							{
								mydis = 0;
							}
						}
					}
					// Only a true gap (0 < mydis <= gapval) is repaired. A touching end (0), or no
					// end within gapval, marks this end as linked without drawing.
					if (mydis > 0 & mydis <= gapval)
					{
						int i;
						for (i = 0; i <= cS.Count - 1; i++)
						{
							double[] arrPoints = null;
							if (cS.Item(i).ObjectID != myl.id)
							{
								// If the neighbour does not cross this entity, a line is drawn to
								// its end at the nearest distance. If it crosses, the two are
								// trimmed to a corner by fillet.
								arrPoints = (double[])cadEnt.IntersectWith(cS.Item(i), AutoCAD.AcExtendOption.acExtendNone);
								mybl.setEnt(cS.Item(i));
								if (arrPoints.Length == 0)
								{
									if (!isEqual(pt1[0], pt1[1], mybl.x1, mybl.y1))
									{
										if (distanceTo(pt1[0], pt1[1], mybl.x1, mybl.y1) <= mydis)
										{
											p1[0] = mybl.x1;
											p1[1] = mybl.y1;
											cadDoc.ModelSpace.AddLine(pt1, p1);
											// SendCommand text ends with a space, which acts as
											// Enter, so "re " runs the RE (regen) command after
											// the new line is added.
											cadDoc.SendCommand("re ");
											mylink[s] = true;
										}
									}
									if (!isEqual(pt1[0], pt1[1], mybl.x2, mybl.y2))
									{
										if (distanceTo(pt1[0], pt1[1], mybl.x2, mybl.y2) <= mydis)
										{
											p1[0] = mybl.x2;
											p1[1] = mybl.y2;
											cadDoc.ModelSpace.AddLine(pt1, p1);
											cadDoc.SendCommand("re ");
											mylink[s] = true;
										}
									}
								}
								else
								{
									double[] interpt = new double[3];
									cadDoc.SendCommand("_fillet" + Constants.vbCr + "R" + Constants.vbCr + "0" + Constants.vbCr + Constants.vbCr);
									if (mybl.type == mylineType.cadLine)
									{
										// A pick point is typed as "x,y" plus Enter; Trim drops
										// the leading space that Str puts before a positive
										// number. For a line the point is its midpoint, for an arc
										// the calArcX/calArcY result at half of TotalAngle.
										tstr = Strings.Trim(Conversion.Str((mybl.x1 + mybl.x2) / 2)) + "," + Strings.Trim(Conversion.Str((mybl.y1 + mybl.y2) / 2)) + Constants.vbCr;
									}
									else if (mybl.type == mylineType.cadArc)
									{
										dynamic tempArc = cS.Item(i);
										interpt[0] = calArcX(tempArc.Center[0], tempArc.Center[1], tempArc.StartPoint[0], tempArc.StartPoint[1], tempArc.TotalAngle / 2);
										interpt[1] = calArcY(tempArc.Center[0], tempArc.Center[1], tempArc.StartPoint[0], tempArc.StartPoint[1], tempArc.TotalAngle / 2);
										tstr = Strings.Trim(Conversion.Str(interpt[0])) + "," + Strings.Trim(Conversion.Str(interpt[1])) + Constants.vbCr;
									}
									if (myl.type == mylineType.cadLine)
									{
										tstr = tstr + Constants.vbCr + Strings.Trim(Conversion.Str((myl.x1 + myl.x2) / 2)) + "," + Strings.Trim(Conversion.Str((myl.y1 + myl.y2) / 2)) + Constants.vbCr;
									}
									else if (myl.type == mylineType.cadArc)
									{
										dynamic tempArc = cadEnt;
										interpt[0] = calArcX(tempArc.Center[0], tempArc.Center[1], tempArc.StartPoint[0], tempArc.StartPoint[1], tempArc.TotalAngle / 2);
										interpt[1] = calArcY(tempArc.Center[0], tempArc.Center[1], tempArc.StartPoint[0], tempArc.StartPoint[1], tempArc.TotalAngle / 2);
										tstr = tstr + Constants.vbCr + Strings.Trim(Conversion.Str(interpt[0])) + "," + Strings.Trim(Conversion.Str(interpt[1])) + Constants.vbCr;
									}
									// The neighbour's point comes first, then an extra Enter, then
									// this entity's point.
									cadDoc.SendCommand("_fillet" + Constants.vbCr + tstr);
								}
							}
						}
					}
					else
					{
						mylink[s] = true;
					}
				}
				pt1[0] = myl.x2;
				pt1[1] = myl.y2;
				s++;
			}
			bool RetValue;
			if (mylink[0] & mylink[1])
			{
				RetValue = true;
			}
			else
			{
				RetValue = false;
			}
			if (!RetValue)
			{
				cadEnt.color = AutoCAD.ACAD_COLOR.acMagenta;
			}
			return RetValue;
		}

		/// <summary>
		/// Returns startChar plus the digits that directly follow its first occurrence: ("G01X5",
		/// "G") gives "G01", and ("G2X1", "G") gives "G2".
		/// </summary>
		public static string FindMaxSubStr(string srcStr, string startChar)
		{
			string tempstr = startChar;
			// IndexOf gives -1 when startChar is absent, so the scan then starts at index 0. A blank
			// line or a start character at the end gives startChar alone.
			int r = srcStr.IndexOf(startChar) + 1;
			while(r < Strings.Len(srcStr) && char.IsDigit(srcStr[r]))
			{
				tempstr = tempstr + Conversions.ToString(srcStr[r]);
				r++;
				if (r >= Strings.Len(srcStr))
					break;
			}
			return tempstr;
		}

		/// <summary>
		/// Removes spaces, then reads an optional sign and the digits after the first startChar:
		/// ("N -12X3", "N") gives "-12". At least one character must follow startChar.
		/// </summary>
		public static string FindInteger(string srcStr, string startChar)
		{
			string tempstr = "";
			srcStr = srcStr.Replace(" ", "");
			int r = srcStr.IndexOf(startChar) + 1;
			if (Operators.CompareString(Conversions.ToString(srcStr[r]), "-", false) == 0 | Operators.CompareString(Conversions.ToString(srcStr[r]), "+", false) == 0)
			{
				tempstr = tempstr + Conversions.ToString(srcStr[r]);
				r++;
			}
			while (char.IsDigit(srcStr[r]))
			{
				tempstr = tempstr + Conversions.ToString(srcStr[r]);
				r++;
				if (r >= Strings.Len(srcStr))
					break;
			}
			return tempstr;
		}

		/// <summary>
		/// Removes spaces, then reads an optional leading sign or dot, then digits and dots:
		/// ("X-12.5 Y3", "X") gives "-12.5".
		/// </summary>
		public static string FindFloatStr(string srcStr, string startChar)
		{
			string tempstr = "";
			srcStr = srcStr.Replace(" ", "");
			int r = srcStr.IndexOf(startChar) + 1;
			// A blank line, or the letter at the end of the line, holds no value.
			if (r >= Strings.Len(srcStr))
				return tempstr;
			if (Operators.CompareString(Conversions.ToString(srcStr[r]), "-", false) == 0 | Operators.CompareString(Conversions.ToString(srcStr[r]), "+", false) == 0 | Operators.CompareString(Conversions.ToString(srcStr[r]), ".", false) == 0)
			{
				tempstr = tempstr + Conversions.ToString(srcStr[r]);
				r++;
			}
			while (char.IsDigit(srcStr[r]) | Operators.CompareString(Conversions.ToString(srcStr[r]), ".", false) == 0)
			{
				tempstr = tempstr + Conversions.ToString(srcStr[r]);
				r++;
				if (r >= Strings.Len(srcStr))
					break;
			}
			return tempstr;
		}

		/// <summary>
		/// If the letter is absent, IndexOf gives -1 and the scan starts at index 0, so ("X10",
		/// "F", 5) sees 'X', reads nothing and returns 5; otherwise Val converts the text.
		/// </summary>
		public static double FindFloatVal(string srcStr, string startChar, double defaultVal)
		{
			string srcT = FindFloatStr(srcStr, startChar);
			if (Operators.CompareString(srcT, "", false) == 0)
			{
				return defaultVal;
			}
			return Conversion.Val(srcT);
		}

		public static bool isLine(string ss)
		{
			ss = ss.ToUpper();
			if (ss.IndexOf("(") >= 0 | ss.IndexOf("S") >= 0)
				return false;
			// FindMaxSubStr reads only the first G word, so "G0X1" matches here while "G17G0X1"
			// matches neither test.
			if (ss.IndexOf("G00") >= 0 | Operators.CompareString(commfuncModule.FindMaxSubStr(ss, "G"), "G0", false) == 0)
				return true;
			if (ss.IndexOf("G01") >= 0 | Operators.CompareString(commfuncModule.FindMaxSubStr(ss, "G"), "G1", false) == 0)
				return true;
			if (ss.IndexOf("G") >= 0 | ss.IndexOf("I") >= 0 | ss.IndexOf("J") >= 0)
				return false;
			// A block with no G word but with an X or Y value, such as "X5Y6", counts as a line
			// move.
			if (!(Operators.CompareString(FindFloatStr(ss, "X"), "", false) == 0) | !(Operators.CompareString(FindFloatStr(ss, "Y"), "", false) == 0))
				return true;
			return false;
		}

		/// <summary>
		/// "G03X1I2" gives true; "G02I5" gives false because it has no X or Y value.
		/// </summary>
		public static bool isArc(string ss)
		{
			ss = ss.ToUpper();
			// | binds tighter than &&: an arc is a G02/G03 (G2/G3) block with an end point X or Y.
			if (ss.IndexOf("G02") >= 0 | ss.IndexOf("G03") >= 0 | Operators.CompareString(commfuncModule.FindMaxSubStr(ss, "G"), "G2", false) == 0 | Operators.CompareString(commfuncModule.FindMaxSubStr(ss, "G"), "G3", false) == 0 && !(Operators.CompareString(FindFloatStr(ss, "X"), "", false) == 0) | !(Operators.CompareString(FindFloatStr(ss, "Y"), "", false) == 0))
				return true;
			return false;
		}

		/// <summary>
		/// True for a G2/G3 (G02/G03) block with no X and no Y end point, such as "G02I5", which
		/// closes on its own start point; a block with an end point gives false.
		/// </summary>
		public static bool isCir(string ss)
		{
			ss = ss.ToUpper();
			if (ss.IndexOf("G02") >= 0 | ss.IndexOf("G03") >= 0 | Operators.CompareString(commfuncModule.FindMaxSubStr(ss, "G"), "G2", false) == 0 | Operators.CompareString(commfuncModule.FindMaxSubStr(ss, "G"), "G3", false) == 0)
			{
				if (!(Operators.CompareString(FindFloatStr(ss, "X"), "", false) == 0) | !(Operators.CompareString(FindFloatStr(ss, "Y"), "", false) == 0))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// On Enter, calls "focus" on O by late binding and returns true; any other key gives
		/// false. If the call throws, the catch leaves RetValue false.
		/// </summary>
		public static bool EnterToObject(object O, System.Windows.Forms.KeyEventArgs e)
		{
			bool RetValue = false;
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					NewLateBinding.LateCall(O, null, "focus", new object[0], null, null, null, true);
					RetValue = true;
				}
				else
				{
					RetValue = false;
				}
			}
			catch (Exception ex)
			{
			}
			return RetValue;
		}

		/// <summary>
		/// Copies each element of filename into "xml.tmp" and writes vals in place of the element
		/// named itemname. The temporary file then replaces filename. Only element names and text
		/// are kept.
		/// </summary>
		public static void writeXml(string filename, string itemname, string vals)
		{
			bool bf = false;
			System.Xml.XmlTextWriter qq = new System.Xml.XmlTextWriter("xml.tmp", Encoding.UTF8);
			System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(filename);
			xr.XmlResolver = null;
			qq.WriteStartDocument(true);
			// The output root is always "data" with this namespace, whatever the source root was.
			qq.WriteStartElement("data", "路径");
			xr.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
			try
			{
				xr.MoveToContent();
				xr.Read();
				// Copies elements until the reader reaches itemname or the end of the file.
				while (!(string.Compare(xr.Name, itemname, false) == 0) & !xr.EOF)
				{
					qq.WriteElementString(xr.Name, xr.ReadElementString());
				}
				bf = true;
				qq.WriteElementString(xr.Name, vals);
				xr.ReadElementString();
				// Copying after the item goes on until the name matches itemname again or
				// ReadElementString throws, which the catch absorbs.
				while (string.Compare(xr.Name, itemname, false) != 0)
				{
					qq.WriteElementString(xr.Name, xr.ReadElementString());
				}
			}
			catch (Exception ex)
			{
				string ok = ex.ToString();
				// bf is false only if the reader failed before the item was reached, so the item
				// is then added with vals.
				if (!bf)
					qq.WriteElementString(itemname, vals);
			}
			qq.WriteEndElement();
			qq.WriteEndDocument();
			qq.Close();
			xr.Close();
			// The copy overwrites filename, and the temporary file is then deleted.
			File.Copy("xml.tmp", filename, true);
			File.Delete("xml.tmp");
			qq = null;
			xr = null;
		}

		/// <summary>
		/// Returns the text of the element named itemname. Any exception, including not finding the
		/// item, gives "".
		/// </summary>
		public static string readXml(string filename, string itemname)
		{
			string RetValue;
			System.Xml.XmlTextReader xr = null;
			try
			{
				xr = new System.Xml.XmlTextReader(filename);
				xr.XmlResolver = null;
				xr.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
				xr.MoveToContent();
				xr.Read();
				while (!(string.Compare(xr.Name, itemname, false) == 0) & !xr.EOF)
				{
					xr.Read();
				}
				RetValue = xr.ReadElementString();
			}
			catch (Exception ex)
			{
				RetValue = "";
			}
			xr.Close();
			xr = null;
			return RetValue;
		}

        /// <summary>
        /// Collects each record's file name from the nest file, counts repeats and returns
        /// "name:count" entries. It stops at the first record whose name is empty. A missing file
        /// gives an empty array.
        /// </summary>
        public static string[] ReadPartsFromNts(string filename)
        {
            byte[] data;
            bool ss;
            string[] res = new string[1];
            int[] cnt = new int[1];
            string str;
            string[] arpath;

            if (!File.Exists(filename))
                return new string[0];

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader fr = new BinaryReader(fs);
            int ji = 0;
            try
            {
            do
            {
                // Record ji starts at byte 400 + 544*ji, so the second record is at 944; 128 bytes
                // of its name are read.
                fs.Seek((400 + 544 * ji), SeekOrigin.Begin);
                ji = ji + 1;
                data = fr.ReadBytes(128);
                int k = 0;
                str = "";
                // The text runs to the first zero byte. A byte of 128 or more is joined with the
                // next byte into one two-byte code for Chr, so k moves by 2.
                while (data[k] != 0x0)
                {
                    if (data[k] < 128)
                    {
                        str = str + Conversions.ToString(Strings.Chr(data[k]));
                        k = k + 1;
                    }
                    else
                    {
                        str = str + Conversions.ToString(Strings.Chr(Conversions.ToInteger("&H" + Conversion.Hex(data[k]) + Conversion.Hex(data[k + 1]))));
                        k = k + 2;
                    }
                }
                // Only the last backslash-separated segment, the bare file name, is counted.
                arpath = str.Split(new char[] { '\\' });
                ss = false;
                int jj = 0;
                k = res.Length - 2;
                // res and cnt are parallel arrays with one spare slot at the end; setting j past
                // the bound stops the loop at the first match.
                for (var j = jj; j <= k; j++)
                {
                    if (string.Compare(res[j], arpath[arpath.Length - 1], false) == 0)
                    {
                        cnt[j] = cnt[j] + 1;
                        j = res.Length;
                        ss = true;
                    }
                }
                // A new name goes into the spare slot, and the resize adds a fresh spare after it.
                // The final empty name is stored this way too.
                if (ss == false)
                {
                    Array.Resize(ref res, res.Length + 1);
                    Array.Resize(ref cnt, cnt.Length + 1);
                    res[res.Length - 2] = arpath[arpath.Length - 1];
                    cnt[cnt.Length - 2] = 1;
                }
            } while (str.Equals("") == false);
            }
            finally
            {
            fr.Close();
            fs.Close();
            }

            int tt = 0;
            int pp = res.Length - 3;
            // Removes the last three characters and appends the count with Str's leading space:
            // "P1xyz" counted 3 times becomes "P1: 3".
            for (var i = tt; i <= pp; i++)
            {
                res[i] = res[i].Remove(res[i].Length - 3, 3) + ":" + Conversion.Str((object)cnt[i]);
            }
            // Shrinking by two drops the empty name and the spare slot.
            Array.Resize(ref res, res.Length - 3 + 1);
            return res;
        }

        /// <summary>
        /// Counts the distinct contours of each source part in a nest plan. It then relabels each
        /// part as "id:count:quantity" from the PlanPart attributes that follow.
        /// </summary>
        public static string[] readpartsFromXml(string filename)
		{
			bool ss;
			int k;
			string id;
			string st;
			string idit;
			string quan;
			string[] RetValue;
			string[] res = new string[1];
			int[] cnt;
			string[] mname = new string[1];
			cnt = new int[1];
			System.Xml.XmlTextReader xr = null;
			try
			{
				xr = new System.Xml.XmlTextReader(filename);
				xr.XmlResolver = null;
				xr.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
				xr.MoveToContent();
				xr.Read();
				// Skips ahead to the PlanParts element; the first pass below reads its PlanPart
				// children.
				while (!(string.Compare(xr.Name, "PlanParts", false) == 0) & !xr.EOF)
				{
					xr.Read();
				}
				xr.Read();
				while (!xr.EOF)
				{
					if (string.Compare(xr.Name, "PlanPart", false) == 0)
					{
						while (!xr.EOF)
						{
							xr.Read();
							// Only the first Contour with attributes in each PlanPart is used, and
							// its break ends that part's scan. A missing or empty idPartSource is
							// skipped, since CompareString treats null as "".
							if ((string.Compare(xr.Name, "Contour", false) == 0) & xr.HasAttributes)
							{
								st = xr.GetAttribute("idPartSource");
								idit = xr.GetAttribute("idPartOrigin");
								if (Operators.CompareString(st, "", false) != 0)
								{
									ss = false;
									int i;
									for (i = 0; i <= res.Length - 2; i++)
									{
										// mname[i] holds every idPartOrigin joined by "+". An
										// origin already found in that text for the same source is
										// not counted again.
										if (string.Compare(res[i], st, false) == 0 & mname[i].IndexOf(idit, 0) >= 0)
										{
											ss = true;
										}
									}
									if (ss == false)
									{
										// A known source with a new origin increases its count,
										// and the loop is then stopped by moving i past the bound.
										for (i = 0; i <= res.Length - 2; i++)
										{
											if (string.Compare(res[i], st, false) == 0)
											{
												cnt[i] = cnt[i] + 1;
												mname[i] = mname[i] + "+" + idit;
												i = res.Length;
												ss = true;
											}
										}
									}
									if (ss == false)
									{
										Array.Resize(ref res, res.Length + 1);
										Array.Resize(ref mname, mname.Length + 1);
										Array.Resize(ref cnt, cnt.Length + 1);
										res[res.Length - 2] = st;
										mname[mname.Length - 2] = idit;
										cnt[cnt.Length - 2] = 1;
									}
									break;
								}
							}
							if (string.Compare(xr.Name, "Custom", false) == 0)
							{
								break;
							}
						}
					}
					// A Custom element ends the first pass; the second pass reads PlanPart
					// attributes from there.
					if (string.Compare(xr.Name, "Custom", false) == 0)
					{
						break;
					}
					xr.Read();
				}
				xr.Read();
				while (!xr.EOF)
				{
					if ((string.Compare(xr.Name, "PlanPart", false) == 0) & xr.HasAttributes)
					{
						// idSource goes through Val and back to text before it is compared with
						// the stored idPartSource values.
						st = Conversions.ToString(Conversion.Val(xr.GetAttribute("idSource")));
						id = xr.GetAttribute("id");
						quan = xr.GetAttribute("NestQuantity");
						for (k = 0; k <= res.Length - 2; k++)
						{
							if (string.Compare(res[k], st, false) == 0)
							{
								// For example, id "12" with count 3 and NestQuantity "5" gives
								// "12: 3:5", with Str adding the space.
								res[k] = id + ":" + Conversion.Str(cnt[k]) + ":" + quan;
								break;
							}
						}
					}
					xr.Read();
				}
				// Drops the spare slot. If an exception stopped the reading, the arrays are
				// returned as built, spare slot included.
				Array.Resize(ref res, res.Length - 2 + 1);
			}
			catch (Exception ex)
			{
			}
			xr.Close();
			RetValue = res;
			return RetValue;
		}

		/// <summary>A value for a form post with its separators escaped, so an '&amp;', '=' or '+' stays
		/// within its field; null gives "".</summary>
		public static string EncodeFormValue(string value)
		{
			if (value == null)
			{
				return "";
			}
			// '%' is escaped first so the '%' added by later escapes is not escaped again: "a+b&c"
			// gives "a%2Bb%26c".
			return value.Replace("%", "%25").Replace("&", "%26").Replace("=", "%3D").Replace("+", "%2B");
		}

		public static string covertPath(string fnsrc)
		{
			string RetValue = "";
			int i = 0;

			for (var j = (short)i; j <= (short)(fnsrc.Length - 1); j = (short)unchecked(j + 1))
			{
				// Each character becomes a lowercase letter from its code modulo 26 plus 97: 'A'
				// (65) gives 65 % 26 = 13, which is 'n'.
				RetValue = RetValue + Strings.Trim(Conversions.ToString(Strings.Chr(Strings.Asc(fnsrc[j]) % 26 + 97)));
			}

			return RetValue;
		}
	}
}
