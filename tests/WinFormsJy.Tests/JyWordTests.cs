/*
 * Tests JyWord through its public Readjson method and by calling its private event handlers
 * through reflection, all against one form built once per test class. The fixture changes into a
 * fresh temporary directory before building the form, so the settings file the form writes there
 * starts from nothing. Because every test shares that form and that settings file, tests that
 * change state compare with the value they read first rather than with a fixed value. The draft
 * file is read from the test output directory, while edited copies go to the temporary working
 * directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WinFormsJy;
using Xunit;

namespace WinFormsJy.Tests
{
    /// <summary>
    /// The constructor takes a named mutex, so the whole run shares one JyWord, created as the
    /// program creates it, in an empty working directory.
    /// </summary>
    public class JyWordFixture
    {
        public JyWord Form;
        public string FirstSettings;

        public JyWordFixture()
        {
            // A new GUID-named directory per run means no settings file from an earlier run
            // exists, so the form goes through its first-start path.
            string dir = Path.Combine(Path.GetTempPath(), "jyword-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            Form = new JyWord();
            // The settings text is captured right after construction so the defaults test still
            // sees them after other tests toggle a setting.
            FirstSettings = File.ReadAllText("jyjson.json");
        }
    }

    public class JyWordTests : IClassFixture<JyWordFixture>
    {
        private readonly JyWord form;
        private readonly JyWordFixture fixture;
        private static readonly string DraftFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "draft_content.json");

        public JyWordTests(JyWordFixture fixture)
        {
            this.fixture = fixture;
            form = fixture.Form;
        }

        private object Call(string method, params object[] args)
        {
            // Only private instance methods are found, so public members such as Readjson are
            // called directly instead of through this helper.
            return typeof(JyWord).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static string Setting(string key)
        {
            // Reads the file fresh on each call and takes the named key from the first object of
            // the top-level array.
            return JArray.Parse(File.ReadAllText("jyjson.json"))[0][key].ToString();
        }

        private static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // DoEvents keeps the form's timers and messages running while the test waits, and the
            // short sleep keeps the loop from spinning.
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action and tells whether it opened a dialog, closing any it opens.
        /// </summary>
        private bool OpensDialog(Action action)
        {
            bool opened = false;
            // This timer ticks on the UI thread, so it can still fire while a modal dialog opened
            // by the action runs its own message loop, and closing that dialog lets the action
            // return.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open != form) { opened = true; open.Close(); break; }
            };
            closer.Start();
            action();
            closer.Dispose();
            return opened;
        }

        [Fact]
        public void FirstStartWritesDefaultsAndPlacesButtonLeftTwoThirdsDown()
        {
            JObject set = (JObject)JArray.Parse(fixture.FirstSettings)[0];
            Assert.Equal("SRT", set["outFormat"].ToString());
            Assert.Equal("1", set["autoSearchPath"].ToString());
            Assert.Equal("", set["jianyingPath"].ToString());
            Assert.Equal(@"\User Data\Projects\com.lveditor.draft\", set["defaultPath"].ToString());
            // The height is divided by 3 before the multiply, so a working height of 1000 gives
            // 333 * 2 = 666, not 666.67 rounded.
            Assert.Equal(new Point(20, Screen.PrimaryScreen.WorkingArea.Height / 3 * 2), form.Location);
        }

        [Fact]
        public void SrtExportGivesOneTextPerTextTrackEachNumberedFromOne()
        {
            List<string> tracks = form.Readjson("读剪映字幕json文件", DraftFile, "SRT");

            Assert.Equal(new[] {
                "1\r\n00:00:00,000-->00:00:01,500\r\n你好\r\n2\r\n01:02:03,456-->01:02:04,456\r\n世界",
                "1\r\n00:00:02,000-->00:00:02,500\r\n第二轨" }, tracks);
        }

        [Fact]
        public void TxtExportGivesPlainLines()
        {
            Assert.Equal(new[] { "你好\r\n世界", "第二轨" }, form.Readjson("读剪映字幕json文件", DraftFile, "TXT"));
        }

        [Fact]
        public void SecondExportOfAnEditedProjectTakesTheNewText()
        {
            form.Readjson("读剪映字幕json文件", DraftFile, "TXT");
            string file = Path.GetFullPath("edited.json");
            File.WriteAllText(file, File.ReadAllText(DraftFile).Replace("你好", "您好"));

            Assert.Equal("您好\r\n世界", form.Readjson("读剪映字幕json文件", file, "TXT")[0]);
        }

        [Fact]
        public void EmptyOsTakesTimesAsMilliseconds()
        {
            JObject draft = JObject.Parse(File.ReadAllText(DraftFile));
            draft["platform"]["os"] = "";
            string file = Path.GetFullPath("no_os.json");
            File.WriteAllText(file, draft.ToString());

            // The first result is the first text track.
            string first = form.Readjson("读剪映字幕json文件", file, "SRT")[0];

            // The same raw end time that read as 1.5 seconds with the platform OS set now reads as
            // 1,500,000 milliseconds, which is 25 minutes.
            Assert.StartsWith("1\r\n00:00:00,000-->00:25:00,000\r\n你好", first);
        }

        [Fact]
        public void AutoSearchMenuItemTogglesAndSavesTheSetting()
        {
            string before = Setting("autoSearchPath");
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripItem item = menu.Items.Add("自动匹配字幕路径");
            // The item is selected before the call is made with it.
            item.Select();

            Call("cmsb_ItemClicked", menu, new ToolStripItemClickedEventArgs(item));

            // Compared with the value read before the click, so the result holds whichever state
            // earlier tests left.
            Assert.Equal(before == "1" ? "0" : "1", Setting("autoSearchPath"));
        }

        [Fact]
        public void DraggedToTopEdgeDocksAndSlidesOutLeavingTwoPixels()
        {
            Cursor.Position = new Point(600, 300);
            form.Show();
            Pump(300);
            Assert.Equal(new Point(20, Screen.PrimaryScreen.WorkingArea.Height / 3 * 2), form.Location);

            // The press is recorded at offset (10, 5) inside the button.
            Call("button转换_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Cursor.Position = new Point(300, 5);
            Call("button转换_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 10, 5, 0));
            // The cursor at (300, 5) minus the press offset (10, 5) gives (290, 0).
            Assert.Equal(new Point(290, 0), form.Location);
            // A click that ends a drag must not open a dialog.
            Assert.False(OpensDialog(() => Call("button转换_Click", null, EventArgs.Empty)));

            Cursor.Position = new Point(600, 300);
            Pump(300);
            // Once the cursor leaves, the form slides up until only 2 pixels of its height remain
            // on screen.
            Assert.Equal(-(form.Height - 2), form.Top);

            Cursor.Position = new Point(300, 0);
            Pump(300);
            // With the cursor on the top row over that strip, the form slides back down to the top
            // edge.
            Assert.Equal(0, form.Top);
        }

        [Fact]
        public void ClosingADockingFormStopsItsTimer()
        {
            hoverButton docking = new hoverButton();
            docking.Show();
            Pump(100);
            docking.Close();

            Assert.False(docking.TimerAnchor.Enabled);
        }
    }
}
