namespace mibevex
{
    /// <summary>
    /// saw2: saw1 with arc teeth, which need no depth.
    /// </summary>
    public class cirSaw2Form : cirSawForm
    {
        public cirSaw2Form()
        {
            this.arcTeeth = true;
            this.Label3.Visible = false;
            this.hTextBox.Visible = false;
            this.Name = "cirSaw2Form";
            this.Text = "saw2";
        }
    }
}
