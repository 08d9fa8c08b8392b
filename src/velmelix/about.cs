namespace velmelix
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Program name, version, website and the libraries and services the program uses.
	/// </summary>
	public partial class about : Form
	{
		const string website = "https://www.mapmaker.example/velmelix";

		public about()
		{
			InitializeComponent();
			lblProduct.Text = Program.ProductName;
			lblVersion.Text = "Version " + Program.AppVersion;
			lnkWebsite.Text = website;
		}

		void LnkWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			InternetConnection.OpenLink(website);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
