/*
 * Animates a decorative frame along the edges of the rectangle Rect on the foreground canvas, on a
 * thread-pool worker. SetBorder supplies the border bitmap and effect, and Start queues Preview.
 * Preview builds four texture brushes and then runs the static, clockwise or counter-clockwise
 * routine while Running is true. Each frame is drawn into ForeG under a lock on ForePic. The
 * worker then hands off to a managing thread through SyncEvent and waits for the next go-ahead.
 * When Running turns false, it signals the manager one last time and sets the exit event.
 */
using System;
using System.Drawing;
using System.Threading;
using VELREVEL.Common;

namespace VELREVEL.Preview
{
	/// <summary>
	/// Summary description for BorderPreviewer.
	/// </summary>
	public class BorderPreviewer : IPreview
	{
		#region IPreviewer成员

		private PreviewType pvType ;
		private SyncEvents syncEvent ;
		private Rectangle	rect ;
		private Bitmap		border ;
		private BorderEffect borderEffect ;
		private Int32		speed ;
		
		Graphics			bg ;
		Graphics			foreG ;
		Bitmap				bgPic ;
		Bitmap				forePic ;
		Boolean				running ;

		/// <summary>
		/// Built once per Preview run from the border bitmap at angles 0, 90, 180 and 270. They
		/// fill the top, right, bottom and left strips in that order.
		/// </summary>
		TextureBrush textureBrush1 ;
		TextureBrush textureBrush2 ;
		TextureBrush textureBrush3 ;
		TextureBrush textureBrush4 ;

		/// <summary>
		/// The border must already be set through SetBorder, because this dereferences it.
		/// </summary>
		void InitTextureBrush()
		{
			textureBrush1 = border.GetBorderTextureBrush(0);
			textureBrush2 = border.GetBorderTextureBrush(90);
			textureBrush3 = border.GetBorderTextureBrush(180);
			textureBrush4 = border.GetBorderTextureBrush(270);
		}

		/// <summary>
		/// Call this before Start, since the worker reads border and borderEffect as soon as it
		/// runs.
		/// </summary>
		public void SetBorder(Bitmap border, BorderEffect effect, Int32 speed)
		{
			this.border = border ;
			borderEffect = effect ;
			this.speed = speed ;
		}

		public Graphics ForeG
		{
			get { return foreG ; }
			set { foreG = value ; }
		}

		public Graphics BG
		{
			get { return bg ; }
			set { bg = value ; }
		}

		public PreviewType PvType
		{
			get { return pvType; }
			set { pvType = value; }
		}

		public Rectangle Rect
		{
			get { return rect; }
			set { rect = value ; }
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

		public Bitmap ForePic
		{
			get { return forePic; }
			set { forePic = value; }
		}

		public Bitmap BgPic
		{
			get { return bgPic; }
			set { bgPic = value; }
		}

		/// <summary>
		/// Running must be true before this call, or the worker exits after a single exit handshake
		/// without drawing.
		/// </summary>
		public void Start()
		{
			ThreadPool.QueueUserWorkItem(Preview);
		}

		void Preview(Object state)
		{
			InitTextureBrush();
			// StaticShow returns after one frame, so this loop repeats it every cycle. The
			// animated routines loop on their own and return only once Running is false.
			while (Running)
			{
				switch ( borderEffect )
				{
					case BorderEffect.Static:
						StaticShow();
						break ;
					case BorderEffect.Clockwise:
						ClockwiseShow();
						break ;
					case BorderEffect.CounterClockwise:
						CounterClockwiseShow();
						break ;
					default:
						ClockwiseShow();
						break ;
				}
			}
			// Signal clears NeedSetWorkThreadFree and wakes the manager so it is not left waiting.
			// The exit event then reports that the worker has finished.
			Signal();
			SyncEvent.SyncWorkThreadExitEvent.Set();
		}

		/// <summary>
		/// Finishes a frame: it wakes the manager, marks the worker as waiting, then blocks until
		/// the manager releases it.
		/// </summary>
		void SignalAndWait()
		{
			SyncEvent.SyncMgrThreadEvent.Set();
			SyncEvent.NeedSetWorkThreadFree = true;
			// Re-checking Running here keeps a worker that has just been stopped from blocking on
			// a go-ahead that may never come.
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

		void StaticShow()
		{
			Graphics g = ForeG;
			Bitmap fore = ForePic;

			Int32 borderWidth = border.Height;	// 边框宽度

			// 几条边
			Rectangle hTop = new Rectangle(Rect.Left, Rect.Top, Rect.Width, borderWidth);
			// Strip thickness is the border bitmap's height. For Rect (0,0,200,100) and thickness
			// 10: top is (0,0,200,10), right is (190,10,10,90), bottom is (0,90,190,10) and left
			// is (0,10,10,80). The four strips meet without overlapping.
			Rectangle vRight = new Rectangle(Rect.Right - borderWidth, Rect.Top + borderWidth, borderWidth, Rect.Height - borderWidth);
			Rectangle hBottom = new Rectangle(Rect.Left, Rect.Bottom - borderWidth, Rect.Width - borderWidth, borderWidth);
			Rectangle vLeft = new Rectangle(Rect.Left, Rect.Top + borderWidth, borderWidth, Rect.Height - borderWidth * 2);

			Bitmap bmTop = new Bitmap(hTop.Width, hTop.Height);
			Bitmap bmRight = new Bitmap(vRight.Width, vRight.Height);
			Bitmap bmBottom = new Bitmap(hBottom.Width, hBottom.Height);
			Bitmap bmLeft = new Bitmap(vLeft.Width, vLeft.Height);

			Graphics gh1 = Graphics.FromImage(bmTop);
			Graphics gv1 = Graphics.FromImage(bmRight);
			Graphics gh2 = Graphics.FromImage(bmBottom);
			Graphics gv2 = Graphics.FromImage(bmLeft);

			gh1.FillRectangle(textureBrush1, new Rectangle(0, 0, bmTop.Width, bmTop.Height));
			gv1.FillRectangle(textureBrush2, new Rectangle(0, 0, bmRight.Width, bmRight.Height));
			gh2.FillRectangle(textureBrush3, new Rectangle(0, 0, bmBottom.Width, bmBottom.Height));
			gv2.FillRectangle(textureBrush4, new Rectangle(0, 0, bmLeft.Width, bmLeft.Height));

			// Drawing under a lock on the foreground bitmap keeps it from running at the same time
			// as any other code that locks that same object.
			lock (fore)
			{
				g.DrawImage(bmTop, hTop);
				g.DrawImage(bmRight, vRight);
				g.DrawImage(bmBottom, hBottom);
				g.DrawImage(bmLeft, vLeft);
			}

			gh1.Dispose();
			gv1.Dispose();
			gh2.Dispose();
			gv2.Dispose();

			bmTop.Dispose();
			bmRight.Dispose();
			bmBottom.Dispose();
			bmLeft.Dispose();

			// The strip bitmaps are rebuilt every frame and disposed before the handshake.
			SignalAndWait();
		}

		enum Direction {LeftToRight, RightToLeft, UpToDown, DownToUp};
		
		/// <summary>
		/// Copies a window half the canvas width, starting at x, and then moves x by step for the
		/// next frame. Because the canvas is twice the strip width, any x from 0 to the window
		/// width stays inside it.
		/// </summary>
		Bitmap GetHBorder(Bitmap hCanvas, ref Int32 x, Direction direction, Int32 step)
		{
			Bitmap bmBorder = BITools.NewBmp(hCanvas.Width / 2, hCanvas.Height);
			using ( Graphics g = Graphics.FromImage(bmBorder) )
			{
				g.DrawImage(hCanvas, new Rectangle(new Point(), bmBorder.Size), new Rectangle(new Point(x, 0), bmBorder.Size), GraphicsUnit.Pixel);
			}
			// With a width of 100 and step 1, RightToLeft moves x through 0, 1, … 99 and back to
			// 0, so the pattern appears to slide left. The other direction counts down, and x
			// reaching 0 resets it to 100, so the pattern slides right.
			if ( direction == Direction.RightToLeft )
			{
				x += step;
				if ( x >= bmBorder.Width )
				{
					x = 0;
				}
			}
			else
			{
				x -= step;
				if ( x <= 0 )
				{
					x = bmBorder.Width;
				}
			}
			return bmBorder;
		}

		/// <summary>
		/// Same scheme as GetHBorder on the vertical axis. DownToUp raises y and wraps it to 0,
		/// which makes the pattern rise. The other direction lowers y and resets it to the window
		/// height, which makes the pattern fall.
		/// </summary>
		Bitmap GetVBorder(Bitmap vCanvas, ref Int32 y, Direction direction, Int32 step)
		{
			Bitmap bmBorder = BITools.NewBmp(vCanvas.Width, vCanvas.Height / 2);
			using ( Graphics g = Graphics.FromImage(bmBorder) )
			{
				g.DrawImage(vCanvas, new Rectangle(new Point(), bmBorder.Size), new Rectangle(new Point(0, y), bmBorder.Size), GraphicsUnit.Pixel);
			}
			if ( direction == Direction.DownToUp )
			{
				y += step;
				if ( y >= bmBorder.Height )
				{
					y = 0;
				}
			}
			else
			{
				y -= step;
				if ( y <= 0 )
				{
					y = bmBorder.Height;
				}
			}
			return bmBorder;
		}

		/// <summary>
		/// The double-length canvases are filled once, and the offsets persist across frames, so
		/// the pattern moves one step per handshake.
		/// </summary>
		void ClockwiseShow()
		{
			Graphics g = ForeG;
			Bitmap fore = ForePic;

			Int32 borderWidth = border.Height;	// 边框宽度

			// 几条边
			Rectangle hTop = new Rectangle(Rect.Left, Rect.Top, Rect.Width, borderWidth);
			Rectangle vRight = new Rectangle(Rect.Right - borderWidth, Rect.Top + borderWidth, borderWidth, Rect.Height - borderWidth);
			Rectangle hBottom = new Rectangle(Rect.Left, Rect.Bottom - borderWidth, Rect.Width - borderWidth, borderWidth);
			Rectangle vLeft = new Rectangle(Rect.Left, Rect.Top + borderWidth, borderWidth, Rect.Height - borderWidth * 2);

			// 需要绘制边框图案的画布
			Bitmap hCanvasTop = BITools.NewBmp(hTop.Width * 2, hTop.Height);
			Bitmap vCanvasRight = BITools.NewBmp(vRight.Width, vRight.Height * 2);
			Bitmap hCanvasBottom = BITools.NewBmp(hBottom.Width * 2, hBottom.Height);
			Bitmap vCanvasLeft = BITools.NewBmp(vLeft.Width, vLeft.Height * 2);

			Point point = new Point(0, 0);

			using ( Graphics ght = Graphics.FromImage(hCanvasTop) )
			{
				ght.FillRectangle(textureBrush1, new Rectangle(point, hCanvasTop.Size));
			}
			using ( Graphics gvr = Graphics.FromImage(vCanvasRight) )
			{
				gvr.FillRectangle(textureBrush2, new Rectangle(point, vCanvasRight.Size));
			}
			using ( Graphics ghb = Graphics.FromImage(hCanvasBottom) )
			{
				ghb.FillRectangle(textureBrush3, new Rectangle(point, hCanvasBottom.Size));
			}
			using ( Graphics gvl = Graphics.FromImage(vCanvasLeft) )
			{
				gvl.FillRectangle(textureBrush4, new Rectangle(point, vCanvasLeft.Size));
			}

			// These starting offsets and directions make the top slide right, the right side fall,
			// the bottom slide left and the left side rise, which is clockwise.
			Int32 x = hTop.Width;
			Int32 y = vRight.Height;
			Int32 x1 = 0;
			Int32 y1 = 0;

			Direction hdir = Direction.LeftToRight;
			Direction vdir = Direction.UpToDown;
			Direction hdir1 = Direction.RightToLeft;
			Direction vdir1 = Direction.DownToUp;

			// Each frame moves the pattern by this fixed one pixel.
			Int32 step = 1;

			while (Running)
			{
				Bitmap bmTop, bmRight, bmBottom, bmLeft;
				lock (fore)
				{
					bmTop = GetHBorder(hCanvasTop, ref x, hdir, step);
					g.DrawImage(bmTop, hTop);
					bmTop.Dispose();

					bmRight = GetVBorder(vCanvasRight, ref y, vdir, step);
					g.DrawImage(bmRight, vRight);
					bmRight.Dispose();

					bmBottom = GetHBorder(hCanvasBottom, ref x1, hdir1, step);
					g.DrawImage(bmBottom, hBottom);
					bmBottom.Dispose();

					bmLeft = GetVBorder(vCanvasLeft, ref y1, vdir1, step);
					g.DrawImage(bmLeft, vLeft);
					bmLeft.Dispose();
				}
				SignalAndWait();
			}

			// The canvases live for the whole loop and are released only after Running turns
			// false.
			hCanvasTop.Dispose();
			vCanvasRight.Dispose();
			hCanvasBottom.Dispose();
			vCanvasLeft.Dispose();
		}

		/// <summary>
		/// Mirrors ClockwiseShow with every edge reversed.
		/// </summary>
		void CounterClockwiseShow()
		{
			Graphics g = ForeG;
			Bitmap fore = ForePic;

			Int32 borderWidth = border.Height;	// 边框宽度

			// 几条边
			Rectangle hTop = new Rectangle(Rect.Left, Rect.Top, Rect.Width, borderWidth);
			Rectangle vRight = new Rectangle(Rect.Right - borderWidth, Rect.Top + borderWidth, borderWidth, Rect.Height - borderWidth);
			Rectangle hBottom = new Rectangle(Rect.Left, Rect.Bottom - borderWidth, Rect.Width - borderWidth, borderWidth);
			Rectangle vLeft = new Rectangle(Rect.Left, Rect.Top + borderWidth, borderWidth, Rect.Height - borderWidth * 2);

			// 需要绘制边框图案的画布
			Bitmap hCanvasTop = BITools.NewBmp(hTop.Width * 2, hTop.Height);
			Bitmap vCanvasRight = BITools.NewBmp(vRight.Width, vRight.Height * 2);
			Bitmap hCanvasBottom = BITools.NewBmp(hBottom.Width * 2, hBottom.Height);
			Bitmap vCanvasLeft = BITools.NewBmp(vLeft.Width, vLeft.Height * 2);

			Point point = new Point(0, 0);

			using ( Graphics ght = Graphics.FromImage(hCanvasTop) )
			{
				ght.FillRectangle(textureBrush1, new Rectangle(point, hCanvasTop.Size));
			}
			using ( Graphics gvr = Graphics.FromImage(vCanvasRight) )
			{
				gvr.FillRectangle(textureBrush2, new Rectangle(point, vCanvasRight.Size));
			}
			using ( Graphics ghb = Graphics.FromImage(hCanvasBottom) )
			{
				ghb.FillRectangle(textureBrush3, new Rectangle(point, hCanvasBottom.Size));
			}
			using ( Graphics gvl = Graphics.FromImage(vCanvasLeft) )
			{
				gvl.FillRectangle(textureBrush4, new Rectangle(point, vCanvasLeft.Size));
			}

			// The top slides left, the right side rises, the bottom slides right and the left side
			// falls, which is counter-clockwise.
			Int32 x = 0;
			Int32 y = 0;
			Int32 x1 = hBottom.Width;
			Int32 y1 = vLeft.Height;

			Direction hdir = Direction.RightToLeft;
			Direction vdir = Direction.DownToUp;
			Direction hdir1 = Direction.LeftToRight;
			Direction vdir1 = Direction.UpToDown;

			Int32 step = 1;

			while (Running)
			{
				Bitmap bmTop, bmRight, bmBottom, bmLeft;
				lock (fore)
				{
					bmTop = GetHBorder(hCanvasTop, ref x, hdir, step);
					g.DrawImage(bmTop, hTop);
					bmTop.Dispose();

					bmRight = GetVBorder(vCanvasRight, ref y, vdir, step);
					g.DrawImage(bmRight, vRight);
					bmRight.Dispose();

					bmBottom = GetHBorder(hCanvasBottom, ref x1, hdir1, step);
					g.DrawImage(bmBottom, hBottom);
					bmBottom.Dispose();

					bmLeft = GetVBorder(vCanvasLeft, ref y1, vdir1, step);
					g.DrawImage(bmLeft, vLeft);
					bmLeft.Dispose();
				}
				SignalAndWait();
			}

			hCanvasTop.Dispose();
			vCanvasRight.Dispose();
			hCanvasBottom.Dispose();
			vCanvasLeft.Dispose();
		}

		#endregion

		#region IPreviewer成员


		/// <summary>
		/// Reading Effect always throws NotSupportedException.
		/// </summary>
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
