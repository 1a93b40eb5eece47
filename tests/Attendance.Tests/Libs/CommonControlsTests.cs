/*
 * Tests the ElvaRio.CommonControls pieces: AdjustImage's grayscale and brightness on a small
 * bitmap with a keyed corner, a disabled RoundRectButton painting that image gray, NumericTextBox
 * grouping and key filtering, and DataGridViewEx's Enter navigation. The nested subclasses Box and
 * Grid expose the protected OnKeyPress and ProcessDialogKey so the tests can feed keys directly.
 * Colour checks go through Near, which allows 2 either way for rounding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElvaRio.CommonControls;
using Xunit;

namespace Attendance.Tests.Libs
{
    public class CommonControlsTests
    {
        // Top-left pixel blue, the rest (200,100,50): the recoloured top-left colour is the key.
        static Bitmap Sample()
        {
            Bitmap bmp = new Bitmap(4, 4);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(200, 100, 50));
            bmp.SetPixel(0, 0, Color.Blue);
            return bmp;
        }

        static void Near(int expected, int actual) { Assert.InRange(actual, expected - 2, expected + 2); }

        [Fact]
        public void AdjustImage_grays_and_brightens_and_clears_the_key_colour()
        {
            Bitmap gray = (Bitmap)AdjustImage.MakeGrayscale(Sample(), Color.Transparent);
            Color c = gray.GetPixel(2, 2);
            // 124 is the luminance of (200,100,50): 0.299·200 + 0.587·100 + 0.114·50 = 59.8 + 58.7
            // + 5.7 ≈ 124; the key pixel ends up fully transparent.
            Near(124, c.R); Near(124, c.G); Near(124, c.B);
            Assert.Equal(255, c.A);
            Assert.Equal(0, gray.GetPixel(0, 0).A);

            Bitmap hover = (Bitmap)AdjustImage.AdjustBrightness(Sample(), 30, Color.Transparent);
            c = hover.GetPixel(2, 2);
            // +30 is added to each channel, so 200,100,50 becomes 230,130,80; the −35 below gives
            // 165,65,15.
            Near(230, c.R); Near(130, c.G); Near(80, c.B);
            Assert.Equal(0, hover.GetPixel(0, 0).A);

            // Callers pass Color.Empty: no opaque colour is cleared.
            Bitmap pressed = (Bitmap)AdjustImage.AdjustBrightness(Sample(), -35, Color.Empty);
            c = pressed.GetPixel(2, 2);
            Near(165, c.R); Near(65, c.G); Near(15, c.B);
            Assert.Equal(255, pressed.GetPixel(0, 0).A);
        }

        [Fact]
        public void Disabled_RoundRectButton_paints_its_image_grayed()
        {
            using (Form form = new Form())
            {
                RoundRectButton button = new RoundRectButton();
                button.BackgroundImage = Sample();
                button.UseColorAdjustment = true;
                button.TransparentKey = Color.Empty;
                button.Enabled = false;
                form.Controls.Add(button);
                // Showing the form creates the handle before DrawToBitmap; the centre pixel is
                // expected to show the same 124 gray that MakeGrayscale gives.
                form.Show();
                using (Bitmap shot = new Bitmap(button.Width, button.Height))
                {
                    button.DrawToBitmap(shot, new Rectangle(0, 0, button.Width, button.Height));
                    Color c = shot.GetPixel(button.Width / 2, button.Height / 2);
                    Near(124, c.R); Near(124, c.G); Near(124, c.B);
                }
            }
        }

        class Box : NumericTextBox
        {
            public KeyPressEventArgs Press(char key)
            {
                // Calling OnKeyPress directly runs the box's filtering and returns the args, so
                // the test can read Handled and KeyChar.
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return e;
            }
        }

        [Fact]
        public void NumericTextBox_groups_the_Nepali_way()
        {
            Box box = new Box();
            box.Text = "1234567";
            // Grouping is three digits at the right and then pairs: 1234567 becomes 12,34,567.
            Assert.Equal("12,34,567", box.Text);
            box.Text = "-1234567";
            Assert.Equal("-12,34,567", box.Text);
            // Text that is not a number is refused, and the previous value stays.
            box.Text = "abc";
            Assert.Equal("-12,34,567", box.Text);
            // With four integer digits both styles give 1,234; the 2 pads .5 to .50.
            Assert.Equal("1,234.50", NumericTextBox.GetFormattedText("1234.5", NumericTextBox.ThousandSeparaterTypes.Nepali, 2));
            Assert.Equal("1,234,567", NumericTextBox.GetFormattedText("1234567", NumericTextBox.ThousandSeparaterTypes.English, 0));
        }

        [Fact]
        public void NumericTextBox_rejects_keys_that_make_no_valid_number()
        {
            Box box = new Box();
            box.Text = "";
            // A letter comes back with KeyChar set to '\0'.
            Assert.Equal('\0', box.Press('a').KeyChar);
            Assert.False(box.Press('5').Handled);
            Assert.False(box.Press('-').Handled);
            Assert.True(box.Press('.').Handled);      // an Integer box takes no point
            box.MaxValue = 100;
            box.Text = "99";
            // With the caret at the end, '9' would make 999.
            box.SelectionStart = 2;
            Assert.True(box.Press('9').Handled);      // 999 is above MaxValue
            // Backspace passes even at the limit.
            Assert.False(box.Press('\b').Handled);
        }

        class Grid : DataGridViewEx
        {
            public void Enter() { ProcessDialogKey(Keys.Return); }
        }

        [Fact]
        public void DataGridViewEx_Enter_moves_to_the_next_editable_cell()
        {
            using (Form form = new Form())
            {
                Grid grid = new Grid();
                // With no new-row line the grid has exactly the two added rows, so Enter past
                // column 2 of row 0 lands in row 1.
                grid.AllowUserToAddRows = false;
                grid.Columns.Add("a", "A");
                grid.Columns.Add("b", "B");
                grid.Columns.Add("c", "C");
                grid.Columns[0].ReadOnly = true;
                grid.Rows.Add(2);
                form.Controls.Add(grid);
                form.Show();
                // The start is column 1 because column 0 is read-only.
                grid.CurrentCell = grid[1, 0];
                grid.Enter();
                Assert.Equal(new Point(2, 0), grid.CurrentCellAddress);
                grid.Enter();   // wraps past the read-only first column
                Assert.Equal(new Point(1, 1), grid.CurrentCellAddress);
            }
        }
    }
}
