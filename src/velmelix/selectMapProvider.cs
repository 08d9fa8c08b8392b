namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// Lets the user pick one map source. returnIndex is the chosen provider's Index, or -1 when
	/// the dialog is closed without a choice.
	/// </summary>
	public partial class selectMapProvider : Form
	{
		public int returnIndex = -1;
		List<jmMapProvider> providers;

		public selectMapProvider(List<jmMapProvider> p_providers, int p_currentIndex)
		{
			InitializeComponent();
			providers = p_providers;
			foreach (jmMapProvider mp in providers)
			{
				lstProviders.Items.Add(mp.Name);
				if (mp.Index == p_currentIndex) lstProviders.SelectedIndex = lstProviders.Items.Count - 1;
			}
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			if (lstProviders.SelectedIndex < 0) return;
			returnIndex = providers[lstProviders.SelectedIndex].Index;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
