namespace velmelix
{
	using System;
	using System.Windows.Forms;
	using GMap.NET;

	/// <summary>
	/// Ticks which map objects are shown: a tick stores the object as active and draws it, no tick
	/// takes it off the map. A double click goes to the object.
	/// </summary>
	public partial class ShowHideMapObjects : Form
	{
		public dlgMapPositon gotoObject;
		bool filling;

		public ShowHideMapObjects()
		{
			InitializeComponent();
			filling = true;
			foreach (MapObject mo in MainForm.MapObjectList)
				clbObjects.Items.Add(mo.Name + " (" + mo.Type + ")", mo.Active);
			filling = false;
		}

		void clbObjects_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (filling) return;
			MapObject mo = MainForm.MapObjectList[e.Index];
			mo.Active = e.NewValue == CheckState.Checked;
			mapObjectsManage.editObject(mo);
			mapObjectsManage.RefreshMapObject(false, mo, e.Index);
		}

		void clbObjects_DoubleClick(object sender, EventArgs e)
		{
			if (clbObjects.SelectedIndex < 0) return;
			MapObject mo = MainForm.MapObjectList[clbObjects.SelectedIndex];
			gotoObject(mo.CenterPosition != PointLatLng.Empty ? mo.CenterPosition : OsmData.Middle(mo.Points), 13, true);
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
