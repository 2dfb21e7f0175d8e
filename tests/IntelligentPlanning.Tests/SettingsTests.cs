/*
 * Opens FrmSystem against GlobalParaConfig.xml beside the test assembly, ticks its check boxes and
 * fires the private OK handler. It then checks both the AppInfo flags and the file that a reopened
 * form reads. Each test writes or deletes the file first, so neither depends on what the other
 * left behind.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace IntelligentPlanning.Tests
{
    public class SettingsTests
    {
        static readonly string file = Path.Combine(CommFunc.getDllPath(), "GlobalParaConfig.xml");

        static FrmSystem Open()
        {
            FrmSystem form = new FrmSystem();
            form.Show();
            return form;
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            Ui.Run(() =>
            {
                // Deleting the file makes the form start with no saved settings.
                File.Delete(file);
                FrmSystem form = Open();
                form.Get<CheckBox>("CB_isSound").Checked = true;
                form.Get<CheckBox>("CB_isTips").Checked = false;
                form.Fire("Ckb_Ok_Click");
                form.Close();
                Assert.True(AppInfo.PlaySound);
                Assert.False(AppInfo.PlayHint);
                // The save confirmation is still on label1 after the form has closed.
                Assert.Equal("设置保存成功", form.Get<Label>("label1").Text);

                // A fresh form must load the saved values, not the ones left on the first
                // instance.
                FrmSystem again = Open();
                Assert.True(again.Get<CheckBox>("CB_isSound").Checked);
                Assert.False(again.Get<CheckBox>("CB_isTips").Checked);
                again.Close();
            });
        }

        [Fact]
        public void AFileWithoutDarkRedLoadsTheOtherBoxesAndGainsTheNode()
        {
            Ui.Run(() =>
            {
                // A file with only the sound and alarm nodes still loads. Saving with dark red
                // ticked adds DarkRedMessage and keeps AlarmMessage.
                File.WriteAllText(file, "<Configure><SoundMessage>False</SoundMessage><AlarmMessage>True</AlarmMessage></Configure>");
                FrmSystem form = Open();
                Assert.False(form.Get<CheckBox>("CB_isSound").Checked);
                Assert.True(form.Get<CheckBox>("CB_isTips").Checked);
                form.Get<CheckBox>("CB_DarkRed").Checked = true;
                form.Fire("Ckb_Ok_Click");
                form.Close();
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                Assert.Equal("True", doc.SelectSingleNode("Configure/DarkRedMessage").InnerText);
                Assert.Equal("True", doc.SelectSingleNode("Configure/AlarmMessage").InnerText);
                Assert.True(AppInfo.DarkRed);
            });
        }
    }
}
