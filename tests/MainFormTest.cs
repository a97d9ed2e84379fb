/*
 * NUnit tests for MainForm. Most tests build the form with version "2.5" and an asset list, show
 * it and pump messages, then check the title, grid rows and filler rows, painting, sorting, the
 * area and output indicators, the progress items and ownership. Private fields are read by
 * reflection, so renaming one in MainForm breaks these tests at run time, not at compile time. The
 * form is kept in a field so that tearDown disposes it after every test, including a failing one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace ZenraRel.Tests
{
    /// <summary>
    /// Drives MainForm through its public calls as the host does, and reads its controls by
    /// their designer names.
    /// </summary>
    [TestFixture]
    public class MainFormTest
    {
        /// <summary>
        /// Set by show or directly by a test; it stays null when a test never builds a form, and
        /// tearDown allows for that.
        /// </summary>
        private MainForm form;

        [TearDown]
        public void tearDown()
        {
            if (form != null)
            {
                form.Dispose();
            }
        }

        private T find<T>(String name) where T : class
        {
            // Searches nested controls too and takes the first match. A missing name throws
            // IndexOutOfRangeException, and a control of another type gives null.
            return form.Controls.Find(name, true)[0] as T;
        }

        private Object field(String name)
        {
            // If no such instance field exists, GetField returns null and the chained GetValue
            // throws NullReferenceException.
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void show(ArrayList files)
        {
            // The version "2.5" is what opensTitledAtMinimumSize expects to see in the window
            // title.
            form = new MainForm("2.5");
            form.setVisibleFiles(files);
            form.Show();
            // Processes queued window messages so the shown form has handled them before any
            // assertion runs.
            Application.DoEvents();
        }

        private static ArrayList assets(int count)
        {
            ArrayList files = new ArrayList();
            for (int i = 0; i < count; i++)
            {
                // Names follow the index: three assets give tex0.png, tex1.png and tex2.png, all
                // in state OK.
                files.Add(new ATSObject("map" + i, "tex" + i + ".png", "tex" + i + ".png", Constants.TextureState.OK));
            }
            return files;
        }

        [Test]
        public void opensTitledAtMinimumSize()
        {
            show(new ArrayList());
            Assert.AreEqual("RenderFarm Utility v2.5", form.Text);
            Assert.IsNotNull(find<PictureBox>("picHead").Image);
            Assert.IsNotNull(form.Icon);
            StatusStrip status = find<StatusStrip>("statusPanel");
            Assert.IsTrue(((ToolStripStatusLabel)status.Items["lblLink"]).IsLink);
            // The form must open at exactly its minimum size.
            Assert.AreEqual(form.MinimumSize, form.Size);
        }

        [Test]
        public void showsOneRowPerAssetThenFillers()
        {
            ArrayList files = new ArrayList();
            files.Add(new ATSObject("a", "c:\\maps\\wood.png", "wood.png", Constants.TextureState.OK));
            files.Add(new ATSObject("b", "c:\\maps\\gone.tga", "gone.tga", Constants.TextureState.MISSING));
            files.Add(new ATSObject("c", "c:\\maps\\sky.jpg", "sky.jpg", Constants.TextureState.SKIPPED));
            // An XrefScene sits in the same list, and its row must carry enable/disable buttons
            // instead of pick/skip.
            files.Add(new XrefScene("d", "c:\\scenes\\room.max", "room.max", Constants.TextureState.DISABLED_XREF));
            show(files);
            DataGridView grid = find<DataGridView>("atsOpsView");

            // Each state's row icon is matched by handle against the icon handle that MainForm
            // keeps in the matching private field.
            IntPtr[] icons = { (IntPtr)field("imgOkHicon"), (IntPtr)field("imgMissingHicon"),
                (IntPtr)field("imgSkippedHicon"), (IntPtr)field("imgDisableXrefHicon") };
            String[] names = { "wood.png", "gone.tga", "sky.jpg", "room.max" };
            String[] extensions = { ".png", ".tga", ".jpg", ".max" };
            for (int i = 0; i < 4; i++)
            {
                DataGridViewRow row = grid.Rows[i];
                Assert.AreEqual(icons[i], ((Icon)row.Cells[0].Value).Handle);
                // Column 1 shows the new file name rather than the full source path, and column 2
                // shows the extension taken from the source path.
                Assert.AreEqual(names[i], row.Cells[1].Value);
                Assert.AreEqual(extensions[i], row.Cells[2].Value);
                Assert.AreEqual(i < 3 ? "pick" : "enable", row.Cells[4].Value);
                Assert.AreEqual(i < 3 ? "skip" : "disable", row.Cells[5].Value);
            }

            // The rows after the four assets are fillers, each with no name and with its image
            // cell and both button cells hidden.
            Assert.Greater(grid.Rows.Count, 4);
            DataGridViewRow filler = grid.Rows[grid.Rows.Count - 1];
            Assert.IsNull(filler.Cells[1].Value);
            Assert.IsTrue(((DataGridViewDisableImageCell)filler.Cells[0]).Hide);
            Assert.IsTrue(((DataGridViewDisableButtonCell)filler.Cells[4]).Hide);
            Assert.IsTrue(((DataGridViewDisableButtonCell)filler.Cells[5]).Hide);
        }

        [Test]
        public void paintsIconsAndFillersWithoutButtons()
        {
            show(assets(2));
            DataGridView grid = find<DataGridView>("atsOpsView");
            Bitmap bitmap = new Bitmap(grid.Width, grid.Height);
            grid.DrawToBitmap(bitmap, new Rectangle(0, 0, grid.Width, grid.Height));

            // A filler's pick cell is plain white inside its grid lines: no button face.
            Rectangle pick = grid.GetCellDisplayRectangle(4, 3, false);
            pick.Inflate(-4, -4);
            for (int x = pick.Left; x < pick.Right; x++)
            {
                for (int y = pick.Top; y < pick.Bottom; y++)
                {
                    // The colours are compared through ToArgb because Color equality also compares
                    // the named state, and a GetPixel result never equals Color.White that way.
                    Assert.AreEqual(Color.White.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
                }
            }
        }

        [Test]
        public void unknownStateStopsRefresh()
        {
            show(assets(1));
            ArrayList files = assets(1);
            files.Add(new ATSObject("x", "x.png", "x.png", Constants.TextureState.FOUND));
            // setVisibleFiles takes the unhandled FOUND state without error; only refreshView must
            // fail.
            form.setVisibleFiles(files);
            // Assert.Throws<Exception> needs exactly System.Exception, so throwing a subclass
            // would fail the test.
            Exception e = Assert.Throws<Exception>(delegate { form.refreshView(); });
            Assert.AreEqual("Unknown texture status", e.Message);
        }

        [Test]
        public void selectionAndScrollStayAcrossRefresh()
        {
            show(assets(40));
            DataGridView grid = find<DataGridView>("atsOpsView");
            grid.Rows[5].Selected = true;
            // Row 5 and scroll index 10 both lie inside the 40 assets, so refreshView must restore
            // them rather than reset to the top.
            grid.FirstDisplayedScrollingRowIndex = 10;
            form.refreshView();
            Assert.IsTrue(grid.Rows[5].Selected);
            Assert.AreEqual(10, grid.FirstDisplayedScrollingRowIndex);
        }

        [Test]
        public void fillersFollowListAndWindowSize()
        {
            show(assets(1));
            DataGridView grid = find<DataGridView>("atsOpsView");
            // The baseline is one asset plus enough fillers to fill the grid at minimum size.
            int rows = grid.Rows.Count;
            Assert.Greater(rows, 1);

            form.setVisibleFiles(assets(3));
            form.refreshView();
            // Going from one to three assets leaves the total unchanged, because two assets
            // replace two fillers.
            Assert.AreEqual(rows, grid.Rows.Count);
            Assert.AreEqual("tex2.png", grid.Rows[2].Cells[1].Value);

            form.Height += 180;
            Application.DoEvents();
            // 180 more pixels of height must give exactly ten more rows, which means rows 18
            // pixels high.
            Assert.AreEqual(rows + 10, grid.Rows.Count);
            form.Height -= 180;
            Application.DoEvents();
            // Shrinking back removes the same ten fillers.
            Assert.AreEqual(rows, grid.Rows.Count);

            form.Width += 100;
            Application.DoEvents();
            Panel panel = find<Panel>("settingsPanel");
            // After a width change, the settings group box must be 22 pixels narrower than its
            // panel.
            Assert.AreEqual(panel.Width - 22, find<GroupBox>("settingsBox").Width);
        }

        private static void clickHeader(DataGridView grid, int column)
        {
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // Invokes the grid's protected OnColumnHeaderMouseClick by reflection with row index
            // -1, so the grid raises ColumnHeaderMouseClick as it would for a real header click.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new Object[] { new DataGridViewCellMouseEventArgs(column, -1, 5, 5, mouse) });
        }

        private static void assertNames(DataGridView grid, params String[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                // Checks only the first names.Length rows and ignores the filler rows below them.
                Assert.AreEqual(names[i], grid.Rows[i].Cells[1].Value);
            }
        }

        [Test]
        public void headerClickSortsAndSecondClickReverses()
        {
            ArrayList files = new ArrayList();
            files.Add(new ATSObject("b", "b.png", "b.png", Constants.TextureState.OK));
            // The upper-case "C.jpg" shows whether name sorting ignores case.
            files.Add(new ATSObject("c", "C.jpg", "C.jpg", Constants.TextureState.MISSING));
            files.Add(new ATSObject("a", "a.tga", "a.tga", Constants.TextureState.SKIPPED));
            show(files);
            DataGridView grid = find<DataGridView>("atsOpsView");

            clickHeader(grid, 1);
            assertNames(grid, "a.tga", "b.png", "C.jpg");
            Assert.AreEqual(SortOrder.Ascending, grid.Columns[1].HeaderCell.SortGlyphDirection);
            // A second click on the same column reverses the order and flips the glyph.
            clickHeader(grid, 1);
            assertNames(grid, "C.jpg", "b.png", "a.tga");
            Assert.AreEqual(SortOrder.Descending, grid.Columns[1].HeaderCell.SortGlyphDirection);

            clickHeader(grid, 0);
            // Column 0 sorts by status, MISSING then SKIPPED then OK, which gives C.jpg, a.tga,
            // b.png, and it clears the glyph on the name column.
            assertNames(grid, "C.jpg", "a.tga", "b.png");
            Assert.AreEqual(SortOrder.None, grid.Columns[1].HeaderCell.SortGlyphDirection);

            clickHeader(grid, 4);
            // A click on the button column leaves the order as it was.
            assertNames(grid, "C.jpg", "a.tga", "b.png");
        }

        [Test]
        public void areaComboWarnsForAnyAreaButView()
        {
            show(new ArrayList());
            ComboBox combo = find<ComboBox>("cmbArea");
            Label attention = find<Label>("lblAttention");
            PictureBox state = find<PictureBox>("picAreaState");
            String[] areas = { "View", "Selected", "Region" };

            // The lower-case "region" still selects "Region" at index 2, so matching ignores case.
            // Any area other than View shows the attention label and the imgEn picture.
            form.setAreaCombo(areas, "region");
            Assert.AreEqual(2, combo.SelectedIndex);
            Assert.IsTrue(attention.Visible);
            Assert.AreSame(field("imgEn"), state.Image);

            combo.SelectedIndex = 0;
            Assert.IsFalse(attention.Visible);
            Assert.AreSame(field("imgOk"), state.Image);

            // An area that is not in the list clears the selection and is not added, leaving three
            // items and index -1.
            form.setAreaCombo(areas, "Blowup");
            Assert.AreEqual(3, combo.Items.Count);
            Assert.AreEqual(-1, combo.SelectedIndex);
        }

        [Test]
        public void renderOutputShowsFileName()
        {
            show(new ArrayList());
            TextBox edit = find<TextBox>("edtOut");
            PictureBox state = find<PictureBox>("picRenderState");

            form.setRenderOutput("/renders/shot_01.exr");
            // Only the file-name part of the path is shown, and a non-empty path shows imgOk.
            Assert.AreEqual("shot_01.exr", edit.Text);
            Assert.AreSame(field("imgOk"), state.Image);

            form.setRenderOutput("");
            Assert.AreEqual("", edit.Text);
            Assert.AreSame(field("imgMissing"), state.Image);

            // makeOutputFilePicGood sets imgOk even while the output is empty.
            form.makeOutputFilePicGood();
            Assert.AreSame(field("imgOk"), state.Image);
        }

        [Test]
        public void progressShowsAndHidesTogether()
        {
            show(new ArrayList());
            StatusStrip status = find<StatusStrip>("statusPanel");
            form.setProgressbarVisible(true);
            Assert.IsTrue(status.Items["lblProgress"].Visible);
            Assert.IsTrue(status.Items["exportProgress"].Visible);
            form.setProgressbarVisible(false);
            Assert.IsFalse(status.Items["lblProgress"].Visible);
            Assert.IsFalse(status.Items["exportProgress"].Visible);
        }

        [Test]
        public void hostWindowOwnsTheForm()
        {
            Form host = new Form();
            host.Show();
            form = new MainForm("2.5");
            form.setVisibleFiles(new ArrayList());
            // HWNDWrapper wraps the host's raw handle, passed as a 64-bit number, and the form's
            // Owner must resolve back to the same Form object.
            form.Show(new HWNDWrapper(host.Handle.ToInt64()));
            Assert.AreSame(host, form.Owner);
            // Disposed here because tearDown disposes only form.
            host.Dispose();
        }
    }
}
