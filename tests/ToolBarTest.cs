using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PASS.PASS_ToolBar;
using WelveVo.PELRITOFlatControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PASS_ToolBar.Tests
{
	// Opens toolbars as Main does and drives them as a user would; closes every window after each test
	public abstract class ToolBarTest : IDisposable
	{
		/// <summary>
		/// Read once when the class loads. The docking expectations assume that bars dock on the
		/// primary screen.
		/// </summary>
		protected static Rectangle Desktop = Screen.PrimaryScreen.Bounds;

		protected static readonly string[] LaunchButtons = { "btn1", "btn2", "btnLaunch_PASS_ImageUpload", "btn4",
			"btnLaunch_MOST", "btnLaunch_MOST_ImageDataLink", "btnLaunch_MOST_ReportViewer", "btnLaunch_MOST_FAQBuilder" };

		protected static frmToolBar Start()
		{
			frmToolBar form = new frmToolBar();
			form.Show();
			Application.DoEvents();
			return form;
		}

		protected static T Field<T>(frmToolBar form, string name)
		{
			// Reaches designer fields by name. A renamed field makes GetField return null, so the
			// test fails at run time, not at compile time.
			return (T)typeof(frmToolBar).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// The flat button's inner button, which a click reaches
		protected static Button Inner(PelritoFlatButton button)
		{
			// Assumes that the inner button is the first child control.
			return (Button)button.Controls[0];
		}

		protected static void Click(frmToolBar form, string button)
		{
			Inner(Field<PelritoFlatButton>(form, button)).PerformClick();
			// DoEvents lets the messages posted by the click and the relayout run before the test
			// asserts.
			Application.DoEvents();
		}

		protected static void Menu(frmToolBar form, string item)
		{
			Field<MenuItem>(form, item).PerformClick();
			Application.DoEvents();
		}

		// A shortcut key, as the form's key handling takes it
		protected static void ShortcutKey(Form form, Keys keys)
		{
			// The message targets the form's handle. ProcessCmdKey takes it together with the key
			// data.
			object[] args = { Message.Create(form.Handle, 0x100, (IntPtr)keys, IntPtr.Zero), keys };
			typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
			Application.DoEvents();
		}

		// A dialog key such as Esc, as the form's key handling takes it
		protected static void DialogKey(Form form, Keys keys)
		{
			typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { keys });
			Application.DoEvents();
		}

		// The control strip and the launch buttons as Configure_Horizontal or Configure_Vertical lays them, 'step' apart
		protected static void AssertLaidOut(frmToolBar form, bool vertical, int step)
		{
			string[] strip = { "btnExit", "btnWindowState", "btnOrientation" };
			for (int i = 0; i < strip.Length; i++)
				Assert.Equal(vertical ? new Point(50 - 25 * i, 0) : new Point(0, 25 * i), Field<PelritoFlatButton>(form, strip[i]).Location);
			Assert.Equal(vertical ? new Point(0, 25) : new Point(25, 0), Field<Panel>(form, "pnlLaunch").Location);
			for (int i = 0; i < LaunchButtons.Length; i++)
				Assert.Equal(vertical ? new Point(0, i * step) : new Point(i * step, 0), Field<PelritoFlatButton>(form, LaunchButtons[i]).Location);
		}

		protected static bool WaitFor(Func<bool> condition)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// Polls every 20 ms for up to 3000 ms. The last check after the loop lets a condition
			// that becomes true at the deadline still pass.
			while (!condition() && watch.ElapsedMilliseconds < 3000)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return condition();
		}

		public void Dispose()
		{
			// Copied first, because Close removes forms from OpenForms while the loop runs.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Close();
			Application.DoEvents();
		}
	}
}
