namespace LibControls
{
    partial class SortControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cButtonEx_one = new LibControls.CButtonEx(this.components);
            this.cButtonEx_two = new LibControls.CButtonEx(this.components);
            this.cButtonEx_3 = new LibControls.CButtonEx(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.cButtonEx_one);
            this.flowLayoutPanel1.Controls.Add(this.cButtonEx_two);
            this.flowLayoutPanel1.Controls.Add(this.cButtonEx_3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(476, 80);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // 
            // cButtonEx_one
            // 
            this.cButtonEx_one.BorderColor = System.Drawing.Color.Black;
            this.cButtonEx_one.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cButtonEx_one.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.cButtonEx_one.Location = new System.Drawing.Point(2, 2);
            this.cButtonEx_one.Margin = new System.Windows.Forms.Padding(2);
            this.cButtonEx_one.Name = "cButtonEx_one";
            this.cButtonEx_one.Size = new System.Drawing.Size(154, 63);
            this.cButtonEx_one.TabIndex = 0;
            this.cButtonEx_one.Text = "图像调节";
            this.cButtonEx_one.UseVisualStyleBackColor = true;
            this.cButtonEx_one.BackColorChanged += new System.EventHandler(this.cButtonEx_BackColorChanged);
            this.cButtonEx_one.Click += new System.EventHandler(this.cButtonEx_Click);
            // 
            // cButtonEx_two
            // 
            this.cButtonEx_two.BorderColor = System.Drawing.Color.Black;
            this.cButtonEx_two.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cButtonEx_two.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.cButtonEx_two.Location = new System.Drawing.Point(160, 2);
            this.cButtonEx_two.Margin = new System.Windows.Forms.Padding(2);
            this.cButtonEx_two.Name = "cButtonEx_two";
            this.cButtonEx_two.Size = new System.Drawing.Size(154, 63);
            this.cButtonEx_two.TabIndex = 1;
            this.cButtonEx_two.Text = "数据分析";
            this.cButtonEx_two.UseVisualStyleBackColor = true;
            this.cButtonEx_two.BackColorChanged += new System.EventHandler(this.cButtonEx_BackColorChanged);
            this.cButtonEx_two.Click += new System.EventHandler(this.cButtonEx_Click);
            // 
            // cButtonEx_3
            // 
            this.cButtonEx_3.BorderColor = System.Drawing.Color.Black;
            this.cButtonEx_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cButtonEx_3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.cButtonEx_3.Location = new System.Drawing.Point(318, 2);
            this.cButtonEx_3.Margin = new System.Windows.Forms.Padding(2);
            this.cButtonEx_3.Name = "cButtonEx_3";
            this.cButtonEx_3.Size = new System.Drawing.Size(154, 63);
            this.cButtonEx_3.TabIndex = 2;
            this.cButtonEx_3.Text = "报表导出";
            this.cButtonEx_3.UseVisualStyleBackColor = true;
            this.cButtonEx_3.BackColorChanged += new System.EventHandler(this.cButtonEx_BackColorChanged);
            this.cButtonEx_3.Click += new System.EventHandler(this.cButtonEx_Click);
            // 
            // SortControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "SortControl";
            this.Size = new System.Drawing.Size(476, 80);
            this.Load += new System.EventHandler(this.SortControl_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public CButtonEx cButtonEx_one;
        public CButtonEx cButtonEx_two;
        public CButtonEx cButtonEx_3;
    }
}
