using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class LiftSettingLiftDetailSettingDataPresent
    {
        /** Max number of panel will create */
        public const int MAX_NUM_PANEL = 100;

        /** Max number of label will create */
        public const int MAX_NUM_LABEL = 300;

        /** Number of lift a row have */
        public const int NUM_LIFT_PER_ROW = 10;

        /** Height of each lift */
        private const int lableHeight = 21;

        /** Lift setting lift detail satting form */
        private LiftSettingLiftDetailSettingForm liftSettingLiftDetailSettingForm;

        /** First panel's indent y in pnlLiftSettingLiftDetail */
        private int firstIndentY = 25;

        /** First panel's indent x in pnlLiftSettingLiftDetail */
        private int firstIndentX = 9;

        /** Distance betwen 2 panels in pnlLiftSettingLiftDetail */
        private int indentBetweenCompomentY = 33;

        /** Size of a lable (building or lobby) */
        private Size lableSizeBase = new Size(100, 21);

        /** Size of a lable (lift) */
        private Size lableLiftSizeBase = new Size(81, 21);
        
        /** Width of a panel */
        private int PanelWidth = 813;

        /**
         * LiftSettingLiftDetailSettingDataPresent class see structor
         */
        public LiftSettingLiftDetailSettingDataPresent(LiftSettingLiftDetailSettingForm liftSettingLiftDetailSettingForm)
        {
            this.liftSettingLiftDetailSettingForm = liftSettingLiftDetailSettingForm;
        }

        /**
         * draw UI contains pnlLiftSettingLiftDetail compomnet
         */
        public void DrawUI()
        {
            int i;
            Panel panel;

            /** hide all panel is creating */
            for (i = 0; i < MAX_NUM_PANEL; i++)
            {
                panel = liftSettingLiftDetailSettingForm.arrayPanel[i];
                panel.Hide();
                panel.Controls.Clear();
            }

            /** take all building  and lobby of common */
            Dictionary<string, BuildingLiftDataModel> mapBuildingandLobby;
            mapBuildingandLobby = liftSettingLiftDetailSettingForm.liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject;

            /** Number building and lobby of common */
            int totalBuildingAndLobby = mapBuildingandLobby.Count;

            /** number of building and lobby already draw */
            int numBuildingLobby = 0;

            /** y index of panel */
            int indentPanelY = firstIndentY;

            /** first x indent of panel */
            int indentPanelX = firstIndentX;

            /** y indent of label in pannel */
            int indentLabelY = 0;

            /** numLiftLabel numLiftPanel and numBuildingAndLobbyLabel are variable manage number of lift lable and number of lift panel and number of Building or Loby lable have been draw */
            int numLiftLabel = 0;
            int numBuildingAndLobbyLabel = 0;
            int numLiftPanel;
           
            
            /** Tranverse all  */
            foreach (KeyValuePair<string, BuildingLiftDataModel> keyValueBuildingLift in mapBuildingandLobby)
            {
                // One pooled panel per building or Common entry, taken in dictionary order, so
                // there can be at most MAX_NUM_PANEL entries.
                panel = liftSettingLiftDetailSettingForm.arrayPanel[numBuildingLobby];
                
                /** add panel to panel lift in lift detail setting fomr*/
                liftSettingLiftDetailSettingForm.pnlLiftSettingLiftDetail.Controls.Add(panel);
                /* Number of lift in a building.
                 * NUM_LIFT_PER_ROW lifts will be presented in a row, 
                 * remainer lifts will be presented in last row
                 * numLiftPanel is number of row of lift will be presented in a panel */
                int numLift = keyValueBuildingLift.Value.MapLift.Count;
                // Rounds up to whole rows of NUM_LIFT_PER_ROW: 0 lifts gives 0 rows, 10 gives 1,
                // 11 gives 2, 25 gives 3.
                numLiftPanel = (numLift + NUM_LIFT_PER_ROW - 1) / NUM_LIFT_PER_ROW; 


                panel.Location = new Point(indentPanelX, indentPanelY);
                panel.Width = PanelWidth;
                // One row of height 21 for the heading plus one per lift row, so 25 lifts give (3
                // + 1) * 21 = 84. A building with no lifts still gets a 21-high box holding just
                // its heading.
                panel.Height = indentLabelY + (numLiftPanel + 1) * lableSizeBase.Height;

                /** Label contains name of Building or Lobby */
                Label lableBuildingOrLobby =
                    liftSettingLiftDetailSettingForm.arrayLabelBuildingOrLobby[numBuildingAndLobbyLabel++];
                panel.Controls.Add(lableBuildingOrLobby);

                lableBuildingOrLobby.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                
                // The "Common" key is shown as is, while other keys get a "Building " prefix.
                if (keyValueBuildingLift.Key == "Common")
                {
                    lableBuildingOrLobby.Text = "Common";
                }
                else
                {
                    lableBuildingOrLobby.Text = "Building " + keyValueBuildingLift.Key;
                }
                lableBuildingOrLobby.Location = new Point(0, 0);
                lableBuildingOrLobby.Size = lableSizeBase;
                lableBuildingOrLobby.TextAlign = ContentAlignment.MiddleCenter;
                lableBuildingOrLobby.BorderStyle = BorderStyle.FixedSingle;
                lableBuildingOrLobby.BackColor = Color.FromArgb(255, 255, 255);
                // A new Font is created on every redraw for each label.
                lableBuildingOrLobby.Font = new Font(
                Control.DefaultFont, FontStyle.Bold);

                /** i is number of lift will be draw */
                i = 0;

                /** index base from 1 */
                int index = 1;

                /** Take all lift of building */
                foreach (KeyValuePair<string, LiftIndividualModelInternal> keyValueLift in keyValueBuildingLift.Value.MapLift)
                {
                    // Lift labels are taken from one shared pool across all buildings, so the
                    // total lift count over every building must stay below MAX_NUM_LABEL or the
                    // index runs past the array.
                    Label lableLift = liftSettingLiftDetailSettingForm.arrayLabel[numLiftLabel++];
                    
                    // Removing the handler before adding it keeps each reused label at one Click
                    // subscription; without the removal, every redraw would stack another handler
                    // and one click would fire label_Click several times.
                    lableLift.Click -= new EventHandler(liftSettingLiftDetailSettingForm.label_Click);
                    panel.Controls.Add(lableLift);
                    lableLift.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    
                    lableLift.Text = keyValueLift.Value.LiftName;

                    // Row 0 is taken by the heading, so lift rows start at index 1. For i = 13 the
                    // label sits at x = 3 * 81 = 243, y = (1 + 1) * 21 = 42. Ten labels of width
                    // 81 span 810, which fits inside the panel width of 813.
                    lableLift.Location = new Point((i % NUM_LIFT_PER_ROW) * lableLiftSizeBase.Width,
                        (index + i / NUM_LIFT_PER_ROW) * (lableSizeBase.Height));
                    lableLift.Size = lableLiftSizeBase;
                    lableLift.TextAlign = ContentAlignment.MiddleCenter;
                    lableLift.BackColor = Color.FromArgb(146, 208, 80);
                    lableLift.BorderStyle = BorderStyle.FixedSingle;
                    lableLift.Font = new Font(
                    Control.DefaultFont, FontStyle.Regular);

                    // The name joins the building key and lift key with "¥", so the click handler
                    // can tell both apart from the label alone.
                    lableLift.Name = keyValueBuildingLift.Key + "¥" + keyValueLift.Key;
                    lableLift.Click += new EventHandler(liftSettingLiftDetailSettingForm.label_Click);
                    
                    i++;
                }

                /** background color of panel */
                panel.BackColor = Color.FromArgb(255, 255, 255);

                /** set border of panel */
                panel.BorderStyle = BorderStyle.FixedSingle;

                /** display panel*/
                panel.Show();

                /** refresh index y */
                indentPanelY += (panel.Height + indentBetweenCompomentY);

                numBuildingLobby++;
            }
        }
    }
}
