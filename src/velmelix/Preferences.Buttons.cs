/*
 * Handlers for the preferences dialog's buttons. The OK handler copies every control's value into
 * static settings on MainForm, reloads favourites and closes the form. The two license-info
 * handlers open a rich-text note from the application folder in an InfoForm. A further handler
 * hands the routing service's web address to an opener.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	public partial class Preferences : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is null when the designer created no container-owned components, so it is
			// only disposed when present and disposing is true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Fields are written straight from the controls with no staging, so a conversion that
		/// throws partway through leaves the fields before it already changed.
		/// </summary>
		void btnOk_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MainForm.imagesFolder = txbPicturesFolder.Text;
			// FolderExists is called with both flags true. If it returns false, only a message is
			// shown, and the path is stored and the handler goes on.
			if (!general.FolderExists(MainForm.imagesFolder, true, true))	ValteLor.infoBox.Display("The folder: " + MainForm.imagesFolder + " cannot be created.");
			MainForm.tracksFolder = txbTracksFolder.Text;
			if (!general.FolderExists(MainForm.tracksFolder, true, true))	ValteLor.infoBox.Display("The folder: " + MainForm.tracksFolder + " cannot be created.");
			MainForm.favouritesFolder = txbFavouritesFolder.Text;
			if (!general.FolderExists(MainForm.favouritesFolder, true, true))	ValteLor.infoBox.Display("The folder: " + MainForm.favouritesFolder + " cannot be created.");
			MainForm.UseLastImagesFolder = chkLastUsedImageFolder.Checked;
			MainForm.UseLastTracksFolder = chkLastUsedTracksFolder.Checked;
			MainForm.UseLastFavouritesFolder = chkLastUsedFavouritesFolder.Checked;
			
			// The radio buttons map to 1, 2 and 3. If none is checked, pageOrientation keeps its
			// previous value.
			if (rbnOrientationPortrait.Checked) MainForm.pageOrientation = 1;
			if (rbnOrientationLandscape.Checked) MainForm.pageOrientation = 2;
			if (rbnOrientationAuto.Checked) MainForm.pageOrientation = 3;
			
			MainForm.marginsSameSize = chkAllSameSize.Checked;
			// Margins are stored as raw text and are not parsed here.
			MainForm.marginLtxt = txbMarginLeft.Text;
			MainForm.marginRtxt = txbMarginRight.Text;
			MainForm.marginTtxt = txbMarginTop.Text;
			MainForm.marginBtxt = txbMarginBottom.Text;

			MainForm.startMaximized = chkStartMax.Checked;
		
			MainForm.showEarthButton = chkShowEarthButton.Checked;
			
			MainForm.UseCompatibilityMode = chkCompatibilityMode.Checked;

			MainForm.ShowScaleRuler = chkShowRuler.Checked;
			
			MainForm.autoZoomToSelection = chkAutoZoomSelection.Checked;
			MainForm.autoZoomToRoute = chkAutoZoomRoute.Checked;
			
			MainForm.showTips = chkShowTips.Checked;
			
			MainForm.ShowHowToTips = chkShowHowToTips.Checked;
			
			MainForm.ActivateWindowOnMouseHover = chkActivateOnMouseHover.Checked;

			MainForm.useRoutingMapQuestPed = chkRoutingMapQuestPed.Checked;
			MainForm.useRoutingMapQuestBic = chkRoutingMapQuestBic.Checked;
			MainForm.useRoutingMapQuestCar = chkRoutingMapQuestCar.Checked;
			MainForm.useRoutingMapQuestCarShortest = chkRoutingMapQuestCarShort.Checked;
			MainForm.KeyMapQuestRouting = txbMapquestRoutingKey.Text;
			
			MainForm.useRoutingGooglePed = chkRoutingGooglePed.Checked;
			MainForm.useRoutingGoogleBic = chkRoutingGoogleBic.Checked;
			MainForm.useRoutingGoogleCar = chkRoutingGoogleCar.Checked;
			
			MainForm.useRoutingORSPed = chkRoutingORSPed.Checked;
			MainForm.useRoutingORSBic = chkRoutingORSBic.Checked;
			MainForm.useRoutingORSCar = chkRoutingORSCar.Checked;
			MainForm.KeyORSRouting = txbORSRoutingKey.Text;
			
			MainForm.zoomToMouse = chkZoomToMouse.Checked;
			MainForm.markerSize = (int)spnSize.Value;
			
			// Any state other than the km button being checked, including no unit button checked,
			// stores "imperial".
			if (rbnUnitKm.Checked) MainForm.LengthUnit = "metric";
			else MainForm.LengthUnit = "imperial";

			MainForm.autoRetrieveElevation = chkAutoRetrieveElevation.Checked;
				
			MainForm.confirmCloseIfUnsavedData = chkConfirmTrackClose.Checked;		

			MainForm.josmInstallFolder = txbJosmFolder.Text;

			// The quickMap indexes come from fields of this form set elsewhere, not from a control
			// read here.
			MainForm.quickmap1 = quickMap1Index;
			MainForm.quickmap2 = quickMap2Index;
			MainForm.quickmap3 = quickMap3Index;
			MainForm.quickmap4 = quickMap4Index;
			
			// The selected item's text must exactly match a MapCenterMarkerStyles member name.
			// With no selection, SelectedItem is null and ToString throws.
			MainForm.MapCenterMarkerStyle = (GMap.NET.WindowsForms.MapCenterMarkerStyles)Enum.Parse(typeof(GMap.NET.WindowsForms.MapCenterMarkerStyles),cmbMapCenterMarkerType.SelectedItem.ToString());
			MainForm.MapCenterMarkerSize = (int)numMapCenterMarkerSize.Value;
			MainForm.MapCenterMarkerLineWidth = (int)numMapCenterMarkerLineWidth.Value;
			MainForm.MapCenterMarkerColor = pxbMapCenterMarkerColor.BackColor;
			
			MainForm.MapMagnifierZoom = Convert.ToDouble(cmbMagnify.Text);
			
			MainForm.defaultMarkerColor = pxbOsmDefaultMarkerColor1.BackColor;
			MainForm.defaultMarkerColor2 = pxbOsmDefaultMarkerColor2.BackColor;
			
			MainForm.DefaultTrackColor = pxbTrackColor.BackColor;
			
			MainForm.ShowTagInfoBox = chkShowTagWindow.Checked;
			MainForm.ShowTagInfoBoxAuto = chkShowTagWindowAuto.Checked;
			
			MainForm.ShowOsmCenterOnWays = chkShowOsmCenterOnWays.Checked;
			
			// Non-integer text in either width box throws a FormatException, and the form then
			// stays open.
			MainForm.PolylineStrokeWidth = Convert.ToInt32(cmbPolylineLineWidth.Text);
			MainForm.PolygonStrokeWidth = Convert.ToInt32(cmbPolygonLineWidth.Text);
			
			MainForm.PolygonFillTransparency = trkFillTransparency.Value;
			
			MainForm.ShowDegreesGrid = chkShowGrid.Checked;
			
			// KeepMapOnTop is reset to false on every OK, whatever its earlier value.
			MainForm.KeepMapOnTop = false;
			
			// Favourites are reloaded after the new folder settings are stored, so the reload sees
			// the updated values.
			db_manage.readFavourites(1, 0, -1);
			Close();
		}
		void btnMapquestLicenseInfo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The note file is looked up in the executable's folder. If it is missing, a message
			// is shown and no form opens.
			string fileName = Application.StartupPath + "\\" + "Mapquest note.rtf";
			if (!System.IO.File.Exists(fileName)) { ValteLor.infoBox.Display("Cannot find info file"); return; }
			InfoForm frm = new InfoForm(fileName);
			// ShowDialog blocks this handler until the info window closes.
			frm.ShowDialog();			
		}
		void btnORSLicenseInfo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string fileName = Application.StartupPath + "\\" + "ORS note.rtf";
			if (!System.IO.File.Exists(fileName)) { ValteLor.infoBox.Display("Cannot find info file"); return; }
			InfoForm frm = new InfoForm(fileName);
			frm.ShowDialog();			
		}
		void btnGetORSLicenseKey_Click(object sender, EventArgs e)
		{
			InternetConnection.OpenLink("https://api.openrouteservice.org/");
		}
	}
}
