/*
 * Lays out a resizable dialog in which the multiline text box stretches with the window while both
 * buttons stay at its lower right, and the constructor fills in the caption, label and text once
 * the designer code has built the controls.
 */
using System;
using System.Windows.Forms;

namespace ca.pelleria.gc.VELVARIX.ONrh.Programs
{
    /// <summary>
    /// Modal editor for one RUR comment: the window title, the comment's label and its text come
    /// from the caller. OK and Cancel close the dialog with their own DialogResult, and Comments
    /// holds the edited text, which the caller keeps only on OK.
    /// </summary>
    public class RURCommentsDetails : Form
    {
        #region -- Windows Form Controls -----------------------------------------------

        private Label lblComment;
        private TextBox txtComments;
        private Button btnOK;
        private Button btnCancel;

        #endregion Windows Form Controls

        public RURCommentsDetails(String title, String labelText, String comments)
        {
            InitializeComponent();
            this.Text = title;
            lblComment.Text = labelText;
            txtComments.Text = comments;
            // This must follow InitializeComponent, which creates the button with a fixed Cancel
            // text; the OK button keeps its designer text.
            btnCancel.Text = Resources.Labels.btnCancel;
        }

        /// <summary>
        /// The text as edited in the dialog.
        /// </summary>
        public String Comments
        {
            get { return txtComments.Text; }
        }

        #region ---- Component Designer generated code --------------------------------------

        /// <summary>
        /// The text box accepts Return, so Enter there adds a line break instead of pressing OK,
        /// while Escape still closes the dialog through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblComment
            //
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(12, 12);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(0, 13);
            this.lblComment.TabIndex = 0;
            //
            // txtComments
            //
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComments.Location = new System.Drawing.Point(12, 32);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Size = new System.Drawing.Size(496, 224);
            this.txtComments.TabIndex = 1;
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(352, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(433, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // RURCommentsDetails
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 301);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "RURCommentsDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
