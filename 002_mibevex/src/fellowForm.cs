namespace mibevex
{
	/// <summary>
	/// The borderless picture dialog of flowerForm, with the fellow picture; it closes on a click.
	/// </summary>
	public class fellowForm : flowerForm
	{
		public fellowForm()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fellowForm));
			this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
			this.Name = "fellowForm";
			this.Text = "Fellow";
		}
	}
}
