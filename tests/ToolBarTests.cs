/*
 * Checks the floating toolbar form: its starting layout and tooltips, switching orientation by
 * menu, shortcut and orientation button, toggling button captions, launching a window, minimizing,
 * exiting three ways, and how the flat button's text alignment follows its image alignment. Each
 * test opens a fresh form through the base class, which closes every window afterward.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PASS.PASS_ToolBar;
using WelveVo.PELRITOFlatControls;
using Xunit;

namespace PASS_ToolBar.Tests
{
	public class ToolBarTests : ToolBarTest
	{
		[Fact]
		public void Start_OpensFloatingHorizontally()
		{
			frmToolBar form = Start();

			// A new form floats horizontally and, being undocked, offers no auto-hide.
			Assert.True(Field<MenuItem>(form, "cmnuMain_FloatHoriz").Checked);
			Assert.False(Field<MenuItem>(form, "cmnuMain_FloatVert").Checked);
			Assert.False(Field<MenuItem>(form, "cmnuMain_DockAutoHide").Enabled);
			string[] strip = { "btnExit", "btnWindowState", "btnOrientation" };
			for (int i = 0; i < strip.Length; i++)
			{
				Assert.Same(Field<Panel>(form, "pnlControl"), Field<PelritoFlatButton>(form, strip[i]).Parent);
				// The control strip stacks its three buttons 25 pixels apart down its panel.
				Assert.Equal(new Point(0, 25 * i), Field<PelritoFlatButton>(form, strip[i]).Location);
			}
			PelritoFlatButton[] launch = LaunchButtons.Select(name => Field<PelritoFlatButton>(form, name)).ToArray();
			for (int i = 1; i < launch.Length; i++)
				Assert.True(launch[i].Top == 0 && launch[i].Left > launch[i - 1].Left);
			Assert.Equal("MOST", launch[4].TextValue);
			Assert.Equal(PelritoFlatButtonTextAlignment.Below, launch[4].TextAlign);
			ToolTip toolTip = Field<ToolTip>(form, "toolTip1");
			// Tooltips are attached to the flat buttons' inner buttons, so they are read from
			// there.
			Assert.Equal("Exit PASS", toolTip.GetToolTip(Inner(Field<PelritoFlatButton>(form, "btnExit"))));
			Assert.Equal("MOST FAQ Builder", toolTip.GetToolTip(Inner(launch[7])));
		}

		[Fact]
		public void FloatVerticalAndHorizontal_LayTheFormOutAgain()
		{
			frmToolBar form = Start();
			PelritoFlatButton orientation = Field<PelritoFlatButton>(form, "btnOrientation");

			// Ctrl+Shift+V floats the bar vertically and Ctrl+Shift+H horizontally, as the
			// matching menu items do.
			ShortcutKey(form, Keys.Control | Keys.Shift | Keys.V);
			Assert.Equal(new Size(82, 545), form.ClientSize);
			AssertLaidOut(form, true, 89);
			Assert.True(Field<MenuItem>(form, "cmnuMain_FloatVert").Checked);
			Assert.False(Field<MenuItem>(form, "cmnuMain_FloatHoriz").Checked);
			// The orientation button's tag and tooltip name the orientation it switches to, not
			// the current one.
			Assert.Equal("Horizontal", orientation.Tag);
			Assert.Equal("Orient the PASS ToolBar Horizontally", Field<ToolTip>(form, "toolTip1").GetToolTip(Inner(orientation)));

			Click(form, "btnOrientation");
			Assert.Equal(new Size(545, 106), form.ClientSize);
			AssertLaidOut(form, false, 65);
			Assert.True(Field<MenuItem>(form, "cmnuMain_FloatHoriz").Checked);
			Assert.Equal("Vertical", orientation.Tag);

			Menu(form, "cmnuMain_FloatVert");
			Assert.Equal(new Size(82, 545), form.ClientSize);
			ShortcutKey(form, Keys.Control | Keys.Shift | Keys.H);
			Assert.Equal(new Size(545, 106), form.ClientSize);
		}

		[Fact]
		public void ButtonsWithText_TogglesCaptionsAndLaysOutAgain()
		{
			frmToolBar form = Start();
			PelritoFlatButton most = Field<PelritoFlatButton>(form, "btnLaunch_MOST");

			Menu(form, "cmnuMain_ButtonConfig");
			// Captions start on, so the first click turns them off.
			Assert.False(Field<MenuItem>(form, "cmnuMain_ButtonConfig").Checked);
			// Without captions each launch button is 64 square, a horizontal step of 65; with
			// captions it is 64 by 88, a vertical step of 89.
			Assert.All(LaunchButtons, name => Assert.Equal(new Size(64, 64), Field<PelritoFlatButton>(form, name).Size));
			Assert.Equal("", most.TextValue);
			Assert.Equal(new Size(545, 82), form.ClientSize);
			AssertLaidOut(form, false, 65);

			Menu(form, "cmnuMain_FloatVert");
			Menu(form, "cmnuMain_ButtonConfig");
			Assert.All(LaunchButtons, name => Assert.Equal(new Size(64, 88), Field<PelritoFlatButton>(form, name).Size));
			Assert.Equal("MOST", most.TextValue);
			Assert.Equal(PelritoFlatButtonTextAlignment.Below, most.TextAlign);
			Assert.Equal(new Size(82, 545), form.ClientSize);
			AssertLaidOut(form, true, 89);
		}

		[Fact]
		public void LaunchButton_OpensAWindowNamedAfterIt()
		{
			frmToolBar form = Start();

			Click(form, "btnLaunch_MOST");

			// The launched window is titled with the launching button's field name.
			Assert.Contains(Application.OpenForms.Cast<Form>(), window => window != form && window.Text == "btnLaunch_MOST");
		}

		[Fact]
		public void WindowStateButton_MinimizesTheFloatingToolBar()
		{
			frmToolBar form = Start();

			Click(form, "btnWindowState");

			// Floating, the window-state button minimizes; docked, it toggles auto-hide instead.
			Assert.Equal(FormWindowState.Minimized, form.WindowState);
		}

		[Theory]
		[InlineData("btnExit")]
		[InlineData("cmnuMain_Exit")]
		[InlineData("Esc")]
		public void Exit_ClosesTheToolBar(string way)
		{
			frmToolBar form = Start();

			if (way == "btnExit")
				Click(form, way);
			else if (way == "cmnuMain_Exit")
				Menu(form, way);
			else
				DialogKey(form, Keys.Escape);

			// Each way ends with the form disposed, not merely hidden.
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void FlatButtonTextAlign_FollowsImageAlign()
		{
			PelritoFlatButton button = new PelritoFlatButton();
			var cases = new[]
			{
				new { Image = ContentAlignment.TopCenter, Text = PelritoFlatButtonTextAlignment.Below, Inner = ContentAlignment.BottomCenter },
				new { Image = ContentAlignment.MiddleCenter, Text = PelritoFlatButtonTextAlignment.Centered, Inner = ContentAlignment.MiddleCenter },
				new { Image = ContentAlignment.BottomCenter, Text = PelritoFlatButtonTextAlignment.Above, Inner = ContentAlignment.TopCenter },
				new { Image = ContentAlignment.MiddleLeft, Text = PelritoFlatButtonTextAlignment.Right, Inner = ContentAlignment.MiddleRight },
				new { Image = ContentAlignment.TopRight, Text = PelritoFlatButtonTextAlignment.Left, Inner = ContentAlignment.MiddleLeft },
			};
			// The text goes on the side opposite the image, and a corner image such as TopRight
			// puts it at the left.
			foreach (var c in cases)
			{
				button.ImageAlign = c.Image;
				Assert.Equal(c.Text, button.TextAlign);
				Assert.Equal(c.Inner, Inner(button).TextAlign);
			}

			// Centered is kept where the image leaves room for it
			button.ImageAlign = ContentAlignment.TopCenter;
			button.TextAlign = PelritoFlatButtonTextAlignment.Centered;
			Assert.Equal(PelritoFlatButtonTextAlignment.Centered, button.TextAlign);
			Assert.Equal(ContentAlignment.MiddleCenter, Inner(button).TextAlign);

			// With no image, text aligned right (MiddleRight) is drawn at the right, left (MiddleLeft) at the left
			button.Size = new Size(120, 24);
			// CreateControl gives the button its window before it is drawn to a bitmap.
			button.CreateControl();
			button.TextValue = "MOST";
			button.ImageAlign = ContentAlignment.MiddleLeft;
			// On a 120-pixel button, right-aligned text starts past the middle and left-aligned
			// text within the first 20 pixels.
			Assert.True(TextLeft(Inner(button)) > 60);
			button.ImageAlign = ContentAlignment.MiddleRight;
			Assert.True(TextLeft(Inner(button)) < 20);
		}

		// The leftmost column in which the button's text is drawn
		private static int TextLeft(Button button)
		{
			using (Bitmap bitmap = new Bitmap(button.Width, button.Height))
			{
				button.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				// The text starts at the first column holding any pixel darker than brightness
				// 0.3; First throws if no such pixel is drawn.
				return Enumerable.Range(0, bitmap.Width).First(x => Enumerable.Range(0, bitmap.Height).Any(y => bitmap.GetPixel(x, y).GetBrightness() < 0.3));
			}
		}
	}
}
