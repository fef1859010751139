/*
 * Builds a drawing statistics workbook in Excel from an information workbook whose sheets are each
 * named after a machine model. initBtn_Click must run first: it starts Excel, opens the
 * information file into the shared commfuncModule.xlApp and xlBook, and lists the sheet names as
 * models. addBtn_Click adds "model, padding, set count" entries to the checked list.
 * makereportBtn_Click copies the rows of each checked model into a temporary sheet, scaling
 * quantities by the set count, and sorts them by thickness. It then writes a second sheet that
 * merges repeated drawing numbers within each thickness group, adds subtotal and grand total rows,
 * and appends a note naming the models.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace mibevex
{
	public partial class DrawsForm
	{
		/// <summary>
		/// Fills the path box from the "infopath" key of the config file, which BrowserBtn_Click
		/// updates whenever a file is picked.
		/// </summary>
		public DrawsForm()
		{
			InitializeComponent();
			infodirTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "infopath");
		}
		//从config文件加载参数

		private void BrowserBtn_Click(object sender, EventArgs e)
		{
			if (OpenFileDialog1.ShowDialog() == DialogResult.OK) {
				infodirTextBox.Text = OpenFileDialog1.FileName;
				//保存参数到config.xml
				commfuncModule.writeXml(commfuncModule.configFileName, "infopath", infodirTextBox.Text);
			}
		}
		private void addBtn_Click(object sender, EventArgs e)
		{
			if (Strings.Trim(modelComboBox.Text) == "") {
				modelComboBox.Focus();
				return;
			}
			if (Strings.Trim(numsTextBox.Text) == "") {
				numsTextBox.Focus();
				return;
			}
			//判断型号字符串的长度，汉字算2
			char[] chars = modelComboBox.Text.ToCharArray();
			// Any character whose code is above 128 counts as 2 and all others count as 1, so
			// "型号A1" has width 2+2+1+1 = 6 and is padded with 20 spaces.
			int cnt = 0; //字符宽度
			int i = 0;
			while (i <= chars.Length - 1) {
				if (chars[i] > 128) {
					cnt += 2;
				} else {
					cnt += 1;
				}
				i++;
			}
			//添加整理字符串为等宽字符
			string tmp = modelComboBox.Text;
			i = 0;
			// This pads the model to a width of 26. For example, "AB12" has width 4 and gets 22
			// spaces. At a width of 26 or more one space is added.
			while (i <= 25 - cnt || i == 0) {
				tmp += " ";
				i++;
			}
			// The report splits this text on single spaces, takes the first element as the model
			// and the last element as the set count, so the count must be the final
			// space-separated token. The item is added already checked.
			modelsCheckedListBox.Items.Add(tmp + numsTextBox.Text, true);
			modelComboBox.Focus();
			modelComboBox.SelectAll();
		}

		/// <summary>
		/// Needs a prior initBtn_Click, because the new workbook is created through
		/// commfuncModule.xlApp and the source rows are read from commfuncModule.xlBook. Rows go
		/// first into a temporary sheet and then, grouped and totalled, into the final sheet.
		/// </summary>
		private void makereportBtn_Click(object sender, EventArgs e)
		{
			if (!commfuncModule.checkPC()) {
				Interaction.MsgBox("请升级到最新版的程序！", Microsoft.VisualBasic.MsgBoxStyle.Information, "易构套件");
				return;
			}
			string rng;
			int rownum;
			string tmp;
			int ic, ii, ir, ix, ifor;
			bool flag;
			string tx;
			string tj;
			string[] items;
			object th;
			double zz, dzz, hj, thj;
			//建立工作簿
			Excel.Workbook xlBook = commfuncModule.xlApp.Workbooks.Add(System.Reflection.Missing.Value);
			Excel.Worksheet itmpSheet;
			// "sheet1" is the default first sheet of the new workbook. It becomes the temporary
			// sheet that collects the scaled rows before grouping.
			Excel.Worksheet ixlSheet = (Excel.Worksheet)xlBook.Worksheets["sheet1"];
			ixlSheet.Name = "临时" + commfuncModule.drawsSheetName;
			//生成标题行
			ixlSheet.Cells[2, 1] = "序号";
			ixlSheet.Cells[2, 2] = "图号";
			ixlSheet.Cells[2, 3] = "图名";
			ixlSheet.Cells[2, 4] = "数量";
			ixlSheet.Cells[2, 5] = "单重(kg)";
			ixlSheet.Cells[2, 6] = "总重(kg)";
			ixlSheet.Cells[2, 7] = "切割长(m)";
			ixlSheet.Cells[2, 8] = "总长(m)";
			ixlSheet.Cells[2, 9] = "材质";
			ixlSheet.Cells[2, 10] = "厚度(mm)";
			ixlSheet.Cells[2, 11] = "备注";
			//设置行1为粗体
			ixlSheet.Range["A2:K2"].Select();
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Font", new object[0], null, null, null), null, "Bold", new object[] { true }, null, null, false, true);
			//自动列宽格式化
			NewLateBinding.LateCall(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Columns", new object[0], null, null, null), null, "AutoFit", new object[0], null, null, null, true);
			//设置文本居中格式
			th = commfuncModule.xlApp.Selection;
			NewLateBinding.LateSetComplex(th, null, "HorizontalAlignment", new object[] { Excel.XlHAlign.xlHAlignCenter }, null, null, false, true);
			NewLateBinding.LateSetComplex(th, null, "VerticalAlignment", new object[] { Excel.XlVAlign.xlVAlignCenter }, null, null, false, true);
			th = null;
			// ii is the next free row of the temporary sheet; data starts at row 3, under the
			// header in row 2.
			ii = 3;
			//开始运算
			foreach (Excel.Worksheet tmpSheet in ((Excel._Workbook)commfuncModule.xlBook).Worksheets) {
				// Each source sheet is matched against every checked entry, so a model checked
				// twice has its rows copied twice.
				commfuncModule.xlSheet = tmpSheet;
				for (ic = 0; ic <= (Conversion.Val(modelsCheckedListBox.CheckedItems.Count) - 1); ic++) {
					// Padding produces empty elements between the model and the count, so items[0]
					// is the model and items[Length-1] is the set count.
					items = Strings.Split(Conversions.ToString(modelsCheckedListBox.CheckedItems[ic]), " ", -1, 0);
					//如果型号相等
					if (Strings.Trim(items[0]) == Strings.Trim(commfuncModule.xlSheet.Name)) {
						// A source sheet's data starts at row 3 and ends at the first row whose
						// column 1 is blank.
						ir = 3;
						while (Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[ir, 1], null, "value", new object[0], null, null, null))) != "") {
							//生成行数据
							ixlSheet.Cells[ii, 1] = ii - 2;
              ixlSheet.Cells[ii, 2] = commfuncModule.xlSheet.Cells[ir, 2];
              ixlSheet.Cells[ii, 3] = commfuncModule.xlSheet.Cells[ir, 3];
              // Quantity, total weight and total length (columns 4, 6 and 8) are multiplied by the
              // set count: a quantity of 2 for a model ordered in 3 sets becomes 6. Unit weight
              // and cut length are copied unchanged.
              ixlSheet.Cells[ii, 4] = Conversion.Val(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[ir, 4], null, "value", new object[0], null, null, null)) * Conversion.Val(items[(items.Length - 1)]);
              ixlSheet.Cells[ii, 5] = commfuncModule.xlSheet.Cells[ir, 5];
              ixlSheet.Cells[ii, 6] = Conversion.Val(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[ir, 6], null, "value", new object[0], null, null, null)) * Conversion.Val(items[(items.Length - 1)]);
              ixlSheet.Cells[ii, 7] = commfuncModule.xlSheet.Cells[ir, 7];
              ixlSheet.Cells[ii, 8] = Conversion.Val(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[ir, 8], null, "value", new object[0], null, null, null)) * Conversion.Val(items[(items.Length - 1)]);
              ixlSheet.Cells[ii, 9] = commfuncModule.xlSheet.Cells[ir, 9];
              ixlSheet.Cells[ii, 11] = commfuncModule.xlSheet.Cells[ir, 11];
							//厚度格式化，去除mm字样
							tx = Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[ir, 10], null, "value", new object[0], null, null, null));
              // Every "m" is removed, so "12mm" becomes "12", which lets the sort and the grouping
              // compare bare thickness values.
              ixlSheet.Cells[ii, 10] = tx.Replace("m", "");
							ir++;
							ii++;
						}
					}
				}
			}

			//按厚度排序，从临时工作簿中产生
			tmp = "B3:K" + Strings.Trim(Conversion.Str(ixlSheet.Rows.CurrentRegion.Rows.Count));
			// Only columns B to K are sorted by thickness in column J, so the serial numbers in
			// column A stay in order 1, 2, 3….
			ixlSheet.Range[tmp].Sort(ixlSheet.Range["J3"], Excel.XlSortOrder.xlAscending, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Excel.XlSortOrder.xlAscending, System.Reflection.Missing.Value, Excel.XlSortOrder.xlAscending, Excel.XlYesNoGuess.xlGuess, 1, false,
				Excel.XlSortOrientation.xlSortColumns, Excel.XlSortMethod.xlPinYin, Excel.XlSortDataOption.xlSortNormal, Excel.XlSortDataOption.xlSortNormal, Excel.XlSortDataOption.xlSortNormal);
			//重新格式化单元格
			tmp = "A3:K" + Strings.Trim(Conversion.Str(ixlSheet.Rows.CurrentRegion.Rows.Count));
			ixlSheet.Range[tmp].Select();
			th = commfuncModule.xlApp.Selection;
			NewLateBinding.LateSetComplex(th, null, "HorizontalAlignment", new object[] { Excel.XlHAlign.xlHAlignCenter }, null, null, false, true);
			NewLateBinding.LateSetComplex(th, null, "VerticalAlignment", new object[] { Excel.XlVAlign.xlVAlignCenter }, null, null, false, true);
			th = null;
			tmp = "B3:C" + Strings.Trim(Conversion.Str(ixlSheet.Rows.CurrentRegion.Rows.Count));
			ixlSheet.Range[tmp].Select();
			NewLateBinding.LateCall(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Columns", new object[0], null, null, null), null, "AutoFit", new object[0], null, null, null, true);

			//找到正式sheet
			if (xlBook.Worksheets.Count < 2) {
				// A new workbook may hold one sheet or several, so the final sheet is either added
				// after the temporary one or taken as the existing "sheet2".
				itmpSheet = (Excel.Worksheet)xlBook.Worksheets.Add(System.Reflection.Missing.Value, ixlSheet, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
			} else {
      itmpSheet = (Excel.Worksheet)((Excel._Workbook)(xlBook)).Worksheets["sheet2"];
			}
			//新建的工作簿转为正式文件，从之前产生的临时sheet中拷贝数据
			itmpSheet.Name = commfuncModule.drawsSheetName;
			// The sheet is activated because the following Range.Select calls act on the active
			// sheet.
			itmpSheet.Activate();
			//表头设置
			itmpSheet.Range["A1:K1"].Select();
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Font", new object[0], null, null, null), null, "Bold", new object[] { true }, null, null, false, true);
			th = commfuncModule.xlApp.Selection;
			NewLateBinding.LateSetComplex(th, null, "MergeCells", new object[] { true}, null, null, false, true);
			NewLateBinding.LateSetComplex(th, null, "HorizontalAlignment", new object[] { Excel.XlHAlign.xlHAlignCenter }, null, null, false, true);
			NewLateBinding.LateSetComplex(th, null, "VerticalAlignment", new object[] { Excel.XlVAlign.xlVAlignCenter }, null, null, false, true);
			th = null;
			itmpSheet.Cells[1, 1] = nameTextBox.Text;
			itmpSheet.Cells[2, 1] = "序号";
			itmpSheet.Cells[2, 2] = "图号";
			itmpSheet.Cells[2, 3] = "图名";
			itmpSheet.Cells[2, 4] = "数量";
			itmpSheet.Cells[2, 5] = "单重(kg)";
			itmpSheet.Cells[2, 6] = "总重(kg)";
			itmpSheet.Cells[2, 7] = "切割长(m)";
			itmpSheet.Cells[2, 8] = "总长(m)";
			itmpSheet.Cells[2, 9] = "材质";
			itmpSheet.Cells[2, 10] = "厚度(mm)";
			itmpSheet.Cells[2, 11] = "备注";
			//设置行1为粗体
			itmpSheet.Range["A2:K2"].Select();
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Font", new object[0], null, null, null), null, "Bold", new object[] { true }, null, null, false, true);
			//自动列宽格式化
			NewLateBinding.LateCall(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Columns", new object[0], null, null, null), null, "AutoFit", new object[0], null, null, null, true);
			//设置文本居中格式
			th = commfuncModule.xlApp.Selection;
			NewLateBinding.LateSetComplex(th, null, "HorizontalAlignment", new object[] { Excel.XlHAlign.xlHAlignCenter }, null, null, false, true);
			NewLateBinding.LateSetComplex(th, null, "VerticalAlignment", new object[] { Excel.XlVAlign.xlVAlignCenter }, null, null, false, true);
			th = null;

			// ii is the output row, rownum the first row of the current thickness group, ic the
			// temporary-sheet row (raised to 3 before its first use), and ix the serial number. tj
			// holds the thickness of the current group.
			ii = 3;
			rownum = 3;
			ic = 2;
			ix = 1;
			//备份厚度
			tj = Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(ixlSheet.Cells[3, 10], null, "value", new object[0], null, null, null)));
			// dzz and zz are the group's weight and length subtotals; thj and hj collect them into
			// the grand totals.
			dzz = 0;
			zz = 0;
			thj = 0;
			hj = 0;
			do {
				// When the thickness at row ic differs from tj, a subtotal row closes the group.
				// Otherwise the row is merged into the group or appended to it.
				ic++;
				//当计算到不相等时，新行生成
				if (Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(ixlSheet.Cells[ic, 10], null, "value", new object[0], null, null, null))) != tj) {
					//生成行计算数据
					itmpSheet.Cells[ii, 2] = "小计";
					itmpSheet.Cells[ii, 6] = dzz;
					itmpSheet.Cells[ii, 8] = zz;
					thj = dzz + thj;
					hj = zz + hj;
					tj = Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(ixlSheet.Cells[ic, 10], null, "value", new object[0], null, null, null)));
					ii++;
					//防止最后一行与小计重复生成
					if (Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(ixlSheet.Cells[ic, 10], null, "value", new object[0], null, null, null))) != "") {
						// The row that changed the thickness becomes the first row of the new
						// group, and rownum is set to it so that later duplicates in this group
						// can merge into it.
						itmpSheet.Cells[ii, 1] = ix;
            itmpSheet.Cells[ii, 2] = ixlSheet.Cells[ic, 2];
            itmpSheet.Cells[ii, 3] = ixlSheet.Cells[ic, 3];
            itmpSheet.Cells[ii, 4] = ixlSheet.Cells[ic, 4];
            itmpSheet.Cells[ii, 5] = ixlSheet.Cells[ic, 5];
            itmpSheet.Cells[ii, 6] = ixlSheet.Cells[ic, 6];
            itmpSheet.Cells[ii, 7] = ixlSheet.Cells[ic, 7];
            itmpSheet.Cells[ii, 8] = ixlSheet.Cells[ic, 8];
            itmpSheet.Cells[ii, 9] = ixlSheet.Cells[ic, 9];
            itmpSheet.Cells[ii, 10] = ixlSheet.Cells[ic, 10];
            itmpSheet.Cells[ii, 11] = ixlSheet.Cells[ic, 11];
						ix++;
						//记录本组的起始行
						rownum = ii;
					} else {
						// A blank thickness marks the end of the temporary data. The grand total
						// row replaces a new group, and the loop ends here with ii still on the
						// total row.
						itmpSheet.Cells[ii, 2] = "总计";
						itmpSheet.Cells[ii, 6] = thj;
						itmpSheet.Cells[ii, 8] = hj;
						break;
					}
					ii++;
					// The subtotals restart from the first row of the new group instead of being
					// added to.
					dzz = Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 6], null, "value", new object[0], null, null, null));
          zz = Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 8], null, "value", new object[0], null, null, null));
				} else {
					//判断小计行是否生成图纸，如果已生成则不重复生成数据
					flag = false;
          // The search covers only rows of the current group, from rownum to ii-1. A drawing
          // number is merged only with rows of the same thickness.
          for (ifor = rownum; ifor <= ii - 1; ifor++) {
						//如果已经生成，则图号行号
						if (Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(ixlSheet.Cells[ic, 2], null, "value", new object[0], null, null, null))) == Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(itmpSheet.Cells[ifor, 2], null, "value", new object[0], null, null, null)))) {
							// For example, drawing D-1 with quantity 6 from one model and 2 from
							// another leaves one row with quantity 8, and the combined weight and
							// length are added to it. The subtotals grow by the same amounts.
							flag = true;
							//从已生成的数据进行累加
							itmpSheet.Cells[ifor, 4] = Conversion.Val(NewLateBinding.LateGet(itmpSheet.Cells[ifor, 4], null, "value", new object[0], null, null, null)) + Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 4], null, "value", new object[0], null, null, null));
							itmpSheet.Cells[ifor, 6] = Conversion.Val(NewLateBinding.LateGet(itmpSheet.Cells[ifor, 6], null, "value", new object[0], null, null, null)) + Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 6], null, "value", new object[0], null, null, null));
							itmpSheet.Cells[ifor, 8] = Conversion.Val(NewLateBinding.LateGet(itmpSheet.Cells[ifor, 8], null, "value", new object[0], null, null, null)) + Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 8], null, "value", new object[0], null, null, null));
							dzz = dzz + Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 6], null, "value", new object[0], null, null, null));
							zz = zz + Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 8], null, "value", new object[0], null, null, null));
						}
					}
					// A new drawing number in the group gets its own row and the next serial
					// number.
					if (!flag) {
            itmpSheet.Cells[ii, 1] = ix;
            itmpSheet.Cells[ii, 2] = ixlSheet.Cells[ic, 2];
            itmpSheet.Cells[ii, 3] = ixlSheet.Cells[ic, 3];
            itmpSheet.Cells[ii, 4] = ixlSheet.Cells[ic, 4];
            itmpSheet.Cells[ii, 5] = ixlSheet.Cells[ic, 5];
            itmpSheet.Cells[ii, 6] = ixlSheet.Cells[ic, 6];
            itmpSheet.Cells[ii, 7] = ixlSheet.Cells[ic, 7];
            itmpSheet.Cells[ii, 8] = ixlSheet.Cells[ic, 8];
            itmpSheet.Cells[ii, 9] = ixlSheet.Cells[ic, 9];
            itmpSheet.Cells[ii, 10] = ixlSheet.Cells[ic, 10];
            itmpSheet.Cells[ii, 11] = ixlSheet.Cells[ic, 11];
						ix++;
						ii++;
            dzz = dzz + Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 6], null, "value", new object[0], null, null, null));
            zz = zz + Conversion.Val(NewLateBinding.LateGet(ixlSheet.Cells[ic, 8], null, "value", new object[0], null, null, null));
					}
				}
			} while (Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(ixlSheet.Cells[ic, 1], null, "value", new object[0], null, null, null))) != "");
			//计算完成后重新格式化输出格式
			tmp = "A3:K" + Strings.Trim(Conversion.Str(itmpSheet.Rows.CurrentRegion.Rows.Count));
			itmpSheet.Range[tmp].Select();
			th = commfuncModule.xlApp.Selection;
			NewLateBinding.LateSetComplex(th, null, "HorizontalAlignment", new object[] { Excel.XlHAlign.xlHAlignCenter }, null, null, false, true);
			NewLateBinding.LateSetComplex(th, null, "VerticalAlignment", new object[] { Excel.XlVAlign.xlVAlignCenter }, null, null, false, true);
			th = null;
			tmp = "B3:C" + Strings.Trim(Conversion.Str(itmpSheet.Rows.CurrentRegion.Rows.Count));
			itmpSheet.Range[tmp].Select();
			NewLateBinding.LateCall(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Columns", new object[0], null, null, null), null, "AutoFit", new object[0], null, null, null, true);
			//总计行加粗
			tmp = "A" + Strings.Trim(Conversion.Str(ii)) + ":K" + Strings.Trim(Conversion.Str(ii));
			// ii still points at the grand total row written before the break.
			itmpSheet.Range[tmp].Select();
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Font", new object[0], null, null, null), null, "Bold", new object[] { true }, null, null, false, true);
			//添加备注信息
			ii++;
			// The note occupies the two rows below the total, merged across columns A to K.
			tmp = "A" + Strings.Trim(Conversion.Str(ii)) + ":K" + Strings.Trim(Conversion.Str(ii + 1));
			itmpSheet.Range[tmp].Select();
			th = commfuncModule.xlApp.Selection;
			NewLateBinding.LateSetComplex(th, null, "MergeCells", new object[] { true }, null, null, false, true);
			th = null;
			rng = "";
			for (ic = 0; ic <= (Conversion.Val(modelsCheckedListBox.CheckedItems.Count) - 1); ic++) {
				items = Strings.Split(Conversions.ToString(modelsCheckedListBox.CheckedItems[ic]), " ", -1, 0);
				// Each checked entry adds its model and set count, so models X1 with 3 sets and Y2
				// with 1 set give "X1 3套、Y2 1套、".
				rng = rng + items[0] + " " + items[(items.Length - 1)] + "套、";
			}
			NewLateBinding.LateSetComplex(itmpSheet.Cells[ii, 1], null, "value", new object[] { " 注：本批次型号：" + rng + ",订单号为：" }, null, null, false, true);
		}

		private void modelComboBox_KeyUp(object sender, KeyEventArgs e)
		{
			// When EnterToObject returns true for this key, the set-count text is selected so that
			// typing replaces it.
			if (commfuncModule.EnterToObject(numsTextBox, e)) {
				numsTextBox.SelectAll();
			}
		}

		/// <summary>
		/// Each click starts a new Excel instance and stores it in the shared commfuncModule.xlApp
		/// that the report uses. If the file is missing, that instance is quit and the reference
		/// cleared.
		/// </summary>
		private void initBtn_Click(object sender, EventArgs e)
		{
			//启动Excel
      commfuncModule.xlApp = (Excel.Application)Interaction.CreateObject("Excel.Application", "");
			if (System.IO.File.Exists(infodirTextBox.Text)) {
        commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(infodirTextBox.Text, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
			} else {
				Interaction.MsgBox(infodirTextBox.Text + " 文件不存在！", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
				commfuncModule.xlApp.Quit();
				commfuncModule.xlApp = null;
				return;
			}

			//扫描Excel文件，得到所有的文件型号
			modelComboBox.Items.Clear();
			// Each sheet name of the information workbook is offered as a model. The report later
			// matches checked entries against these names after trimming.
			foreach (Excel.Worksheet ixlSheet in commfuncModule.xlBook.Worksheets) {
        commfuncModule.xlSheet = ixlSheet;
				modelComboBox.Items.Add(commfuncModule.xlSheet.Name);
			}
      // Excel is made visible only after the file has opened and the model list has been filled.
      commfuncModule.xlApp.Application.Visible = true;
		}
	}
}
