using System;
using System.Windows.Forms;

namespace XiuxianSaveLock
{
    /// <summary>
    /// 选择文件夹对话框
    /// </summary>
    public class FolderSelectDialog
    {
        /// <summary>
        /// The folder chosen by the last ShowDialog that returned true.
        /// </summary>
        public string FileName { get; private set; }

        public bool ShowDialog(IntPtr owner)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(Control.FromHandle(owner)) != DialogResult.OK)
                {
                    return false;
                }

                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
