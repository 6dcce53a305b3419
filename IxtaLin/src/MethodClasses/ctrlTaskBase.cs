/*
 * A header-and-body WinForms control that task step controls share. It provides a coloured header
 * strip with a label, a collapse/expand button and a cancel button. It also reports elapsed,
 * remaining and percent time from timeMS and timeRunningMS. Within a FlowLayoutPanel, a control
 * dragged by its header can be dropped onto another to take that one's place in the order.
 * Collapsing shrinks the control to its header strip's height and saves the full size in _CtrlSize
 * so that expanding can restore it. Disposal frees the owned snapin and, when called off the UI
 * thread, queues the base disposal onto it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ClassLib_Utilities;
using IxtaLin.Properties;

namespace IxtaLin.MethodClasses
{
    /// <summary>
    /// Run does nothing here. Nothing in this class assigns timeMS, timeRunningMS or status, so the
    /// time and progress members report defaults unless a derived class sets them.
    /// </summary>
    public class ctrlTaskBase : UserControl
    {
        private IContainer components;
        private ImageList imageLst;

        /// <summary>
        /// True while the control is shrunk to its header strip; it is changed only by MinimizeMe
        /// and the resize button's click handler.
        /// </summary>
        private bool _Minimized;
        /// <summary>
        /// Size saved just before collapsing. Expanding restores its height but takes the width
        /// from the current Size.
        /// </summary>
        private Size _CtrlSize;
        /// <summary>
        /// Static, so one switch governs dragging, drag-enter feedback and dropping for every
        /// instance at once.
        /// </summary>
        public static bool AllowDragDrop = true;
        protected int timeMS;
        protected int timeRunningMS;
        protected string taskName = "";
        protected bool paramChanged = false;
        /// <summary>
        /// Set by AbortTask; this class never reads or clears it.
        /// </summary>
        protected bool flagCancel;
        protected string errorMsg = string.Empty;
        public int methodStep;
        #region member variables
        public int TimeMS
        {
            get { return timeMS; }
        }
        protected TTaskStatus status;
        public int TimeSec 
        { 
            // Integer division truncates, so 2999 ms reports 2 seconds.
            get { return timeMS / 1000; } 
        }
        public int TimeSecRunning 
        { 
            get { return (timeRunningMS / 1000); } 
        }
        public int TimeSecRemaining 
        { 
            // Goes negative once running time passes the total: 5000 total and 6500 running gives
            // -1500 / 1000 = -1.
            get { return ((timeMS - timeRunningMS) / 1000); } 
        }
        public string TaskName
        {
            get
            {
                return taskName;
            }
            set
            {
                taskName = value;
            }
        }
        public string ErrorMsg
        {
            get { return errorMsg; }
        }
        #endregion    
        #region member methods
        protected string summary = "";
        public string Summary
        {
            get
            {
                return summary;
            }
        }
        public ClassLib_Utilities.BasicControls Snapin
        {
            get { return snapin; }
            set { snapin = value; }
        }
        protected BasicControls snapin;
        #endregion

        public ctrlTaskBase()
        {
            InitializeComponent();
            _Minimized = false;
            // Taken after InitializeComponent, so the first saved size is the designer's 451 x 85.
            _CtrlSize = Size;
        }

        private void Copy(ctrlTaskBase basic)
        {
            if (basic != null)
            {
                labelHeader.Text = basic.labelHeader.Text;
            }
        }

        /// <summary>
        /// Reports 100 in every status other than Running or Paused. In those two, it reports 0 if
        /// either time is zero or negative, and it stays 100 once running time reaches the total.
        /// Otherwise it gives a truncated integer percent: 30000 of 120000 ms gives 3000000 /
        /// 120000 = 25.
        /// </summary>
        public int PcntComplete()
        {
            int progress = 100;
            if (status == TTaskStatus.Running || status == TTaskStatus.Paused)
            {
                if (timeRunningMS <= 0 || timeMS <= 0) progress = 0;
                else if (timeRunningMS < timeMS)
                    progress = (timeRunningMS * 100 / timeMS);
            }
            return progress;
        }
        /// <summary>
        /// Keeps the saved size's width in step, so the width set here is not lost after a
        /// collapse.
        /// </summary>
        public void ResetWidth(int width)
        {
            Width = width;
            _CtrlSize.Width = width;
        }
        virtual public void Run()
        {
        }
        /// <summary>
        /// The payload is this control itself with a Move effect, which lets OnDropAction fetch it
        /// back by its concrete type.
        /// </summary>
        protected virtual void OnDragAction(Object sender, MouseEventArgs e)
        {
            if (AllowDragDrop) toolStrip.DoDragDrop(this, DragDropEffects.Move);
        }
        protected virtual void OnDragEnterAction(Object sender, DragEventArgs e)
        {
            if (AllowDragDrop) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None; 
        }
        /// <summary>
        /// Acts only when this control sits in a FlowLayoutPanel. The data is tried against each
        /// step type in turn, and the first format present wins. The dropped control is added to
        /// this panel, which moves it out of any other parent. It is then given the drop target's
        /// child index, which pushes the target one place later.
        /// </summary>
        protected virtual void OnDropAction(Object sender, DragEventArgs e)
        {
            if (AllowDragDrop && Parent is FlowLayoutPanel)
            {
                FlowLayoutPanel parent = (FlowLayoutPanel)Parent;
                // Read before the Add so that it is the target's position, not one shifted by the
                // insertion.
                int index = parent.Controls.GetChildIndex(this);
                ctrlTaskBase control = null;
                string name = e.Data.GetType().FullName;
                Type Base = e.Data.GetType().BaseType;
                // GetData gives null when the data has no object of this type, and the cast passes
                // the null through to the next test.
                ctrlTaskInj newCtrl = (ctrlTaskInj)e.Data.GetData(typeof(ctrlTaskInj));
                control = newCtrl;
                #region Add a new injection step                
                if (newCtrl != null)
                {
                    parent.Controls.Add(control);
                }
                #endregion
                #region Add a new pre-run step
                else
                {
                    ctrlTaskPrerun newCtrl2 = (ctrlTaskPrerun)e.Data.GetData(typeof(ctrlTaskPrerun));
                    control = newCtrl2;
                    if (newCtrl2 != null)
                    {
                        parent.Controls.Add(control);
                    }
                    #region Add a new syringe pump step
                    else
                    {
                        ctrlTaskSyringePump newCtrl3 = (ctrlTaskSyringePump)e.Data.GetData(typeof(ctrlTaskSyringePump));
                        control = newCtrl3;
                        if (newCtrl3 != null)
                        {
                            parent.Controls.Add(control);
                        }
                        #region Add a new separation voltage step
                        else
                        {
                            ctrlTaskSeparation newCtrl4 = (ctrlTaskSeparation)e.Data.GetData(typeof(ctrlTaskSeparation));
                            control = newCtrl4;
                            if (newCtrl4 != null)
                            {
                                parent.Controls.Add(control);
                            }
                            #region Add a new stage voltage step
                            else
                            {
                                ctrlTaskStage newCtrl5 = (ctrlTaskStage)e.Data.GetData(typeof(ctrlTaskStage));
                                control = newCtrl5;
                                if (newCtrl5 != null)
                                {
                                    parent.Controls.Add(control);
                                }
                                #region Add a submethod
                                else
                                {
                                    ctrlMethod newCtrl6 = (ctrlMethod)e.Data.GetData(typeof(ctrlMethod));
                                    control = newCtrl6;
                                    if (newCtrl6 != null)
                                    {
                                        parent.Controls.Add(control);
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                // Stays null when the data matched none of the six types, and then the order is
                // left unchanged.
                if (control != null) parent.Controls.SetChildIndex(control, index);
            }
        }

        #region Control Events
        /// <summary>
        /// Collapses unconditionally. Called while already collapsed, it would save the
        /// header-sized Size in _CtrlSize, and a later expand would then restore only the header
        /// height.
        /// </summary>
        public virtual void MinimizeMe()
        {
            Size textSize = toolStrip.Size;
            textSize.Width = Size.Width;
            _CtrlSize = Size;
            this.Size = textSize;
            _Minimized = true;
            btnResize.Image = imageLst.Images["Expand2.bmp"];
             // When clsColorConverter.ChangeImageColor returns true for the header colour, a
             // resource image replaces the list image and white is treated as transparent.
             if (clsColorConverter.ChangeImageColor(this.toolStrip.BackColor))
            {
                btnResize.ImageTransparentColor = Color.White;
                btnResize.Image = Resources._ButtonMaxBlack;
            }
            btnResize.ToolTipText = "Expand";
        }
        /// <summary>
        /// Toggles between collapsed and expanded. The two branches swap the button image and
        /// tooltip so that they always describe the next action.
        /// </summary>
        protected virtual void OnButtonResizeClick(Object sender, EventArgs e)
        {
            Size textSize = toolStrip.Size;
            if (_Minimized)
            {
                // Restores the saved height but keeps the present width, so a width set while
                // collapsed, for example by ResetWidth, carries over.
                textSize = _CtrlSize;
                textSize.Width = Size.Width;
                Size = textSize;
                _Minimized = false;
                btnResize.Image = imageLst.Images["Collapse2.bmp"];
                if (clsColorConverter.ChangeImageColor(this.toolStrip.BackColor))
                {
                    btnResize.ImageTransparentColor = Color.White;
                    btnResize.Image = Resources._ButtonMinBlack;
                }
                btnResize.ToolTipText = "Collapse";
            }
            else
            {
                textSize = toolStrip.Size;
                textSize.Width = Size.Width;
                _CtrlSize = Size;
                this.Size = textSize;
                _Minimized = true;
                btnResize.Image = imageLst.Images["Expand2.bmp"];
                if (clsColorConverter.ChangeImageColor(this.toolStrip.BackColor))
                {
                    btnResize.ImageTransparentColor = Color.White;
                    btnResize.Image = Resources._ButtonMaxBlack;
                }
                btnResize.ToolTipText = "Expand";
            }
        }
        #endregion

        #region additonal controls
        /// <summary>
        /// The attributes place these properties under one category in the designer's property
        /// grid. Each property forwards to a header part instead of keeping its own state.
        /// </summary>
        [CategoryAttribute("Control Style"), Description("Text to display in the header "), DefaultValue("Header")]
        public string Header
        {
            get { return labelHeader.Text; }
            set { labelHeader.Text = value; }
        }
        [CategoryAttribute("Control Style"), Description("Determines if the control has a resize control"), DefaultValue(true)]
        public bool ControlResize
        {
            get { return btnResize.Visible; }
            set { btnResize.Visible = value; }
        }
        [CategoryAttribute("Control Style"), Description("Determines if the control has a cancel control"), DefaultValue(true)]
        public bool ControlCancel
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; }
        }
        [CategoryAttribute("Control Style"), Description("Image displayed in the background of the header"), DefaultValue(null)]
        public Image HeaderImage
        {
            get { return toolStrip.BackgroundImage; }
            set 
            { 
                toolStrip.BackgroundImage = value;
            }
        }
        [CategoryAttribute("Control Style"), Description("Color displayed in the background of the header"), DefaultValue(null)]
        public Color HeaderBackColor
        {
            get { return toolStrip.BackColor; }
            set { toolStrip.BackColor = value; }
        }
        [CategoryAttribute("Control Style"), Description("Forecolor of the header text"), DefaultValue(null)]
        public Color HeaderForeColor
        {
            get { return labelHeader.ForeColor; }
            set { labelHeader.ForeColor = value; }
        }
        [CategoryAttribute("Control Style"), Description("Font for the header")]
        public Font HeaderFont
        {
            get { return labelHeader.Font; }
            set { labelHeader.Font = value; }
        }
        [CategoryAttribute("Control Style"), Description("The collapsed state for the control"), DefaultValue(false)]
        public bool Minimized
        {
            // Routes through the button's click so the same toggle code runs. Assigning the
            // current value does nothing.
            get { return _Minimized; }
            set 
            {
                if (value != _Minimized) btnResize.PerformClick();
            }
        }
        /// <summary>
        /// Only raises the flag; no running work is stopped here.
        /// </summary>
        public virtual void AbortTask()
        {
            flagCancel = true;
        }
        /// <summary>
        /// Removal from the panel happens before disposal so the panel lays out without this
        /// control. Disposal happens whatever the parent is.
        /// </summary>
        public virtual void OnButtonCancelClick(Object sender, EventArgs e)
        {
            if (Parent is FlowLayoutPanel)
            {
                ((FlowLayoutPanel)Parent).Controls.Remove(this);
            }
            this.Dispose();
        }
        #endregion

        #region Control Events
        #region drag&drop events
        private void ToolStripMouseDown(object sender, MouseEventArgs e)
        {
            // A press on one of the strip's buttons clicks it: only the header label and the bare
            // strip start a drag (Mono raises the strip's MouseDown for its buttons too).
            if (sender != toolStrip || toolStrip.GetItemAt(e.Location) == null)
            {
                OnDragAction(sender, e);
            }
        }

        private void PanelBasicControlDragEnter(object sender, DragEventArgs e)
        {
            OnDragEnterAction(sender, e);
        }

        private void PanelBasicControlDragDrop(object sender, DragEventArgs e)
        {
            OnDropAction(sender, e);
        }

        /// <summary>
        /// Both handlers are wired to the header strip, so drops are handled only over the header;
        /// the body is not a drop target.
        /// </summary>
        private void ToolStripDragDrop(object sender, DragEventArgs e)
        {
            OnDropAction(sender, e);
        }
        private void ToolStripDragEnter(object sender, DragEventArgs e)
        {
            OnDragEnterAction(sender, e);
        }
        #endregion
        #endregion

        /// <summary>
        /// components holds imageLst, so disposing it frees the button images. Setting snapin to
        /// null after disposing it makes a repeated Dispose skip it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This control owns the snapin assigned through Snapin and disposes it together with
            // itself.
            if (snapin != null && !snapin.IsDisposed)
            {
                snapin.Dispose();
                snapin = null;
            }
            // Disposing may come from a worker thread. In that case base disposal of a control with
            // a window is queued to the UI thread, so it has not happened yet when this method
            // returns; one without a window (a finalizer's call) has none to queue to.
            if (this.InvokeRequired && this.IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)delegate()
                {
                    base.Dispose(disposing);
                });
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the body panel filling the control and the toolbar panel docked at its top, which
        /// holds the 25-pixel header strip. Its height becomes the collapsed height, which matches
        /// MinimumSize. The image list is filled from the resource stream and given the keys that
        /// the resize code looks up. The header strip and label MouseDown both go to the drag
        /// handler, and the two buttons are wired to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrlTaskBase));
            this.panelBasicControl = new System.Windows.Forms.Panel();
            this.panelToolBar = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.labelHeader = new System.Windows.Forms.ToolStripLabel();
            this.btnResize = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.imageLst = new System.Windows.Forms.ImageList(this.components);
            this.panelBasicControl.SuspendLayout();
            this.panelToolBar.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBasicControl
            // 
            this.panelBasicControl.BackColor = System.Drawing.Color.Transparent;
            this.panelBasicControl.Controls.Add(this.panelToolBar);
            this.panelBasicControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBasicControl.Location = new System.Drawing.Point(0, 0);
            this.panelBasicControl.Name = "panelBasicControl";
            this.panelBasicControl.Size = new System.Drawing.Size(451, 85);
            this.panelBasicControl.TabIndex = 0;
            // 
            // panelToolBar
            // 
            this.panelToolBar.AllowDrop = true;
            this.panelToolBar.AutoSize = true;
            this.panelToolBar.BackColor = System.Drawing.Color.Transparent;
            this.panelToolBar.Controls.Add(this.toolStrip);
            this.panelToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolBar.Location = new System.Drawing.Point(0, 0);
            this.panelToolBar.Name = "panelToolBar";
            this.panelToolBar.Size = new System.Drawing.Size(451, 25);
            this.panelToolBar.TabIndex = 1;
            // 
            // toolStrip
            // 
            this.toolStrip.AllowDrop = true;
            this.toolStrip.BackColor = System.Drawing.SystemColors.HotTrack;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelHeader,
            this.btnResize,
            this.btnCancel});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(451, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "Header Tools";
            this.toolStrip.DragDrop += new DragEventHandler(ToolStripDragDrop);
            this.toolStrip.DragEnter += new DragEventHandler(ToolStripDragEnter);
            this.toolStrip.MouseDown += new MouseEventHandler(ToolStripMouseDown);
            // 
            // labelHeader
            // 
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(45, 22);
            this.labelHeader.Text = "Header";
            this.labelHeader.MouseDown += new MouseEventHandler(ToolStripMouseDown);
            // 
            // btnResize
            // 
            this.btnResize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnResize.BackColor = System.Drawing.Color.Transparent;
            this.btnResize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnResize.Image = ((System.Drawing.Image)(resources.GetObject("btnResize.Image")));
            this.btnResize.ImageTransparentColor = System.Drawing.Color.Black;
            this.btnResize.Name = "btnResize";
            this.btnResize.Size = new System.Drawing.Size(23, 22);
            this.btnResize.Text = "toolStripButton1";
            this.btnResize.ToolTipText = "Collapse";
            this.btnResize.Click += new EventHandler(OnButtonResizeClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Black;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(23, 22);
            this.btnCancel.Text = "toolStripButton2";
            this.btnCancel.ToolTipText = "Cancel";
            this.btnCancel.Click += new EventHandler(OnButtonCancelClick);
            // 
            // imageLst
            // 
            this.imageLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLst.ImageStream")));
            this.imageLst.TransparentColor = System.Drawing.Color.Transparent;
            this.imageLst.Images.SetKeyName(0, "Cancel2.bmp");
            this.imageLst.Images.SetKeyName(1, "Collapse2.bmp");
            this.imageLst.Images.SetKeyName(2, "Expand2.bmp");
            this.imageLst.Images.SetKeyName(3, "Stop2.bmp");
            this.imageLst.Images.SetKeyName(4, "Cancel.bmp");
            this.imageLst.Images.SetKeyName(5, "Collapse.bmp");
            this.imageLst.Images.SetKeyName(6, "Expand.bmp");
            this.imageLst.Images.SetKeyName(7, "Stop.bmp");
            this.imageLst.Images.SetKeyName(8, "Start.bmp");
            this.imageLst.Images.SetKeyName(9, "Start2.bmp");
            // 
            // ctrlTaskBase
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.Disable;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.panelBasicControl);
            this.MinimumSize = new System.Drawing.Size(45, 25);
            this.Name = "ctrlTaskBase";
            this.Size = new System.Drawing.Size(451, 85);
            this.panelBasicControl.ResumeLayout(false);
            this.panelBasicControl.PerformLayout();
            this.panelToolBar.ResumeLayout(false);
            this.panelToolBar.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #region controls
        protected System.Windows.Forms.Panel panelBasicControl;
        protected System.Windows.Forms.Panel panelToolBar;
        protected System.Windows.Forms.ToolStrip toolStrip;
        protected System.Windows.Forms.ToolStripLabel labelHeader;
        protected System.Windows.Forms.ToolStripButton btnResize;
        protected System.Windows.Forms.ToolStripButton btnCancel;
        protected const double vTolarance = 900;
        #endregion
    }
}
