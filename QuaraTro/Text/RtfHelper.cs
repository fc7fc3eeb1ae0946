/*
 * Splits RTF lines into pieces that fit a fixed pixel width and turns pieces into bitmaps,
 * measuring text in RichTextBox controls that are never shown. CutRtf and SingleLineRtfToBmp load
 * a file and pair each text line with its start index from GetRtfLineIndex. They select that
 * line's RTF and pass it to CutRtfInternal or CutRtfByWidth, which halve a selection until it
 * fits. SingleLineRtfToBmp then applies word spacing, renders each piece with BITools.RtfToBmp,
 * trims margins and brings each bitmap to the requested height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VELREVEL.Common;
using System.Configuration;
using System.IO;

namespace QuaraTro.Text
{
	/// <summary>
	/// 富文本文件的工具类
	/// </summary>
	public static class RtfHelper
	{
		/// <summary>
		/// 剪切富文本文件
		/// </summary>
		/// <param name="rtfPath"></param>
		/// <param name="rightToLeft"></param>
		/// <returns></returns>
		public static IEnumerable<CuttedRtf> CutRtf(string rtfPath, bool rightToLeft = false)
		{
			List<CuttedRtf> list = new List<CuttedRtf>();
			// Pieces are cut so that the span from the first to the last character start is at
			// most 1000 pixels.
			int pageWidth = 1000;

			using (RichTextBox rtb = new RichTextBox())
			using (RichTextBox na = new RichTextBox())
			using (RichTextBox calc = new RichTextBox())
			{
				if (rightToLeft)
					rtb.RightToLeft = na.RightToLeft = calc.RightToLeft = RightToLeft.Yes;

				calc.Multiline = na.Multiline = false;
				na.BackColor = Color.Black; 


				Rectangle contentRect = Rectangle.Empty;
				calc.Width = na.Width = 1500;
				ContentsResizedEventHandler calcResHandler = delegate(object sender, ContentsResizedEventArgs e)
				{
					contentRect = e.NewRectangle;
				};
				// Keeps retrying until the file loads, for example while another process still
				// holds it; a missing file or folder is rethrown instead.
				while (true)
					try
					{
						rtb.LoadFile(rtfPath);
						break;
					}
					catch (FileNotFoundException) { throw; }
					catch (DirectoryNotFoundException) { throw; }
					catch (IOException) { }

				na.ContentsResized += calcResHandler;

				IEnumerator lines = rtb.Lines.GetEnumerator();
				IEnumerator<int> lineIndexes = GetRtfLineIndex(rtfPath).GetEnumerator();

				// Both enumerators advance together, and empty lines are skipped only after both
				// have moved, so each line stays paired with its own start index; the loop ends
				// when either one runs out.
				while (lines.MoveNext() && lineIndexes.MoveNext())
				{
					string line = lines.Current as string;
					if (string.IsNullOrEmpty(line)) continue;

					int lineIndex = lineIndexes.Current;

					rtb.Select(lineIndex, line.Length);

					var lineList = CutRtfInternal(rtb.SelectedRtf, lineIndex, pageWidth, rightToLeft);

					list.AddRange(lineList);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// 设置字符间距
		/// </summary>
		/// <param name="rtf"></param>
		/// <param name="twips"></param>
		public static string SetRtfWordSpace(string rtf, int twips)
		{
			string result;
			// \expndtw is the RTF control word for character spacing in twips, so twips 40 gives
			// \expndtw40.
			string spaceFlag = string.Format("\\expndtw{0}", twips.ToString());
			int index = rtf.IndexOf("\\expndtw");
			if (index != -1)
			{
				// The old value runs up to the next control word, so \expndtw20\f0 with twips 40
				// becomes \expndtw40\f0; only the first occurrence is replaced.
				int len = rtf.IndexOf('\\', index + 1);
				rtf = rtf.Remove(index, len - index);
				result = rtf.Insert(index, spaceFlag);
			}
			else
			{
				index = rtf.IndexOf("\\viewkind");
				if (index != -1)
				{
					// Without an existing spacing word, the flag is inserted right after the
					// \viewkind word; if there is no \viewkind either, the RTF is returned
					// unchanged.
					index = rtf.IndexOf("\\", index + 1);
					result = rtf.Insert(index, spaceFlag);
				}
				else
					result = rtf;
			}

			return result;
		}

		/// <summary>
		/// 获得rtf文件中每个字符串的起始位置
		/// </summary>
		/// <param name="rtfPath"></param>
		/// <returns></returns>
		private static IEnumerable<int> GetRtfLineIndex(string rtfPath)
		{
			List<int> lineIndex = new List<int>(); //每行起始字符
			lineIndex.Add(0);
			int stIndex = 0, endIndex;

			using (RichTextBox temp = new RichTextBox())
			{
				while (true)
					try
					{
						temp.LoadFile(rtfPath);
						break;
					}
					catch (IOException) { }

				while ((endIndex = temp.Text.IndexOf('\n', stIndex)) >= 0)
				{
					lineIndex.Add(endIndex + 1);
					stIndex = endIndex + 1;
				}
			}

			return lineIndex;
		}

		/// <summary>
		/// 剪切rtf字符
		/// </summary>
		/// <param name="rtf"></param>
		/// <param name="pageWidth"></param>
		/// <returns></returns>
		private static IEnumerable<string> CutRtfByWidth(string rtf, int pageWidth, bool rightToLeft = false)
		{
			List<string> list = new List<string>();
			int startIndex = 0;

			using (RichTextBox rtb = new RichTextBox())
			using (RichTextBox calc = new RichTextBox())
			{
				if (rightToLeft)
					calc.RightToLeft = rtb.RightToLeft = RightToLeft.Yes;
				calc.WordWrap = false;

				rtb.Clear();
				rtb.SelectedRtf = rtf;

				int len = rtb.Text.Length;

				while (startIndex < rtb.Text.Length) //循环
				{
					rtb.Select(startIndex, len);
					calc.Clear();
					calc.SelectedRtf = rtb.SelectedRtf;
					calc.AppendText("");
					// Width is the distance between the left positions of the first and last
					// characters, so the last character's own width is not counted; Math.Abs keeps
					// it positive for right-to-left text.
					bool widthOverflow = Math.Abs(calc.GetPositionFromCharIndex(calc.Text.Length - 1).X - calc.GetPositionFromCharIndex(0).X) > pageWidth;
					if (widthOverflow)
					{
						// Halving is greedy, not a best fit: a 100-character line that is too wide
						// at 100 and at 50 but fits at 25 emits characters 0–24, then retries the
						// remaining 75 in full.
						len /= 2;
						if (len > 0) continue;
					}
					else
					{
						list.Add(rtb.SelectedRtf);
						startIndex += len;
						len = rtb.Text.Length - startIndex;
					}
				}
			}

			return list;
		}

		/// <summary>
		/// 剪切rtf字符
		/// </summary>
		/// <param name="rtf"></param>
		/// <param name="pageWidth"></param>
		/// <returns></returns>
		private static IEnumerable<CuttedRtf> CutRtfInternal(string rtf, int textIndex, int pageWidth, bool rightToLeft = false)
		{
			List<CuttedRtf> list = new List<CuttedRtf>();
			int startIndex = 0;

			using (RichTextBox rtb = new RichTextBox())
			using (RichTextBox calc = new RichTextBox())
			{
				if (rightToLeft)
					calc.RightToLeft = rtb.RightToLeft = RightToLeft.Yes;

				calc.WordWrap = false;

				rtb.Clear();
				rtb.SelectedRtf = rtf;

				int len = rtb.Text.Length;

				while (startIndex < rtb.Text.Length) //循环
				{
					rtb.Select(startIndex, len);
					calc.Clear();
					calc.SelectedRtf = rtb.SelectedRtf;
					int textWidth = Math.Abs(calc.GetPositionFromCharIndex(calc.Text.Length - 1).X - calc.GetPositionFromCharIndex(0).X);
					bool widthOverflow = textWidth > pageWidth;
					if (widthOverflow)
					{
						len /= 2;
						if (len > 0) continue;
					}
					else
					{
						CuttedRtf cr = new CuttedRtf()
							{
								TextIndex = textIndex + startIndex,
								TextLen = len,
								ContentLenInPixel = textWidth + 100,
								Rtf = rtb.SelectedRtf,
								Text = rtb.SelectedText
							};
						list.Add(cr);
						startIndex += len;
						len = rtb.Text.Length - startIndex;
					}
				}
			}

			return list;
		}

		/// <summary>
		/// 转换单行rtf为多个单色位图
		/// </summary>
		/// <param name="rtfPath"></param>
		/// <param name="height"></param>
		/// <param name="wordSpace"></param>
		/// <returns></returns>
		public static IEnumerable<Bitmap> SingleLineRtfToBmp(string rtfPath, int height, int wordSpace, bool rightToLeft = false)
		{
			List<Bitmap> list = new List<Bitmap>();
			int pageWidth = 1000;

			using (RichTextBox rtb = new RichTextBox())
			using (RichTextBox toBmp = new RichTextBox())
			using (RichTextBox calc = new RichTextBox())
			{
				if (rightToLeft)
					rtb.RightToLeft = toBmp.RightToLeft = calc.RightToLeft = RightToLeft.Yes;

				calc.Multiline = toBmp.Multiline = false;
				toBmp.BackColor = Color.Black; //转换位图的背景为黑色

				Rectangle contentRect = Rectangle.Empty;
				calc.Width = toBmp.Width = 1500; //rtb的宽度大于等于显示的宽度
				// contentRect tracks the size toBmp reports when its content changes, and it
				// supplies the bitmap height below.
				ContentsResizedEventHandler calcResHandler = delegate(object sender, ContentsResizedEventArgs e)
				{
					contentRect = e.NewRectangle;
				};
				while (true)
					try
					{
						rtb.LoadFile(rtfPath);
						break;
					}
					catch (FileNotFoundException) { throw; }
					catch (DirectoryNotFoundException) { throw; }
					catch (IOException) { }

				toBmp.ContentsResized += calcResHandler;

				IEnumerator lines = rtb.Lines.GetEnumerator();
				IEnumerator<int> lineIndexes = GetRtfLineIndex(rtfPath).GetEnumerator();

				while (lines.MoveNext() && lineIndexes.MoveNext())
				{
					string line = lines.Current as string;
					if (string.IsNullOrEmpty(line)) continue;

					int lineIndex = lineIndexes.Current;

					rtb.Select(lineIndex, line.Length);
					var cutRtfContents = CutRtfByWidth(rtb.SelectedRtf, pageWidth);

					int cutRtfContentCount = cutRtfContents.Count();
					int k = 0;
					foreach (string cutRtfContent in cutRtfContents)
					{
						toBmp.Clear();
						calc.Clear();

						calc.Rtf = toBmp.Rtf = cutRtfContent;
						int addedLeft = 100;
						string continueLeftAdded = ConfigurationManager.AppSettings["ContinueLeftAdded"];
						// A non-numeric ContinueLeftAdded setting makes int.Parse throw
						// FormatException; without the setting, 100 pixels are added.
						if (!string.IsNullOrEmpty(continueLeftAdded))
							addedLeft = int.Parse(continueLeftAdded);
						calc.Rtf = SetRtfWordSpace(calc.Rtf, wordSpace);
						// Appending a marker character makes the last index point just past the
						// real text, so the measured width includes the last real character.
						calc.AppendText("A");
						int contentWidth = Math.Abs(calc.GetPositionFromCharIndex(calc.TextLength - 1).X - calc.GetPositionFromCharIndex(0).X);
						int contentheight = contentRect.Height + 100;
						//记录显示区域的宽度和高度，然后设置一个宽度大于等于这个宽度的显示区域
						Bitmap bmp = new Bitmap(contentWidth + addedLeft, contentheight);
						toBmp.Rtf = SetRtfWordSpace(toBmp.Rtf, wordSpace);
						BITools.RtfToBmp(toBmp, bmp, 0, -1);
						k++;

						//清除右边和底下的空白
						bool rtlClearSide = rightToLeft;
						bool ltrClearSide = !rightToLeft;
						// Exactly one of the two flags is true, chosen by the text direction.
						Bitmap rightClearedBmp = BITools.ClearBlackBlockHorizontally(bmp, rtlClearSide, ltrClearSide);
			
						Bitmap bottomResetDad;
						if (rightClearedBmp == null) //如果是null,说明bmp是全黑的
						{
							bmp.Dispose();
							bmp = new Bitmap(contentWidth, contentheight);
						}
						else 
						{
							// Helpers may hand back the same instance, so the old bitmap is
							// disposed only when a different one came back; disposing a shared
							// instance would destroy the result.
							if (!object.ReferenceEquals(rightClearedBmp, bmp))
							{
								bmp.Dispose();
								bmp = rightClearedBmp;
								//调整大小
								int supWidth = contentWidth - rightClearedBmp.Width;
								SpacePos pos = rightToLeft ? SpacePos.Left : SpacePos.Right;
								// When the trimmed bitmap is narrower than contentWidth, it is
								// padded with black back to that width: at SpacePos.Right for
								// left-to-right text and at SpacePos.Left for right-to-left text.
								if (supWidth > 0)
									bmp = BITools.AddSpace(rightClearedBmp, supWidth, Color.Black, pos);
							}
						}

						Bitmap bottomCleared = BITools.ClearBlackBlockVertically(bmp);
						// A null result from vertical trimming keeps the bitmap as it is; its
						// height is still adjusted below.
						if (bottomCleared == null)
							bottomResetDad = bmp;
						else
						{
							if (!object.ReferenceEquals(bottomCleared, bmp))
								bmp.Dispose(); //清除掉bmp

							Bitmap targetDad = BITools.ShowCenterBmp(bottomCleared, new Size(bottomCleared.Width, height));
							if (!object.ReferenceEquals(targetDad, bottomCleared))
								bottomCleared.Dispose();
							bottomResetDad = targetDad;
						}

						if (bottomResetDad != null) //比较特殊的，），全黑的图片，可能返回null
						{
							// A bitmap whose height still differs from height goes through
							// ShowCenterBmp again before it is added; the caller owns the bitmaps
							// in the returned list.
							if (bottomResetDad.Height != height)
								bottomResetDad = BITools.ShowCenterBmp(bottomResetDad, new Size(bottomResetDad.Width, height));

							list.Add(bottomResetDad);
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// 通过text创建rtf
		/// </summary>
		/// <param name="text"></param>
		/// <param name="font"></param>
		public static string CreateRtfFile(string text, string font, int fontSize, Color color)
		{
			using (RichTextBox rtb = new RichTextBox())
			{
				// Falls back to the current directory when TEMP is unset. The file name comes from
				// the time of day, such as 14-05-09_1234.rtf, and the caller owns the saved file.
				string tempDir = Environment.GetEnvironmentVariable("TEMP");
				if (string.IsNullOrEmpty(tempDir))
					tempDir = @".\";

				string rtfPath = Path.Combine(tempDir, string.Format("{0}.rtf", DateTime.Now.ToString("HH-mm-ss_ffff")));

				rtb.Clear();
				rtb.Text = text;
				rtb.SelectAll();
				using (Font f = new Font(font, fontSize))
					rtb.SelectionFont = f;
				rtb.SelectionColor = color;
				rtb.SaveFile(rtfPath);
				return rtfPath;
			}
		}

		/// <summary>
		/// 计算rtf文件的高度
		/// </summary>
		/// <param name="rtfPath"></param>
		/// <param name="displayWidth"></param>
		/// <returns></returns>
		public static int MessureRtfHeight(string rtfPath, int displayWidth)
		{
			using (RichTextBox rtb = new RichTextBox())
			{
				// The box wraps lines at this width, so a narrower width gives a taller result.
				rtb.Width = displayWidth;
				rtb.LoadFile(rtfPath);
				// Adds line breaks and a marker character so that the marker's top Y lies below
				// all loaded content; the result therefore includes the blank lines these breaks
				// create.
				rtb.AppendText("\n\n\nA");
				int height = rtb.GetPositionFromCharIndex(rtb.Text.Length - 1).Y;

				return height;
			}
		}
	}
}
