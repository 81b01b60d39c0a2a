using System.Windows.Forms;

namespace XiuxianSaveLock
{
    /// <summary>
    /// 设置窗口。Its button, btn_setting, is hidden in the designer, so no user opens it; it holds
    /// only what btn_setting_Click uses.
    /// </summary>
    public class SettingForm : Form
    {
        public bool IsSetting { get; set; }

        public SettingForm(ConfigHelper config)
        {
        }
    }
}
