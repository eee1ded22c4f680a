// Stand-in for Microsoft Word's window: the command bars as a menu, and the active document's
// text in an editable box whose caret is the selection.
using System;
using System.Linq;
using System.Windows.Forms;

namespace WordHost
{
    public class MainWindow : Form
    {
        private readonly Application word;
        private readonly MenuStrip menu = new MenuStrip();
        /// <summary>
        /// Unlike Word, which shows formatting and page layout, the document here is one plain
        /// string in a TextBox.
        /// </summary>
        private readonly TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, AcceptsReturn = true };

        public MainWindow(Application word)
        {
            this.word = word;
            Text = "Word";
            Width = 800;
            Height = 600;
            foreach (Popup popup in word.CommandBars.Items.SelectMany(b => b.Controls.Items).OfType<Popup>().Where(p => p.Visible))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(popup.Caption);
                item.DropDownItems.Add("-");
                // Captions and Enabled are read anew each time the menu opens.
                item.DropDownOpening += (s, e) =>
                {
                    item.DropDownItems.Clear();
                    foreach (Button button in popup.Controls.Items.OfType<Button>().Where(b => b.Visible))
                    {
                        Button picked = button;
                        ToolStripItem entry = item.DropDownItems.Add(button.Caption, null, (o, a) => picked.Execute());
                        entry.Enabled = button.Enabled;
                    }
                };
                menu.Items.Add(item);
            }
            box.TextChanged += (s, e) => word.Active.Text = box.Text;
            box.KeyUp += (s, e) => word.Active.Caret = box.SelectionStart;
            box.MouseUp += (s, e) => word.Active.Caret = box.SelectionStart;
            word.Changed += ShowActive;
            Controls.Add(box);
            Controls.Add(menu);
            MainMenuStrip = menu;
            ShowActive();
        }

        private void ShowActive()
        {
            Document active = word.Active;
            box.Text = active.Text;
            box.SelectionStart = Math.Min(active.Caret, box.Text.Length);
            Text = (active.Path ?? "Document") + " - Word";
        }
    }
}
