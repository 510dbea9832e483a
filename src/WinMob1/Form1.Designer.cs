namespace WinMob1
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemOpen = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.textBoxQuestion = new System.Windows.Forms.TextBox();
            this.buttonShow = new System.Windows.Forms.Button();
            this.labelAnswer = new System.Windows.Forms.Label();
            this.textBoxAnswer = new System.Windows.Forms.TextBox();
            this.buttonGrade0 = new System.Windows.Forms.Button();
            this.buttonGrade1 = new System.Windows.Forms.Button();
            this.buttonGrade2 = new System.Windows.Forms.Button();
            this.buttonGrade3 = new System.Windows.Forms.Button();
            this.buttonGrade4 = new System.Windows.Forms.Button();
            this.buttonGrade5 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemFile);
            // 
            // menuItemFile
            // 
            this.menuItemFile.MenuItems.Add(this.menuItemOpen);
            this.menuItemFile.MenuItems.Add(this.menuItemSave);
            this.menuItemFile.MenuItems.Add(this.menuItemSaveAs);
            this.menuItemFile.MenuItems.Add(this.menuItemExit);
            this.menuItemFile.Text = "File";
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Text = "Open...";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Text = "Save";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemSaveAs
            // 
            this.menuItemSaveAs.Text = "Save As...";
            this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // labelQuestion
            // 
            this.labelQuestion.Location = new System.Drawing.Point(3, 3);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(234, 16);
            this.labelQuestion.Text = "Question";
            // 
            // textBoxQuestion
            // 
            this.textBoxQuestion.Location = new System.Drawing.Point(3, 21);
            this.textBoxQuestion.Multiline = true;
            this.textBoxQuestion.Name = "textBoxQuestion";
            this.textBoxQuestion.ReadOnly = true;
            this.textBoxQuestion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxQuestion.Size = new System.Drawing.Size(234, 80);
            this.textBoxQuestion.TabIndex = 1;
            // 
            // buttonShow
            // 
            this.buttonShow.Location = new System.Drawing.Point(3, 106);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(234, 24);
            this.buttonShow.TabIndex = 2;
            this.buttonShow.Text = "Show answer";
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // labelAnswer
            // 
            this.labelAnswer.Location = new System.Drawing.Point(3, 135);
            this.labelAnswer.Name = "labelAnswer";
            this.labelAnswer.Size = new System.Drawing.Size(234, 16);
            this.labelAnswer.Text = "Answer and notes";
            // 
            // textBoxAnswer
            // 
            this.textBoxAnswer.Location = new System.Drawing.Point(3, 153);
            this.textBoxAnswer.Multiline = true;
            this.textBoxAnswer.Name = "textBoxAnswer";
            this.textBoxAnswer.ReadOnly = true;
            this.textBoxAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAnswer.Size = new System.Drawing.Size(234, 80);
            this.textBoxAnswer.TabIndex = 4;
            // 
            // buttonGrade0
            // 
            this.buttonGrade0.Location = new System.Drawing.Point(3, 240);
            this.buttonGrade0.Name = "buttonGrade0";
            this.buttonGrade0.Size = new System.Drawing.Size(36, 24);
            this.buttonGrade0.TabIndex = 5;
            this.buttonGrade0.Text = "0";
            this.buttonGrade0.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // buttonGrade1
            // 
            this.buttonGrade1.Location = new System.Drawing.Point(42, 240);
            this.buttonGrade1.Name = "buttonGrade1";
            this.buttonGrade1.Size = new System.Drawing.Size(36, 24);
            this.buttonGrade1.TabIndex = 6;
            this.buttonGrade1.Text = "1";
            this.buttonGrade1.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // buttonGrade2
            // 
            this.buttonGrade2.Location = new System.Drawing.Point(81, 240);
            this.buttonGrade2.Name = "buttonGrade2";
            this.buttonGrade2.Size = new System.Drawing.Size(36, 24);
            this.buttonGrade2.TabIndex = 7;
            this.buttonGrade2.Text = "2";
            this.buttonGrade2.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // buttonGrade3
            // 
            this.buttonGrade3.Location = new System.Drawing.Point(120, 240);
            this.buttonGrade3.Name = "buttonGrade3";
            this.buttonGrade3.Size = new System.Drawing.Size(36, 24);
            this.buttonGrade3.TabIndex = 8;
            this.buttonGrade3.Text = "3";
            this.buttonGrade3.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // buttonGrade4
            // 
            this.buttonGrade4.Location = new System.Drawing.Point(159, 240);
            this.buttonGrade4.Name = "buttonGrade4";
            this.buttonGrade4.Size = new System.Drawing.Size(36, 24);
            this.buttonGrade4.TabIndex = 9;
            this.buttonGrade4.Text = "4";
            this.buttonGrade4.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // buttonGrade5
            // 
            this.buttonGrade5.Location = new System.Drawing.Point(198, 240);
            this.buttonGrade5.Name = "buttonGrade5";
            this.buttonGrade5.Size = new System.Drawing.Size(36, 24);
            this.buttonGrade5.TabIndex = 10;
            this.buttonGrade5.Text = "5";
            this.buttonGrade5.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.buttonGrade0);
            this.Controls.Add(this.buttonGrade1);
            this.Controls.Add(this.buttonGrade2);
            this.Controls.Add(this.buttonGrade3);
            this.Controls.Add(this.buttonGrade4);
            this.Controls.Add(this.buttonGrade5);
            this.Controls.Add(this.textBoxAnswer);
            this.Controls.Add(this.labelAnswer);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.textBoxQuestion);
            this.Controls.Add(this.labelQuestion);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "SRS";
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemOpen;
        private System.Windows.Forms.MenuItem menuItemSave;
        private System.Windows.Forms.MenuItem menuItemSaveAs;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.TextBox textBoxQuestion;
        private System.Windows.Forms.Button buttonShow;
        private System.Windows.Forms.Label labelAnswer;
        private System.Windows.Forms.TextBox textBoxAnswer;
        private System.Windows.Forms.Button buttonGrade0;
        private System.Windows.Forms.Button buttonGrade1;
        private System.Windows.Forms.Button buttonGrade2;
        private System.Windows.Forms.Button buttonGrade3;
        private System.Windows.Forms.Button buttonGrade4;
        private System.Windows.Forms.Button buttonGrade5;
    }
}
