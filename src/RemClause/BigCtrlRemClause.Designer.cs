namespace RemClause
{
    partial class BigCtrlRemClause
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _tm != null)
            {
                _tm.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BigCtrlRemClause));
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.simpleAudioPlayer1 = new MultiPlayer.SimpleAudioPlayer();
            this.lb_Pre = new System.Windows.Forms.Label();
            this.lb_Again = new System.Windows.Forms.Label();
            this.lb_Next = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(0, 225);
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(154)))), ((int)(((byte)(127)))));
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(44, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1072, 225);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.label1.Location = new System.Drawing.Point(36, 424);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(327, 22);
            this.label1.TabIndex = 8;
            this.label1.Text = "*敲击回车，提交拼写,再次敲击回车重新开始";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(49, 314);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(1060, 80);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            this.richTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyUp);
            // 
            // simpleAudioPlayer1
            // 
            this.simpleAudioPlayer1.BackColor = System.Drawing.Color.White;
            this.simpleAudioPlayer1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("simpleAudioPlayer1.BackgroundImage")));
            this.simpleAudioPlayer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.simpleAudioPlayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.simpleAudioPlayer1.ForeColor = System.Drawing.Color.Transparent;
            this.simpleAudioPlayer1.IsCirclePlay = false;
            this.simpleAudioPlayer1.Location = new System.Drawing.Point(36, 3);
            this.simpleAudioPlayer1.MediaFile = "c:\\635\\pb.avi";
            this.simpleAudioPlayer1.Name = "simpleAudioPlayer1";
            this.simpleAudioPlayer1.PlayLenth = 0;
            this.simpleAudioPlayer1.Size = new System.Drawing.Size(29, 30);
            this.simpleAudioPlayer1.StartTime = 0D;
            this.simpleAudioPlayer1.TabIndex = 7;
            this.simpleAudioPlayer1.Type = "waiting";
            // 
            // lb_Pre
            // 
            this.lb_Pre.BackColor = System.Drawing.Color.Gainsboro;
            this.lb_Pre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Pre.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Pre.ForeColor = System.Drawing.Color.White;
            this.lb_Pre.Image = global::DictSentence.Properties.Resources.next1;
            this.lb_Pre.Location = new System.Drawing.Point(337, 462);
            this.lb_Pre.Name = "lb_Pre";
            this.lb_Pre.Size = new System.Drawing.Size(127, 38);
            this.lb_Pre.TabIndex = 20;
            this.lb_Pre.Tag = "3";
            this.lb_Pre.Text = "上一个";
            this.lb_Pre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Pre.Click += new System.EventHandler(this.lb_Pre_Click);
            this.lb_Pre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseDown);
            this.lb_Pre.MouseLeave += new System.EventHandler(this.lb_Pre_MouseLeave);
            this.lb_Pre.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseMove);
            // 
            // lb_Again
            // 
            this.lb_Again.BackColor = System.Drawing.Color.Gainsboro;
            this.lb_Again.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Again.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Again.ForeColor = System.Drawing.Color.White;
            this.lb_Again.Image = global::DictSentence.Properties.Resources.reform1;
            this.lb_Again.Location = new System.Drawing.Point(474, 448);
            this.lb_Again.Name = "lb_Again";
            this.lb_Again.Size = new System.Drawing.Size(209, 52);
            this.lb_Again.TabIndex = 21;
            this.lb_Again.Tag = "3";
            this.lb_Again.Text = "(5/6)再来一次";
            this.lb_Again.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Again.Click += new System.EventHandler(this.lb_Again_Click);
            this.lb_Again.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Again_MouseDown);
            this.lb_Again.MouseLeave += new System.EventHandler(this.lb_Again_MouseLeave);
            this.lb_Again.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Again_MouseMove);
            // 
            // lb_Next
            // 
            this.lb_Next.BackColor = System.Drawing.Color.Gainsboro;
            this.lb_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Next.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Next.ForeColor = System.Drawing.Color.White;
            this.lb_Next.Image = global::DictSentence.Properties.Resources.next1;
            this.lb_Next.Location = new System.Drawing.Point(692, 462);
            this.lb_Next.Name = "lb_Next";
            this.lb_Next.Size = new System.Drawing.Size(127, 38);
            this.lb_Next.TabIndex = 22;
            this.lb_Next.Tag = "3";
            this.lb_Next.Text = "下一个";
            this.lb_Next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Next.Click += new System.EventHandler(this.lb_Next_Click);
            this.lb_Next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseDown);
            this.lb_Next.MouseLeave += new System.EventHandler(this.lb_Pre_MouseLeave);
            this.lb_Next.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseMove);
            // 
            // BigCtrlRemClause
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DictSentence.Properties.Resources.BigAlljuzibg;
            this.Controls.Add(this.lb_Next);
            this.Controls.Add(this.lb_Again);
            this.Controls.Add(this.lb_Pre);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleAudioPlayer1);
            this.Controls.Add(this.panel1);
            this.Name = "BigCtrlRemClause";
            this.Size = new System.Drawing.Size(1157, 534);
            this.Load += new System.EventHandler(this.BigCtrlRemClause_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private MultiPlayer.SimpleAudioPlayer simpleAudioPlayer1;
        private System.Windows.Forms.Label lb_Pre;
        private System.Windows.Forms.Label lb_Again;
        private System.Windows.Forms.Label lb_Next;
    }
}
