namespace mibevex
{
    /// <summary>
    /// A flange ring: outer and inner diameter in, the cutting program (the hole first, then the
    /// rim) written to tmp.nc; divideCirForm's ring without the segment cuts.
    /// </summary>
    public class flangeForm : divideCirForm
    {
        public flangeForm()
        {
            this.segmented = false;
            this.Label4.Visible = false;
            this.nTextBox.Visible = false;
            this.ClientSize = new System.Drawing.Size(352, 112);
            this.Name = "flangeForm";
            this.Text = "法兰";
        }
    }
}
