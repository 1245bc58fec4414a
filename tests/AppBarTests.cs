/*
 * Drives the toolbar form through its menu items and buttons and checks the bounds the appbar code
 * gives it: on each edge, under auto-hide, with two bars on one edge, after floating again and
 * after exit. Expected rectangles are built from the primary screen's bounds.
 */
using System.Drawing;
using System.Windows.Forms;
using PASS.PASS_ToolBar;
using WelveVo.PELRITOFlatControls;
using Xunit;

namespace PASS_ToolBar.Tests
{
	public class AppBarTests : ToolBarTest
	{
		// Where the bar lies when docked from that menu item, 106 thick at top and bottom, 82 at left and right
		private static Rectangle Docked(string item)
		{
			switch (item)
			{
				case "cmnuMain_DockTop": return new Rectangle(0, 0, Desktop.Width, 106);
				case "cmnuMain_DockBottom": return new Rectangle(0, Desktop.Height - 106, Desktop.Width, 106);
				case "cmnuMain_DockLeft": return new Rectangle(0, 0, 82, Desktop.Height);
				default: return new Rectangle(Desktop.Width - 82, 0, 82, Desktop.Height);
			}
		}

		private static object WindowStateTag(frmToolBar form)
		{
			return Field<PelritoFlatButton>(form, "btnWindowState").Tag;
		}

		[Theory]
		[InlineData("cmnuMain_DockTop")]
		[InlineData("cmnuMain_DockBottom")]
		[InlineData("cmnuMain_DockLeft")]
		[InlineData("cmnuMain_DockRight")]
		public void Dock_LaysTheBarAlongTheEdge(string item)
		{
			frmToolBar form = Start();

			Menu(form, item);

			Assert.Equal(Docked(item), form.Bounds);
			Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
			Assert.True(form.TopMost);
			Assert.True(Field<MenuItem>(form, "cmnuMain_DockAutoHide").Enabled);
			// While docked, the window-state button offers auto-hide.
			Assert.Equal("AutoHide", WindowStateTag(form));
		}

		[Fact]
		public void AnotherEdgeWhileDocked_MovesTheBar()
		{
			frmToolBar form = Start();
			Menu(form, "cmnuMain_DockTop");

			Menu(form, "cmnuMain_DockLeft");
			Assert.Equal(Docked("cmnuMain_DockLeft"), form.Bounds);
			Assert.False(Field<MenuItem>(form, "cmnuMain_DockTop").Checked);
			// A vertical bar with captions lays out its launch buttons 89 apart, their 88-pixel
			// height plus one.
			AssertLaidOut(form, true, 89);

			// From the left edge the orientation button moves the bar to the bottom, and from the
			// bottom to the right.
			Click(form, "btnOrientation");
			Assert.Equal(Docked("cmnuMain_DockBottom"), form.Bounds);
			Assert.True(Field<MenuItem>(form, "cmnuMain_DockBottom").Checked);
			AssertLaidOut(form, false, 65);

			Click(form, "btnOrientation");
			Assert.Equal(Docked("cmnuMain_DockRight"), form.Bounds);
		}

		[Fact]
		public void AutoHide_ShowsTheBarOnlyWhileThePointerIsOnIt()
		{
			frmToolBar form = Start();
			MenuItem autoHide = Field<MenuItem>(form, "cmnuMain_DockAutoHide");
			Rectangle strip = new Rectangle(0, 0, Desktop.Width, 3);
			Menu(form, "cmnuMain_DockTop");

			Menu(form, "cmnuMain_DockAutoHide");
			Assert.True(autoHide.Checked);
			Assert.Equal(strip, form.Bounds);
			Assert.Equal("UnHide", WindowStateTag(form));
			// y = 1 lies in the 3-pixel strip. WaitFor is needed because the timer resizes the
			// bar, not the pointer move itself.
			Cursor.Position = new Point(Desktop.Width / 2, 1);
			Assert.True(WaitFor(() => form.Bounds == Docked("cmnuMain_DockTop")));
			Cursor.Position = new Point(Desktop.Width / 2, Desktop.Height / 2);
			Assert.True(WaitFor(() => form.Bounds == strip));

			// While docked, the window-state button toggles auto-hide off and back on.
			Click(form, "btnWindowState");
			Assert.False(autoHide.Checked);
			Assert.Equal(Docked("cmnuMain_DockTop"), form.Bounds);
			Assert.Equal("AutoHide", WindowStateTag(form));
			Click(form, "btnWindowState");
			Assert.Equal(strip, form.Bounds);

			// The shell allows one auto-hide bar an edge
			frmToolBar second = Start();
			// The first bar reserves no depth while auto-hidden, so the second docks flush at the
			// top but is refused the edge's auto-hide slot.
			Menu(second, "cmnuMain_DockTop");
			Menu(second, "cmnuMain_DockAutoHide");
			Assert.False(Field<MenuItem>(second, "cmnuMain_DockAutoHide").Checked);
			Assert.Equal(Docked("cmnuMain_DockTop"), second.Bounds);
			Assert.Equal("AutoHide", WindowStateTag(second));
		}

		[Fact]
		public void TwoBarsOnOneEdge_LieSideBySide()
		{
			frmToolBar first = Start();
			Menu(first, "cmnuMain_DockTop");
			frmToolBar second = Start();

			Menu(second, "cmnuMain_DockTop");

			// Placed just below the first bar's 106 pixels.
			Assert.Equal(new Rectangle(0, 106, Desktop.Width, 106), second.Bounds);
		}

		[Fact]
		public void Float_UndocksTheBar()
		{
			frmToolBar form = Start();
			Point floating = form.Location;

			Menu(form, "cmnuMain_DockTop");
			Menu(form, "cmnuMain_FloatHoriz");
			Assert.Equal(FormBorderStyle.FixedToolWindow, form.FormBorderStyle);
			Assert.False(form.TopMost);
			Assert.Equal(floating, form.Location);
			Assert.Equal(new Size(545, 106), form.ClientSize);
			AssertLaidOut(form, false, 65);
			// Auto-hide is offered only while docked; floating, the window-state button minimizes
			// instead.
			Assert.False(Field<MenuItem>(form, "cmnuMain_DockAutoHide").Enabled);
			Assert.Equal("Minimize", WindowStateTag(form));

			Menu(form, "cmnuMain_DockLeft");
			Menu(form, "cmnuMain_FloatVert");
			Assert.Equal(floating, form.Location);
			Assert.Equal(new Size(82, 545), form.ClientSize);
			AssertLaidOut(form, true, 89);
		}

		[Fact]
		public void ButtonsWithTextWhileDocked_ChangesTheBarsThickness()
		{
			frmToolBar form = Start();
			Menu(form, "cmnuMain_DockTop");

			Menu(form, "cmnuMain_ButtonConfig");
			// Without captions the horizontal bar is 82 deep instead of 106.
			Assert.Equal(new Rectangle(0, 0, Desktop.Width, 82), form.Bounds);
			Menu(form, "cmnuMain_ButtonConfig");
			Assert.Equal(Docked("cmnuMain_DockTop"), form.Bounds);

			Menu(form, "cmnuMain_DockLeft");
			Menu(form, "cmnuMain_ButtonConfig");
			// The vertical bar is 82 wide either way; only the button spacing changes, to 65.
			Assert.Equal(Docked("cmnuMain_DockLeft"), form.Bounds);
			AssertLaidOut(form, true, 65);
		}

		[Fact]
		public void ExitWhileDocked_FreesTheEdge()
		{
			frmToolBar first = Start();
			Menu(first, "cmnuMain_DockTop");
			Click(first, "btnExit");

			frmToolBar second = Start();
			Menu(second, "cmnuMain_DockTop");

			// Lies at the top rather than below, because closing the first bar unregistered it.
			Assert.Equal(Docked("cmnuMain_DockTop"), second.Bounds);
		}
	}
}
