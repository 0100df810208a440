/*
 * Lets other threads update gauges and control text. Each method checks whether the control needs
 * cross-thread invocation and, if so, calls itself again through form.Invoke, which blocks the
 * caller until the form's thread runs it; there the check is false and the value is written
 * directly.
 */
using System.Data.SQLite;
using System.Windows.Forms;

namespace TallaRo
{
    public static class fpCross
    {
        /// <summary>
        /// These signatures match the public methods so each method can wrap itself for Invoke.
        /// </summary>
        private delegate void SetGaugeCallback(Form f, AGauge ctrl, double num);
        private delegate void SetTextCallback(Form f, Control ctrl, string text);
        private delegate void AppendTextCallback(Form f, Control ctrl, string text);

        public static void SetGauge(Form form, AGauge ctrl, double num)
        {
            if (ctrl.InvokeRequired)
            {
                SetGaugeCallback d = new SetGaugeCallback(SetGauge);
                form.Invoke(d, new object[] { form, ctrl, num });
            }
            else
            {
                // The cast narrows the double, dropping digits past about seven significant
                // figures.
                ctrl.Value = (float) num;
            }
        }

        public static void SetText(Form form, Control ctrl, string text)
        {
            if (ctrl.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                form.Invoke(d, new object[] { form, ctrl, text });
            }
            else
            {
                ctrl.Text = text;
            }
        }

        public static void AppendText(Form form, Control ctrl, string text)
        {
            if (ctrl.InvokeRequired)
            {
                AppendTextCallback d = new AppendTextCallback(AppendText);
                form.Invoke(d, new object[] { form, ctrl, text });
            }
            else
            {
                // Reading and writing happen together on the owning thread, so text appended from
                // several threads comes out whole.
                ctrl.Text = ctrl.Text + text;
            }
        }
    }
}
