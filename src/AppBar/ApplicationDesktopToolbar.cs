/*
 * Turns a Form into a shell appbar on one screen edge. The constructor registers the Form with
 * SHAppBarMessage and docks it. Dock reserves the edge's space (none while auto-hidden) and lays
 * the Form there, and the timer grows or shrinks an auto-hidden bar as the pointer comes and goes.
 * The Form's border, topmost flag and location are captured before docking, and Release puts them
 * back and unregisters the bar; UnDock, Dispose and closing the Form all lead there.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

namespace AppBar
{
	/// <summary>
	/// Values are cast straight into APPBARDATA.uEdge, so they must match the shell's edge numbers
	/// 0 to 3.
	/// </summary>
	public enum AppBarEdges
	{
		ABE_LEFT = 0,
		ABE_TOP = 1,
		ABE_RIGHT = 2,
		ABE_BOTTOM = 3
	}

	public enum Altitude
	{
		ALT_HORIZ,
		ALT_VERT
	}

	/// <summary>
	/// Called with true after the Form is laid out as a docked bar and with false after UnDock
	/// releases it to float.
	/// </summary>
	public delegate void AltitudeConfigDelegate(bool asDocked);
	public delegate void AutoHideChangedDelegate(bool asAutoHide);

	/// <summary>
	/// Field order mirrors the Win32 RECT, whose right and bottom are exclusive, matching
	/// Rectangle.Right and Bottom in ToRECT.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	/// <summary>
	/// Sequential layout lets the struct marshal as the shell's APPBARDATA; cbSize must hold its
	/// marshalled size, which NewAppBarData sets.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct APPBARDATA
	{
		public uint cbSize;
		public IntPtr hWnd;
		public uint uCallbackMessage;
		public uint uEdge;
		public RECT rc;
		public IntPtr lParam;
	}

	/// <summary>
	/// Docks a Form to an edge of its screen as an application desktop toolbar,
	/// registered with the shell's appbar manager, with auto-hide and undock.
	/// </summary>
	public class ApplicationDesktopToolbar : IDisposable
	{
		internal const uint ABM_NEW = 0;
		internal const uint ABM_REMOVE = 1;
		internal const uint ABM_QUERYPOS = 2;
		internal const uint ABM_SETPOS = 3;
		internal const uint ABM_SETAUTOHIDEBAR = 8;

		// Thickness of the strip left at the edge while auto-hidden
		private const int HiddenThickness = 3;

		private Form form;
		private AppBarEdges edge;
		private AltitudeConfigDelegate horizontalConfig;
		private AltitudeConfigDelegate verticalConfig;
		private AutoHideChangedDelegate autoHideChanged;
		/// <summary>
		/// Bar thickness in pixels on the top or bottom edge; verticalAltitude is the width on the
		/// left or right edge.
		/// </summary>
		private int horizontalAltitude;
		private int verticalAltitude;
		private bool autoHide = false;
		private bool docked = false;
		/// <summary>
		/// The full bar rectangle, kept even while auto-hidden, when the Form itself is only the
		/// strip along its outer side.
		/// </summary>
		private Rectangle barBounds;
		private Timer autoHideTimer = new Timer();

		// The Form's state before docking
		private FormBorderStyle floatBorderStyle;
		private bool floatTopMost;
		private Point floatLocation;

		public ApplicationDesktopToolbar(Form form, AppBarEdges edge,
			AltitudeConfigDelegate horizontalConfig, AltitudeConfigDelegate verticalConfig,
			AutoHideChangedDelegate autoHideChanged,
			int horizontalAltitude, int verticalAltitude, bool autoHide)
		{
			this.form = form;
			this.edge = edge;
			this.horizontalConfig = horizontalConfig;
			this.verticalConfig = verticalConfig;
			this.autoHideChanged = autoHideChanged;
			this.horizontalAltitude = horizontalAltitude;
			this.verticalAltitude = verticalAltitude;

			this.floatBorderStyle = form.FormBorderStyle;
			this.floatTopMost = form.TopMost;
			this.floatLocation = form.Location;

			this.autoHideTimer.Interval = 100;
			this.autoHideTimer.Tick += new EventHandler(this.autoHideTimer_Tick);
			// Closing the Form unregisters the bar through Dispose; Release removes this handler
			// again.
			this.form.FormClosed += new FormClosedEventHandler(this.form_FormClosed);

			// Registration comes before Dock, whose position messages use the same window handle.
			// docked is set before the AutoHide setter runs because that setter does nothing on an
			// undocked bar.
			APPBARDATA abd = this.NewAppBarData();
			Shell32.SHAppBarMessage(ABM_NEW, ref abd);
			this.docked = true;
			this.Dock();
			if (autoHide)
				this.AutoHide = true;
			else
				this.autoHideChanged(false);
		}

		public AppBarEdges Edge
		{
			get { return this.edge; }
			set
			{
				// The slot is given back while edge still names the old edge, because
				// NewAppBarData reads edge.
				if (this.autoHide)
					this.SetAutoHideBar(false);	// gives the old edge's slot back
				this.edge = value;
				// Asking again on the new edge fails if another bar holds it, which leaves
				// auto-hide off and the bar docked normally.
				if (this.autoHide)
					this.AutoHide = true;
				else if (this.docked)
					this.Dock();
			}
		}

		public bool AutoHide
		{
			get { return this.autoHide; }
			set
			{
				if (!this.docked)
					return;
				// Turning off always yields false. Turning on yields true only when the shell
				// grants the edge's slot, so a bar refused the slot stays fully shown.
				this.autoHide = this.SetAutoHideBar(value) && value;
				this.autoHideTimer.Enabled = this.autoHide;
				this.Dock();
				this.autoHideChanged(this.autoHide);
			}
		}

		/// <summary>
		/// Returns false and does nothing when the bar is not docked; otherwise the config delegate
		/// for the given altitude runs after the floating state is restored.
		/// </summary>
		public bool UnDock(Altitude altitude)
		{
			if (!this.docked)
				return false;
			this.Release();
			if (altitude == Altitude.ALT_HORIZ)
				this.horizontalConfig(false);
			else
				this.verticalConfig(false);
			return true;
		}

		public void Dispose()
		{
			this.Release();
			this.autoHideTimer.Dispose();
		}

		private APPBARDATA NewAppBarData()
		{
			APPBARDATA abd = new APPBARDATA();
			// Reading Handle creates the Form's window handle if it has none yet.
			abd.cbSize = (uint)Marshal.SizeOf(typeof(APPBARDATA));
			abd.hWnd = this.form.Handle;
			abd.uEdge = (uint)this.edge;
			return abd;
		}

		// Asks the shell for the edge's auto-hide slot, or gives it back; true where that is done
		private bool SetAutoHideBar(bool autoHide)
		{
			APPBARDATA abd = this.NewAppBarData();
			abd.lParam = (IntPtr)(autoHide ? 1 : 0);
			return Shell32.SHAppBarMessage(ABM_SETAUTOHIDEBAR, ref abd) != UIntPtr.Zero;
		}

		private static RECT ToRECT(Rectangle r)
		{
			RECT rc;
			rc.left = r.Left;
			rc.top = r.Top;
			rc.right = r.Right;
			rc.bottom = r.Bottom;
			return rc;
		}

		private bool IsHorizontal
		{
			get { return this.edge == AppBarEdges.ABE_TOP || this.edge == AppBarEdges.ABE_BOTTOM; }
		}

		// The part of 'area' that lies along the edge, 'thickness' deep
		private Rectangle AlongEdge(Rectangle area, int thickness)
		{
			// For example, with area (0, 0, 1920, 1080), the bottom edge at thickness 106 gives
			// (0, 974, 1920, 106) and the right edge at 82 gives (1838, 0, 82, 1080).
			switch (this.edge)
			{
				case AppBarEdges.ABE_TOP:
					return new Rectangle(area.Left, area.Top, area.Width, thickness);
				case AppBarEdges.ABE_BOTTOM:
					return new Rectangle(area.Left, area.Bottom - thickness, area.Width, thickness);
				case AppBarEdges.ABE_LEFT:
					return new Rectangle(area.Left, area.Top, thickness, area.Height);
				// Any edge value other than the three above is treated as the right edge.
				default:
					return new Rectangle(area.Right - thickness, area.Top, thickness, area.Height);
			}
		}

		// Reserves the bar's place with the shell (none while auto-hidden) and lays the Form there
		private void Dock()
		{
			int thickness = this.IsHorizontal ? this.horizontalAltitude : this.verticalAltitude;
			Rectangle screen = Screen.FromControl(this.form).Bounds;
			// While auto-hidden the reserved rectangle is zero deep, so other windows keep the
			// whole screen and no position is queried.
			Rectangle place = this.AlongEdge(screen, this.autoHide ? 0 : thickness);

			APPBARDATA abd = this.NewAppBarData();
			abd.rc = ToRECT(place);
			if (!this.autoHide)
			{
				// QUERYPOS may move the proposed rectangle off space other bars hold. AlongEdge
				// then restores full thickness from the shifted edge, so a top bar whose top is
				// moved to 106 becomes (0, 106, width, 106).
				Shell32.SHAppBarMessage(ABM_QUERYPOS, ref abd);
				place = this.AlongEdge(Rectangle.FromLTRB(abd.rc.left, abd.rc.top, abd.rc.right, abd.rc.bottom), thickness);
				abd.rc = ToRECT(place);
			}
			Shell32.SHAppBarMessage(ABM_SETPOS, ref abd);
			// barBounds has full thickness either way; for auto-hide it lies flush with the screen
			// edge.
			this.barBounds = this.autoHide ? this.AlongEdge(screen, thickness) : place;

			this.form.FormBorderStyle = FormBorderStyle.None;
			this.form.TopMost = true;
			// The Form takes the full bar bounds before the config delegate runs, and only then
			// shrinks to the strip when auto-hidden.
			this.form.Bounds = this.barBounds;
			if (this.IsHorizontal)
				this.horizontalConfig(true);
			else
				this.verticalConfig(true);
			if (this.autoHide)
				this.form.Bounds = this.AlongEdge(this.barBounds, HiddenThickness);
		}

		// Auto-hidden: the whole bar shows while the pointer is on it, the strip otherwise
		private void autoHideTimer_Tick(object sender, EventArgs e)
		{
			// The test uses the Form's current bounds, so the pointer must reach the 3-pixel strip
			// to open the bar and must stay inside the whole bar to keep it open.
			Rectangle bounds = this.form.Bounds.Contains(Cursor.Position)
				? this.barBounds : this.AlongEdge(this.barBounds, HiddenThickness);
			// Bounds are written only when they change, so idle ticks leave the Form alone.
			if (this.form.Bounds != bounds)
				this.form.Bounds = bounds;
		}

		private void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Dispose();
		}

		// Removes the bar from the shell and gives the Form back its floating state
		private void Release()
		{
			// Returns at once when already released, so UnDock followed by Dispose or closing
			// removes the bar only once.
			if (!this.docked)
				return;
			APPBARDATA abd = this.NewAppBarData();
			Shell32.SHAppBarMessage(ABM_REMOVE, ref abd);
			this.docked = false;
			this.autoHide = false;
			this.autoHideTimer.Stop();
			this.form.FormClosed -= new FormClosedEventHandler(this.form_FormClosed);

			// Only border, topmost and location are restored here, not size.
			this.form.FormBorderStyle = this.floatBorderStyle;
			this.form.TopMost = this.floatTopMost;
			this.form.Location = this.floatLocation;
		}
	}
}
