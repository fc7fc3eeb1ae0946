/*
 * Wraps one NPOI workbook held in a static field, so OpenExcel must succeed before any other
 * method is called; until then they throw NullReferenceException. Sheet names, sheets and a
 * tab-separated text dump of a sheet are all read from that shared workbook. A later OpenExcel
 * replaces it for every caller.
 */
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuaraTro.Office
{
	public static class ExcelHelper
	{
		static IWorkbook wb;


		/// <summary>
		/// 打开excel
		/// </summary>
		/// <param name="path">excel文件路径名</param>
		/// <returns></returns>
		public static bool OpenExcel(string path, out string error)
		{
			error = null;
			bool okToGo = true;

			try
			{
				using (FileStream fs = File.OpenRead(path))
					wb = WorkbookFactory.Create(fs);
			}
			catch (IOException ex)
			{
				error = ex.Message;
				// Only IOException becomes a false result; other exceptions propagate, and a
				// failed open leaves any earlier workbook loaded.
				okToGo = false;
			}

			return okToGo;
		}

		/// <summary>
		/// 获得主工作表和副工作表的名称
		/// </summary>
		/// <returns></returns>
		public static IEnumerable<string> GetSheetNames()
		{
			List<string> sheetNames = new List<string>();
			for (int i = 0; i < wb.NumberOfSheets; ++i)
				sheetNames.Add(wb.GetSheetName(i));

			return sheetNames;
		}

		/// <summary>
		/// 获取主工作表或者副工作表
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static ISheet GetSheet(string name)
		{
			return wb.GetSheet(name);
		}

		/// <summary>
		/// 获得工作表的字符串内容，该方法通过枚举每一个单元格进行读取，所有速度不是很快
		/// 该方法会忽略所有的格式信息
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetSheetStringContent(string name)
		{
			ISheet sheet = wb.GetSheet(name);
			List<string> list = new List<string>();
			int lastCellNumber = 0;
			for (int i = 0; i <= sheet.LastRowNum; ++i)
			{
				IRow row = sheet.GetRow(i);
				StringBuilder sb = new StringBuilder();
				if (row != null)
				{
					lastCellNumber = Math.Max(lastCellNumber, row.LastCellNum);
					// LastCellNum is one past the last cell index; missing cells still add a tab
					// so the columns stay aligned.
					for (int j = 0; j < row.LastCellNum; ++j)
					{
						ICell cell = row.GetCell(j);
						if (cell != null)
						{
							switch (cell.CellType)
							{
								case CellType.Numeric:
									sb.Append(cell);
									break;
								default:
									try
									{
										sb.Append(cell.StringCellValue);
									}
									catch { }
									break;
							}
						}
						sb.Append("\t");
					}
					// Drops the trailing tab; a row with zero cells leaves the builder empty and
					// nothing is removed.
					if (sb.Length > 0)
						sb.Remove(sb.Length - 1, 1);
					list.Add(sb.ToString());
				}
				else
				{
					list.Add(null);
				}
			}

			StringBuilder result = new StringBuilder();
			// If no row has any cells, the result is an empty string.
			if (lastCellNumber > 0)
			{
				for (int i = 0; i < list.Count; ++i)
				{
					if (list[i] == null)
						list[i] = new string('\t', lastCellNumber - 1);
				}

				foreach (var s in list)
				{
					result.Append(s);
					result.Append("\r\n");
				}
			}
			
			return result.ToString();
		}

	}
}
