/*
 * Shows a window that lists scene file entries in a grid with a status icon, name, extension and
 * two action buttons per row, plus settings for the render area and the output file name. The
 * caller hands over the entry list through setVisibleFiles before the form is shown; the Shown
 * event then runs init and refreshView, which rebuilds every row from that list. Clicking a
 * sortable column header sorts the same shared list in place and rebuilds the grid. Resizing pads
 * the grid with blank rows so it looks filled. The constructor makes one icon handle per status
 * bitmap, and every refresh reuses those handles.
 */
#pragma warning disable 108, 114
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MaxCustomControls;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace ZenraRel
{
    /// <summary>
    /// MainForm form
    /// </summary>
    public class MainForm : MaxForm
    {
        #region constants

        /// <summary>
        /// Codes passed to showMessage to pick the message box icon; any other value shows no icon.
        /// </summary>
        private const int ERROR = 0; // constant for error showing
        private const int WARNING = 1; // constant for warning showing
        private const int INFORM = 2; // constant for inform showing

        #endregion

        #region fields

        private System.ComponentModel.IContainer components;		// Required by Win Forms designer
        private MRDataGridView atsOpsView;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel middlePanel;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel bottomPanel;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private StatusStrip statusPanel;
        private ToolStripProgressBar exportProgress;
        private Panel settingsPanel;
        private ToolStripStatusLabel lblLink;
        private PictureBox picHead;
        private GroupBox settingsBox;
        private Button btnOutBrowse;
        private TextBox edtOut;
        private Label lblOut;
        private ComboBox cmbArea;
        private Label lblArea;
        private CheckBox chkWithoutTextures;
        private PictureBox picRenderState;
        private PictureBox picAreaState;
        private ToolStripStatusLabel lblProgress;
        private Button btnSave;
        private Label lblAttention;
        private DataGridViewDisableImageColumn colImg;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colExtension;
        private DataGridViewTextBoxColumn colState;
        private DataGridViewDisableButtonColumn colPick;
        private DataGridViewDisableButtonColumn colSkip;
        private Label lblXrefState;
        private PictureBox picXrefsState;

        /// <summary>
        /// Entries shown in the grid, set by setVisibleFiles. refreshView and the header sort read
        /// and reorder this list, so it must be set before the form is first shown.
        /// </summary>
        private ArrayList visibleFiles;

        /// <summary>
        /// Icon handles made once in the constructor from the bitmaps below and reused for every
        /// row on each refresh.
        /// </summary>
        private IntPtr imgMissingHicon;
        private IntPtr imgOkHicon;
        private IntPtr imgSkippedHicon;
        private IntPtr imgDisableXrefHicon;

        /// <summary>
        /// Status images used both for the settings indicators and as sources for the icon handles.
        /// </summary>
        private Bitmap imgMissing = new Bitmap(Properties.Resources.img_missing);
        private Bitmap imgOk = new Bitmap(Properties.Resources.img_ok);
        private Bitmap imgSkipped = new Bitmap(Properties.Resources.img_skipped);
        private Bitmap imgEn = new Bitmap(Properties.Resources.img_en);

        #endregion

        #region methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the bitmaps and icon handles above are
            // not released in this method.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region windows_designer_init
        
        /// <summary>
        /// Builds the layout: header logo, grid with six columns, settings group, bottom buttons
        /// and status strip. It wires the header click, combo change, panel resize and form
        /// Shown/Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.topPanel = new System.Windows.Forms.Panel();
            this.picHead = new System.Windows.Forms.PictureBox();
            this.middlePanel = new System.Windows.Forms.Panel();
            this.atsOpsView = new ZenraRel.MRDataGridView();
            this.colImg = new ZenraRel.DataGridViewDisableImageColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPick = new ZenraRel.DataGridViewDisableButtonColumn();
            this.colSkip = new ZenraRel.DataGridViewDisableButtonColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.lblXrefState = new System.Windows.Forms.Label();
            this.picXrefsState = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.exportProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.statusPanel = new System.Windows.Forms.StatusStrip();
            this.lblLink = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.settingsBox = new System.Windows.Forms.GroupBox();
            this.chkWithoutTextures = new System.Windows.Forms.CheckBox();
            this.lblAttention = new System.Windows.Forms.Label();
            this.btnOutBrowse = new System.Windows.Forms.Button();
            this.picRenderState = new System.Windows.Forms.PictureBox();
            this.edtOut = new System.Windows.Forms.TextBox();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.picAreaState = new System.Windows.Forms.PictureBox();
            this.lblOut = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.dataGridViewDisableButtonColumn1 = new ZenraRel.DataGridViewDisableButtonColumn();
            this.dataGridViewDisableButtonColumn2 = new ZenraRel.DataGridViewDisableButtonColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).BeginInit();
            this.middlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atsOpsView)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picXrefsState)).BeginInit();
            this.statusPanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.settingsBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRenderState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAreaState)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topPanel.Controls.Add(this.picHead);
            this.topPanel.Location = new System.Drawing.Point(6, 5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(686, 86);
            this.topPanel.TabIndex = 1;
            // 
            // picHead
            // 
            this.picHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picHead.Image = global::ZenraRel.Properties.Resources.logo_32;
            this.picHead.Location = new System.Drawing.Point(0, 0);
            this.picHead.Name = "picHead";
            this.picHead.Size = new System.Drawing.Size(686, 86);
            this.picHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picHead.TabIndex = 0;
            this.picHead.TabStop = false;
            // 
            // middlePanel
            // 
            this.middlePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.middlePanel.Controls.Add(this.atsOpsView);
            this.middlePanel.Location = new System.Drawing.Point(6, 97);
            this.middlePanel.Name = "middlePanel";
            this.middlePanel.Size = new System.Drawing.Size(686, 271);
            this.middlePanel.TabIndex = 2;
            // 
            // atsOpsView
            // 
            this.atsOpsView.AllowUserToAddRows = false;
            this.atsOpsView.AllowUserToDeleteRows = false;
            this.atsOpsView.AllowUserToOrderColumns = true;
            this.atsOpsView.AllowUserToResizeRows = false;
            this.atsOpsView.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.atsOpsView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.atsOpsView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.atsOpsView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImg,
            this.colName,
            this.colExtension,
            this.colState,
            this.colPick,
            this.colSkip});
            this.atsOpsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atsOpsView.GridColor = System.Drawing.SystemColors.MenuBar;
            this.atsOpsView.Location = new System.Drawing.Point(0, 0);
            this.atsOpsView.MultiSelect = false;
            this.atsOpsView.Name = "atsOpsView";
            this.atsOpsView.ReadOnly = true;
            this.atsOpsView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.atsOpsView.RowHeadersVisible = false;
            this.atsOpsView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.atsOpsView.ShowEditingIcon = false;
            this.atsOpsView.Size = new System.Drawing.Size(686, 271);
            this.atsOpsView.TabIndex = 0;
            this.atsOpsView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.atsOpsView_ColumnHeaderMouseClick);
            // 
            // colImg
            // 
            this.colImg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colImg.HeaderText = "Status";
            this.colImg.Name = "colImg";
            this.colImg.ReadOnly = true;
            this.colImg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colImg.Width = 43;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colExtension
            // 
            this.colExtension.HeaderText = "Extension";
            this.colExtension.Name = "colExtension";
            this.colExtension.ReadOnly = true;
            this.colExtension.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colExtension.Width = 60;
            // 
            // colState
            // 
            this.colState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colState.HeaderText = "State";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.Visible = false;
            // 
            // colPick
            // 
            this.colPick.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.colPick.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPick.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colPick.HeaderText = "      ";
            this.colPick.Name = "colPick";
            this.colPick.ReadOnly = true;
            this.colPick.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPick.Text = "";
            this.colPick.ToolTipText = "...";
            this.colPick.Width = 31;
            // 
            // colSkip
            // 
            this.colSkip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.colSkip.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSkip.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colSkip.HeaderText = "       ";
            this.colSkip.Name = "colSkip";
            this.colSkip.ReadOnly = true;
            this.colSkip.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSkip.Text = "";
            this.colSkip.ToolTipText = "...";
            this.colSkip.Width = 34;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.Location = new System.Drawing.Point(586, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(88, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomPanel.Controls.Add(this.lblXrefState);
            this.bottomPanel.Controls.Add(this.picXrefsState);
            this.bottomPanel.Controls.Add(this.btnSave);
            this.bottomPanel.Controls.Add(this.btnExport);
            this.bottomPanel.Location = new System.Drawing.Point(6, 454);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(686, 25);
            this.bottomPanel.TabIndex = 5;
            // 
            // lblXrefState
            // 
            this.lblXrefState.AutoSize = true;
            this.lblXrefState.ForeColor = System.Drawing.Color.Red;
            this.lblXrefState.Location = new System.Drawing.Point(37, 6);
            this.lblXrefState.Name = "lblXrefState";
            this.lblXrefState.Size = new System.Drawing.Size(441, 13);
            this.lblXrefState.TabIndex = 9;
            this.lblXrefState.Text = "There are disabled xrefs in the scene. If you want plugin to collect xref you have" +
    " to enable it.";
            this.lblXrefState.Visible = false;
            // 
            // picXrefsState
            // 
            this.picXrefsState.Image = global::ZenraRel.Properties.Resources.img_en;
            this.picXrefsState.Location = new System.Drawing.Point(14, 3);
            this.picXrefsState.Name = "picXrefsState";
            this.picXrefsState.Size = new System.Drawing.Size(20, 20);
            this.picXrefsState.TabIndex = 6;
            this.picXrefsState.TabStop = false;
            this.picXrefsState.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(494, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Apply";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // exportProgress
            // 
            this.exportProgress.Name = "exportProgress";
            this.exportProgress.Size = new System.Drawing.Size(100, 16);
            this.exportProgress.Visible = false;
            // 
            // statusPanel
            // 
            this.statusPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblLink,
            this.lblProgress,
            this.exportProgress});
            this.statusPanel.Location = new System.Drawing.Point(0, 482);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(692, 22);
            this.statusPanel.TabIndex = 6;
            this.statusPanel.Text = "statusStrip1";
            // 
            // lblLink
            // 
            this.lblLink.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblLink.IsLink = true;
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(110, 17);
            this.lblLink.Text = " www.farmhost.example";
            // 
            // lblProgress
            // 
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(88, 17);
            this.lblProgress.Text = "Export progress:";
            this.lblProgress.Visible = false;
            // 
            // settingsPanel
            // 
            this.settingsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsPanel.Controls.Add(this.settingsBox);
            this.settingsPanel.Location = new System.Drawing.Point(6, 371);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(686, 80);
            this.settingsPanel.TabIndex = 14;
            this.settingsPanel.Resize += new System.EventHandler(this.settingsPanel_Resize);
            // 
            // settingsBox
            // 
            this.settingsBox.Controls.Add(this.chkWithoutTextures);
            this.settingsBox.Controls.Add(this.lblAttention);
            this.settingsBox.Controls.Add(this.btnOutBrowse);
            this.settingsBox.Controls.Add(this.picRenderState);
            this.settingsBox.Controls.Add(this.edtOut);
            this.settingsBox.Controls.Add(this.cmbArea);
            this.settingsBox.Controls.Add(this.picAreaState);
            this.settingsBox.Controls.Add(this.lblOut);
            this.settingsBox.Controls.Add(this.lblArea);
            this.settingsBox.Location = new System.Drawing.Point(6, 5);
            this.settingsBox.Name = "settingsBox";
            this.settingsBox.Size = new System.Drawing.Size(668, 72);
            this.settingsBox.TabIndex = 0;
            this.settingsBox.TabStop = false;
            this.settingsBox.Text = "Settings";
            // 
            // chkWithoutTextures
            // 
            this.chkWithoutTextures.AutoSize = true;
            this.chkWithoutTextures.Location = new System.Drawing.Point(439, 45);
            this.chkWithoutTextures.Name = "chkWithoutTextures";
            this.chkWithoutTextures.Size = new System.Drawing.Size(133, 17);
            this.chkWithoutTextures.TabIndex = 7;
            this.chkWithoutTextures.Text = "Export without textures";
            this.chkWithoutTextures.UseVisualStyleBackColor = true;
            this.chkWithoutTextures.Visible = false;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(261, 22);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(291, 13);
            this.lblAttention.TabIndex = 8;
            this.lblAttention.Text = "Attention: render farm will render your scene with this setting.";
            this.lblAttention.Visible = false;
            // 
            // btnOutBrowse
            // 
            this.btnOutBrowse.Location = new System.Drawing.Point(379, 43);
            this.btnOutBrowse.Name = "btnOutBrowse";
            this.btnOutBrowse.Size = new System.Drawing.Size(25, 20);
            this.btnOutBrowse.TabIndex = 4;
            this.btnOutBrowse.Text = "...";
            this.btnOutBrowse.UseVisualStyleBackColor = true;
            // 
            // picRenderState
            // 
            this.picRenderState.Location = new System.Drawing.Point(8, 43);
            this.picRenderState.Name = "picRenderState";
            this.picRenderState.Size = new System.Drawing.Size(20, 20);
            this.picRenderState.TabIndex = 6;
            this.picRenderState.TabStop = false;
            // 
            // edtOut
            // 
            this.edtOut.Enabled = false;
            this.edtOut.Location = new System.Drawing.Point(154, 43);
            this.edtOut.Name = "edtOut";
            this.edtOut.Size = new System.Drawing.Size(218, 20);
            this.edtOut.TabIndex = 3;
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(155, 19);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(101, 21);
            this.cmbArea.TabIndex = 1;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // picAreaState
            // 
            this.picAreaState.Location = new System.Drawing.Point(8, 18);
            this.picAreaState.Name = "picAreaState";
            this.picAreaState.Size = new System.Drawing.Size(20, 20);
            this.picAreaState.TabIndex = 5;
            this.picAreaState.TabStop = false;
            // 
            // lblOut
            // 
            this.lblOut.AutoSize = true;
            this.lblOut.Location = new System.Drawing.Point(31, 46);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(120, 13);
            this.lblOut.TabIndex = 2;
            this.lblOut.Text = "Render output file name";
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(31, 22);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(74, 13);
            this.lblArea.TabIndex = 0;
            this.lblArea.Text = "Area to render";
            // 
            // dataGridViewDisableButtonColumn1
            // 
            this.dataGridViewDisableButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewDisableButtonColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDisableButtonColumn1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewDisableButtonColumn1.HeaderText = "      ";
            this.dataGridViewDisableButtonColumn1.Name = "dataGridViewDisableButtonColumn1";
            this.dataGridViewDisableButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisableButtonColumn1.Text = "";
            this.dataGridViewDisableButtonColumn1.ToolTipText = "...";
            // 
            // dataGridViewDisableButtonColumn2
            // 
            this.dataGridViewDisableButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewDisableButtonColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDisableButtonColumn2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewDisableButtonColumn2.HeaderText = "       ";
            this.dataGridViewDisableButtonColumn2.Name = "dataGridViewDisableButtonColumn2";
            this.dataGridViewDisableButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisableButtonColumn2.Text = "";
            this.dataGridViewDisableButtonColumn2.ToolTipText = "...";
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "Column1";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 504);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.middlePanel);
            this.Controls.Add(this.topPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 430);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).EndInit();
            this.middlePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.atsOpsView)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picXrefsState)).EndInit();
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.settingsPanel.ResumeLayout(false);
            this.settingsBox.ResumeLayout(false);
            this.settingsBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRenderState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAreaState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        #region ui_methods


         private void showMessage(String message, String caption, int type)
         {
             if (type >= 0 || type < 3)
             {
                 MessageBoxIcon mbi = MessageBoxIcon.None;
                 // Maps ERROR, WARNING and INFORM to their icons; anything else keeps
                 // MessageBoxIcon.None.
                 switch (type)
                 {
                     case ERROR:
                         mbi = MessageBoxIcon.Error;
                         break;
                     case WARNING:
                         mbi = MessageBoxIcon.Warning;
                         break;
                     case INFORM:
                         mbi = MessageBoxIcon.Information;
                         break;
                     default:
                         break;
                 }
                 MessageBox.Show(this, message, caption, MessageBoxButtons.OK, mbi, MessageBoxDefaultButton.Button1);
             }
         }

         /**
         * Заполнение combo-бокса списком объектов для рендера.
         * Если в списке есть объект, указанный в параметре selected, то он выбирается в combo-боксе.
         */
         public void setAreaCombo(String[] areas, String selected)
         {
             // Clearing the items also resets the selection, so when nothing matches, the combo
             // ends up with no item selected.
             cmbArea.Items.Clear();
             foreach (String area in areas)
             {
                 cmbArea.Items.Add(area);
             }
             // Selects the first item equal to selected, ignoring case, e.g. "view" matches
             // "View". Setting SelectedIndex fires cmbArea_SelectedIndexChanged, which updates the
             // area icon and the attention label.
             for (int i = 0; i < cmbArea.Items.Count; i++)
             {
                 if (String.Compare(cmbArea.Items[i].ToString(), selected, StringComparison.OrdinalIgnoreCase) == 0)
                 {
                     cmbArea.SelectedIndex = i;
                     return;
                 }
             }
         }

         /**
          * Установить статусную иконку файла вывода и показать имя переданного файла в текстовом поле.
         **/
         public void setRenderOutput(String file)
         {
             // Only an exactly empty string counts as no output file. Any other value shows the OK
             // icon and just the file name, e.g. a full path ending in "frame.png" shows
             // "frame.png".
             if (file == "")
             {
                 picRenderState.Image = imgMissing;
                 edtOut.Text = "";
             }
             else
             {
                 picRenderState.Image = imgOk;
                 edtOut.Text = Path.GetFileName(file);
             }
         }

         public void makeOutputFilePicGood()
         {
             picRenderState.Image = imgOk;
         }

         public void setProgressbarVisible(bool visible)
         {
             lblProgress.Visible = visible;
             exportProgress.Visible = visible;
         }

         /* various init() stuff */
         private void init()
         {
             // set min form size
             //
             this.Size = new Size(this.MinimumSize.Width, this.MinimumSize.Height);

             // some gridview init
             //
             atsOpsView.RowTemplate.Height = 18; // sets this row height

             // Programmatic mode stops the grid from sorting its own rows. A header click only
             // reaches atsOpsView_ColumnHeaderMouseClick, which sorts visibleFiles and rebuilds
             // the rows instead.
             atsOpsView.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
             atsOpsView.Columns[1].SortMode = DataGridViewColumnSortMode.Programmatic;
             atsOpsView.Columns[2].SortMode = DataGridViewColumnSortMode.Programmatic;

             this.lblLink.Text = " www.farmhost.example";
         }

        /**
        * Compare file names.
        */
         private static Int32 compareAsk(string s1, string s2)
         {
             // Uses the culture-sensitive String.CompareTo and throws if s1 is null.
             return s1.CompareTo(s2);
         }
        #endregion

        #region ui_events

         /// <summary>
         /// Runs each time the Shown event fires; refreshView needs visibleFiles to be set by then.
         /// </summary>
         void frmMain_Shown(object sender, EventArgs e)
         {
             init();
             refreshView();
         }

         public void setVisibleFiles(ArrayList list)
         {
             this.visibleFiles = list;
         }

         /// <summary>
         /// Reports the exception text in an error box and then asks the application to exit.
         /// </summary>
         private void errorHandler(Exception e)
         {
             showMessage(e.Message, "Error", ERROR);
             Application.Exit();
         }

         public void refreshView()
         {
             IntPtr imageHandle;

             // Saves the selected row index and the top visible row before the grid is cleared, so
             // both can be restored after the rebuild.
             int selected = -1;
             int firstRow = atsOpsView.FirstDisplayedScrollingRowIndex;
             if (atsOpsView.SelectedRows.Count > 0)
             {
                 selected = atsOpsView.SelectedRows[0].Index;
             }

             atsOpsView.Rows.Clear();
             DataGridViewRow row;
             foreach (ATSObject file in visibleFiles)
             {
                 object[] cellValues = new object[6];

                 // Each of these four states has its icon. Any other value throws and stops the
                 // refresh part-way, after the grid has already been cleared.
                 if (file.getState() == Constants.TextureState.MISSING)
                 {
                     imageHandle = imgMissingHicon;
                 } 
                 else if (file.getState() == Constants.TextureState.OK)
                 {
                     imageHandle = imgOkHicon;
                 }
                 else if (file.getState() == Constants.TextureState.DISABLED_XREF)
                 {
                     imageHandle = imgDisableXrefHicon;
                 }
                 else if (file.getState() == Constants.TextureState.SKIPPED)
                 {
                     imageHandle = imgSkippedHicon;
                 }
                 else
                 {
                     throw new Exception("Unknown texture status");
                 }

                 // Wraps the shared handle in an Icon. Marking the cell ValueIsIcon after the row
                 // is added makes the image column draw it as an icon.
                 cellValues[0] = Icon.FromHandle(imageHandle);
                 cellValues[1] = file.getNewFile();
                 cellValues[2] = file.getExtension();
                 cellValues[3] = file.getState();
                 // The test is on the exact runtime type, so only XrefScene itself gets
                 // "enable"/"disable" labels; every other entry type gets "pick"/"skip".
                 if (file.GetType() != typeof(XrefScene))
                 {
                     cellValues[4] = "pick";
                     cellValues[5] = "skip";
                 }
                 else
                 {
                     cellValues[4] = "enable";
                     cellValues[5] = "disable";
                 }

                 row = new DataGridViewRow();
                 row.Height = atsOpsView.RowTemplate.Height;
                 row.CreateCells(atsOpsView, cellValues);
                 atsOpsView.Rows.Add(row);
                 ((DataGridViewImageCell)atsOpsView.Rows[atsOpsView.Rows.Count - 1].Cells[atsOpsView.Columns["colImg"].Index]).ValueIsIcon = true;
             }
             // Pads with blank rows before the selection is restored, so the clamp below counts
             // those rows too.
             addEmptyRows();
             // A saved index past the end of the rebuilt grid falls back to the last row. For
             // example, with 5 rows and a saved index of 7, row 4 is selected.
             if (selected > 0)
             {
                 if (selected < atsOpsView.Rows.Count)
                 {
                     atsOpsView.Rows[selected].Selected = true;
                 }
                 else
                 {
                     if (atsOpsView.Rows.Count > 0)
                     {
                         atsOpsView.Rows[atsOpsView.Rows.Count - 1].Selected = true;
                     }
                 }
             }
             // Restores the scroll position only if that row still exists in the rebuilt grid.
             if (firstRow > 0 && firstRow < atsOpsView.Rows.Count)
             {
                 atsOpsView.FirstDisplayedScrollingRowIndex = firstRow;
             }
         }

         /// <summary>
         /// Counts how many whole rows fit below the header. For example, a display height of 271
         /// minus a 23-pixel header gives 248, and 248 / 18 is 13 rows. Integer division drops the
         /// partial row.
         /// </summary>
         private int getPossibleRowsDisplayed()
         {
             int displayRectHeight = atsOpsView.DisplayRectangle.Height;
             int columnHeaderHeight = atsOpsView.ColumnHeadersHeight;
             int rowHeight = atsOpsView.RowTemplate.Height;

             return (displayRectHeight - columnHeaderHeight) / rowHeight;
         }

         /// <summary>
         /// Keeps the grid visually full. When fewer rows exist than fit, it adds blank rows whose
         /// status and button cells are hidden. When more exist, it removes trailing rows. A row
         /// counts as blank when its Name cell value is null.
         /// </summary>
         private void addEmptyRows()
         {
             int possibleRowsDisplayed = getPossibleRowsDisplayed();
             int difference = possibleRowsDisplayed - atsOpsView.Rows.Count;
             if (difference == 0 || possibleRowsDisplayed <= 0)
             {
                 return;
             }

             if (difference > 0)
             {
                 for (int i = 0; i < difference; ++i)
                 {
                     DataGridViewRow row = new DataGridViewRow();
                     row.Height = atsOpsView.RowTemplate.Height;
                     row.CreateCells(atsOpsView);
                     ((DataGridViewDisableImageCell)row.Cells[0]).Hide = true;
                     ((DataGridViewDisableButtonCell)row.Cells[4]).Hide = true;
                     ((DataGridViewDisableButtonCell)row.Cells[5]).Hide = true;
                     atsOpsView.Rows.Add(row);
                     // Blank rows paint their button cells white so they do not show the silver
                     // default style of the button columns.
                     atsOpsView[4, atsOpsView.Rows.Count - 1].Style.BackColor = Color.White;
                     atsOpsView[5, atsOpsView.Rows.Count - 1].Style.BackColor = Color.White;
                     // With the grid padded to fit, only the horizontal scroll bar is kept.
                     atsOpsView.ScrollBars = ScrollBars.Horizontal;
                 }
             }
             else
             {
                 for (int i = 0; i > difference; i--)
                 {
                     if (atsOpsView.Rows[atsOpsView.Rows.Count - 1].Cells[1].Value == null)
                     {
                         atsOpsView.Rows.Remove(atsOpsView.Rows[atsOpsView.Rows.Count - 1]);
                     }
                 }

                 // The vertical scroll bar comes back only when the real entries outnumber the
                 // rows that fit.
                 if (visibleFiles.Count > getPossibleRowsDisplayed())
                 {
                     atsOpsView.ScrollBars = ScrollBars.Both;
                 }
             }
             
         }

         /// <summary>
         /// Re-pads or trims the blank rows whenever the form size changes.
         /// </summary>
         void frmMain_Resize(object sender, EventArgs e)
         {
             addEmptyRows();
         }

         private void settingsPanel_Resize(object sender, EventArgs e)
         {
             // Keeps the settings group 22 pixels narrower than its panel as the panel stretches
             // with the form.
             settingsBox.Width = settingsPanel.Width - 22;
         }

         private void atsOpsView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
         {
             // Status, Name and Extension sort ascending on the first click and reverse on the
             // next; the other headers do nothing.
             IComparer ask;
             // Each sortable column has an ascending and a descending comparer; the click picks
             // one of the two.
             IComparer desk;
             switch (e.ColumnIndex)
             {
                 case 0:
                     ask = new ATSStatusAsk();
                     desk = new ATSStatusDesk();
                     break;
                 case 1:
                     ask = new ATSNameAsk();
                     desk = new ATSNameDesk();
                     break;
                 case 2:
                     ask = new ATSExtensionAsk();
                     desk = new ATSExtensionDesk();
                     break;
                 default:
                     return;
             }

             DataGridViewColumnHeaderCell header = atsOpsView.Columns[e.ColumnIndex].HeaderCell;
             // Any state other than Ascending, including None on the first click, sorts ascending,
             // so repeated clicks alternate the order.
             SortOrder order = header.SortGlyphDirection == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
             // Sorts the shared entry list itself, so the new order also holds for later
             // refreshes.
             visibleFiles.Sort(order == SortOrder.Ascending ? ask : desk);
             // Clears the sort glyphs on all three sortable columns so that only the clicked
             // header shows a direction.
             for (int i = 0; i < 3; i++)
             {
                 atsOpsView.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
             }
             header.SortGlyphDirection = order;
             refreshView();
         }

         private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
         {
             // Choosing "View" shows the OK icon and hides the warning. Any other area shows the
             // alternate image and the red attention label.
             if (cmbArea.SelectedItem.Equals("View"))
             {
                 picAreaState.Image = imgOk;
                 lblAttention.Visible = false;
             }
             else
             {
                 picAreaState.Image = imgEn;
                 lblAttention.Visible = true;
             }
         }

        #endregion 

        public MainForm()
        {
            //
            // The Form Designer requires the following call.
            //
            InitializeComponent();

            // Creates the icon handles once here; refreshView uses them for every row.
            imgMissingHicon = imgMissing.GetHicon();
            imgOkHicon = imgOk.GetHicon();
            imgSkippedHicon = imgSkipped.GetHicon();
            imgDisableXrefHicon = imgEn.GetHicon();
        }

        public MainForm(String version)
            : this()
        {
            // Puts the given version after the fixed title text.
            this.Text = "RenderFarm Utility v" + version;
        }
    }
}
