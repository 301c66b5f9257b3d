/*
 * Exercises MainForm: loading the Uis for a flow, and the fail and escape keys during a run of a
 * one-task free-hand flow. The constructor sets the working directory to the folder of the
 * assembly holding MainForm and sends result files to the temp folder. The helpers press keys by
 * invoking the protected OnKeyUp through reflection, find direct child controls by name, and poll
 * conditions while pumping messages with Application.DoEvents.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BlackBox.Core;
using BlackBox.Core.Tasks;
using BlackBox.Gui;
using Xunit;

namespace BlackBox.Gui.Tests
{
    public class MainFormTests
    {
        private static readonly XElement FreeHandFlow = XElement.Parse(
            "<flow name='Free-hand only'><task type='FreeHandDrawTestTask' name='Free-hand drawing'><ui name='FreeHandDrawTestUi' /></task></flow>");

        public MainFormTests()
        {
            // The working directory is set so relative paths resolve beside the assemblies.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(MainForm).Assembly.Location));
            TaskCommon.FileOutputPath = Path.GetTempPath();
        }

        [Fact]
        public void LoadUiAddsOneHiddenUiPerTaskTypeOfTheFlow()
        {
            using (MainForm form = new MainForm())
            {
                form.LoadUi(Model.Models["NW Touch 65"].FlowXML);

                Ui[] uis = form.Controls.OfType<Ui>().ToArray();
                // One Ui per distinct task type, in flow order, each hidden until its task runs.
                Assert.Equal(new[] { typeof(ContinueModuleTask), typeof(BaseDrawTestTask), typeof(CyclopsCalibrationTask), typeof(FreeHandDrawTestTask) },
                    uis.Select(ui => ui.OwnedTaskType));
                Assert.All(uis, ui => Assert.False(((Control)ui).Visible));
            }
        }

        [Fact]
        public void FailKeyShowsTheFailFormWhoseOkLetsTheRunEndFailed()
        {
            using (MainForm form = StartFreeHandRun())
            {
                Press(form, Keys.F);
                PassFailForm failForm = null;
                // The assignment inside the condition keeps the visible PassFailForm found by the
                // last poll.
                WaitUntil(() => (failForm = Application.OpenForms.OfType<PassFailForm>().FirstOrDefault(f => f.Visible)) != null);
                Assert.Contains("The operator failed the free-hand drawing.", failForm.Controls.OfType<Label>().Select(l => l.Text));

                failForm.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();

                // Start showing again marks the end of the run; the task label then holds the fail
                // text from LanguageManager.
                WaitUntil(() => Control(form, "btnStart").Visible);
                Assert.Equal(LanguageManager.Instance.GetText("ResultFail"), Control(form, "lblTask").Text);
                form.Close();
            }
        }

        [Fact]
        public void EscapeNotTakenByTheUiAbortsTheRun()
        {
            using (MainForm form = StartFreeHandRun())
            {
                Press(form, Keys.Escape);

                WaitUntil(() => Control(form, "btnStart").Visible);
                Assert.Equal(LanguageManager.Instance.GetText("ResultAbort"), Control(form, "lblTask").Text);
                form.Close();
            }
        }

        /// <summary>
        /// Shows the station with the free-hand flow, presses Start and waits for the task's Ui.
        /// </summary>
        private static MainForm StartFreeHandRun()
        {
            MainForm form = new MainForm(new ExecutionEnvironment(Flow.Load(FreeHandFlow)), false);
            form.LoadUi(FreeHandFlow);
            form.Show();
            ((Button)Control(form, "btnStart")).PerformClick();
            // LoadUi loads the Uis from BlackBox.Gui.dll by path, so they are found by their task type
            WaitUntil(() => ((Control)form.Controls.OfType<Ui>().Single(ui => ui.OwnedTaskType == typeof(FreeHandDrawTestTask))).Visible);
            return form;
        }

        private static void Press(Form form, Keys key)
        {
            // OnKeyUp is protected, so it is called through reflection, as if the operator had
            // released the key on the form.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        private static Control Control(Form form, string name)
        {
            // Single fails unless exactly one direct child has the name; nested controls are not
            // searched.
            return form.Controls.Find(name, false).Single();
        }

        private static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Fails after 10 s; DoEvents pumps pending messages so work posted to the form can
                // run between checks.
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
