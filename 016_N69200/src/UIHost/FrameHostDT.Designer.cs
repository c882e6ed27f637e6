namespace N69200.UIHost
{
	internal partial class FrameHostDT
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTXErr = new System.Windows.Forms.Label();
            this.lblDTOnOff = new System.Windows.Forms.Label();
            this.lblDTSENS = new System.Windows.Forms.Label();
            this.lblDTShort = new System.Windows.Forms.Label();
            this.lblDTOCP = new System.Windows.Forms.Label();
            this.lblDTMF = new System.Windows.Forms.Label();
            this.lblDTOnTime = new System.Windows.Forms.Label();
            this.lblDTAhValueDW = new System.Windows.Forms.Label();
            this.lblDTAhValue = new System.Windows.Forms.Label();
            this.lblDTTValueDW = new System.Windows.Forms.Label();
            this.lblDTTValue = new System.Windows.Forms.Label();
            this.lblDTRValueDW = new System.Windows.Forms.Label();
            this.lblDTRValue = new System.Windows.Forms.Label();
            this.lblDTWValueDW = new System.Windows.Forms.Label();
            this.lblDTWValue = new System.Windows.Forms.Label();
            this.lblDTAValueDW = new System.Windows.Forms.Label();
            this.lblDTAValue = new System.Windows.Forms.Label();
            this.lblDTVValueDW = new System.Windows.Forms.Label();
            this.lblDTVValue = new System.Windows.Forms.Label();
            this.lblDTWhValueDW = new System.Windows.Forms.Label();
            this.lblDTWhValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTXErr
            // 
            this.lblTXErr.BackColor = System.Drawing.Color.Red;
            this.lblTXErr.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTXErr.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTXErr.ForeColor = System.Drawing.Color.White;
            this.lblTXErr.Location = new System.Drawing.Point(0, 468);
            this.lblTXErr.Name = "lblTXErr";
            this.lblTXErr.Size = new System.Drawing.Size(196, 41);
            this.lblTXErr.TabIndex = 37;
            this.lblTXErr.Text = "Error";
            this.lblTXErr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDTOnOff
            // 
            this.lblDTOnOff.BackColor = System.Drawing.Color.Lime;
            this.lblDTOnOff.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDTOnOff.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTOnOff.Location = new System.Drawing.Point(0, 509);
            this.lblDTOnOff.Name = "lblDTOnOff";
            this.lblDTOnOff.Size = new System.Drawing.Size(196, 41);
            this.lblDTOnOff.TabIndex = 36;
            this.lblDTOnOff.Text = "OFF";
            this.lblDTOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDTSENS
            // 
            this.lblDTSENS.AutoSize = true;
            this.lblDTSENS.BackColor = System.Drawing.Color.Lime;
            this.lblDTSENS.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTSENS.Location = new System.Drawing.Point(64, 379);
            this.lblDTSENS.Name = "lblDTSENS";
            this.lblDTSENS.Size = new System.Drawing.Size(56, 23);
            this.lblDTSENS.TabIndex = 35;
            this.lblDTSENS.Text = "SENS";
            // 
            // lblDTShort
            // 
            this.lblDTShort.AutoSize = true;
            this.lblDTShort.BackColor = System.Drawing.Color.Red;
            this.lblDTShort.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTShort.ForeColor = System.Drawing.Color.White;
            this.lblDTShort.Location = new System.Drawing.Point(126, 379);
            this.lblDTShort.Name = "lblDTShort";
            this.lblDTShort.Size = new System.Drawing.Size(55, 23);
            this.lblDTShort.TabIndex = 34;
            this.lblDTShort.Text = "Short";
            // 
            // lblDTOCP
            // 
            this.lblDTOCP.AutoSize = true;
            this.lblDTOCP.BackColor = System.Drawing.SystemColors.Control;
            this.lblDTOCP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTOCP.ForeColor = System.Drawing.Color.Red;
            this.lblDTOCP.Location = new System.Drawing.Point(10, 287);
            this.lblDTOCP.Name = "lblDTOCP";
            this.lblDTOCP.Size = new System.Drawing.Size(40, 19);
            this.lblDTOCP.TabIndex = 33;
            this.lblDTOCP.Text = "OCP";
            // 
            // lblDTMF
            // 
            this.lblDTMF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTMF.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTMF.ForeColor = System.Drawing.Color.Silver;
            this.lblDTMF.Location = new System.Drawing.Point(10, 341);
            this.lblDTMF.Name = "lblDTMF";
            this.lblDTMF.Size = new System.Drawing.Size(171, 30);
            this.lblDTMF.TabIndex = 32;
            this.lblDTMF.Text = "CC";
            this.lblDTMF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTOnTime
            // 
            this.lblDTOnTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTOnTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTOnTime.ForeColor = System.Drawing.Color.Silver;
            this.lblDTOnTime.Location = new System.Drawing.Point(10, 306);
            this.lblDTOnTime.Name = "lblDTOnTime";
            this.lblDTOnTime.Size = new System.Drawing.Size(171, 34);
            this.lblDTOnTime.TabIndex = 31;
            this.lblDTOnTime.Text = "00:00:00";
            this.lblDTOnTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTAhValueDW
            // 
            this.lblDTAhValueDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTAhValueDW.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTAhValueDW.ForeColor = System.Drawing.Color.Silver;
            this.lblDTAhValueDW.Location = new System.Drawing.Point(159, 203);
            this.lblDTAhValueDW.Name = "lblDTAhValueDW";
            this.lblDTAhValueDW.Size = new System.Drawing.Size(34, 30);
            this.lblDTAhValueDW.TabIndex = 30;
            this.lblDTAhValueDW.Text = "VV";
            this.lblDTAhValueDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDTAhValue
            // 
            this.lblDTAhValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTAhValue.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTAhValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTAhValue.Location = new System.Drawing.Point(4, 199);
            this.lblDTAhValue.Name = "lblDTAhValue";
            this.lblDTAhValue.Size = new System.Drawing.Size(149, 34);
            this.lblDTAhValue.TabIndex = 29;
            this.lblDTAhValue.Text = "000.00000";
            this.lblDTAhValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTTValueDW
            // 
            this.lblDTTValueDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTTValueDW.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTTValueDW.ForeColor = System.Drawing.Color.Silver;
            this.lblDTTValueDW.Location = new System.Drawing.Point(159, 165);
            this.lblDTTValueDW.Name = "lblDTTValueDW";
            this.lblDTTValueDW.Size = new System.Drawing.Size(34, 30);
            this.lblDTTValueDW.TabIndex = 28;
            this.lblDTTValueDW.Text = "VV";
            this.lblDTTValueDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDTTValue
            // 
            this.lblDTTValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTTValue.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTTValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTTValue.Location = new System.Drawing.Point(4, 161);
            this.lblDTTValue.Name = "lblDTTValue";
            this.lblDTTValue.Size = new System.Drawing.Size(149, 34);
            this.lblDTTValue.TabIndex = 27;
            this.lblDTTValue.Text = "000.00000";
            this.lblDTTValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTRValueDW
            // 
            this.lblDTRValueDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTRValueDW.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTRValueDW.ForeColor = System.Drawing.Color.Silver;
            this.lblDTRValueDW.Location = new System.Drawing.Point(159, 127);
            this.lblDTRValueDW.Name = "lblDTRValueDW";
            this.lblDTRValueDW.Size = new System.Drawing.Size(34, 30);
            this.lblDTRValueDW.TabIndex = 26;
            this.lblDTRValueDW.Text = "VV";
            this.lblDTRValueDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDTRValue
            // 
            this.lblDTRValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTRValue.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTRValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTRValue.Location = new System.Drawing.Point(4, 123);
            this.lblDTRValue.Name = "lblDTRValue";
            this.lblDTRValue.Size = new System.Drawing.Size(149, 34);
            this.lblDTRValue.TabIndex = 25;
            this.lblDTRValue.Text = "000.00000";
            this.lblDTRValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTWValueDW
            // 
            this.lblDTWValueDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTWValueDW.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTWValueDW.ForeColor = System.Drawing.Color.Silver;
            this.lblDTWValueDW.Location = new System.Drawing.Point(159, 89);
            this.lblDTWValueDW.Name = "lblDTWValueDW";
            this.lblDTWValueDW.Size = new System.Drawing.Size(34, 30);
            this.lblDTWValueDW.TabIndex = 24;
            this.lblDTWValueDW.Text = "VV";
            this.lblDTWValueDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDTWValue
            // 
            this.lblDTWValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTWValue.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTWValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTWValue.Location = new System.Drawing.Point(4, 85);
            this.lblDTWValue.Name = "lblDTWValue";
            this.lblDTWValue.Size = new System.Drawing.Size(149, 34);
            this.lblDTWValue.TabIndex = 23;
            this.lblDTWValue.Text = "000.00000";
            this.lblDTWValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTAValueDW
            // 
            this.lblDTAValueDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTAValueDW.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTAValueDW.ForeColor = System.Drawing.Color.Silver;
            this.lblDTAValueDW.Location = new System.Drawing.Point(159, 51);
            this.lblDTAValueDW.Name = "lblDTAValueDW";
            this.lblDTAValueDW.Size = new System.Drawing.Size(34, 30);
            this.lblDTAValueDW.TabIndex = 22;
            this.lblDTAValueDW.Text = "VV";
            this.lblDTAValueDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDTAValue
            // 
            this.lblDTAValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTAValue.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTAValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTAValue.Location = new System.Drawing.Point(4, 47);
            this.lblDTAValue.Name = "lblDTAValue";
            this.lblDTAValue.Size = new System.Drawing.Size(149, 34);
            this.lblDTAValue.TabIndex = 21;
            this.lblDTAValue.Text = "000.00000";
            this.lblDTAValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTVValueDW
            // 
            this.lblDTVValueDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTVValueDW.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTVValueDW.ForeColor = System.Drawing.Color.Silver;
            this.lblDTVValueDW.Location = new System.Drawing.Point(159, 13);
            this.lblDTVValueDW.Name = "lblDTVValueDW";
            this.lblDTVValueDW.Size = new System.Drawing.Size(34, 30);
            this.lblDTVValueDW.TabIndex = 20;
            this.lblDTVValueDW.Text = "VV";
            this.lblDTVValueDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDTVValue
            // 
            this.lblDTVValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTVValue.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTVValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTVValue.Location = new System.Drawing.Point(4, 9);
            this.lblDTVValue.Name = "lblDTVValue";
            this.lblDTVValue.Size = new System.Drawing.Size(149, 34);
            this.lblDTVValue.TabIndex = 19;
            this.lblDTVValue.Text = "000.00000";
            this.lblDTVValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDTWhValueDW
            // 
            this.lblDTWhValueDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTWhValueDW.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTWhValueDW.ForeColor = System.Drawing.Color.Silver;
            this.lblDTWhValueDW.Location = new System.Drawing.Point(159, 235);
            this.lblDTWhValueDW.Name = "lblDTWhValueDW";
            this.lblDTWhValueDW.Size = new System.Drawing.Size(34, 30);
            this.lblDTWhValueDW.TabIndex = 39;
            this.lblDTWhValueDW.Text = "VV";
            this.lblDTWhValueDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDTWhValue
            // 
            this.lblDTWhValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDTWhValue.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDTWhValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTWhValue.Location = new System.Drawing.Point(4, 233);
            this.lblDTWhValue.Name = "lblDTWhValue";
            this.lblDTWhValue.Size = new System.Drawing.Size(149, 34);
            this.lblDTWhValue.TabIndex = 38;
            this.lblDTWhValue.Text = "000.00000";
            this.lblDTWhValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrameHostDT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblDTWhValueDW);
            this.Controls.Add(this.lblDTWhValue);
            this.Controls.Add(this.lblTXErr);
            this.Controls.Add(this.lblDTOnOff);
            this.Controls.Add(this.lblDTSENS);
            this.Controls.Add(this.lblDTShort);
            this.Controls.Add(this.lblDTOCP);
            this.Controls.Add(this.lblDTMF);
            this.Controls.Add(this.lblDTOnTime);
            this.Controls.Add(this.lblDTAhValueDW);
            this.Controls.Add(this.lblDTAhValue);
            this.Controls.Add(this.lblDTTValueDW);
            this.Controls.Add(this.lblDTTValue);
            this.Controls.Add(this.lblDTRValueDW);
            this.Controls.Add(this.lblDTRValue);
            this.Controls.Add(this.lblDTWValueDW);
            this.Controls.Add(this.lblDTWValue);
            this.Controls.Add(this.lblDTAValueDW);
            this.Controls.Add(this.lblDTAValue);
            this.Controls.Add(this.lblDTVValueDW);
            this.Controls.Add(this.lblDTVValue);
            this.Name = "FrameHostDT";
            this.Size = new System.Drawing.Size(196, 550);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Label lblTXErr;
		private System.Windows.Forms.Label lblDTOnOff;
		private System.Windows.Forms.Label lblDTSENS;
		private System.Windows.Forms.Label lblDTShort;
		private System.Windows.Forms.Label lblDTOCP;
		private System.Windows.Forms.Label lblDTMF;
		private System.Windows.Forms.Label lblDTOnTime;
		private System.Windows.Forms.Label lblDTAhValueDW;
		private System.Windows.Forms.Label lblDTAhValue;
		private System.Windows.Forms.Label lblDTTValueDW;
		private System.Windows.Forms.Label lblDTTValue;
		private System.Windows.Forms.Label lblDTRValueDW;
		private System.Windows.Forms.Label lblDTRValue;
		private System.Windows.Forms.Label lblDTWValueDW;
		private System.Windows.Forms.Label lblDTWValue;
		private System.Windows.Forms.Label lblDTAValueDW;
		private System.Windows.Forms.Label lblDTAValue;
		private System.Windows.Forms.Label lblDTVValueDW;
		private System.Windows.Forms.Label lblDTVValue;
		private System.Windows.Forms.Label lblDTWhValueDW;
		private System.Windows.Forms.Label lblDTWhValue;
	}
}
