// Stand-in for the AGauge dial-gauge control, which no registry here serves: it keeps the
// Value that fpCross.SetGauge sets and shows it as its text, with no dial.
using System.Windows.Forms;

namespace TallaRo
{
    public class AGauge : Label
    {
        private float value;

        public float Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Text = value.ToString();
            }
        }
    }
}
