/*
 * Joins two tracks into one. Preview finds the two tracks whose ends fall inside the map
 * selection, orders and flips their points so the ends in the selection meet, and draws the result
 * on the points overlay. Merge then puts the joined track in the first track's slot in
 * MainForm.TrackList, removes the second track, and asks the caller through DoSomething to
 * refresh. Preview must run before Merge, because only prepare fills the indices and point list
 * that btnMerge_Click uses. setButtonStates keeps the buttons in step with that state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET;
using System.Drawing.Drawing2D;

namespace velmelix
{
    public partial class Merge2tracks : Form
    {
        /// <summary>
        /// Set by the code that opens the form. It receives command strings ("unlockTracks",
        /// "refreshTracks", "unMagnify") that the caller acts on.
        /// </summary>
        public dlgDoAnything DoSomething;
        /// <summary>
        /// Static, so its value outlives a single dialog instance. For that reason setButtonStates
        /// also checks resultTrackPoints, which starts empty in every new instance.
        /// </summary>
        public static Track MergedTrack { get; set; }

        /// <summary>
        /// These hold the tracks' Index values and are later used directly as positions in
        /// MainForm.TrackList.
        /// </summary>
        private int t1TrackIndex;
        private int t2TrackIndex;

        List<TrackPoint> resultTrackPoints = new List<TrackPoint>();

        public Merge2tracks()
        {
            InitializeComponent();
            setButtonStates();
        }

        /// <summary>
        /// Finds the two tracks with ends in the selected area, builds the joined point list and
        /// shows a preview. Warning boxes cover a refused unlock and a selection that does not
        /// match.
        /// </summary>
        private void prepare()
        {
            if (MainForm.drawLock)
            {
                DialogResult a = (ValteLor.infoBox.Display("All tracks are locked for editing.\nDo you want to unlock the tracks?", "Tracks are locked", "Yes", "No"));
                if (a != DialogResult.Yes) { return; }
                DoSomething.Invoke("unlockTracks");
            }
            // Each track adds one entry to fTrks if its start or end lies in the area, while found
            // counts every end that lies in it.
            bool startMatch = false; 
            int found = 0;
            int n = 0;
            bool bothFound = false;
            List<Track> fTrks = new List<Track>();
            // A track with both ends in the area adds 2 to found but appears in fTrks only once,
            // so the test below rejects it.
            foreach (Track trk in MainForm.TrackList)
            {
               n = trk.UniqueId;
                bothFound = false;
                if (MainForm.MainMapSelectedArea.Contains(trk.TrackPoints[0].Position))
                {
                    found++;
                    fTrks.Add(trk);
                    bothFound = true;
                }
                if (MainForm.MainMapSelectedArea.Contains(trk.TrackPoints[trk.TrackPoints.Count-1].Position))
                {
                    found++;
                    if (!bothFound) { fTrks.Add(trk); }
                }
            }
            // The selection passes only if it holds exactly two tracks with one end each, and no
            // other track end.
            if (fTrks.Count != 2 || found != 2)
            {
                ValteLor.infoBox.Display("The selected area does not contain 2 start/end points of 2 tracks");
                return;
            }
            Track t1 = fTrks[0];
            Track t2 = fTrks[1];
            t1TrackIndex = t1.Index;
            t2TrackIndex = t2.Index;

            PointLatLng t1StartP = t1.TrackPoints[0].Position;
            PointLatLng t1EndP = t1.TrackPoints[t1.TrackPoints.Count-1].Position;
            PointLatLng t2StartP = t2.TrackPoints[0].Position;
            PointLatLng t2EndP = t2.TrackPoints[t2.TrackPoints.Count-1].Position;

            // The four branches pick the join. The first track goes in the order that ends at the
            // selection, and the second in the order that starts there. Example: t1 runs A to B
            // and t2 runs C to D, with B and D in the area. The first branch gives A..B followed
            // by D..C, with t2 reversed.
            resultTrackPoints = new List<TrackPoint>();
            startMatch = false;
            if (MainForm.MainMapSelectedArea.Contains(t1EndP))
            {
                resultTrackPoints.AddRange(t1.TrackPoints);
                if (MainForm.MainMapSelectedArea.Contains(t2StartP))
                {
                    resultTrackPoints.AddRange(t2.TrackPoints);
                }
                else
                {
                    resultTrackPoints.AddRange(invertTrackPointsList(t2.TrackPoints));
                }
                startMatch = true;
            }
            // Reached when t1's end is outside the area, so t1's start is the end inside it.
            if (!startMatch)
            {
                if (MainForm.MainMapSelectedArea.Contains(t2EndP))
                {
                    resultTrackPoints.AddRange(t2.TrackPoints);
                    if (MainForm.MainMapSelectedArea.Contains(t1StartP))
                    {
                        resultTrackPoints.AddRange(t1.TrackPoints);
                    }
                    else
                    {
                        resultTrackPoints.AddRange(invertTrackPointsList(t1.TrackPoints));
                    }
                    startMatch = true;
                }
            }
            if (!startMatch)
            {
                if (MainForm.MainMapSelectedArea.Contains(t1StartP))
                {
                    resultTrackPoints.AddRange(invertTrackPointsList(t1.TrackPoints));
                    if (MainForm.MainMapSelectedArea.Contains(t2StartP))
                    {
                        resultTrackPoints.AddRange(t2.TrackPoints);
                    }
                    else
                    {
                        resultTrackPoints.AddRange(invertTrackPointsList(t2.TrackPoints));
                    }
                    startMatch = true;
                }
            }
            if (!startMatch)
            {
                if (MainForm.MainMapSelectedArea.Contains(t2StartP))
                {
                    resultTrackPoints.AddRange(invertTrackPointsList(t2.TrackPoints));
                    if (MainForm.MainMapSelectedArea.Contains(t1StartP))
                    {
                        resultTrackPoints.AddRange(t1.TrackPoints);
                    }
                    else
                    {
                        resultTrackPoints.AddRange(invertTrackPointsList(t1.TrackPoints));
                    }
                    startMatch = true;
                }
            }

            //create merged track using points from both tracks

            MergedTrack = new Track(resultTrackPoints, "");


            // display names and descriptions.

            txbT1Name.Text = t1.Name;
            txbT2Name.Text = t2.Name;
            txbT1Description.Text = t1.Description;
            txbT2Description.Text = t2.Description;

            // show result round trip points in overlay.

            Track dsp = MergedTrack.TrackClone();
            // The dashed orange clone marks the preview only. btnMerge_Click later clears the
            // whole overlay to remove it.
            Pen pe = new Pen(Color.DarkOrange, 5);
            pe.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            dsp.Stroke = pe;
            MainForm.ovlPointsOverRoutes.Routes.Add(dsp);


            setButtonStates();

            return;
        }

        /// <summary>
        /// Builds a new list in reverse order that holds the same TrackPoint objects. Renumbering
        /// them later therefore changes the source tracks' points too. An empty input gives an
        /// empty list.
        /// </summary>
        public static List<TrackPoint> invertTrackPointsList(List<TrackPoint> p_list)
        {
            List<TrackPoint> result = new List<TrackPoint>();
            for (int p = p_list.Count - 1; p >= 0; p--)
                {
                result.Add(p_list[p]);
            }
            return result;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrepare_Click(object sender, EventArgs e)
        {
            prepare();
        }

        private void btnCopyT1Name_Click(object sender, EventArgs e)
        {
            txbNewName.Text = txbT1Name.Text;
        }

        private void btnCopyT2Name_Click(object sender, EventArgs e)
        {
            txbNewName.Text = txbT2Name.Text;
        }

        private void btnCopyT1Desc_Click(object sender, EventArgs e)
        {
            txbNewTrackDescription.Text = txbT1Description.Text;
        }

        private void btnCopyT2Desc_Click(object sender, EventArgs e)
        {
            txbNewTrackDescription.Text = txbT2Description.Text;
        }

        /// <summary>
        /// Each Copy button is enabled only while its source text box is not empty. The boxes are
        /// filled only by prepare and emptied by resetWindow.
        /// </summary>
        private void setButtonStates()
        {
            // Merge is enabled only after a preview in this dialog built a track with nonzero distance.
            // resetWindow installs an empty track rather than null.
            if (MergedTrack == null || MergedTrack.Distance == 0 || resultTrackPoints.Count == 0)
             {
                btnMerge.Enabled = false;
             }
            else
            {
                btnMerge.Enabled = true;
            }
            if (txbT1Name.Text == String.Empty) { btnCopyT1Name.Enabled = false;}
            else { btnCopyT1Name.Enabled = true; }

            if (txbT2Name.Text == String.Empty) { btnCopyT2Name.Enabled = false; }
            else { btnCopyT2Name.Enabled = true; }

            if (txbT1Description.Text == String.Empty) { btnCopyT1Desc.Enabled = false; }
            else { btnCopyT1Desc.Enabled = true; }

            if (txbT2Description.Text == String.Empty) { btnCopyT2Desc.Enabled = false; }
            else { btnCopyT2Desc.Enabled = true; }
        }

        /// <summary>
        /// Uses the state that prepare left behind, so it must follow a successful preview.
        /// Otherwise the track indices are stale or never set.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            // A blank name becomes "merged track". The description may stay empty.
            if (txbNewName.Text == String.Empty) { txbNewName.Text = "merged track"; }

            // renumber points.

            int sn = 0;
            // Sequence numbers restart at 0 and run along the joined order. Example: 3 points from
            // t1 and 2 from t2 get the numbers 0 to 4.
            foreach (TrackPoint tp in resultTrackPoints)
            {
                tp.sequenceNr = sn;
                // The merged track takes over t1's slot below, so every point gets t1's index.
                tp.trackIndex = t1TrackIndex;
                sn++;
            }

            MergedTrack = new Track(resultTrackPoints, txbNewName.Text, txbNewTrackDescription.Text);
            // The joined track replaces t1 first, and then t2's slot is removed from the list.
            MainForm.TrackList[t1TrackIndex] = MergedTrack;
            MainForm.TrackList.RemoveAt(t2TrackIndex);
            MainForm.workTrackIndex = t1TrackIndex;
            // Clearing the overlay also removes every preview drawn by earlier clicks on Preview.
            MainForm.ovlPointsOverRoutes.Clear();
            DoSomething.Invoke("refreshTracks");
            DoSomething.Invoke("unMagnify");
            resetWindow();
        }

        /// <summary>
        /// Clears the name and description boxes, installs an empty track, and recomputes the
        /// buttons. This disables Merge and all four Copy buttons.
        /// </summary>
        private void resetWindow()
        {
            txbT1Name.Text = "";
            txbT2Name.Text = "";
            txbNewName.Text = "";
            txbT1Description.Text = "";
            txbT2Description.Text = "";
            txbNewTrackDescription.Text = "";
            MergedTrack = new Track(new List<PointLatLng>(), "");
            setButtonStates();
        }

        /// <summary>
        /// Shows the usage instructions each time the form is shown. No selection is needed to open
        /// it.
        /// </summary>
        private void Merge2tracks_Shown(object sender, EventArgs e)
        {
            ValteLor.infoBox.Display("Drag a selection on the map with the right mouse button,\nwhich contains the endpoints of the two tracks you want to merge.\nthen click 'Preview'");
        }
    }
}
