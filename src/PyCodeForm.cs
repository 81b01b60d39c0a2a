using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace XiuxianSaveLock
{
    /// <summary>
    /// PY码窗口：one tab per list in PyCode, in the order the file declares them, each a read-only
    /// table of code and reward.
    /// </summary>
    public class PyCodeForm : Form
    {
        public PyCodeForm()
        {
            Text = "PY码";
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.Manual;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (FieldInfo field in typeof(PyCode).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var table = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
                table.Columns.Add("代码", 360);
                table.Columns.Add("奖励", 240);

                // 奖励不含英文逗号，所以在最后一个英文逗号处分开
                foreach (string entry in (List<string>)field.GetValue(null))
                {
                    int comma = entry.LastIndexOf(',');
                    table.Items.Add(new ListViewItem(new[] { entry.Substring(0, comma), entry.Substring(comma + 1) }));
                }

                var page = new TabPage(field.Name);
                page.Controls.Add(table);
                tabs.TabPages.Add(page);
            }

            Controls.Add(tabs);
        }
    }
}
