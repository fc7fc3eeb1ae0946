/*
 * Hands a caller-supplied paint routine, PaintProc, a fresh black frame on a pool thread, then
 * copies the result into the foreground or background canvas at Rect. Each frame ends with the
 * same SyncEvent handshake: wake the manager, then wait for its go-ahead. Exceptions are traced
 * and swallowed, so the final Signal and the exit event are still set.
 */
using System;
using System.Drawing;
using System.Threading;
using VELREVEL.Common;
using System.Diagnostics;

namespace VELREVEL.Preview
{
	/// <summary>
	/// Summary description for TimingFreshPreviewer.
	/// </summary>
	public class TimingFreshPreviewer : IPreview
	{
		public event EventHandler<ReadyForPreviewArgs> ReadyForPreview;

		#region IPreviewer成员

		PreviewType pvType;
		SyncEvents syncEvent;
		Rectangle rect;
		Graphics bg, foreG;
		Bitmap bgPic, forePic;
		Boolean running;

		// 绘制过程，它是由用户定义的，然后传给当前Previewer来执行特定的绘制。
		// 主要用来定义炫丽文字
		public Action<Graphics> PaintProc;

		/// <summary>
		/// 前景Graphics
		/// </summary>
		public Graphics ForeG
		{
			get { return foreG; }
			set { foreG = value; }
		}

		/// <summary>
		/// 后景Graphics
		/// </summary>
		public Graphics BG
		{
			get { return bg; }
			set { bg = value; }
		}

		/// <summary>
		/// 预览类型（前景/后景）
		/// </summary>
		public PreviewType PvType
		{
			get { return pvType; }
			set { pvType = value; }
		}

		/// <summary>
		/// 要刷新的区域
		/// </summary>
		public Rectangle Rect
		{
			get { return rect; }
			set { rect = value; }
		}

		public Boolean Running
		{
			get { return running; }
			set { running = value; }
		}

		public SyncEvents SyncEvent
		{
			get { return syncEvent; }
			set { syncEvent = value; }
		}

		/// <summary>
		/// 前景画布
		/// </summary>
		public Bitmap ForePic
		{
			get { return forePic; }
			set { forePic = value; }
		}

		/// <summary>
		/// 后景画布
		/// </summary>
		public Bitmap BgPic
		{
			get { return bgPic; }
			set { bgPic = value; }
		}


		public void Start()
		{
			ThreadPool.QueueUserWorkItem(Preview);
		}

		void Preview(Object state)
		{
			Graphics g = null;
			Bitmap pic = null;

			// PvType chooses whether frames go to the foreground or the background Graphics, and
			// which bitmap is locked.
			if (PvType == PreviewType.Foreground)
			{
				g = ForeG;
				pic = ForePic;
			}
			else
			{
				g = BG;
				pic = BgPic;
			}

			try
			{
			// One offscreen bitmap of Rect's size is reused for every frame. A zero width or
			// height makes the Bitmap constructor throw, which the catch below turns into a normal
			// exit.
			using (Bitmap bitmap = new Bitmap(Rect.Width, Rect.Height) )
			using (Graphics graphics = Graphics.FromImage(bitmap) )
			{
				while (Running)
				{
					// PaintProc is read on every pass, so it can be assigned while the worker
					// runs. Until then the worker still takes part in the handshake.
					if (PaintProc == null)
					{
						SignalAndWait();
					}
					else
					{
						// Clearing first stops the previous frame from showing through whatever
						// PaintProc leaves undrawn.
						graphics.Clear(Color.Black);
						// 绘制
						PaintProc(graphics);
						// 将bitmap绘制到 pic
						lock (pic)
						{
							g.DrawImage(bitmap, Rect.Left, Rect.Top);
						}
						SignalAndWait();
					}
				}
			}
			}
			catch (Exception ex)
			{
				// Catching here lets the exit signals below run even if drawing fails.
				Trace.WriteLine(ex.ToString());
			}

			Signal();
			SyncEvent.SyncWorkThreadExitEvent.Set();
			Trace.WriteLine(String.Format("{0} Exit", Thread.CurrentThread.ManagedThreadId.ToString()));
		}

		/// <summary>
		/// The Running re-check lets a stopped worker skip waiting and reach its exit signals.
		/// </summary>
		void SignalAndWait()
		{
			SyncEvent.SyncMgrThreadEvent.Set();
			SyncEvent.NeedSetWorkThreadFree = true;
			if ( Running )
			{
				SyncEvent.SyncWorkThreadEvent.WaitOne();
			}
		}

		void Signal()
		{
			SyncEvent.SyncMgrThreadEvent.Set();
			SyncEvent.NeedSetWorkThreadFree = false;
		}
		#endregion

		#region IPreviewer成员

		public Effect Effect
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		#endregion
	}
}
