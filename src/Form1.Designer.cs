using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PaperRockScissor
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtInput = new TextBox();
            this.Display = new Button();
            this.lblWinner = new Label();
            this.lblScore = new Label();
            this.lblAlg = new Label();
            this.lblVal = new Label();
            this.lblComp = new Label();
            this.lblU = new Label();
            this.lblVs = new Label();
            this.SuspendLayout();

            this.txtInput.Location = new Point(189, 138);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(100, 20);
            this.txtInput.TabIndex = 3;

            this.Display.Location = new Point(199, 175);
            this.Display.Name = "Display";
            this.Display.Size = new Size(75, 23);
            this.Display.TabIndex = 4;
            this.Display.Text = "Display";
            this.Display.UseVisualStyleBackColor = true;

            this.lblWinner.Location = new Point(200, 50);
            this.lblWinner.Name = "lblWinner";
            this.lblWinner.Size = new Size(78, 23);
            this.lblWinner.TabIndex = 5;
            this.lblWinner.Text = "DRAW";
            this.lblWinner.TextAlign = ContentAlignment.MiddleCenter;

            this.lblScore.Location = new Point(62, 9);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new Size(347, 23);
            this.lblScore.TabIndex = 6;
            this.lblScore.TextAlign = ContentAlignment.MiddleCenter;

            this.lblAlg.Location = new Point(93, 177);
            this.lblAlg.Name = "lblAlg";
            this.lblAlg.Size = new Size(100, 23);
            this.lblAlg.TabIndex = 8;

            this.lblVal.Location = new Point(44, 177);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new Size(34, 23);
            this.lblVal.TabIndex = 9;

            this.lblComp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblComp.Location = new Point(256, 66);
            this.lblComp.MaximumSize = new Size(150, 150);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new Size(91, 69);
            this.lblComp.TabIndex = 10;
            this.lblComp.Text = "NONE";
            this.lblComp.TextAlign = ContentAlignment.MiddleCenter;

            this.lblU.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblU.Location = new Point(132, 66);
            this.lblU.MaximumSize = new Size(150, 150);
            this.lblU.Name = "lblU";
            this.lblU.Size = new Size(93, 69);
            this.lblU.TabIndex = 11;
            this.lblU.Text = "NONE";
            this.lblU.TextAlign = ContentAlignment.MiddleCenter;

            this.lblVs.AutoSize = true;
            this.lblVs.Location = new Point(229, 94);
            this.lblVs.Name = "lblVs";
            this.lblVs.Size = new Size(21, 13);
            this.lblVs.TabIndex = 12;
            this.lblVs.Text = "VS";

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(474, 209);
            this.Controls.Add(this.lblVs);
            this.Controls.Add(this.lblU);
            this.Controls.Add(this.lblComp);
            this.Controls.Add(this.lblVal);
            this.Controls.Add(this.lblAlg);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.lblWinner);
            this.Controls.Add(this.Display);
            this.Controls.Add(this.txtInput);
            this.Name = "Form1";
            this.Text = "PRS AI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox _txtInput;

        internal virtual TextBox txtInput
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtInput;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_txtInput is not null)
                {
                    _txtInput.KeyUp -= new KeyEventHandler(txtInput_KeyUp);
                    _txtInput.KeyDown -= new KeyEventHandler(txtInput_KeyDown);
                }

                _txtInput = value;
                if (_txtInput is not null)
                {
                    _txtInput.KeyUp += new KeyEventHandler(txtInput_KeyUp);
                    _txtInput.KeyDown += new KeyEventHandler(txtInput_KeyDown);
                }
            }
        }

        private Button _Display;

        internal virtual Button Display
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Display;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_Display is not null)
                {
                    _Display.Click -= new EventHandler(Display_Click);
                }

                _Display = value;
                if (_Display is not null)
                {
                    _Display.Click += new EventHandler(Display_Click);
                }
            }
        }

        private Label _lblWinner;

        internal virtual Label lblWinner
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblWinner;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblWinner = value;
            }
        }

        private Label _lblScore;

        internal virtual Label lblScore
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblScore;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblScore = value;
            }
        }

        private Label _lblAlg;

        internal virtual Label lblAlg
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblAlg;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblAlg = value;
            }
        }

        private Label _lblVal;

        internal virtual Label lblVal
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblVal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblVal = value;
            }
        }

        private Label _lblComp;

        internal virtual Label lblComp
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblComp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblComp = value;
            }
        }

        private Label _lblU;

        internal virtual Label lblU
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblU;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblU = value;
            }
        }

        private Label _lblVs;

        internal virtual Label lblVs
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblVs;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblVs = value;
            }
        }
    }
}
