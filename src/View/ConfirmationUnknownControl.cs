/*
 * Builds a user control with a single-column grid, headed "Unknown", inside a group box titled
 * "Buildings". The grid's cells default to a green background, and the control has no progress
 * labels and no building number. The constructor lays out the control, makes the one column fill
 * the grid width, and builds a grid model sized from the column count. Double-clicking any data
 * row passes that row's cell text to ConfirmationFormPresent.ShowResultContentFile with the
 * unknown terminal type, with no check on column or color.
 */
using PCtool.Model;
using PCtool.Present;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PCtool.View
{
    /// <summary>
    /// Area Confirmation Control for Unknown Device
    /// </summary>
    public class ConfirmationUnknownControl : UserControl
    {
        public GroupBoxModel groupBoxModel;

        public ControlModel controlModel;

        /// <summary>
        /// Holds one grid model, built for the grid's single column.
        /// </summary>
        public GridViewModel[] gridViewModels;

        public GroupBox grbBuildingName;

        public DataGridView dgvUnknown;

        private DataGridViewTextBoxColumn Unknown;

        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfirmationUnknownControl()
        {
            InitializeComponent();

            // Columns[0] is read without a guard; the designer always adds exactly one column, so
            // that column takes the full grid width.
            this.dgvUnknown.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // model
            groupBoxModel = new GroupBoxModel();
            controlModel = new ControlModel();

            var gridViewModelsCount = 1;
            gridViewModels = new GridViewModel[gridViewModelsCount];
            for (int intInitializeGridViewModelsCounter = 0;
                intInitializeGridViewModelsCounter < gridViewModelsCount;
                intInitializeGridViewModelsCounter++)
            {
                // ColumnCount is 1 here, because the layout has already added the only column.
                gridViewModels[intInitializeGridViewModelsCounter] = new GridViewModel(dgvUnknown.ColumnCount);
            }

        } // ConfirmationUnknownControl Method

        /// <summary>
        /// Cell Double Click Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Data Grid View Cell Event Arguments</param>
        private void dgvUnknown_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a header double-click (row -1) is ignored; with one column, every data cell
            // qualifies.
            if (e.RowIndex < 0)
            {
                return;
            }

            ConfirmationFormPresent.ShowResultContentFile(
                dgvUnknown.Rows[e.RowIndex].Cells[0].Value.ToString(),
                TerminalType.UNKNOWN);
        } // dgvUnknown_CellDoubleClick Event

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so only the base class is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unknownCellStyle = new DataGridViewCellStyle();
            this.grbBuildingName = new GroupBox();
            this.dgvUnknown = new DataGridView();
            this.Unknown = new DataGridViewTextBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((ISupportInitialize)(this.dgvUnknown)).BeginInit();
            this.SuspendLayout();

            this.grbBuildingName.Controls.Add(this.dgvUnknown);
            this.grbBuildingName.Location = new Point(5, 1);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new Size(300, 101);
            this.grbBuildingName.TabIndex = 11;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "Buildings";

            this.dgvUnknown.AllowUserToAddRows = false;
            this.dgvUnknown.AllowUserToResizeColumns = false;
            this.dgvUnknown.AllowUserToResizeRows = false;
            this.dgvUnknown.BackgroundColor = Color.White;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvUnknown.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvUnknown.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnknown.Columns.AddRange(new DataGridViewColumn[] {
                this.Unknown});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvUnknown.DefaultCellStyle = defaultCellStyle;
            this.dgvUnknown.Location = new Point(6, 38);
            this.dgvUnknown.Name = "dgvUnknown";
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvUnknown.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dgvUnknown.RowHeadersVisible = false;
            this.dgvUnknown.ScrollBars = ScrollBars.None;
            this.dgvUnknown.Size = new Size(288, 54);
            this.dgvUnknown.TabIndex = 10;
            this.dgvUnknown.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvUnknown_CellDoubleClick);

            unknownCellStyle.BackColor = Color.FromArgb(146, 208, 80);
            this.Unknown.DefaultCellStyle = unknownCellStyle;
            this.Unknown.HeaderText = "Unknown";
            this.Unknown.Name = "Unknown";
            this.Unknown.ReadOnly = true;
            this.Unknown.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Unknown.Width = 160;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "ConfirmationUnknownControl";
            this.Size = new Size(313, 110);
            this.grbBuildingName.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvUnknown)).EndInit();
            this.ResumeLayout(false);
        }
    } // ConfirmationUnknownControl class
} // View namespace
